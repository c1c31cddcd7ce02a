using UnityEngine;

/// <summary>
/// Abstract pop up panel.
/// </summary>
public abstract class AbstractPopUpPanel : KUIContent
{

    override protected void Disable()
    {
        // Closing a popup destroys it rather than only hiding it.
        Destroy();
    }
}
