/*
 * Shows the alliance shop as a scrolling grid of item rows. show registers for the shop-list
 * event, raises the panel depth, sends the shop request and starts the loading indicator. When the
 * reply event arrives, onShopInfo writes the member's current contribution into the label. It then
 * fills the rows, reusing existing ShopItemDatil rows and instantiating more from the shopItem
 * prefab as needed. hide removes the listener, so replies that arrive while hidden are not drawn.
 */
using System.Collections.Generic;
using UnityEngine;

public class AllianceShopUIContent : KUIContent
{
    private UIGrid grid;
    public GameObject scrollGrid;
    public GameObject shopItem;
    /// <summary>
    /// Pool of row components in display order; it grows to the largest item count seen and is
    /// never shrunk, and surplus rows are deactivated instead.
    /// </summary>
    private List<ShopItemDatil> itemList;
    private UILabel currentContribution;

    private void Awake()
    {
        base.Awake();
        grid = scrollGrid.GetComponent<UIGrid>();
        currentContribution = transform.Find("contents/bg/currentContribution").GetComponent<UILabel>();
    }

    public override void show()
    {
        // The list is created lazily and kept across hide/show, so rows built on an earlier visit
        // are reused.
        if (itemList == null)
        {
            itemList = new List<ShopItemDatil>();
        }
        ModelManager.Instance.kDispatcher.AddEventListener(AllianceCommand.ALLIANCE_SHOP_LIST, new KEventDispatcher<string>.CallBack(onShopInfo));
        transform.GetComponent<UIPanel>().depth = 11;
        sendCodeInit();
    }

    public override void hide()
    {
        ModelManager.Instance.kDispatcher.RemoveEventListener(AllianceCommand.ALLIANCE_SHOP_LIST, new KEventDispatcher<string>.CallBack(onShopInfo));
    }

    private void onShopInfo(KBaseEvent<string, KEventArgs> args)
    {
        AllianceModel allianceModel = ModelManager.Instance.GetModel<AllianceModel>();
        currentContribution.text = allianceModel.MyMemberInfo.contribution.ToString();
        List<Alliance.AllianceShopItem> items = args.data.Get("items") as List<Alliance.AllianceShopItem>;
        int itemCount = items.Count;
        int existingCount = itemList.Count;
        ShopItemDatil itemDetail;
        for (int i = 0; i < itemCount; i++)
        {
            // Rows already pooled are reused. For example, with 5 pooled rows and 3 items, rows
            // 0–2 are reactivated and refilled, and the second loop hides rows 3 and 4.
            if (i < existingCount)
            {
                itemDetail = itemList[i];
                itemDetail.gameObject.active = true;
            }
            else
            {
                GameObject itemObject = NGUITools.AddChild(scrollGrid.gameObject, shopItem);
                itemObject.transform.localScale = new Vector3(1f, 1f, 1f);
                // Each new row is named after its index in the item list.
                itemObject.name = i.ToString();
                itemDetail = itemObject.GetComponent<ShopItemDatil>();
                itemList.Add(itemDetail);
            }
            itemDetail.initAllianceData(items[i]);
        }
        for (int n = itemCount; n < existingCount; n++)
        {
            itemDetail = itemList[n];
            itemDetail.gameObject.active = false;
        }
        // Asks the grid to lay the rows out again on its next update, after rows were shown,
        // hidden or added.
        grid.repositionNow = true;
    }

    private void sendCodeInit()
    {
        PacketManager.getInstance().sendProto(9013, null);
        LoadingMCManager.Instance.StartLoading(AllianceCommand.LOADING_NAME);
    }

    public void onClose()
    {
        UIManager.Instance.HidePop(gameObject, true);
    }
}
