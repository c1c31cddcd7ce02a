/*
 * Runs the recharge popup. show builds the VIP progress header from the vipPrivilegeData table and
 * the player's level and total recharge, subscribes to RECHARGE_INFO, then requests the shop list.
 * The reply travels through RechargeCommand back to onRechargeInfo, which fills a pool of
 * RechargeItem rows kept across shows. hide removes the subscription, so each show must be paired
 * with a hide or the handler is registered again.
 */
using System.Collections.Generic;
using UnityEngine;
using Protocol;
using Recharge;

public class RechargeUIContent : KUIContent
{
    private List<RechargeItem> itemList;

    public GameObject scrollGrid;
    public GameObject shopItem;

    private UIGrid grid;

    public UIPanel scrollPanel;

    public List<vipPrivilegeData> vipDataList;
    
    public UILabel VIPLevel;    
    public UILabel VIPLabel1;
    public UILabel VIPLabel2;
    public UILabel VIPLabel3;
    public UILabel VIPLabel4;
    public Transform progress;

    public RechargeUIContent()
    {
    }

    private void Awake()
    {
        base.Awake();
        vipDataList = new List<vipPrivilegeData>();
        VIPLabel1 = transform.Find("Container/contents/VIPLabel1").GetComponent<UILabel>();
        VIPLabel2 = transform.Find("Container/contents/VIPLabel2").GetComponent<UILabel>();
        VIPLabel3 = transform.Find("Container/contents/VIPLabel3").GetComponent<UILabel>();
        progress = transform.Find("Container/contents/progressBar");
        grid = transform.Find("Container/ScrollView/Grid").GetComponent<UIGrid>();


    }
    public override void show()
    {

        if (itemList == null)
        {
            itemList = new List<RechargeItem>();
        }

        // Subscribing before sendCodeInit ensures a listener exists before the reply can arrive.
        ModelManager.Instance.kDispatcher.AddEventListener(RechargeCommand.RECHARGE_INFO, onRechargeInfo);

        Dictionary<int, BaseData> dataList = DataManager.Instance.GetAllData<vipPrivilegeData>();
        foreach(var tmp in dataList){
            vipPrivilegeData item = tmp.Value as vipPrivilegeData;
            vipDataList.Add(item);
        }
        PlayerBasicInfoModel playerBasicInfoModel = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
        int vipLevel = playerBasicInfoModel.getVipLevel();

        // Level 15 is handled as the cap: the bar is filled and no next level is looked up.
        if(vipLevel == 15){
            
			VIPLabel1.text = "VIP等级已达到最大等级";
			VIPLabel2.text = "VIP"+vipLevel;
            VIPLabel3.text = "VIP"+vipLevel;
            progress.localScale = new UnityEngine.Vector3(1f, 1f, 1f);
        }else{
            double recharge = playerBasicInfoModel.getRecharge();
            // The next threshold is the list entry at position vipLevel + 1, so list order must
            // match VIP levels; gold is the amount still needed to reach it.
            double gold = vipDataList[vipLevel + 1].gold - recharge;
            VIPLabel1.text = "再充值[ffab00]"+gold + "钻石[ffffff]即可成为[ffab00]VIP" + (vipLevel + 1);
            VIPLabel2.text = "VIP" + vipLevel;
            VIPLabel3.text = "VIP" + (vipLevel + 1);   
            // The scale equals recharge over the next threshold. For example, a threshold of 500
            // and a recharge of 200 give gold 300 and a bar at 0.4.
            progress.localScale = new UnityEngine.Vector3((float)recharge / (float)(recharge + gold), 1f, 1f);
        }

        
        sendCodeInit();

    }

    public override void hide()
    {
        ModelManager.Instance.kDispatcher.RemoveEventListener(RechargeCommand.RECHARGE_INFO, onRechargeInfo);
        base.hide();
    }

    private void onRechargeInfo(KBaseEvent<string, KEventArgs> args)
    {
        List<ShopItem> shopItems = args.data.Get("items") as List<ShopItem>;
        int itemNum = shopItems.Count;
        int num = itemList.Count;
        for (int i = 0; i < itemNum; ++i)
        {
            RechargeItem itemBase;
            // Existing rows are reused and reactivated, and only rows beyond the pool are
            // instantiated from the shopItem prefab; rows past the new item count are hidden in
            // the loop below.
            if (i < num)
            {
                itemBase = itemList[i];
                itemBase.gameObject.SetActive(true);
            }
            else
            {
                GameObject itemGo = NGUITools.AddChild(scrollGrid.gameObject, shopItem);
                itemGo.transform.localScale = new Vector3(1, 1, 1);

                itemGo.name = i.ToString();

                itemBase = itemGo.GetComponent<RechargeItem>();
                itemList.Add(itemBase);
            }
            itemBase.initData(shopItems[i]);
        }
        for (int j = itemNum; j < num; ++j)
        {
            itemList[j].gameObject.SetActive(false);
        }
        
        grid.repositionNow = true;
        
        
        UIPanel panel = transform.GetComponent<UIPanel>();
        // Keeps the scroll view's panel one depth above this panel so it draws over it.
        scrollPanel.depth = panel.depth + 1;
    }

    private void sendCodeInit()
    {
        // App Store payment sends the partner id as the platform; other payment types send the
        // request with no body.
        if (TGameSDK.IsAppstorePayType)
        {
            HPFetchShopList hp = new HPFetchShopList();
            hp.platform = TGameSDK.PartnerId;
            PacketManager.getInstance().sendProto((int)CommandRecharge.HP_CODE_RECHARGE_SHOPLIST_REQ, hp);
        }
        else
        {
            PacketManager.getInstance().sendProto((int)CommandRecharge.HP_CODE_RECHARGE_SHOPLIST_REQ, null);
        }
    }

    public void onVIPInstructionClick()
    {
        GameObject VIPContent = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.VIPContent]);
        UIManager.Instance.PopUI(VIPContent, null);
        onClose();
    }

    public void onClose()
    {

        UIManager.Instance.HidePop(gameObject);
    }
    
}
