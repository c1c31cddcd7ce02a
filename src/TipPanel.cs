using UnityEngine;

/// <summary>
/// Tip panel.
/// </summary>
public class TipPanel : KUIContent
{
    /// <summary>
    /// The OKB utton click.
    /// </summary>
    public delegate void OKButtoClickDelegate();

    /// <summary>
    /// The on OK button click.
    /// </summary>
    public OKButtoClickDelegate onOKButtonClick;

    /// <summary>
    /// The ok button.
    /// </summary>
	protected UIButton okButton;
	protected UILabel contentLabel;
	protected UILabel titleLabel;

    /// <summary>
    /// Awake this instance.
    /// </summary>
	virtual protected void Awake()
	{
		var trans = base.transform;
		titleLabel = trans.FindChild("Title/Label").GetComponent<UILabel>();
		contentLabel = trans.FindChild("Text Background/Label").GetComponent<UILabel>();
        okButton = trans.FindChild("Grid/OK Button").GetComponent<UIButton>();
        // Assigning onClick replaces any earlier handler on the button.
        UIEventListener.Get(okButton.gameObject).onClick = this.OnOKButtonClick;
    }

    void Start()
    {
        // Calls the base class Awake, not this class's Awake.
        base.Awake();
    }

	public void SetContent(string text)
	{
		contentLabel.text = text;
	}

	public void SetTitle(string text)
	{
		titleLabel.text = text;
	}

    /// <summary>
    /// Raises the OKB utton click event.
    /// </summary>
    /// <param name="go">Go.</param>
    protected void OnOKButtonClick(GameObject go)
    {
        if (onOKButtonClick != null)
        {
            onOKButtonClick();
        }

        // The panel always closes after OK, whether or not a handler was set.
        ClosePop();
    }

	public void HideButton(){
		// Only hides the OK button; its click handler stays assigned.
		okButton.gameObject.SetActive(false);
	}
}
