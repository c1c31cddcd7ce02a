using UnityEngine;

/// <summary>
/// Alert.
/// </summary>
public class Alert : BaseUIContent
{
    #region field
    /// <summary>
    /// The text label.
    /// </summary>
    UILabel textLabel;

    /// <summary>
    /// The tween alpha.
    /// </summary>
    TweenAlpha tweenAlpha;
    #endregion

    #region mothod
    private void Awake()
    {
        textLabel = base.transform.FindChild("Label").GetComponent<UILabel>();
        tweenAlpha = base.transform.GetComponent<TweenAlpha>();
        // The fade stays off until Hide runs, so the alert first shows fully opaque.
        tweenAlpha.enabled = false;
    }

    /// <summary>
    /// Sets the text.
    /// </summary>
    /// <param name="text">Text.</param>
    public void SetText(string text)
    {
        textLabel.text = text;
    }

    public void Show(string text, int lifetime = 1)
    {
        SetText(text);
        // Hide is called after lifetime seconds; reaching OnTweenAlphaComplete destroys the
        // object.
        Invoke("Hide", lifetime);
    }

    /// <summary>
    /// Hide this instance.
    /// </summary>
    public void Hide()
    {
        tweenAlpha.enabled = true;
    }

    /// <summary>
    /// Raises the tween alpha complete event.
    /// </summary>
    public void OnTweenAlphaComplete()
    {
        Destroy(base.gameObject);
    }
    #endregion
}
