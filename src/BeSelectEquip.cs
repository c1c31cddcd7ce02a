using UnityEngine;


/// <summary>
/// 选择装备界面
/// </summary>
public class BeSelectEquip : BaseEquip
{

    protected UISprite selectNotice;

    public BeSelectEquip()
        : base()
    {
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    protected override void FindChild()
    {
        base.FindChild();
    }

    public override void UpdateItem()
    {
        base.UpdateItem();
    }

    /// <summary>
    /// 鼠标点击
    /// </summary>
    public override void OnMouseClick()
    {
        base.OnMouseClick();
        // Clicking a filled slot empties it after the click event has been sent. Listeners
        // therefore still see the item when they read TARGET.
        if (equipInfo != null)
        {
            this.InitItem(null);
        }
    }
}
