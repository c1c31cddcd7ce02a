/*
 * Fills the picker on every show with one GemItem per gem from ItemModel, wiring each item's
 * button to its own OnMouseClick and its SELECT_ITEM event to OnSelectGem, which re-dispatches the
 * chosen gem and closes the panel.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Gem picker (UI/Equip/GemSelect): lists the owned gems as GemItems under "ScrollView/Grid". The
/// picked gem is sent as SELECT_ITEM with "PROTO_VO" = Item.ItemInfo, then the picker closes.
/// </summary>
public class SelectGem : AbstractPopUpPanel
{
    public const string SELECT_ITEM = "SelectGem.SELECT_ITEM";

    private const string ITEM_PATH = "UI/Equip/GemItem";

    private UIGrid grid;

    public override void Awake()
    {
        base.Awake();
        grid = transform.Find("ScrollView/Grid").GetComponent<UIGrid>();
    }

    public override void show(Params param)
    {
        base.show(param);
        GameObject asset = AssetManager.GetInstances().GetAsset<GameObject>(ITEM_PATH);
        List<Item.ItemInfo> gems = GetModel<ItemModel>().GetItemInfoListByType(Const.toolType.GEM);
        foreach (Item.ItemInfo info in gems)
        {
            GemItem item = NGUITools.AddChild(grid.gameObject, asset).GetComponent<GemItem>();
            item.InitItem(info);
            item.GetComponent<UIButton>().onClick.Add(new EventDelegate(item.OnMouseClick));
            item.AddKEventListener(GemItem.SELECT_ITEM, OnSelectGem);
        }
        // Reposition lays out the rows added above; until it runs, NGUI leaves the new children at
        // the grid's origin.
        grid.Reposition();
    }

    private void OnSelectGem(KBaseEvent<string, KEventArgs> args)
    {
        KEventArgs selectArgs = new KEventArgs();
        // Only the TARGET value is forwarded, under the new key PROTO_VO.
        selectArgs.Set("PROTO_VO", args.data.Get("TARGET"));
        Dispach(SELECT_ITEM, selectArgs);
        ClosePopAndClear();
    }
}
