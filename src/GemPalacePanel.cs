/*
 * Lets the player pick a gem to upgrade and a matching material gem, then asks the server to
 * combine them. In gemIcons, slot 0 shows the chosen gem, slot 1 the chosen material, slot 2 the
 * upgraded result, and slots 3 to 6 the candidate materials, which pair with gemSelectBtn 1 to 4.
 * show must run before the first selection because it creates selectItemList; it also registers
 * the init and combine handlers, starts loading and sends the opening request. upItemId and
 * materialItemId carry the selection into the combine request. After each combine, refesh clears
 * the material and redraws from inventory.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GemPalacePanel : KUIContent
{
    public const string NAME = "GemPalacePanel";
    public const string GEM_PALACE_COMBINE = "GEM_PALACE_COMBINE";
    public GameObject gemSelectPanel;
    public GameObject gemSelectPanelScrollViewObj;
    public UIScrollView gemSelectPanelScrollView;
    public UIGrid gemSelectPanelGrid;
    public UISprite[] gemIcons;
    public UISprite[] gemIconBgs;
    public UIButton[] gemSelectBtn;
    public UIButton gemSelectPanelConfirmBtn;
    public UIButton CombineBtn;
    public Transform gemSelectPanelItem;
    public UILabel CombineCost;
    public UILabel lastTime;
    public UILabel goldvalue;
    /// <summary>
    /// 0 means nothing is chosen; OngemCombineButtonClick sends nothing while either id is 0.
    /// </summary>
    private int upItemId = 0;
    private int materialItemId = 0;
    public UILabel[] gemNames;

    private List<GemPalaceSelectPanelItem> selectItemList;
    void Awake()
    {
        // Button 0 opens the gem list, and buttons 1 to 4 each pick the material shown in their
        // slot.
        UIEventListener.Get(gemSelectBtn[0].gameObject).onClick = OnSelectUpgradeGemButtonClick;
        UIEventListener.Get(gemSelectPanelConfirmBtn.gameObject).onClick = OngemSelectPanelConfirmButtonClick;
        UIEventListener.Get(CombineBtn.gameObject).onClick = OngemCombineButtonClick;
        for (int i = 1; i < 5; i++)
        {
            UIEventListener.Get(gemSelectBtn[i].gameObject).onClick = OnSelectMaterialGemButtonClick;
        }
    }
    private void OngemCombineButtonClick(GameObject go)
    {
        
        // Each missing id gets its own notice, with the upgrade gem checked first, and no request
        // is sent.
        if(upItemId==0)
        {
            NoticeManager.Instance.PushNoticeList(new List<string> { "请选择要升级的宝石！" });
            return;
        }
        if(materialItemId==0)
        {
            NoticeManager.Instance.PushNoticeList(new List<string> { "请选择升级材料！" });
            return;
        }
        Activity.HPGemPalaceCombine packet = new Activity.HPGemPalaceCombine();
        packet.upItemId = upItemId;
        packet.materialItemId = materialItemId;
        PacketManager.getInstance().sendProto(81903, packet);
    }
    private void OngemSelectPanelConfirmButtonClick(GameObject go)
    {
        gemSelectPanel.SetActive(false);
    }
    private void OnSelectMaterialGemButtonClick(GameObject go)
    {
        // The clicked object's name is parsed as an item id, so it must be numeric;
        // OnUpgradeGemSelected names the candidate icons with item ids.
        int id = int.Parse(go.name);
        itemData data = DataManager.Instance.GetData<itemData>(id);
        if(data!=null)
        {
            materialItemId = id;
            gemIcons[1].gameObject.SetActive(true);
            // Sprite name is the icon path's second segment without its extension: "a/gem.png"
            // gives "gem".
            gemIcons[1].spriteName = data.icon.Split('/')[1].Split('.')[0];
            // The cost row is keyed by the upgrade gem's id % 200 % 100; e.g. 10305 gives 105 and
            // then 5.
            gemPalaceCostCfgData pdata = DataManager.Instance.GetData<gemPalaceCostCfgData>(upItemId % 200 % 100);
            if(pdata!=null)
            {
                // Equal id / 100 picks equalcost (10305 and 10312 both give 103), and otherwise
                // noequalcost is used. A missing cost row leaves the cost text unchanged.
                if(upItemId/100==(materialItemId/100))
                {
                    CombineCost.text = string.Format("升级费用:{0}钻石",pdata.equalcost);
                }
                else
                {
                    CombineCost.text = string.Format("升级费用:{0}钻石", pdata.noequalcost);
                }
                
            }
            
        }
        else
        {
            // An id without item data shows a fixed 1000 cost and leaves materialItemId as it was.
            CombineCost.text = string.Format("升级费用:{0}钻石", 1000);
        }
    }
    private void OnSelectUpgradeGemButtonClick(GameObject go)
    {
        // Entries from the previous opening are destroyed first, so reopening does not duplicate
        // them.
        clearSelectItems();
        gemSelectPanel.SetActive(true);
        List<Item.ItemInfo> gemItemList = ModelManager.Instance.GetModel<ItemModel>().GetItemInfoListByType(Const.toolType.GEM);
        foreach (Item.ItemInfo info in gemItemList)
        {
            // Gems whose id % 200 % 100 is below 4 are left out of the list; e.g. 10302 gives 2
            // and is skipped.
            int type = info.itemId % 200 % 100;
            if(type<4)
            {
                continue;
            }
            Transform panelItem = GameObject.Instantiate(gemSelectPanelItem) as Transform;
            panelItem.parent = gemSelectPanelGrid.transform;
            panelItem.localPosition = Vector3.zero;
            panelItem.localScale = Vector3.one;
            GemPalaceSelectPanelItem item = panelItem.GetComponent<GemPalaceSelectPanelItem>();
            item.initdata(info, this);
            selectItemList.Add(item);
        }
        // Grid layout and scroll position are reset after the new entries are added, so the list
        // starts at its top.
        gemSelectPanelGrid.repositionNow = true;
        gemSelectPanelScrollView.ResetPosition();
    }
    private void clearSelectItems()
    {
        foreach (GemPalaceSelectPanelItem item in selectItemList)
        {
            item.Destroy();
        }
        selectItemList.Clear();
    }
    public override void show(Params param) 
    {
        base.show();
        // Created here rather than in Awake, so each showing starts with an empty list.
        selectItemList = new List<GemPalaceSelectPanelItem>();
        // The select panel draws one depth above this panel, and its scroll view one above that.
        gemSelectPanel.GetComponent<UIPanel>().depth = this.GetComponent<UIPanel>().depth + 1;
        gemSelectPanelScrollViewObj.GetComponent<UIPanel>().depth = gemSelectPanel.GetComponent<UIPanel>().depth + 1;
        gemSelectPanel.SetActive(false);
        IteraterUILabel(this.transform);
        ModelManager.Instance.kDispatcher.AddEventListener(NAME, GemPalaceInit);
        ModelManager.Instance.kDispatcher.AddEventListener(GEM_PALACE_COMBINE, GemPalaceCombine);
        LoadingMCManager.Instance.StartLoading(NAME);
        PacketManager.getInstance().sendProto(81901, null);
        // Redraws from current inventory; upItemId keeps its value from an earlier showing.
        refesh();
    }

    private void GemPalaceCombine(KBaseEvent<string, KEventArgs> args)
    {
        // The reply carries the produced item id. The success notice appears only if that id has
        // item data, but the view is refreshed either way.
        itemData data = DataManager.Instance.GetData<itemData>((int)args.data.Get("ID"));
        if(data!=null)
        {
            NoticeManager.Instance.PushNoticeList(new List<string> { DataManager.Instance.parseLanSymbol("@UpgradeGemSuccess"), string.Format("恭喜您获得{0},请到背包查收", data.name) });
        }
            
        refesh();
    }

    private void refesh()
    {
        // The material is cleared after a combine. The upgrade gem stays selected and is redrawn
        // only while at least one is still owned; otherwise every slot but the material is hidden
        // here.
        materialItemId = 0;
        goldvalue.text = ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getGold().ToString();
        gemIcons[1].gameObject.SetActive(false);
        if (upItemId == 0)
        {
            gemIcons[0].gameObject.SetActive(false);
            gemIcons[2].gameObject.SetActive(false);
            gemIcons[3].gameObject.SetActive(false);
            gemIcons[4].gameObject.SetActive(false);
            gemIcons[5].gameObject.SetActive(false);
            gemIcons[6].gameObject.SetActive(false);
        }
        else
        {
            Item.ItemInfo info = ModelManager.Instance.GetModel<ItemModel>().getItemInfo(upItemId);
            if (info == null || info.count == 0)
            {
                gemIcons[0].gameObject.SetActive(false);
                gemIcons[2].gameObject.SetActive(false);
                gemIcons[3].gameObject.SetActive(false);
                gemIcons[4].gameObject.SetActive(false);
                gemIcons[5].gameObject.SetActive(false);
                gemIcons[6].gameObject.SetActive(false);
            }
            else
            {
                OnUpgradeGemSelected(upItemId);
            }
        }
        // Overwrites any cost text, including what OnUpgradeGemSelected set.
        CombineCost.text = "升级费用:";
    }

    private void GemPalaceInit(KBaseEvent<string,KEventArgs> args)
    {
        // Ends the loading started in show.
        LoadingMCManager.Instance.EndLoading(NAME);
        string time=DateUtil.FormatDayHourAndMin((int)args.data.Get("leftTime"));
        // A formatted zero time is shown as a permanent label instead of a countdown.
        if("00:00:00" == time){
            lastTime.text = "永久";
        }else{
            lastTime.text = time;
        }
    }
    
    /// <summary>
    /// Called by list entries and by refesh. Selecting resets the material and hides all candidate
    /// slots before refilling them.
    /// </summary>
    public void OnUpgradeGemSelected(int itemId)
    {
        gemSelectPanel.SetActive(false);
        itemData data = DataManager.Instance.GetData<itemData>(itemId);
        if(data!=null)
        {
            upItemId = itemId;
            materialItemId = 0;
            CombineCost.text = "升级费用:";
            for (int i = 3; i < 7; i++)
            {
                gemIcons[i].gameObject.SetActive(false);
            }
            gemIcons[0].gameObject.SetActive(true);
            gemIcons[0].spriteName = data.icon.Split('/')[1].Split('.')[0];
            gemIcons[1].gameObject.SetActive(false);
            gemNames[0].text = data.name;
            // A levelUpItem of 0 means the gem has no upgrade; the result slot is hidden and no
            // materials are listed.
            if(data.levelUpItem!=0)
            {
                gemIcons[2].gameObject.SetActive(true);
                itemData upData = DataManager.Instance.GetData<itemData>(data.levelUpItem);
                gemIcons[2].spriteName = upData.icon.Split('/')[1].Split('.')[0];
                gemNames[1].text = upData.name;
            }
            else
            {
                gemIcons[2].gameObject.SetActive(false);
                return;
            }
            int icateType = itemId % 200 % 100;
            int n = 3;

            List<Item.ItemInfo> gemItemList = ModelManager.Instance.GetModel<ItemModel>().GetItemInfoListByType(Const.toolType.GEM);
            foreach (Item.ItemInfo info in gemItemList)
            {
                int type = info.itemId % 200 % 100;
                // The selected gem is listed as its own material only when more than one copy is
                // owned, so a single copy can't fill both roles.
                if (upItemId == info.itemId&&info.count==1)
                {
                    continue;
                }
                // Candidates share the upgrade gem's id % 200 % 100 type. n starts at 3, so the
                // first match fills icon 3 and button 1.
                if (type == icateType)
                {
                    
                    itemData gemdata = DataManager.Instance.GetData<itemData>(info.itemId);
                    if(gemdata!=null && n < 7)
                    {
                        gemIcons[n].gameObject.SetActive(true);
                        gemIcons[n].gameObject.name = gemdata.id.ToString();
                        // Button n - 2 belongs to icon n, so icon 3 pairs with button 1. Only four
                        // slots exist; matches beyond the fourth are not shown.
                        gemSelectBtn[n - 2].normalSprite = gemdata.icon.Split('/')[1].Split('.')[0];
                        gemIcons[n++].spriteName = gemdata.icon.Split('/')[1].Split('.')[0];
                    }
                }
            }
            // If n is still 3, no candidate was shown, so the player is told that materials are
            // lacking.
            if (n == 3)
            {
                NoticeManager.Instance.pushNotice("升级材料不足！");
            }
        }
    }

    public void OnClosed()
    {
        ModelManager.Instance.kDispatcher.RemoveEventListener(NAME, GemPalaceInit);
        ModelManager.Instance.kDispatcher.RemoveEventListener(GEM_PALACE_COMBINE, GemPalaceCombine);
        UIManager.Instance.HidePop(gameObject,true);
        GameObject panel = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ActivityMain], false);
        UIManager.Instance.PopUI(panel, null);
    }
}
