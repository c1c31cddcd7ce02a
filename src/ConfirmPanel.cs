using UnityEngine;

/// <summary>
/// Confirm panel.
/// </summary>
public class ConfirmPanel : TipPanel
{
    /// <summary>
    /// The cancel button click.
    /// </summary>
    public delegate void CancelButtonClickDelegate();

    /// <summary>
    /// The on cancel button click.
    /// </summary>
    public CancelButtonClickDelegate onCancelButtonClick;

    /// <summary>
    /// The cancel button.
    /// </summary>
    UIButton cancelButton;

    /// <summary>
    /// Awake this instance.
    /// </summary>
    override protected void Awake()
    {
        // TipPanel must find its labels and OK button first.
        base.Awake();

        var trans = base.transform;
        cancelButton = trans.FindChild("Grid/Cancel Button").GetComponent<UIButton>();
        // Assigning onClick replaces any listener already set on that button.
        UIEventListener.Get(cancelButton.gameObject).onClick = this.OnCancelButtonClick;
    }

    /// <summary>
    /// Raises the cancel button click event.
    /// </summary>
    /// <param name="go">Go.</param>
    void OnCancelButtonClick(GameObject go)
    {
        // When a cancel handler is set, the panel stays open unless the handler closes it.
        if (onCancelButtonClick != null)
        {
            onCancelButtonClick();
        }
        else
        {
            ClosePop();
        }
    }
}
