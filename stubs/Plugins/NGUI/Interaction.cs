// Stand-in for NGUI's input components: UIButton, UIButtonMessage, UIToggle, UIToggledObjects, UIInput, UIEventListener (driven by the OnClick/OnSelect messages the player sends).
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public bool isEnabled = true;
    public List<EventDelegate> onClick = new List<EventDelegate>();
    [SerializeField] string mNormalSprite;

    public string normalSprite
    {
        get { return mNormalSprite; }
        set
        {
            mNormalSprite = value;
            UISprite sprite = GetComponent<UISprite>();
            if (sprite != null) sprite.spriteName = value;
        }
    }

    /// <summary>
    /// UIButton.current is not set here, unlike NGUI, where OnClick sets it while the onClick
    /// delegates run.
    /// </summary>
    void OnClick()
    {
        if (enabled && isEnabled) EventDelegate.Execute(onClick);
    }
}

// On a tap, sends functionName to the target (or to its own object) with the tapped object.
public class UIButtonMessage : MonoBehaviour
{
    public GameObject target;
    public string functionName;

    /// <summary>
    /// Only taps are handled, whereas NGUI's UIButtonMessage can also fire on press, release, hover
    /// or double-click, as its trigger setting chooses.
    /// </summary>
    void OnClick()
    {
        if (enabled) UnityEngine.Host.Engine.SendMessage(target != null ? target : gameObject, functionName, gameObject);
    }
}

public class UIToggle : MonoBehaviour
{
    static List<UIToggle> list = new List<UIToggle>();

    public int group;
    public bool startsActive;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    public bool value
    {
        get { return startsActive; }
        set
        {
            if (startsActive == value) return;
            startsActive = value;
            if (value && group != 0)
            {
                foreach (UIToggle other in list.ToArray())
                    if (other != this && other.group == group) other.value = false;
            }
            // UIToggle.current is not set here, unlike NGUI, where it names the toggle while its
            // onChange delegates run.
            EventDelegate.Execute(onChange);
        }
    }

    void OnEnable() { list.Add(this); }

    void OnDisable() { list.Remove(this); }

    // As NGUI, a toggle that starts on reports its state once at start.
    void Start()
    {
        if (startsActive) EventDelegate.Execute(onChange);
    }

    void OnClick()
    {
        if (enabled) value = group != 0 || !value;
    }
}

// A tab: the activate objects show while the toggle on its object is on.
public class UIToggledObjects : MonoBehaviour
{
    public List<GameObject> activate = new List<GameObject>();

    void Awake() { GetComponent<UIToggle>().onChange.Add(new EventDelegate(this, "Toggle")); }

    public void Toggle()
    {
        foreach (GameObject go in activate) go.SetActive(GetComponent<UIToggle>().value);
    }
}

public class UIInput : MonoBehaviour
{
    public UILabel label;
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();
    [SerializeField] string mValue = "";

    public string value
    {
        get { return mValue; }
        set
        {
            if (value == null) value = "";
            if (mValue == value) return;
            mValue = value;
            if (label != null) label.text = value;
            EventDelegate.Execute(onChange);
        }
    }

    [System.Obsolete("Use UIInput.value instead")]
    public string text { get { return value; } set { this.value = value; } }

    public void Submit()
    {
        EventDelegate.Execute(onSubmit);
    }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);

    public VoidDelegate onClick;
    public BoolDelegate onSelect;

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }

    void OnClick()
    {
        if (onClick != null) onClick(gameObject);
    }

    void OnSelect(bool selected)
    {
        if (onSelect != null) onSelect(gameObject, selected);
    }
}
