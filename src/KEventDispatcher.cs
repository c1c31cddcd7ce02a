/*
 * String-keyed (or otherwise typed) event bus. Listeners are kept per event type in the order
 * they were added and matched by delegate equality, so a new delegate for the same method removes
 * the earlier one. Dispach hands one KBaseEvent to a copy of the list, so a listener may add or
 * remove listeners, itself included, while the event runs.
 */
using System.Collections.Generic;

public class KEventDispatcher<T>
{
    public delegate void CallBack(KBaseEvent<T, KEventArgs> e);

    private Dictionary<T, List<CallBack>> listeners = new Dictionary<T, List<CallBack>>();

    public void AddEventListener(T type, CallBack callBack)
    {
        List<CallBack> list;
        if (!listeners.TryGetValue(type, out list))
        {
            list = new List<CallBack>();
            listeners[type] = list;
        }
        list.Add(callBack);
    }

    public void RemoveEventListener(T type, CallBack callBack)
    {
        List<CallBack> list;
        if (listeners.TryGetValue(type, out list))
        {
            list.Remove(callBack);
        }
    }

    public bool HasEventListener(T type, CallBack callBack)
    {
        List<CallBack> list;
        return listeners.TryGetValue(type, out list) && list.Contains(callBack);
    }

    public void RemoveAllEventListener()
    {
        listeners.Clear();
    }

    public void RemoveAllEventListener(T type)
    {
        listeners.Remove(type);
    }

    public void Dispach(T type)
    {
        Dispach(type, null);
    }

    public void Dispach(T type, KEventArgs args)
    {
        List<CallBack> list;
        if (!listeners.TryGetValue(type, out list))
        {
            return;
        }
        KBaseEvent<T, KEventArgs> e = new KBaseEvent<T, KEventArgs>(type, args);
        foreach (CallBack callBack in list.ToArray())
        {
            callBack(e);
        }
    }
}
