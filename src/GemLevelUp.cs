/*
 * Gem upgrade panel. show takes an ItemInfo, fills the cost and experience display and subscribes
 * to three item model events, and hide removes those subscriptions. The upgrade click sends an
 * item-use request for one unit and starts a loading indicator. A refresh event reloads the item
 * from the model, a success event shows a notice and switches the panel to the item id it carries,
 * and a failure event only shows a notice.
 */
using UnityEngine;


public class GemLevelUp : KUIContent
{

    /// <summary>
    /// This is the item currently shown. refresh and the handlers read it, so show must set it
    /// before they run.
    /// </summary>
    private Item.ItemInfo itemInfo;

    UISlider expSlider;

    BagItem bagItem;
    UILabel costLabel;
    UILabel expLevelInfo;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void Awake()
    {
        base.Awake();

        // A BagItem component is attached here with its count label hidden, so the gem is shown
        // without a stack count.
        bagItem = transform.Find("content/BagItem").gameObject.AddComponent<BagItem>();

        costLabel = transform.Find("cost/costInfo").GetComponent<UILabel>();
        expLevelInfo = transform.Find("cost/expLevelInfo").GetComponent<UILabel>();
        expSlider = transform.Find("cost/Silder").GetComponent<UISlider>();

        bagItem.hideCountLabel();

    }

    public override void hide()
    {
        base.hide();

        // Each removal names the same event and handler method that show subscribed.
        ModelManager.Instance.RemoveModelListener(ItemModel.REFRESH_ITEM, new KEventDispatcher<string>.CallBack(onRefreshItem));
        ModelManager.Instance.RemoveModelListener(ItemModel.LEVEL_UP_SUCCESS, new KEventDispatcher<string>.CallBack(onLevelUpSuc));
		 ModelManager.Instance.RemoveModelListener(ItemModel.LEVEL_UP_FAIL, new KEventDispatcher<string>.CallBack(OnOprResponse));
    }

    public override void show(Params param)
    {

        itemInfo = (Item.ItemInfo)param.Get("itemInfo");

        itemData data = DataManager.Instance.GetData<itemData>(itemInfo.itemId);

        // Items whose config has no positive levelUpItem return here, so nothing is refreshed and
        // no listeners are added.
        if (data.levelUpItem <= 0)
        {

            return;
        }

        refresh();

        ModelManager.Instance.AddModelListenner(ItemModel.REFRESH_ITEM, new KEventDispatcher<string>.CallBack(onRefreshItem));
        ModelManager.Instance.AddModelListenner(ItemModel.LEVEL_UP_SUCCESS, new KEventDispatcher<string>.CallBack(onLevelUpSuc));
		ModelManager.Instance.AddModelListenner(ItemModel.LEVEL_UP_FAIL, new KEventDispatcher<string>.CallBack(OnOprResponse));

    }

	private void OnOprResponse (KBaseEvent< string, KEventArgs > args) {
		NoticeManager.Instance.pushNotice(DataManager.Instance.parseLanSymbol("@UpgradeGemFail"));
	}

    void refresh()
    {
        itemData data = DataManager.Instance.GetData<itemData>(itemInfo.itemId);


        PlayerBasicInfoModel playerInfo = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
        ItemModel itemModel = ModelManager.Instance.GetModel<ItemModel>();


        bagItem.InitItem(itemInfo);

        // Shows the current exp over the max exp, for example 40/100.
        expLevelInfo.text = itemInfo.exp + "/" + data.getLevelUpCostExpMax();

        itemData costItem = DataManager.Instance.GetData<itemData>(data.getLevelUpItemId());


        // When the level-up cost item id has no config entry, only the coin cost and the player's
        // coins are shown. Otherwise the item name, required count and owned count follow.
        if (costItem == null)
        {
            costLabel.text = "金币" + data.getLevelUpCostCoins() + "(当前拥有："
                                 + playerInfo.getCoin() + ")\n";
        }
        else
        {
            costLabel.text = "金币" + data.getLevelUpCostCoins() + "(当前拥有："
                 + playerInfo.getCoin() + ")\n" + costItem.name + " " + data.getLevelUpItemCount() + "个"
                 + "(当前拥有" + itemModel.getItemCount(costItem.id) + ")";
        }


        // The slider fill is the exp ratio, so 40 exp against a max of 100 gives 0.4. The float
        // casts avoid integer division, which would give 0.
        expSlider.value = (float)itemInfo.exp / (float)data.getLevelUpCostExpMax();


    }

    void onRefreshItem(KBaseEvent<string, KEventArgs> args)
    {

        if (itemInfo == null)
        {

            return;
        }

        // The item is re-read by its itemId. If the model no longer has it, the panel keeps
        // showing the old data.
        Item.ItemInfo latest = ModelManager.Instance.GetModel<ItemModel>().getItemInfo(itemInfo.itemId);

        if (latest != null)
        {
            itemInfo = latest;
            refresh();
        }
    }
    void onLevelUpFail(KBaseEvent<string, KEventArgs> args)
    {

        refresh();
    }

    void onLevelUpSuc(KBaseEvent<string, KEventArgs> args)
    {
        NoticeManager.Instance.pushNotice(DataManager.Instance.parseLanSymbol("@UpgradeGemSuccess"));
        // The event data must carry an int under "ID". It becomes the item id shown from now on.
        int id = (int)args.data.Get("ID");

        itemData data = DataManager.Instance.GetData<itemData>(id);



        // A new ItemInfo is built for that id with count 1 and id 99999. Its exp is not set here
        // before refresh reads it.
        itemInfo = new Item.ItemInfo();
        itemInfo.id = 99999;
        itemInfo.itemId = id;
        itemInfo.count = 1;

        refresh();

    }


    public void onLevelUpClick()
    {

        // Requests use of one unit of the current item, then starts the loading indicator keyed
        // "ItemOprCommand".
        ItemOpr.HPItemUse req = new ItemOpr.HPItemUse();
        req.itemId = itemInfo.itemId;
        req.itemCount = 1;
        PacketManager.getInstance().sendProto(3001, req);

        LoadingMCManager.Instance.StartLoading("ItemOprCommand");


    }
}
