/*
 * MonoBehaviour base with its own event dispatcher, so other objects can listen to this one's
 * events (clicks, selections). Destroy drops those listeners and then destroys the GameObject.
 */
using UnityEngine;

public class BaseEventBehaviour : MonoBehaviour
{
    private KEventDispatcher<string> kDispatcher = new KEventDispatcher<string>();

    public void AddKEventListener(string eventName, KEventDispatcher<string>.CallBack callback)
    {
        kDispatcher.AddEventListener(eventName, callback);
    }

    public bool HasKEventListener(string eventName, KEventDispatcher<string>.CallBack callback)
    {
        return kDispatcher.HasEventListener(eventName, callback);
    }

    public void RemoveAllKEventListener()
    {
        kDispatcher.RemoveAllEventListener();
    }

    public void RemoveAllKEventListener(string eventName)
    {
        kDispatcher.RemoveAllEventListener(eventName);
    }

    protected void Dispach(string eventName, KEventArgs args)
    {
        kDispatcher.Dispach(eventName, args);
    }

    public virtual void Destroy()
    {
        RemoveAllKEventListener();
        Object.Destroy(gameObject);
    }

    /// <summary>
    /// Overridden by pop-ups; nothing in the game calls it.
    /// </summary>
    protected virtual void Disable()
    {
    }
}
