// Stand-in for NGUI's tweens and sprite animations: UITweener, TweenPosition, TweenAlpha, UI2DSpriteAnimation, UISpriteAnimation.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    float mFactor;

    public void ResetToBeginning()
    {
        mFactor = 0f;
        Sample(0f);
    }

    /// <summary>
    /// Plays once, linearly, on Time.deltaTime; NGUI's UITweener also has delay, curve, loop and
    /// ping-pong styles.
    /// </summary>
    void Update()
    {
        mFactor += duration > 0f ? Time.deltaTime / duration : 1f;
        if (mFactor >= 1f)
        {
            Sample(1f);
            enabled = false;
            EventDelegate.Execute(onFinished);
            mFactor = 0f;
            return;
        }
        Sample(mFactor);
    }

    protected abstract void Sample(float factor);
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void Sample(float factor)
    {
        transform.localPosition = Vector3.Lerp(from, to, factor);
    }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition comp = go.GetComponent<TweenPosition>();
        if (comp == null) comp = go.AddComponent<TweenPosition>();
        comp.from = go.transform.localPosition;
        comp.to = pos;
        comp.duration = duration;
        comp.ResetToBeginning();
        comp.enabled = true;
        return comp;
    }
}

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void Sample(float factor)
    {
        UIWidget w = GetComponent<UIWidget>();
        if (w != null) w.color.a = Mathf.Lerp(from, to, factor);
    }
}

public class UI2DSpriteAnimation : MonoBehaviour
{
    const float PlayTime = 0.5f;
    float mLeft;

    public bool isPlaying { get { return mLeft > 0f; } }

    /// <summary>
    /// Only marks the animation as playing for half a second; no frames are shown.
    /// </summary>
    public void Play()
    {
        mLeft = PlayTime;
    }

    void Update()
    {
        if (mLeft > 0f) mLeft -= Time.deltaTime;
    }
}

public class UISpriteAnimation : MonoBehaviour
{
    // Nothing is drawn, so there is no frame to rewind.
    public void ResetToBeginning() { }
}
