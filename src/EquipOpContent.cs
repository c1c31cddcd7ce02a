/*
 * Builds the equipment detail popup: it reads the equipment, an optional role and an open mode
 * from the show params, fills a text column of labels, and toggles action buttons that open
 * further popups or send equip requests. EquipPanel owns the shared flow: show stores PROTO_VO and
 * calls UpdateView, and UpdateView calls the virtual UpdateAttribute. EquipOpContent overrides
 * these steps to add gem and godly attribute sections, with a tighter label spacing and button
 * visibility. Listeners registered in show are removed in hide. A sell-complete event or a dress
 * event closes the popup.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 穿戴界面显示的内容
/// 包括穿戴界面，查看界面，换装界面
/// </summary>
public class EquipOpContent : EquipPanel
{
    /// <summary>
    /// Read from the TYPE param in show. Bag shows the cell button and hides change and unload;
    /// Equip does the reverse.
    /// </summary>
    public enum OpenType
    { 
        Bag,//背包查看
        Equip,//角色穿戴查看
    }

    //按钮的名字跟按钮的id一致
    private GameObject godAnnexationBtn;//神器吞噬

    private GameObject godlyInheritanceBtn;//神器继承

    private GameObject godFusionBtn;//神器合成

    private GameObject cellBtn;//玲珑放置按钮

    private GameObject changeBtn;//换装

    private GameObject unloadBtn;//卸载

    private GameObject BaptizeBtn;//洗练

    private GameObject StoneBtn;
    
    private GameObject StrengthBtn;

    private UILabel gemLabel;

    private GameObject gemIcons;


    /// <summary>
    /// When no ROLEINFO is passed, show falls back to the main role. UpdateBtn hides every action
    /// button for a role that RoleModel does not contain.
    /// </summary>
    private Player.RoleInfo roleInfo;//当前查看信息的目标

    /// <summary>
    /// If a later show passes no TYPE, this keeps its previous value. Its first value is Bag, the
    /// enum's default.
    /// </summary>
    private OpenType opType;


    public override void Awake()
    {
        // EquipPanel.Awake already calls the virtual FindChild, so the lookups run a second time
        // here and reassign the same child references.
        base.Awake();
        FindChild();
    }

    public override void FindChild()
    {
        base.FindChild();
        // Each Find path must exist under this transform, because .gameObject is read from the
        // result straight away.
        godAnnexationBtn = transform.Find("GodlyAnnexationBtn").gameObject;
        godlyInheritanceBtn = transform.Find("GodlyInheritanceBtn").gameObject;
        godFusionBtn = transform.Find("GodlyCompountBtn").gameObject;
        cellBtn = transform.Find("CellBtn").gameObject;
        changeBtn = transform.Find("ChangeBtn").gameObject;
        unloadBtn = transform.Find("UnloadBtn").gameObject;
        BaptizeBtn = transform.Find("BaptizeBtn").gameObject;
        StoneBtn = transform.Find("StoneBtn").gameObject;
        StrengthBtn = transform.Find("StrengthBtn").gameObject;
        
        gemIcons = transform.Find("txt/GemIcons").gameObject;
        gemLabel = transform.Find("txt/GemLabel").GetComponent<UILabel>();

    }

    // Update is called once per frame
    void Update()
    {
    }

    public override void show(Params param)
    {
        ModelManager.Instance.kDispatcher.AddEventListener(EquipOprCommand.SELL_COMPLETE, onSellComplete);
        // TYPE is optional; the cast expects an OpenType value under that key.
        if (param.Get("TYPE") != null)
        {
            opType = (OpenType)param.Get("TYPE");
        }
        // roleInfo must be set before base.show, because base.show runs UpdateView, and both
        // UpdateBtn and UpdateGodlyInfo read roleInfo.
        roleInfo = param.Get("ROLEINFO") as Player.RoleInfo;
        if (roleInfo == null)
        {
            roleInfo = ModelManager.Instance.GetModel<RoleModel>().mainRole;
        }
        // base.show stores equipInfo from PROTO_VO and redraws, and UpdateView already calls
        // UpdateBtn, so the next call repeats that step.
        base.show(param);
        UpdateBtn();
        // This listener and the sell listener are paired with removals in hide, so the handlers
        // fire only while the popup is shown.
        ModelManager.Instance.AddModelListenner("EquipModel.EQUIP_DRESS_M", OnDress);
    }
    private void OnDress(KBaseEvent<string, KEventArgs> args)
    {

        // A dress change reported by EquipModel closes the popup instead of redrawing it.
        Close();
    }

    public override void hide()
    {
        base.hide();
        ModelManager.Instance.kDispatcher.RemoveEventListener(EquipOprCommand.SELL_COMPLETE, onSellComplete);
        ModelManager.Instance.RemoveModelListener("EquipModel.EQUIP_DRESS_M", OnDress);
    }

    protected override void UpdateView()
    {
        // base.UpdateView fills the header labels and then calls the overridden UpdateAttribute
        // below, so buttons are refreshed last.
        base.UpdateView();
        UpdateBtn();
    }

    private void UpdateBtn()
    {
        // For a role outside RoleModel, every button is hidden and none of the equipment checks
        // below run.
        if (roleInfo != null && !GetModel<RoleModel>().ContainRole(roleInfo))
        {
            godFusionBtn.SetActive(false);
            godAnnexationBtn.SetActive(false);
            godlyInheritanceBtn.SetActive(false);
            StoneBtn.SetActive(false);
            cellBtn.SetActive(false);
            changeBtn.SetActive(false);
            unloadBtn.SetActive(false);
            BaptizeBtn.SetActive(false);
            StrengthBtn.SetActive(false);
            return;
        }
        StrengthBtn.SetActive(true);
        // The equipData lookup supplies the quality, the wash cost and the level for the checks
        // further down.
        equipData data = DataManager.Instance.GetData<equipData>(equipInfo.equipId);
        int godlyId = EquipModel.GetGodlyId(equipInfo);
        // A positive godly id shows annexation and inheritance. Zero or a negative id hides all
        // three godly buttons.
        if (godlyId > 0)
        {
            // The fusion button is shown for every positive godly id except 3.
            if (godlyId != 3)
            {
                godFusionBtn.SetActive(true);
            }
            else
            {
                godFusionBtn.SetActive(false);
            }
            godAnnexationBtn.SetActive(true);
            godlyInheritanceBtn.SetActive(true);
        }
        else
        {
            godAnnexationBtn.SetActive(false);
            godlyInheritanceBtn.SetActive(false);
            godFusionBtn.SetActive(false);
        }
        if (opType == OpenType.Bag)
        {
            cellBtn.SetActive(true);
            changeBtn.SetActive(false);
            unloadBtn.SetActive(false);
        }
        else
        {
            cellBtn.SetActive(false);
            changeBtn.SetActive(true);
            unloadBtn.SetActive(true);
        }
        // Baptize is hidden when the quality is at or below WHITE, or when the wash cost is zero.
        // For example, a WHITE item with a cost of 50 still hides it.
        if (data.quality <= (int)Const.equipQuality.WHITE || data.washCoinCost == 0)
        {
            BaptizeBtn.SetActive(false);
        }
        else
        {
            BaptizeBtn.SetActive(true);
        }
        // Gear below level 10 hides the gem button. Otherwise it is shown.
        if (data.level < 10)
        {
            StoneBtn.SetActive(false);
        }
        else
        {
            StoneBtn.SetActive(true);
        }
    }

    /// <summary>
    /// Replaces the base layout. Grade 1 attributes feed the main-attribute text, and grade 2
    /// attributes are tinted by quality. Grade 3 entries are ignored; the godly section comes from
    /// UpdateGodlyInfo instead.
    /// </summary>
    protected override void UpdateAttribute()
    {
        equipData data = DataManager.Instance.GetData<equipData>(equipInfo.equipId);
        List<Equip.EquipAttr> mainAttrs = new List<Equip.EquipAttr>();
        // Both labels are cleared here because the text below is appended with +=.
        godlyLabel.text = attributeLabel.text = string.Empty;
        int attrNum = 0;
        foreach (Equip.EquipAttr attr in equipInfo.attrInfos)
        {
            if (attr.attrGrade == 1)
            {
                mainAttrs.Add(attr);
            }
            else if (attr.attrGrade == 2)
            {
                attributeLabel.text += LabelFormatUtil.GetTextColorByQuality(GetLangValue("@AttrName_" + attr.attrData.attrId) + " : " + attr.attrData.attrValue, (Const.equipQuality)data.quality);
                // A newline follows only the first three grade 2 entries. Four entries give four
                // lines with no trailing break.
                if (++attrNum < 4)
                {
                    attributeLabel.text += "\n";
                }
            }
        }

        // Gem and godly text must be set before the layout lines below, because each label's
        // localSize reflects its current text.
        UpdateGodlyInfo();

        UpdateGemInfo();

        describeLabel.text += "\n[ffffff]" + EquipModel.UpdateMainAttrValue(mainAttrs);

        // Each label is stacked below the previous one by that label's height plus 5 units. With
        // describeLabel at y 0 and a height of 40, attributeLabel goes to y -45.
        attributeLabel.transform.localPosition = describeLabel.transform.localPosition - new Vector3(0, (describeLabel.localSize.y + 5), 0);

        godlyLabel.transform.localPosition = attributeLabel.transform.localPosition - new Vector3(0, (attributeLabel.localSize.y + 5), 0);

        gemLabel.transform.localPosition = godlyLabel.transform.localPosition - new Vector3(0, (godlyLabel.localSize.y + 5), 0);

        gemIcons.transform.localPosition = gemLabel.transform.localPosition - new Vector3(0, (gemLabel.localSize.y + 5), 0);
    }

    /// <summary>
    /// Shows one icon slot per gem index, 0 to 3, and lists the stat of each gem with an item id in
    /// gemLabel.
    /// </summary>
    private void UpdateGemInfo()
    {
        gemLabel.text = string.Empty;
        Equip.GemInfo gemInfo = null;
        UISprite gemSprite = null;
        itemData itemInfo = null;
        for (int i = 0; i < 4; i++)
        {
            // equipInfo.gemInfos is indexed 0 through 3, and slot children are named Gem1 to Gem4.
            gemInfo = equipInfo.gemInfos[i];
            gemSprite = gemIcons.transform.Find("Grid/Gem" + (i + 1) + "/Icon").GetComponent<UISprite>();
            // A negative id hides the whole slot. An id of 0 shows the slot without its icon. A
            // positive id shows the icon and adds a text line.
            if (gemInfo.gemItemId < 0)
            {
                GameUtil.UpdateActive2Object(gemSprite.transform.parent.gameObject, false);
            }
            else if (gemInfo.gemItemId == 0)
            {
                GameUtil.UpdateActive2Object(gemSprite.transform.parent.gameObject, true);
                GameUtil.UpdateActive2Object(gemSprite.gameObject, false);
            }
            else
            {
                GameUtil.UpdateActive2Object(gemSprite.transform.parent.gameObject, true);
                GameUtil.UpdateActive2Object(gemSprite.gameObject, true);
                itemInfo = dataManager.GetData<itemData>(gemInfo.gemItemId);
                gemSprite.spriteName = GameUtil.GetIconId(itemInfo.icon);
                // The newline goes before each line except the first, so the text never ends with
                // a break.
                if (!string.IsNullOrEmpty(gemLabel.text))
                {
                    gemLabel.text += "\n";
                }
                // Only the first positive stat is listed, in the order strenght, agility,
                // intellect, stamina. For example, agility 5 with strenght 0 gives "name <attr2>
                // +5".
                if (itemInfo.strenght > 0)
                {
                    gemLabel.text += itemInfo.name + " " + dataManager.getVar("attr" + 1) + " +" + itemInfo.strenght;
                }
                else if (itemInfo.agility > 0)
                {
					gemLabel.text += itemInfo.name + " " + dataManager.getVar("attr" + 2) + " +" + itemInfo.agility;
                }
                else if (itemInfo.intellect > 0)
                {
					gemLabel.text += itemInfo.name + " " + dataManager.getVar("attr" + 3) + " +" + itemInfo.intellect;
                }
                else if (itemInfo.stamina > 0)
                {
					gemLabel.text += itemInfo.name + " " + dataManager.getVar("attr" + 4) + " +" + itemInfo.stamina;
                }
            }
        }
    }

    /// <summary>
    /// Renders up to two godly attributes with the same steps, each with a red star header and a
    /// scaled value. An extra activation line is added when the viewed role is the main role.
    /// </summary>
    private void UpdateGodlyInfo()
    {
        int starLevel = 1;
        RoleModel roleModel = GetModel<RoleModel>();
        if (equipInfo.godlyAttrId != 0)
        {
            // A star level of 0 or less is treated as 1.
            starLevel = equipInfo.starLevel > 0 ? equipInfo.starLevel : 1;
            godlyAttrData gData = dataManager.GetData<godlyAttrData>(equipInfo.godlyAttrId);
            string[] attrAdds = gData.attrAdd.Split(','); 
            godlyLabel.text = "[ff0000]" + GetLangValueByParams("@GodlyStarLevel", starLevel.ToString()) + "\n";
            // The value is basicArtrType + growAttrValue × (star − 1). For example, 100 + 20 × (3
            // − 1) = 140, which is then formatted by attrShowType.
            godlyLabel.text += GetLangValue("@AttrName_" + equipInfo.godlyAttrId) + "+" + GameUtil.GetGodlyAttrNum(gData.basicArtrType + gData.growAttrValue * (starLevel - 1), gData.attrShowType);
            if (roleInfo == roleModel.mainRole)
            {
                int minStrength = GetModel<EquipModel>().GetMainRoleMinStrength(roleInfo);
                // A star level is activated when it is no higher than the main role's minimum
                // strength from EquipModel. For example, star 3 against a minimum of 5 is
                // activated and shown in green; otherwise it is shown in grey.
                string activeTip = starLevel <= minStrength ? GetLangValue("@Activated") : GetLangValue("@Unactivated");
                string colorTip = starLevel <= minStrength ? "\n[00ff00]" : "\n[b2b2b2]";
                godlyLabel.text += colorTip + GetLangValueByParams("@GodlyStarLevel", starLevel.ToString()) + "\n";
                // attrAdd is a comma list indexed by star − 1. Star 2 reads the second entry, so
                // the list needs at least starLevel entries.
                godlyLabel.text += GetLangValueByParams("@GodlyEnhanceAttr", GetLangValue("@AttrName_" + equipInfo.godlyAttrId), GameUtil.GetGodlyAttrNum(int.Parse(attrAdds[starLevel - 1]), gData.attrShowType), starLevel.ToString(), activeTip);
            }
        }

        if (equipInfo.godlyAttrId2 != 0)
        {
            // The separator is added only when the first godly block wrote text. starLevel is
            // recomputed here from starLevel2.
            if (equipInfo.godlyAttrId != 0)
            {
                godlyLabel.text += "\n";
            }
            starLevel = equipInfo.starLevel2 > 0 ? equipInfo.starLevel2 : 1;

            godlyAttrData gData = dataManager.GetData<godlyAttrData>(equipInfo.godlyAttrId2);
            string[] attrAdds = gData.attrAdd.Split(',');
            godlyLabel.text += "[ff0000]" + GetLangValueByParams("@GodlyStarLevel", starLevel.ToString()) + "\n";
            godlyLabel.text += GetLangValue("@AttrName_" + equipInfo.godlyAttrId2) + "+" + GameUtil.GetGodlyAttrNum(gData.basicArtrType + gData.growAttrValue * (starLevel - 1), gData.attrShowType);
            if (roleInfo == roleModel.mainRole)
            {
                int minStrength = GetModel<EquipModel>().GetMainRoleMinStrength(roleInfo);
                string activeTip = starLevel <= minStrength ? GetLangValue("@Activated") : GetLangValue("@Unactivated");
                string colorTip = starLevel <= minStrength ? "\n[00ff00]" : "\n[b2b2b2]";
                godlyLabel.text += colorTip + GetLangValueByParams("@GodlyStarLevel", starLevel.ToString()) + "\n";
                godlyLabel.text += GetLangValueByParams("@GodlyEnhanceAttr", GetLangValue("@AttrName_" + equipInfo.godlyAttrId2), GameUtil.GetGodlyAttrNum(int.Parse(attrAdds[starLevel - 1]), gData.attrShowType), starLevel.ToString(), activeTip);
            }
        }
    }

    /// <summary>
    /// 强化
    /// </summary>
    public void OpenStrengContent()
    {
        Params param = new Params();
        param.Set("PROTO_VO", equipInfo);
        // Strengthen and baptize open the same BaptizeContent popup and differ only in the TYPE
        // value.
        param.Set("TYPE", BaptizeContent.OpenType.Strength);
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.BaptizeContent]);
        UIManager.Instance.PopUI(go, param);
    }

    /// <summary>
    /// 洗练
    /// </summary>
    public void OpenBaptizeContent()
    {
        Params param = new Params();
        param.Set("PROTO_VO", equipInfo);
        param.Set("TYPE", BaptizeContent.OpenType.Baptize);
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.BaptizeContent]);
        UIManager.Instance.PopUI(go, param);
    }

    /// <summary>
    /// 出售装备
    /// </summary>
    public void SellEquip()
    {
        // The request carries the instance id and the table quality. The popup stays open until
        // SELL_COMPLETE triggers onSellComplete.
        equipData data = DataManager.Instance.GetData<equipData>(equipInfo.equipId);
        EquipOpr.HPEquipSell proto = new EquipOpr.HPEquipSell();
        proto.equipId = equipInfo.id;
        proto.quality = data.quality;
        PacketManager.getInstance().sendProto(5025, proto);
        LoadingMCManager.Instance.StartLoading(EquipOprCommand.EQUIP_LOADINGNAME);
    }

    /// <summary>
    /// 卸载装备
    /// </summary>
    public void UnloadEquip()
    {
        EquipOpr.HPEquipDress proto = new EquipOpr.HPEquipDress();
        proto.equipId = equipInfo.id;
        proto.roleId = roleInfo.roleId;
        // Unlike selling, unloading closes the popup right after sending, without waiting for a
        // reply.
        proto.type = 2;//卸载
        PacketManager.getInstance().sendProto(5001,proto);
        LoadingMCManager.Instance.StartLoading(EquipOprCommand.EQUIP_LOADINGNAME);
        Close();
    }

    public void ChangeEquip()
    {
        EquipModel equipModel = ModelManager.Instance.GetModel<EquipModel>();
        equipData data = DataManager.Instance.GetData<equipData>(equipInfo.equipId);
        // Candidates are the equipment in the same part that fits the viewed role's profession.
        // SELECTNUM starts the selection at index 0.
        List<Equip.EquipInfo> list = equipModel.getEquipByPartAndProf(data.part, roleInfo.prof);
        Params param = new Params();
        param.Set("PROTO_VO", equipInfo);
        param.Set("TARGET_EQUIPS", list);
        param.Set("SELECTNUM", 0);
        param.Set("ROLEINFO",roleInfo);
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ChangeEquipContent]);
        UIManager.Instance.PopUI(go, param);
    }

    private void onSellComplete(KBaseEvent<string, KEventArgs> args)
    {
        Close();
    }

    /// <summary>
    /// 神装拓展
    /// </summary>
    public void GodlyEquipExtends()
    {
        Params param = new Params();
        param.Set("PROTO_VO", equipInfo);
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ExtendsEquip]);
        UIManager.Instance.PopUI(go, param);
    }

    /// <summary>
    /// 神装  吞噬
    /// </summary>
    public void GodlyEquipCompound()
    {
        Params param = new Params();
        // The compound popup receives the equipment under TARGET, while the other popups use
        // PROTO_VO.
        param.Set("TARGET", equipInfo);
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.CompountEquip]);
        UIManager.Instance.PopUI(go, param);
    }

    public void GodlyEquipSwallow()
    {
        Params param = new Params();
        param.Set("PROTO_VO", equipInfo);
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.SwallowEquip]);
        UIManager.Instance.PopUI(go, param);
    }

    public void EquipStoneDress()
    {
        Params param = new Params();
        param.Set("PROTO_VO", equipInfo);
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.StoneDressEquip]);
        UIManager.Instance.PopUI(go, param);
    }

    public void Close()
    {
        // Closing goes through UIManager.HidePop on this GameObject, which every close path
        // shares.
        UIManager.Instance.HidePop(gameObject);
    }
}


/// <summary>
/// Base detail view. It fills the header, description and attribute labels from the PROTO_VO
/// equipment and redraws when RefreshEquipBagShow fires. Subclasses override FindChild, UpdateView
/// and UpdateAttribute.
/// </summary>
public class EquipPanel :KUIContent
{
    protected BaseEquip equipItem;

    protected UILabel levelAndNameLabel;

    protected UILabel attributeLabel;
    protected UILabel godlyLabel;

    protected UILabel describeLabel;
    protected UILabel positionLabel;

    protected Equip.EquipInfo equipInfo;

    public override void Awake()
    {
        base.Awake();
        // FindChild is virtual, so a subclass override runs here, before the subclass's own Awake
        // continues.
        FindChild();
    }

    public virtual void FindChild()
    {
        equipItem = transform.Find("EquipItem").GetComponent<BaseEquip>();
        levelAndNameLabel = transform.Find("txt/LevelAndNameLabel").GetComponent<UILabel>();

        attributeLabel = transform.Find("txt/AttributeLabel").GetComponent<UILabel>();
        godlyLabel = transform.Find("txt/ArtifactLabel").GetComponent<UILabel>();
        describeLabel = transform.Find("txt/DescribeLabel").GetComponent<UILabel>();
        positionLabel = transform.Find("PositionLabel").GetComponent<UILabel>();
    }

    public override void show(Params param)
    {
        base.show(param);
        // PROTO_VO must hold an Equip.EquipInfo, because UpdateView reads equipInfo.equipId right
        // away.
        equipInfo = param.Get("PROTO_VO") as Equip.EquipInfo;
        UpdateView();
        ModelManager.Instance.AddModelListenner("RefreshEquipBagShow", OnRefresh);
    }

    public override void hide()
    {
        base.hide();
        ModelManager.Instance.RemoveModelListener("RefreshEquipBagShow", OnRefresh);
    }

    private void OnRefresh(KBaseEvent<string, KEventArgs> args)
    {
        EquipModel model = ModelManager.Instance.GetModel<EquipModel>();
        // The equipment is fetched again by its instance id, so the view shows the model's current
        // copy rather than the one passed to show.
        equipInfo = model.GetEquipInfoByAll(equipInfo.id);
        UpdateView();
    }

    protected virtual void UpdateView()
    {
        // All three labels are cleared first, because later steps, including UpdateAttribute,
        // append to describeLabel.
        describeLabel.text = attributeLabel.text = godlyLabel.text = string.Empty;

        equipData data = DataManager.Instance.GetData<equipData>(equipInfo.equipId);
        equipItem.InitItem(equipInfo);
        positionLabel.text = data.partName;
        levelAndNameLabel.text = GetLangValueByParams("@LevelName", data.level.ToString(), data.name);
        levelAndNameLabel.text = LabelFormatUtil.GetTextColorByQuality(levelAndNameLabel.text, (Const.equipQuality)data.quality);

        // A profession of "0" is treated as having no requirement, so the condition line is
        // skipped.
        if (!data.profession.Equals("0"))
        {
            describeLabel.text = "[fff100]" + GetLangValueByParams("@EquipCondition", GetModel<RoleModel>().getNameByProfessionId(data.profession)) + "\n";
        }
        describeLabel.text += "[00deff]" + GetLangValueByParams("@EquipGrade", equipInfo.score.ToString());

        // UpdateAttribute runs last because it appends main attributes to describeLabel and
        // positions labels by its final size.
        UpdateAttribute();
    }

    protected virtual void UpdateAttribute()
    {
        equipData data = DataManager.Instance.GetData<equipData>(equipInfo.equipId);
        List<Equip.EquipAttr> mainAttrs = new List<Equip.EquipAttr>();
        // Grade 2 entries go two per line. attrNum starts at 1, and a break follows the 2nd entry
        // but not the 4th. Entries a, b, c and d become "a…b…", a newline, then "c…d…".
        int attrNum = 1;
        godlyLabel.text = attributeLabel.text = string.Empty;
        foreach (Equip.EquipAttr attr in equipInfo.attrInfos)
        {
            if (attr.attrGrade == 1)
            {
                mainAttrs.Add(attr);
            }
            else if (attr.attrGrade == 2) 
            {
                attributeLabel.text += GetLangValue("@AttrName_" + attr.attrData.attrId) + " : " + attr.attrData.attrValue;
                if (attrNum % 2 == 0)
                {
                    if (attrNum != 4)
                    {
                        attributeLabel.text += "\n";
                    }
                }
                attrNum++;
            }
            else if (attr.attrGrade == 3)
            {
                // Grade 3 entries go to godlyLabel, each followed by a newline.
                godlyLabel.text += GetLangValue("@AttrName_" + attr.attrData.attrId) + " : " + attr.attrData.attrValue + "\n";
            }
        }
        // The grade 2 text is coloured as a whole by quality after the loop, rather than per entry
        // as in the subclass.
        LabelFormatUtil.SetColorText(attributeLabel, (Const.equipQuality)data.quality);
        describeLabel.text += "\n[ffffff]" + EquipModel.UpdateMainAttrValue(mainAttrs);

        // Same stacking as the subclass, but with a 25-unit gap.
        attributeLabel.transform.localPosition = describeLabel.transform.localPosition - new Vector3(0, (describeLabel.localSize.y + 25), 0);
        godlyLabel.transform.localPosition = attributeLabel.transform.localPosition - new Vector3(0, (attributeLabel.localSize.y + 25), 0);
    }

    void Start()
    {

    }
    void Update()
    {

    }
}
