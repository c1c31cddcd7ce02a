/// <summary>
/// Drives the equipment building popup: show(Params) takes a smelt-info response and hands only its
/// embedded equipment to the base EquipPanel under the same PROTO_VO key. It then fills the
/// free-refresh count and smelt-value labels. Between show and hide it listens for EQUIP_REFRASHED,
/// whose payload replaces the stored response and redraws the panel, and for EQUIP_CREATED, which
/// closes the popup. RefrashBuildingInfo sends a refresh request at once while free refreshes
/// remain, and otherwise only after a confirm dialog. StartBuildingEquip sends the create request,
/// and both requests start the shared equip loading indicator.
/// </summary>
public class EquipBuildingUIContent : EquipPanel
{
    private EquipOpr.HPEquipSmeltInfoRet smeltInfoRet;

    public UILabel refrashTime;
    public UILabel smeltValue;


    public override void show(Params param)
    {
        // PROTO_VO must hold an HPEquipSmeltInfoRet; the cast yields null for any other type, and
        // the next line would then fail.
        smeltInfoRet = param.Get("PROTO_VO") as EquipOpr.HPEquipSmeltInfoRet;
        Equip.EquipInfo currentEquip = smeltInfoRet.equipInfo;
        Params newParam = new Params();
        newParam.Set("PROTO_VO", currentEquip);
        base.show(newParam);
        // Runs after base.show because UpdateInfo reads the inherited equipInfo field as well as
        // smeltInfoRet.
        UpdateInfo();
        ModelManager.Instance.AddModelListenner(EquipOprCommand.EQUIP_REFRASHED, Refrash);
        ModelManager.Instance.AddModelListenner(EquipOprCommand.EQUIP_CREATED, OnCreated);
    }

    /// <summary>
    /// Leaves smeltInfoRet as it was, so UpdateInfo and RefrashBuildingInfo keep working from the
    /// last response received.
    /// </summary>
    public override void show()
    {
        base.show();
        ModelManager.Instance.AddModelListenner(EquipOprCommand.EQUIP_REFRASHED, Refrash);
        ModelManager.Instance.AddModelListenner(EquipOprCommand.EQUIP_CREATED, OnCreated);
    }

    public override void hide()
    {
        base.hide();       
        // Paired with the registrations in both show overloads, so the handlers stop firing once
        // the popup is hidden.
        ModelManager.Instance.RemoveModelListener(EquipOprCommand.EQUIP_REFRASHED, Refrash);
        ModelManager.Instance.RemoveModelListener(EquipOprCommand.EQUIP_CREATED, OnCreated);
    }

    void OnCreated(KBaseEvent<string, KEventArgs> args)
    {
        ClosePop();
    }

    private void Refrash(KBaseEvent<string, KEventArgs> args)
    {
        smeltInfoRet = args.data.Get("PROTO_VO") as EquipOpr.HPEquipSmeltInfoRet;
        // The inherited equipInfo is replaced before UpdateView redraws the base panel and before
        // UpdateInfo reads equipInfo.equipId.
        equipInfo = smeltInfoRet.equipInfo;
        UpdateView();
        UpdateInfo();
    }

    private void UpdateInfo()
    {
        equipData gdata = dataManager.GetData<equipData>(equipInfo.equipId);
        refrashTime.text = smeltInfoRet.freeRefreshTimes.ToString();
        string colorFront = string.Empty;
        // Godly equipment needs a fixed 5000; other equipment needs the config's forgeSmeltNeed.
        // With forgeSmeltNeed 3000 and 4000 owned, the text is green; for a godly item it is red.
        int needValue1 = EquipModel.GetGodlyId(equipInfo) > 0 ? 5000 : gdata.forgeSmeltNeed;
        if (this.GetModel<PlayerBasicInfoModel>().getSmeltValue() >= needValue1)
        {
            colorFront = "[00ff00]";
        }
        else
        {
            colorFront = "[ff0000]";
        }
        smeltValue.text = colorFront + GetLangValueByParams("@CurrentOwnInfo", needValue1.ToString(), this.GetModel<PlayerBasicInfoModel>().getSmeltValue().ToString());
    }

    public override void Awake()
    {
        base.Awake();
    }

    public void RefrashBuildingInfo()
    {
        // The count comes from the last server response and is not lowered here; only a new
        // refresh response changes it.
        if (smeltInfoRet.freeRefreshTimes > 0)
        {
            SendRefrash();
        }
        else
        {
            Params newParam = new Params();
            newParam.Set("title", DataManager.Instance.parseLanSymbol("@ConfirmToRefresh_Title"));
            // The "20" is only a text argument for the message; nothing on the client is checked
            // against it.
            newParam.Set("text", GetLangValueByParams("@ConfirmToRefresh_Msg", "20"));
            newParam.Set("onOKButtonClick", (TipPanel.OKButtoClickDelegate)SendRefrash);
            SendNotification("ShowConfirmPanel", newParam);
        }
    }

    private void SendRefrash()
    {
        EquipOpr.HPEquipCreateAvailableRefresh para = new EquipOpr.HPEquipCreateAvailableRefresh();
        PacketManager.getInstance().sendProto((ushort)PacketManager.ProtoID.HP_EQUIP_CREATE_REFRESH, para);
        LoadingMCManager.Instance.StartLoading(EquipOprCommand.EQUIP_LOADINGNAME);
    }

    public void StartBuildingEquip()
    {
        EquipOpr.HPEquipCreate para = new EquipOpr.HPEquipCreate();
        PacketManager.getInstance().sendProto((ushort)PacketManager.ProtoID.HP_EQUIP_CREATE, para);
        LoadingMCManager.Instance.StartLoading(EquipOprCommand.EQUIP_LOADINGNAME);
    }

}
