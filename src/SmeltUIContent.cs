/*
 * Smelt screen with six equipment slots, items0 to items5, under SmeltView/Container. On show it
 * fills the slots from the EquipModel list and listens for RefreshEquipBagShow, which updates the
 * smelt label and refills the slots; hide unsubscribes and empties them. Clicking a filled slot
 * empties it, and clicking an empty slot opens a selector popup whose choice rebinds all six
 * slots. onSmeltClick gathers the ids in the filled slots and sends one smelt request, asking for
 * confirmation first when any item is risky. Other buttons open the batch smelt, equipment
 * building or special building views.
 */
using System.Collections.Generic;
using UnityEngine;

public class SmeltUIContent : KUIContent
{
    private UILabel smeltValueShowLabel;
    private PlayerBasicInfoModel playerModel;
    public GameObject ItemPrefab;
    private UIWidget contianer;
    private UIWidget item0;
    private UIWidget item1;
    private UIWidget item2;
    private UIWidget item3;
    private UIWidget item4;
    private UIWidget item5;
    public Dictionary<string, EquipItem> equipShowItems = new Dictionary<string, EquipItem>();
    /// <summary>
    /// Index i is the slot number and the suffix of the child named items{i}; every loop over the
    /// slots runs 0 to 5.
    /// </summary>
    private List<GameObject> equipItemList = new List<GameObject>();

    void Start()
    {
        
    }

    /// <summary>
    /// Slots, label and model are wired here, before show fills the slots.
    /// </summary>
    void Awake()
    {
        base.Awake();
        playerModel = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
        smeltValueShowLabel = transform.Find("SmeltView/txt/Label").GetComponent<UILabel>();
        contianer = transform.Find("SmeltView/Container").GetComponent<UIWidget>();
        // Each slot gets a BaseEquip added at runtime, and its UIButton click is forwarded to
        // BaseEquip.OnMouseClick. That raises BaseEquip.MOUSE_CLICK, which OnEquipClick handles.
        // Each items child must already carry a UIButton.
        for (int i = 0; i <= 5; i++)
        {
            equipItemList.Add(this.transform.Find("SmeltView/Container/items" + i).gameObject);
            BaseEquip equipItem = equipItemList[i].AddComponent<BaseEquip>();
            UIButton btnEquip = equipItemList[i].GetComponent<UIButton>();
            btnEquip.onClick.Add(new EventDelegate(equipItem.OnMouseClick));
            equipItem.AddKEventListener("BaseEquip.MOUSE_CLICK", OnEquipClick);
            equipItem.InitItem(null);
        }
        // The label shows the smelt value at wake time; onSmeltComplete rewrites it after each
        // refresh event.
        smeltValueShowLabel.text = "当前熔炼值 [00ff00]" + playerModel.getSmeltValue();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void onSmeltComplete(KBaseEvent<string, KEventArgs> args)
    {
        playerModel = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
        smeltValueShowLabel.text = "当前熔炼值 [00ff00]" + playerModel.getSmeltValue();
        // Slots are emptied before the refill, so a slot whose index is beyond the new list length
        // ends empty.
        clearAll();
        AutoChooseEquips();
    }

    public override void show()
    {
        // Removed again in hide; show itself never clears the slots, and AutoChooseEquips
        // overwrites all six.
        ModelManager.Instance.kDispatcher.AddEventListener("RefreshEquipBagShow", onSmeltComplete);
        AutoChooseEquips();
    }

    /**
     * 自动选择可以收纳的装备
     * */
    public void AutoChooseEquips()
    {
        // Uses the same query and arguments as OnEquipClick, so the autofill and the selector work
        // from the same list.
        List<Equip.EquipInfo> allEquiplist = this.GetModel<EquipModel>().getEquipByPartAndProfToQuality(-1, 0, EquipModel.SortType.DESC);
        BatchUpdateEquips(allEquiplist);
    }

    public void OnBatchSmeltClick()
    {
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.BatchSmeltView]);
        UIManager.Instance.PopUI(go);
        // The smelt panel closes itself once the batch popup is up.
        onClose();
    }

    /**
     * 更新展现层
     * */
    private void BatchUpdateEquips(List<Equip.EquipInfo> selectList)
    {
        for (int i = 0; i <= 5; i++)
        {
            BaseEquip mequip = equipItemList[i].GetComponent<BaseEquip>();
            // The first six entries go into slots 0 to 5 in list order. With four entries, slots 0
            // to 3 are filled and slots 4 and 5 are cleared; entries after the sixth are ignored.
            if (i + 1 <= selectList.Count)
            {
                Equip.EquipInfo smeltInfo = selectList[i];
                mequip.InitItem(smeltInfo);
            }
            else
            {
                mequip.InitItem(null);
            }
        }
    }

    private void OnEquipClick(KBaseEvent<string, KEventArgs> args)
    {
        BaseEquip sEquip = args.data.Get("TARGET") as BaseEquip;
        // A filled slot acts as a toggle and simply empties; only an empty slot opens the
        // selector.
        if (sEquip.IsFull())
        {
            sEquip.InitItem(null);
        }
        else
        {
            //将全部选择的装备放到一个List里
            List<Equip.EquipInfo> selectList = new List<Equip.EquipInfo>();
            // The slots filled now are passed as the preselection, so the selector starts from the
            // current choice.
            for (int i = 0; i <= 5; i++)
            {
                sEquip = equipItemList[i].GetComponent<BaseEquip>();
                if (sEquip.IsFull())
                {
                    selectList.Add(sEquip.GetEquipInfo());
                }
            }
            EquipModel equipModel = ModelManager.Instance.GetModel<EquipModel>();
            List<Equip.EquipInfo> allEquiplist = equipModel.getEquipByPartAndProfToQuality(-1, 0, EquipModel.SortType.DESC);
            Params options = new Params();
            options.Set("PROTO_VO", null);
            options.Set("TARGET_EQUIPS", allEquiplist);
            // The selection limit of 6 matches the six slots that BatchUpdateEquips fills.
            options.Set("SELECTNUM", 6);
            options.Set("SELECTLIST", selectList);
            GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ChangeEquipContent]);
            ChangeEquipContent ctrl = UIManager.Instance.PopUI(go, options).GetComponent<ChangeEquipContent>();
            // The listener is attached to the popup instance just created, so each opening gets
            // its own subscription.
            ctrl.AddKEventListener("ChangeEquipContent.EQUIP_SELECTED_V", OnSelected);
        }
    }

    public void onSmeltClick()
    {
        EquipOpr.HPEquipSmelt para = new EquipOpr.HPEquipSmelt();
        // 0 sends the request at once, 1 warns about equipment level, and 2 warns about quality 5.
        int tip = 0;
        equipData equip;
        Player.RoleInfo mainRole = ModelManager.Instance.GetModel<RoleModel>().mainRole;
        BaseEquip equipItem = null;
        for (int i = 0; i <= 5; i++)
        {
            equipItem = equipItemList[i].GetComponent<BaseEquip>();
            Equip.EquipInfo info = equipItem.GetEquipInfo();
            if (info == null)
            {
                continue;
            }
            para.equipId.Add(info.id);
            equip = DataManager.Instance.GetData<equipData>(info.equipId);
            // Example: with a role at level 30, an item of level 41 sets tip to 1, while one of
            // level 40 does not.
            if (equip.level > mainRole.level + 10)
            {
                tip = 1;
            }
            // The tip == 0 guard means a level warning is never replaced by the quality warning,
            // but a quality warning from an earlier slot is replaced when a later slot triggers
            // the level warning.
            if (tip == 0 && equip.quality == 5)
            {
                tip = 2;
            }
        }
        // When all slots are empty, nothing is sent and no dialog appears.
        if (para.equipId.Count > 0)
        {
            if (tip == 0)
            {
                PacketManager.getInstance().sendProto((ushort)PacketManager.ProtoID.HP_EQUIP_SMELT, para);
                LoadingMCManager.Instance.StartLoading(EquipOprCommand.EQUIP_LOADINGNAME);
            }
            else if (tip == 1)
            {
                Params newParams = new Params();
                newParams.Set("title", DataManager.Instance.parseLanSymbol("@ConfirmToRefresh_Title"));
                newParams.Set("text", DataManager.Instance.parseLanSymbol("@SmeltConfirm_LvMsg"));
                // The delegate captures para, so confirming sends exactly the ids gathered at
                // click time.
                newParams.Set("onOKButtonClick", (TipPanel.OKButtoClickDelegate)delegate()
                {
                    PacketManager.getInstance().sendProto((ushort)PacketManager.ProtoID.HP_EQUIP_SMELT, para);
                    LoadingMCManager.Instance.StartLoading(EquipOprCommand.EQUIP_LOADINGNAME);
                });
                ApplicationFacade.GetInstance().SendNotification("ShowConfirmPanel", newParams);
            }
            else if (tip == 2)
            {
                Params newParams = new Params();
                newParams.Set("title", DataManager.Instance.parseLanSymbol("@ConfirmToRefresh_Title"));
                newParams.Set("text", DataManager.Instance.parseLanSymbol("@SmeltConfirm_Msg"));
                newParams.Set("onOKButtonClick", (TipPanel.OKButtoClickDelegate)delegate()
                {
                    PacketManager.getInstance().sendProto((ushort)PacketManager.ProtoID.HP_EQUIP_SMELT, para);
                    LoadingMCManager.Instance.StartLoading(EquipOprCommand.EQUIP_LOADINGNAME);
                });
                ApplicationFacade.GetInstance().SendNotification("ShowConfirmPanel", newParams);
            }
        }
    }

    public void OnEquipBuilding()
    {
        // The building popup is opened first and the smelt-info request is sent in the same click,
        // with the loading indicator started.
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.EquipBuilding]);
        UIManager.Instance.PopUI(go);
        EquipOpr.HPEquipSmeltInfo para = new EquipOpr.HPEquipSmeltInfo();
        PacketManager.getInstance().sendProto((ushort)PacketManager.ProtoID.HP_EQUIP_SMELT_INFO, para);
        LoadingMCManager.Instance.StartLoading(EquipOprCommand.EQUIP_LOADINGNAME);
    }

    public void OnSpecialCreatePanel()
    {
        SendNotification("ShowSpecialBuildingView");
    }

    void OnSelected(KBaseEvent<string, KEventArgs> args)
    {
        List<Equip.EquipInfo> selectList = args.data.Get("TARGET_EQUIPS") as List<Equip.EquipInfo>;
        // The returned list replaces all six slots: a shorter list clears the rest, and a longer
        // one is cut at six.
        BatchUpdateEquips(selectList);
    }

    public override void hide()
    {
        ModelManager.Instance.kDispatcher.RemoveEventListener("RefreshEquipBagShow", onSmeltComplete);
        clearAll();
    }

    private void clearAll()
    {
        for (int i = 0; i <= 5; i++)
        {
            BaseEquip sEquip = equipItemList[i].GetComponent<BaseEquip>();
            sEquip.InitItem(null);
        }
    }

    public void onClose()
    {
        // Hides this panel's own GameObject through UIManager's popup handling.
        UIManager.Instance.HidePop(this.gameObject, true);
    }
}
