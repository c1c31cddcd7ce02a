/*
 * Drives a shop screen with three tabs: a normal shop, a coin purchase panel and a VIP shop. show
 * subscribes to three dispatcher events and requests shop data, adding the VIP request only when
 * ShopModel.vipOpen is set. Each reply event then refreshes the header labels and its tab's
 * content. btnMenuInit decides which tab's views are visible. Button handlers send more typed
 * requests through sendCodeInit or sendCodeGoldBuyInit, each starting a loading indicator, and
 * hide drops the three subscriptions.
 */
using UnityEngine;
using System.Collections.Generic;
using Shop;

public class ShopUIContent : KUIContent {

	/// <summary>
	/// Resource path that AssetManager loads for each VIP shop row.
	/// </summary>
	private const string VIP_SHOP_ITEM = "UI/Shop/VipShopItem";

	//头部
	private UILabel RoleLv;
	private UILabel VIPLv;
	private UILabel ZuanShi;
	private UILabel Gold;
	
	//下部
	//购买金币
	private UILabel CoinNums;
	private UILabel Coin;
	private UILabel CoinPrice;
	private UILabel CanBuyNums;

	private UIGrid grid;

    public GameObject scrollGrid;
    public UIGrid vipShopGrid;
    public GameObject shopItem;

	/// <summary>
	/// Normal shop rows, pooled across refreshes; the VIP list stays null until the first VIP reply
	/// builds it.
	/// </summary>
	private List<ShopItemDatil> itemList;
	private List<ShopItemDatil> vipShopItemList;

	//按钮类型激活按钮
	public UISprite[] buttonMenuS;
	public UIButton[] buttonMenuB;

	public GameObject[] UpView;
	public GameObject[] MiddleView;
	public GameObject[] DownView;

	private void Awake(){

		base.Awake();

		RoleLv = transform.Find("Up/RoleLv").GetComponent<UILabel>();
		VIPLv = transform.Find("Up/VIPlv").GetComponent<UILabel>();
		ZuanShi = transform.Find("Up/Diamond").GetComponent<UILabel>();
		Gold = transform.Find("Up/Gold").GetComponent<UILabel>();

		grid = transform.Find("middle/ShopBuy/Scroll View/Grid").GetComponent<UIGrid>();

		CoinNums = transform.Find("middle/buyGold/CanBuyNums").GetComponent<UILabel>();
		Coin = transform.Find("middle/buyGold/Coin").GetComponent<UILabel>();
		CoinPrice = transform.Find("middle/buyGold/CoinPrice").GetComponent<UILabel>();
		CanBuyNums = transform.Find("middle/buyGold/CoinNums").GetComponent<UILabel>();

	

	}

	public override void show ()
	{

		if(itemList == null)
        {
			itemList=new List<ShopItemDatil>();
		}

		ModelManager.Instance.kDispatcher.AddEventListener("SHOP_INFO",onShopInfo);
		ModelManager.Instance.kDispatcher.AddEventListener("SHOP_GOLDBUY_INFO",onGoldBuyInfo);
		ModelManager.Instance.kDispatcher.AddEventListener("SHOP_VIP_INFO", onVipShopInfo);

		// The panel depth is fixed at 2 on every show.
		transform.GetComponent<UIPanel>().depth = 2;

		// Type 1 is always requested; type 5 only when the VIP shop is open, whose tab button is
		// hidden otherwise.
		sendCodeInit(1);
		if (ShopModel.vipOpen)
		{
			sendCodeInit(5);
		}
		buttonMenuS[2].gameObject.SetActive(ShopModel.vipOpen);
	}

	private void onVipShopInfo(KBaseEvent<string, KEventArgs> args) {
		vipShopInit();
	}

	public override void hide ()
	{
		ModelManager.Instance.kDispatcher.RemoveEventListener("SHOP_INFO",onShopInfo);
		ModelManager.Instance.kDispatcher.RemoveEventListener("SHOP_GOLDBUY_INFO",onGoldBuyInfo);
		ModelManager.Instance.kDispatcher.RemoveEventListener("SHOP_VIP_INFO", onVipShopInfo);
	}

	/// <summary>
	/// Switches to tab 2 and fills the coin labels from the reply's canBuyNums (must be an int),
	/// coin and coinPrice values. The vipPrivilegeData row for the current VIP level supplies
	/// buyCoinTimes.
	/// </summary>
	private void onGoldBuyInfo(KBaseEvent<string, KEventArgs> args)
	{
		buygoldinit();
		PlayerBasicInfoModel playerBasicInfo=ModelManager.Instance.GetModel<PlayerBasicInfoModel>();


		// "[00ffff]" is an NGUI colour tag applied to the count.
		CoinNums.text=HTMLTextParser.FillParams(DataManager.Instance.parseLanSymbol("@ShopCount"),"[00ffff]"+((int)args.data.Get("canBuyNums")));
		Coin.text=HTMLTextParser.FillParams(DataManager.Instance.parseLanSymbol("@ShopCoins"),""+args.data.Get("coin"));
		CoinPrice.text=HTMLTextParser.FillParams(DataManager.Instance.parseLanSymbol("@ShopCost"),""+args.data.Get("coinPrice"));

		PlayerBasicInfoModel playerBasicInfoModel=ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
		int vipLvl=playerBasicInfoModel.getVipLevel();
		vipPrivilegeData vipData=DataManager.Instance.GetData<vipPrivilegeData>(vipLvl);
		
		CanBuyNums.text=HTMLTextParser.FillParams(DataManager.Instance.parseLanSymbol("@ShopVip"),""+playerBasicInfo.getVipLevel(),""+vipData.buyCoinTimes);
	}

	private void onShopInfo(KBaseEvent<string, KEventArgs> args)
	{
		init();
	}

	private void buygoldinit()
	{
		btnMenuInit(2);
		PlayerBasicInfoModel playerBasicInfoModel=ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
		RoleModel roleModel=ModelManager.Instance.GetModel<RoleModel>();
		
		RoleLv.text=HTMLTextParser.FillParams(DataManager.Instance.parseLanSymbol("@GuildLevel"),""+roleModel.mainRole.level);
		Gold.text=playerBasicInfoModel.getCoin().ToString();
		VIPLv.text="VIP "+playerBasicInfoModel.getVipLevel().ToString();
		ZuanShi.text=playerBasicInfoModel.getGold().ToString();
	}

	/// <summary>
	/// Shows tab 1, refreshes the header and syncs the row pool to the model's item list. For
	/// example, 8 pooled rows and 5 items reuse rows 0 to 4 and hide 5 to 7; 10 items reuse all 8
	/// and create 2 more.
	/// </summary>
	private void init()
	{
		btnMenuInit(1);
        PlayerBasicInfoModel playerBasicInfoModel = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
        RoleModel roleModel = ModelManager.Instance.GetModel<RoleModel>();

		RoleLv.text = HTMLTextParser.FillParams(DataManager.Instance.parseLanSymbol("@GuildLevel"), "" + roleModel.mainRole.level);
		Gold.text = FormulaUtil.FormatNumber(playerBasicInfoModel.getCoin());
		VIPLv.text = "VIP " + playerBasicInfoModel.getVipLevel().ToString();
        ZuanShi.text = playerBasicInfoModel.getGold().ToString();

		//普通商店
        ShopModel shopModel = ModelManager.Instance.GetModel<ShopModel>();
		List<Shop.ShopItemInfo> shopItems=shopModel.getShopItemList();
		int nums=shopItems.Count;
		
		int itemListNums=itemList.Count;
		//顺序物品列表
		for(int i=0;i<nums;i++)
        {
			ShopItemDatil shopItem;

			if(i<itemListNums)
            {
				shopItem=itemList[i];
				shopItem.gameObject.active=true;
			}
            else
            {
				GameObject obj=NGUITools.AddChild(scrollGrid.gameObject,this.shopItem);
				obj.transform.localScale = new Vector3(1,1,1);
				obj.name= ""+i;
				
				shopItem=obj.GetComponent<ShopItemDatil>();
				itemList.Add(shopItem);
			}
			shopItem.initData(shopItems[i]);
		}
		
		// Surplus rows are only deactivated, so they can be reused on a later refresh.
		for(int i=nums;i<itemListNums;i++)
        {
			ShopItemDatil skillItem=itemList[i];
			skillItem.gameObject.active=false;
		}

		// The grid is repositioned before the scroll view resets, so the reset sees the new
		// layout.
		UIScrollView scrollPanel=grid.transform.parent.GetComponent<UIScrollView>();
		grid.Reposition();
		scrollPanel.ResetPosition();
	}

	/// <summary>
	/// Refreshes the header and the VIP rows without switching tabs; onVipBuyClick does the switch.
	/// The first reply builds one row per dictionary entry, named itemId - 6. Later replies
	/// re-initialise existing rows at list position itemId - 6, so an item with itemId 8 updates
	/// row 2.
	/// </summary>
	private void vipShopInit() {
		PlayerBasicInfoModel playerBasicInfoModel = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
		RoleModel roleModel = ModelManager.Instance.GetModel<RoleModel>();

		RoleLv.text = HTMLTextParser.FillParams(DataManager.Instance.parseLanSymbol("@GuildLevel"), "" + roleModel.mainRole.level);
		Gold.text = FormulaUtil.FormatNumber(playerBasicInfoModel.getCoin());
		VIPLv.text = "VIP " + playerBasicInfoModel.getVipLevel().ToString();
		ZuanShi.text = playerBasicInfoModel.getGold().ToString();

		//vip商店
		ShopModel shopModel = ModelManager.Instance.GetModel<ShopModel>();
		Dictionary<int, Shop.ShopItemInfo> vipShopItems = shopModel.VipShopItems;

		if (vipShopItems != null) {

			if (vipShopItemList != null) {

				foreach (KeyValuePair<int, Shop.ShopItemInfo> kvp in vipShopItems) {
					ShopItemDatil shopItem = vipShopItemList[kvp.Value.itemId - 6];
					shopItem.initVipShopData(kvp.Value);

				}

			}
			else {
				vipShopItemList = new List<ShopItemDatil>();
				foreach (KeyValuePair<int, Shop.ShopItemInfo> kvp in vipShopItems) {
					GameObject item = AssetManager.GetInstances().GetGameObject(VIP_SHOP_ITEM, false);
					item.transform.parent = vipShopGrid.transform;
					item.transform.localScale = new Vector3(1, 1, 1);
					item.name = ""+(kvp.Value.itemId - 6);
					ShopItemDatil shopItem = item.GetComponent<ShopItemDatil>();
					shopItem.initVipShopData(kvp.Value);
					vipShopItemList.Add(shopItem);
				}

				UIScrollView scrollPanel = vipShopGrid.transform.parent.GetComponent<UIScrollView>();
				// Setting repositionNow lets NGUI's UIGrid lay the children out on its next
				// update.
				vipShopGrid.repositionNow = true;
				scrollPanel.ResetPosition();
			}
		}
	}

	/// <summary>
	/// Shop request types sent here are 1 on show, 5 for VIP, 3 for buy-all and 4 for a confirmed
	/// refresh. The loading name matches SkillCommand.LOADING_NAME, so an EndLoading with that name
	/// clears it.
	/// </summary>
	private void sendCodeInit(int _type)
	{
		Shop.OPShopInfo info = new Shop.OPShopInfo();
		info.type = _type;
		PacketManager.getInstance().sendProto((int)PacketManager.ClientProto.CU_SHOP_REQ,info);

		LoadingMCManager.Instance.StartLoading("SkillCommand");
	}

	/// <summary>
	/// Coin purchase request types are 1 when the tab opens, 2 for a single buy and 3 for buy-all.
	/// </summary>
	private void sendCodeGoldBuyInit(int _type)
	{
		Shop.OPBuyCoin info = new Shop.OPBuyCoin();
		info.type = _type;
		PacketManager.getInstance().sendProto((int)PacketManager.ClientProto.C_BUY_COIN,info);
		
		LoadingMCManager.Instance.StartLoading("SkillCommand");
	}

	/// <summary>
	/// Re-renders from data already in ShopModel without sending a request.
	/// </summary>
	public void onShopBtnClick()
	{
		init();
	}
	
	public void onGoldBuyBtnClick()
	{
		sendCodeGoldBuyInit(1);
	}
	
	public void onRefreshClick()
	{
		ShopModel shopModel = ModelManager.Instance.GetModel<ShopModel>();
		// The refresh count is capped at 9 for the price lookup, so 12 refreshes read
		// REFRESH_COST[9]; the table needs at least ten entries.
		int costRef=Mathf.Min(shopModel.refreshCount,9);
		
		Params p = new Params();
		p.Set("text", HTMLTextParser.FillParams(DataManager.Instance.parseLanSymbol("@ShopRefreshContent"), "" + ShopCommand.REFRESH_COST[costRef]));
		// Confirming the dialog calls OnTipOKButtonClick, which sends request type 4.
		p.Set("onOKButtonClick", new TipPanel.OKButtoClickDelegate(OnTipOKButtonClick));
		SendNotification("ShowConfirmPanel", p);
	}

    public void onVipBuyClick() {
        btnMenuInit(3);
    }

	public void onBuyAllClick()
	{
		sendCodeInit(3);
	}
	
	private void OnTipOKButtonClick()
	{
		sendCodeInit(4);
	}

	public void onGoldBuySingleBtnClick()
	{
		sendCodeGoldBuyInit(2);
	}
	
	public void onGoldBuyAllBtnClick()
	{
		sendCodeGoldBuyInit(3);
	}

	/// <summary>
	/// 1.普通商店 2.金币购买 3.vip商店
	/// </summary>
	/// <param name="_btnType"></param>
	private void btnMenuInit(int _btnType)
	{
		for(int i = 0; i < 3; i++)
		{
			if(i == _btnType - 1)
			{
				buttonMenuS[i].spriteName = "btn_105";
				buttonMenuB[i].normalSprite = "btn_105";

				UpView[i].SetActive(true);
				MiddleView[i].SetActive(true);
				DownView[i].SetActive(true);
			}
			else
			{
				buttonMenuS[i].spriteName = "btn_106";
				buttonMenuB[i].normalSprite = "btn_106";

				UpView[i].SetActive(false);
				MiddleView[i].SetActive(false);
				DownView[i].SetActive(false);
			}
		}
    }

	private void clearVipItems() {
		// Object.Destroy is deferred, so the children are removed at the end of the current frame.
		foreach (Transform t in vipShopGrid.transform) {
			Destroy(t.gameObject);
		}
	}
    public void onClose()
    {
		UIManager.Instance.HidePop(this.gameObject, true);
	}
}
