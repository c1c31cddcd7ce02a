/*
 * Drives the bag panel with two tabs, equipment and stackable items, selected by toggle1 and
 * toggle2. Equipment tiles are spawned from the "BagEquipList" pool and rebuilt in full from an
 * EquipModel list on each refresh. Item tiles are created once per item id and afterwards only
 * hidden, shown or re-initialised. Both tabs keep their tiles in id-keyed dictionaries so single
 * entries can be refreshed, and model events route into these rebuild paths. equipModel is
 * assigned only in show, so the equipment paths depend on show having run, and show registers the
 * equipment listeners that hide removes.
 */
using UnityEngine;
using System.Collections.Generic;
using Equip;

public class BagUIContent : KUIContent
{
    private UIGrid equipGrid;
    private UIGrid itemGrid;
    private BagScrollView itemScroll;
    private BagScrollView equipScroll;
    public Transform EquipPrefab;

    public GameObject ItemPrefab;

    private UIDragScrollView dragScroll;


    private GameObject equipInfoContainer;
    private GameObject footContainer;

    private UILabel bagNum;

    /// <summary>
    /// The equipment list last shown, either the full EquipModel list or the subset carried by a
    /// refresh event; UpdateBagEquip rebuilds from it.
    /// </summary>
    List<EquipInfo> curShowEquipInfos;

    //保存需要显示的entity字典 用keyvalue
    private Dictionary<string, BaseEquip> equipShowItems = new Dictionary<string, BaseEquip>();
    /// <summary>
    /// Item tiles are never removed from this map; onItemRefresh hides entries whose id has left
    /// the model instead.
    /// </summary>
    private Dictionary<string, BagItem> itemShowItems = new Dictionary<string, BagItem>();


    private bool isChange = false;
    /// <summary>
    /// False until the first show; from the second show on, show schedules a delayed refresh of the
    /// current tab.
    /// </summary>
    private bool IsUpdate = false;

    private UIToggle toggle1;
    private UIToggle toggle2;
	private EquipModel equipModel;
    public override void Awake()
    {
        base.Awake();
        equipGrid = transform.Find("middle_contant/EquipScrollView/Grid").GetComponent<UIGrid>();
        itemGrid = transform.Find("middle_contant/ItemScrollView/Grid").GetComponent<UIGrid>();
        equipScroll = transform.Find("middle_contant/EquipScrollView").GetComponent<BagScrollView>();
        itemScroll = transform.Find("middle_contant/ItemScrollView").GetComponent<BagScrollView>();
        // Equipment tiles are ordered by EquipListSort whenever the grid repositions.
        equipGrid.onCustomSort = EquipListSort;
        dragScroll = transform.Find("middle_contant/DragView").GetComponent<UIDragScrollView>();
        equipInfoContainer = transform.Find("middle_contant/Container").gameObject;
        bagNum = equipInfoContainer.transform.Find("GridNumLabel").GetComponent<UILabel>();
        toggle1 = transform.Find("middle_contant/Tips/zhuangbei").GetComponent<UIToggle>();
        toggle2 = transform.Find("middle_contant/Tips/wupin").GetComponent<UIToggle>();

		footContainer = transform.Find ("foot_buttons").gameObject;

        // These two item listeners are registered here rather than in show, and hide does not
        // remove them, so they stay attached across hide and show. onItemRefresh does nothing
        // unless the item tab is on.
        ModelManager.Instance.AddModelListenner("ItemModel.ITEM_INFO_SYNC_M", onItemRefresh);
        ModelManager.Instance.AddModelListenner(ItemModel.REFRESH_ITEM, onItemRefresh);
    }

	void Update ()
    {
	}

    /// <summary>
    /// Refreshes whichever tab is on. The equipment tab is rebuilt in full. The item tab only
    /// appends tiles for ids not yet in itemShowItems and leaves existing tiles untouched, so
    /// already shown items are refreshed by onItemRefresh instead.
    /// </summary>
    public void ChangeItemGrid()
    {
        bool isCreate = false;
        if (toggle1.value)
        {
            curShowEquipInfos = equipModel.getAllEquip();
            UpdateBagEquip();
            equipScroll.IsReposition = true;
            equipInfoContainer.SetActive(true);
			footContainer.SetActive(true);
        }
        else if (toggle2.value)
        {
            ItemModel itemModel = ModelManager.Instance.GetModel<ItemModel>() as ItemModel;
            List<Item.ItemInfo> infos = itemModel.GetItemList();
            foreach (Item.ItemInfo ii in infos)
            {
                    if (itemShowItems.ContainsKey(ii.id.ToString()))
                    {
                        continue;

                    }
                    isCreate = true; 
                    GameObject clone = NGUITools.AddChild(itemGrid.gameObject, ItemPrefab) ;
                    clone.transform.localScale = new Vector3(0.9f, 0.9f, 1);
                    var tag = clone.AddComponent<BagItem>();
                    tag.InitItem(ii);
                    tag.name = ii.id.ToString();
                    itemShowItems.Add(ii.id.ToString(), tag as BagItem);
                    var button = tag.GetComponent<UIButton>();
                     button.onClick.Add(new EventDelegate(tag.OnMouseClick));
            }
                
            
            // Repositioning and pointing the shared drag area at the item scroll view happen only
            // when at least one tile was added.
            if(isCreate)
            {
                    
            itemScroll.IsReposition = true;
            (dragScroll as UIDragScrollView).scrollView = itemGrid.transform.parent.GetComponent<UIScrollView>();
            }
            equipInfoContainer.SetActive(false);
			footContainer.SetActive(false);
        }
    }



    private void UpdateBagEquip()
    {
        // Every pooled tile is returned and the dictionary cleared first, so after the loop the
        // grid holds one tile per entry of curShowEquipInfos.
        PoolManager.Pools["BagEquipList"].DespawnAll();
        equipShowItems.Clear();
        BaseEquip equip;
        UIButton button = null;
        foreach (var ei in curShowEquipInfos)
        {
            Transform clone = PoolManager.Pools["BagEquipList"].Spawn(EquipPrefab);
            clone.parent = (equipGrid as UIGrid).transform;

            equip = clone.gameObject.GetComponent<BaseEquip>();
            // Pooled instances keep their BaseEquip after the first spawn; only a freshly added
            // component has its event listeners cleared.
            if(equip == null)
            {
                equip = clone.gameObject.AddComponent<BaseEquip>();
                equip.RemoveAllKEventListener();
            }
            equip.InitItem(ei);
            // Keyed by the equip id as a string; onEquipEnhanceComplete uses the same key to find
            // a tile.
            equipShowItems[ei.id.ToString()] = equip;
            clone.localScale = new Vector3(1, 1, 1);

            button = clone.GetComponent<UIButton>();
            // The click list is replaced rather than appended to, because a recycled instance
            // would otherwise collect one extra handler per rebuild.
            button.onClick = new List<EventDelegate>{new EventDelegate(equip.OnMouseClick)};
            // Same guard for the MOUSE_CLICK listener: a reused tile already has OnOpEquip
            // attached and must not get it twice.
            if (!equip.HasKEventListener("BaseEquip.MOUSE_CLICK", OnOpEquip))
            {
                equip.AddKEventListener("BaseEquip.MOUSE_CLICK", OnOpEquip);
            }
        }
        ResetAllAnimation();
        (dragScroll as UIDragScrollView).scrollView = equipGrid.transform.parent.GetComponent<UIScrollView>();
        // Shows free count over bag size; a free count of 12 and a bag size of 50 give "12/50".
        bagNum.text = equipModel.getFreeEquipCount() + "/" + ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getCurrentEquipBagSize();
    }

    /// <summary>
    /// Opens the equipment operation popup for the clicked tile. TARGET is the BaseEquip that
    /// raised the event, and its EquipInfo travels as PROTO_VO.
    /// </summary>
    private void OnOpEquip(KBaseEvent<string ,KEventArgs> args)
    {

        BaseEquip item = args.data.Get("TARGET") as BaseEquip;

        Params param = new Params();
        param.Set("PROTO_VO", item.GetEquipInfo());
       GameObject content = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.EquipOpContent], false);

        UIManager.Instance.PopUI(content, param);
    }

    /// <summary>
    /// Comparison delegate for the equipment grid. Both transforms must carry a BaseEquip, and the
    /// order is whatever EquipModel.EquipSortAscByQuality returns for their infos.
    /// </summary>
    public int EquipListSort(Transform equipObj1, Transform equipObj2)
    {
        BaseEquip ei1 = equipObj1.GetComponent<BaseEquip>();
        BaseEquip ei2 = equipObj2.GetComponent<BaseEquip>();

        int sorted = EquipModel.EquipSortAscByQuality(ei1.GetEquipInfo(), ei2.GetEquipInfo());

        return sorted;
    }

    public void ChangEquipGrid()
    {
    }


    public override void show()
    {
        base.show();
        equipModel = ModelManager.Instance.GetModel<EquipModel>();
        


        // The first show only sets the flag. Later shows wait 0.1 seconds through CoolTimeManager
        // with a loading indicator keyed by this object's name, and then UpdateBag refreshes the
        // current tab.
        if(IsUpdate)
        {
            CoolTimeManager.Instance.addsCoolTime(0.1f, UpdateBag);
            LoadingMCManager.Instance.StartLoading(name);
        }
        else
        {
            IsUpdate = true;
        }
        // These six listeners are paired with the six removals in hide; a listener added here
        // needs a matching removal there.
        ModelManager.Instance.AddModelListenner("EquipModel.EQUIP_INFO_SYNC_M", onEquipRefreshShow);
        ModelManager.Instance.AddModelListenner(EquipOprCommand.REMOVE_EQUIPS, onRemoveEquips);
        ModelManager.Instance.AddModelListenner(EquipOprCommand.EQUIP_ENHANCE_COMPLETE, onEquipEnhanceComplete);
        ModelManager.Instance.AddModelListenner(EquipOprCommand.EXTEND_EQUIP_BAG_SIZE, onEquipBagSizeExtend);
        ModelManager.Instance.AddModelListenner("RefreshEquipBagShow", onEquipRefreshShow);
        ModelManager.Instance.AddModelListenner("EquipModel.EQUIP_DRESS_M", OnReposition);
    }

    /// <summary>
    /// Cool-time callback. Work happens only when isOver is true, and that call also ends the
    /// loading indicator started in show.
    /// </summary>
    private void UpdateBag(bool isOver, float leftTime)
    {
        if (isOver)
        {
            LoadingMCManager.Instance.EndLoading(name);
            ChangeItemGrid();
        }
    }


    private void OnReposition(KBaseEvent<string, KEventArgs> args)
    {
        equipScroll.IsReposition = true;
    }

    /// <summary>
    /// Acts only while the equipment tab is on. With no event data the full list is shown.
    /// Otherwise TARGET_EQUIPS must be a List&lt;EquipInfo&gt;, or the cast throws, which lets a
    /// sender show a subset.
    /// </summary>
    private void onEquipRefreshShow(KBaseEvent<string, KEventArgs> args)
    {
        if (toggle1.value)
        {
            if (args == null || args.data == null)
            {
				curShowEquipInfos = equipModel.getAllEquip();
            }
            else
            {
				curShowEquipInfos = (List<EquipInfo>) args.data.Get("TARGET_EQUIPS");
            }
            UpdateBagEquip();
            equipScroll.IsReposition = true;
            equipInfoContainer.SetActive(true);
			footContainer.SetActive(true);
        }
    }


    private void EquipInfoSync(KBaseEvent<string, KEventArgs> args)
    {
        ChangEquipGrid();
    }

    private void ItemInfoSync(KBaseEvent<string, KEventArgs> args)
    {
        ChangeItemGrid();
    }

    /// <summary>
    /// Only the listeners added in show are removed; the item listeners from Awake stay. All pooled
    /// tiles are returned, and equipShowItems is refilled at the next UpdateBagEquip.
    /// </summary>
    public override void hide()
    {
        ModelManager.Instance.RemoveModelListener("EquipModel.EQUIP_INFO_SYNC_M", onEquipRefreshShow);
        ModelManager.Instance.RemoveModelListener(EquipOprCommand.REMOVE_EQUIPS, onRemoveEquips);
        ModelManager.Instance.RemoveModelListener(EquipOprCommand.EQUIP_ENHANCE_COMPLETE, onEquipEnhanceComplete);
        ModelManager.Instance.RemoveModelListener(EquipOprCommand.EXTEND_EQUIP_BAG_SIZE, onEquipBagSizeExtend);
        ModelManager.Instance.RemoveModelListener("RefreshEquipBagShow", onEquipRefreshShow);
        ModelManager.Instance.RemoveModelListener("EquipModel.EQUIP_DRESS_M", OnReposition);

        PoolManager.Pools["BagEquipList"].DespawnAll();
    }


    /// <summary>
    /// A removal rebuilds the grid from the full model list, dropping any subset shown before.
    /// </summary>
    private void onRemoveEquips(KBaseEvent<string, KEventArgs> args)
    {
		curShowEquipInfos = equipModel.getAllEquip();
        UpdateBagEquip();
        equipScroll.IsReposition = true;
    }

    /// <summary>
    /// Updates a single tile in place without a rebuild. equipId must be boxed as a long or the
    /// cast throws, and an id with no tile on screen is ignored.
    /// </summary>
    private void onEquipEnhanceComplete(KBaseEvent<string, KEventArgs> args)
    {
        long equipId = (long)args.data.Get("equipId");
        EquipInfo ei = ModelManager.Instance.GetModel<EquipModel>().getEquipInfo(equipId);
        if (equipShowItems.ContainsKey(equipId.ToString().Trim()))
        {
            equipShowItems[equipId.ToString().Trim()].InitItem(ei);
        }
    }

    /// <summary>
    /// Asks for confirmation before extending the bag. ExtendOk runs only if the player confirms,
    /// and the current extension count fills the third message parameter.
    /// </summary>
    public void onExtendBagClick()
    {
        Params param = new Params();
        param.Set("title", DataManager.Instance.parseLanSymbol("@BuyPackageTitle"));
        param.Set("text", GetLangValueByParams("@BuyPackageMsg", new string[] { "10", "100", GetModel<PlayerBasicInfoModel>().GetExtendsNum().ToString() }));
        param.Set("onOKButtonClick", new TipPanel.OKButtoClickDelegate(ExtendOk));
        SendNotification("ShowConfirmPanel", param);
    }
    /// <summary>
    /// Sends the extension request as protocol 5027 with an empty body and starts the shared
    /// equipment loading indicator.
    /// </summary>
    private void ExtendOk()
    {
        EquipOpr.HPEquipBagExtend req = new EquipOpr.HPEquipBagExtend();
        PacketManager.getInstance().sendProto(5027, req);
        LoadingMCManager.Instance.StartLoading(EquipOprCommand.EQUIP_LOADINGNAME);
    }

    /// <summary>
    /// Refreshes the counter after a bag extension, using the total equipment count as the
    /// numerator; 30 pieces in a bag of 60 show as "30/60".
    /// </summary>
    private void onEquipBagSizeExtend(KBaseEvent<string, KEventArgs> args)
    {
        bagNum.text = ModelManager.Instance.GetModel<EquipModel>().getAllEquip().Count + "/" + ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getCurrentEquipBagSize();
    }


    /// <summary>
    /// Opens the class spec popup with empty parameters, as onEquipBatchSell does for batch
    /// selling.
    /// </summary>
    public void onEquioClassSpec()
    {
        Params param = new Params();
        GameObject content = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.EquipClassSpec], false);
        UIManager.Instance.PopUI(content, param);

    }

    public void onEquipBatchSell()
    {
        Params param = new Params();
        GameObject content = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.EquipBatchSell], false);
        UIManager.Instance.PopUI(content, param);
    }

    /// <summary>
    /// Item refresh for the item tab. Every tile is hidden first. Tiles whose id is still in the
    /// model are then shown and re-initialised, and new ids get new tiles, so an item that has left
    /// the model stays as a hidden tile and is not destroyed.
    /// </summary>
    private void onItemRefresh(KBaseEvent<string, KEventArgs> args)
    {
        if (toggle2.value)
        {

            foreach (BagItem tag in itemShowItems.Values)
            {
                tag.gameObject.SetActive(false);
            }
            ItemModel itemModel = ModelManager.Instance.GetModel<ItemModel>() as ItemModel;
            List<Item.ItemInfo> infos = itemModel.GetItemList();
            bool isCreate = false;
            foreach (Item.ItemInfo ii in infos)
            {
                if(itemShowItems.ContainsKey(ii.id.ToString()))
                {
                    itemShowItems[ii.id.ToString()].gameObject.SetActive(true);
                    itemShowItems[ii.id.ToString()].InitItem(ii);
                    continue;
                }
                isCreate = true;
                GameObject clone = NGUITools.AddChild(itemGrid.gameObject, ItemPrefab);
                var tag = clone.AddComponent<BagItem>();
                tag.transform.localScale = new Vector3(0.9f, 0.9f, 1);
                tag.InitItem(ii);
                tag.name = ii.id.ToString();
                itemShowItems.Add(ii.id.ToString(), tag as BagItem);
                var button = tag.GetComponent<UIButton>();
                button.onClick.Add(new EventDelegate(tag.OnMouseClick));
            }
            // Unlike ChangeItemGrid, this repositions on every refresh, not only when a tile was
            // created.
            itemScroll.IsReposition = true;
            if(isCreate)
            {
                (dragScroll as UIDragScrollView).scrollView = itemGrid.transform.parent.GetComponent<UIScrollView>();
            }
            
            equipInfoContainer.SetActive(false);
			footContainer.SetActive(false);
        }
    }

    //防止spawn移除会后动画丢掉
    public void ResetAllAnimation()
    {
        foreach (KeyValuePair<string, BaseEquip> kv in equipShowItems)
        {
            // Only equipment that EquipModel.IsGodly accepts has its animation reset.
            if (EquipModel.IsGodly(kv.Value.GetEquipInfo()))
            {
                kv.Value.ResetAnimation();
            }
        }
    }
}
