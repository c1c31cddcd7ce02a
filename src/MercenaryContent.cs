/*
 * Drives the mercenary panel. Three profession toggles pick a role from RoleModel, and UpdateView
 * fills the name, level, fight value, stars, equipment slots, attributes, skill slots and the
 * visible 3D hero model for that role. The chosen role is cached in currRole; when it is empty,
 * GetCurrInfo falls back to the toggled profession, and most button handlers and pop-ups read the
 * role through it. Awake must run first: it resolves every child widget by path, preselects a
 * profession and subscribes to model events. Those events redraw the current role, either through
 * onRefrash and ToggleHero or straight through UpdateEquip, and show and hide switch the 3D models
 * on and off with the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using Player;

public class MercenaryContent : KUIContent
{

    /// <summary>
    /// Profession toggles keyed by the RoleModel profession constants; a toggle's value marks the
    /// selected profession and is read by GetCurrInfo, ToggleHero and the pop-up openers.
    /// </summary>
    private Dictionary<int, UIToggle> MercenaryIcons;
    
    /// <summary>
    /// Equipment slots keyed by the part number parsed from each child name under
    /// middle_content/equips, so every child there must be named with an integer.
    /// </summary>
    private Dictionary<int, RoleEquipItem> equips;

    /// <summary>
    /// Icon sprites of the four skill slots, index 0 being skill1.
    /// </summary>
    private List<UISprite> skills;

    private UILabel levelLabel;
    private UILabel nameLabel;
    private UILabel FightValueLabel;
    private UILabel opBtnLabel;
    private UILabel MPLabel;
    private UILabel HPLabel;
    private UILabel DamageLabel;

    Transform startObj;
    Transform AttributeObj;
    public static int[] EquipIDs = new int[] { 4, 5, 6, 7 };
    /// <summary>
    /// 3D hero models under the scene object 3Droles, keyed by profession; only professions that
    /// have a matching child are present.
    /// </summary>
    private Dictionary<int, GameObject> heorItems;
    /// <summary>
    /// Role currently shown; set by UpdateView and UpdateEquip, filled lazily by GetCurrInfo, and
    /// checked by onRefrash and ToggleHero so that refreshes are skipped before any role is shown.
    /// </summary>
    private RoleInfo currRole;

    public bool iconFlag = false;
    /// <summary>
    /// Profession key last displayed by ToggleHero; when the selection differs from it, the extra
    /// attribute panel is collapsed, so starting at 0 collapses it on the first ToggleHero with a
    /// nonzero key.
    /// </summary>
    private int lastkey = 0;
    public override void Awake()
    {
        base.Awake();

        MercenaryIcons = new Dictionary<int, UIToggle>();
        MercenaryIcons.Add(RoleModel.PROF_WARRIOR, transform.Find("Head_buttons/heads/1001").GetComponent<UIToggle>());
        MercenaryIcons.Add(RoleModel.PROF_ARCHER, transform.Find("Head_buttons/heads/1002").GetComponent<UIToggle>());
        MercenaryIcons.Add(RoleModel.PROF_MAGIC, transform.Find("Head_buttons/heads/1003").GetComponent<UIToggle>());

        levelLabel = transform.Find("middle_content/RoleInfo/levelLabel").GetComponent<UILabel>();
        nameLabel = transform.Find("middle_content/RoleInfo/nameLabel").GetComponent<UILabel>();
        FightValueLabel = transform.Find("middle_content/RoleInfo/FightValueLabel").GetComponent<UILabel>();
        opBtnLabel = transform.Find("middle_content/Buttons/bt4/Label").GetComponent<UILabel>();
        DamageLabel = transform.Find("middle_content/Damage/Damage").GetComponent<UILabel>();
        MPLabel = transform.Find("middle_content/infos/MP/MPLabel").GetComponent<UILabel>();
        HPLabel = transform.Find("middle_content/infos/HP/HPLabel").GetComponent<UILabel>();

        startObj = transform.Find("middle_content/infos/star/stars");

        AttributeObj = transform.Find("middle_content/infos/Attribute");

        equips = new Dictionary<int, RoleEquipItem>();

        Transform equipObj = transform.Find("middle_content/equips");
        for (int i = 0; i < equipObj.childCount; i++)
        {
            // int.Parse throws on a non-numeric child name, so every slot here must be named by
            // its part number.
            equips.Add(int.Parse(equipObj.GetChild(i).name), equipObj.GetChild(i).GetComponent<RoleEquipItem>());
        }
        skills = new List<UISprite>();
        for (int i = 0; i < 4; i++)
        {
            // Slots are found as skill1 to skill4; OnShowSkillInfo later reads the digit after
            // "skill" from the clicked object's name.
            BaseUIContent sill = transform.Find("middle_content/skills/skill" + (i + 1)).GetComponent<BaseUIContent>();
            skills.Add(sill.transform.Find("equip_pic/Icon").GetComponent<UISprite>());
            sill.AddKEventListener("KUIEvent.CLICK_EVENT", OnShowSkillInfo);
        }

        RoleModel roleModel = ModelManager.Instance.GetModel<RoleModel>();
        RoleInfo roleInfo = null;
        int prof = 0;
        // Preselect the profession of the first role whose type is not 1 and whose status is 1,
        // else warrior; this toggle value is what GetCurrInfo and show read while currRole is
        // still null.
        foreach (RoleInfo role in roleModel.RoleInfos)
        {
            if (role.type != 1 && role.status == 1)
            {
                prof = role.prof;
                break;
            }
        }
        if (prof == 0)
        {
            prof = RoleModel.PROF_WARRIOR;
        }
        MercenaryIcons[prof].value = true;

        Transform heros3D = GameObject.Find("3Droles").transform;
        heorItems = new Dictionary<int, GameObject>();
        // Every integer from PROF_WARRIOR to PROF_MAGIC is tried as a child name; missing children
        // are skipped rather than added as null.
        for (int i = RoleModel.PROF_WARRIOR; i <= RoleModel.PROF_MAGIC; i++)
        {
            Transform heroItem = heros3D.Find(i.ToString());
            if (heroItem != null)
            {
                heorItems.Add(i, heroItem.gameObject);
            }
        }

        // New-equipment checks redraw only the slots, while bag and role refreshes redraw the
        // whole view through onRefrash.
        ModelManager.Instance.AddModelListenner("EquipModel.CHECK_NEWEQUIP", OnCheckNewEquip);
        ModelManager.Instance.AddModelListenner("RefreshEquipBagShow", onRefrash);
        ModelManager.Instance.AddModelListenner(RoleModel.REFRESH_ROLE, onRefrash);
    }

    private void OnCheckNewEquip(KBaseEvent<string, KEventArgs> args)
    {
        UpdateEquip(GetCurrInfo());
    }

    private void OnShowSkillInfo(KBaseEvent<string, KEventArgs> args)
    {
        BaseUIContent btn = args.data.Get("TARGET") as BaseUIContent;
        List<Skill.SkillInfo> skilss = GetModel<SkillModel>().getSkilsByRoleId(currRole.roleId);
        if (btn.name.IndexOf("skill") != -1)
        {
            // The slot number is the single character after "skill" in the clicked name: skill3
            // gives 3 and reads skilss[2]. A slot beyond the role's skill count opens nothing.
            int sort = int.Parse(btn.name.Substring(5, 1));
            if (skilss.Count >= sort)
            {
                Skill.SkillInfo info = skilss[sort - 1];
                Params param = new Params();
                param.Set("PROTO_VO", info);
                // The skill goes to the pop-up as PROTO_VO, and the pop-up is moved onto the
                // clicked slot's world position after PopUI.
                GameObject ui = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.MercenarySkillInfo], false);
                UIManager.Instance.PopUI(ui, param);
                ui.transform.position = btn.transform.position;
            }
        }
    }

    public void Refrash()
    {

    }
    /// <summary>
    /// Draws everything for roleInfo and makes it the current role; the role icons are refreshed
    /// first so that toggles for professions without a role are disabled before the rest is drawn.
    /// </summary>
    public void UpdateView(RoleInfo roleInfo)
    {
        refrashRoleIcons();

        currRole = roleInfo;

        roleData m_data = DataManager.Instance.GetData<roleData>(roleInfo.itemId);
        RoleModel roleModel = ModelManager.Instance.GetModel<RoleModel>();
        if (roleInfo.status == 1)
        {
            opBtnLabel.text = DataManager.Instance.parseLanSymbol("@State");
        }
        else
        {
            opBtnLabel.text = DataManager.Instance.parseLanSymbol("@InBreak");
        }
        nameLabel.text = m_data.name;
        levelLabel.text = roleInfo.level.ToString();
        FightValueLabel.text = roleInfo.fight.ToString();
        UpdateStar(roleInfo.starLevel);
        UpdateEquip(roleInfo);
        UpdateAttribute(roleInfo);
        UpdateSkill(roleInfo);
        updateProf(roleInfo.prof);
    }

    //在装备和学习技能后刷新界面
    private void onRefrash(KBaseEvent<string, KEventArgs> args)
    {
        // Ignored until a role has been shown, and while the panel object is inactive, so model
        // events fired while the panel is closed redraw nothing.
        if (currRole == null || !gameObject.activeSelf)
        {
            return;
        }
        ToggleHero();
    }

    void UpdateStar(int starLevel)
    {
        // Stars are children named 1 to 10 under startObj; star i lights when i <= starLevel, so
        // starLevel 3 lights 1–3 and clears 4–10, and any value above 10 lights all of them.
        for (int i = 1; i <= 10; i++)
        {
            Transform tran = startObj.Find(i.ToString());
            if (starLevel < i)
            {
                tran.Find("Icon").gameObject.SetActive(false);
            }
            else
            {
                tran.Find("Icon").gameObject.SetActive(true);
            }
        }
    }
    void UpdateAttribute(RoleInfo roleInfo)
    {
        int minDamage = 0;
        int maxDamage = 0;

        // Ids 101 and 102 feed the HP and MP labels, and 103 and 104 feed the damage range; every
        // attribute, these included, also goes to an AttrLabel<id> label when one exists. A
        // missing 103 or 104 leaves its side at 0, e.g. only 104 = 50 shows 0~50.
        foreach (Attribute.Attr attr in roleInfo.attribute.attribute)
        {
            if (attr.attrId == 103)
            {
                minDamage = attr.attrValue;
            }
            if (attr.attrId == 104)
            {
                maxDamage = attr.attrValue;
            }
            if (attr.attrId == 102)
            {
                MPLabel.text = attr.attrValue.ToString();
            }
            if (attr.attrId == 101)
            {
                HPLabel.text = attr.attrValue.ToString();
            }
            Transform tran = AttributeObj.Find("AttrLabel" + attr.attrId);
            if (tran != null)
            {
                UILabel label = tran.GetComponent<UILabel>();
                label.text = attr.attrValue.ToString();
            }
        }
        DamageLabel.text = minDamage + "~" + maxDamage;
    }

    //显示英雄
    void updateProf(int prof)
    {
        // Activates only the model keyed by prof and deactivates the others, calling SetActive
        // only when the state changes; hide passes 0, which turns off every model not keyed 0.
        foreach (KeyValuePair<int, GameObject> pair in heorItems)
        {
            if (pair.Key == prof)
            {
                if (!pair.Value.activeSelf)
                {
                    pair.Value.SetActive(true);
                }
            }
            else
            {
                if (pair.Value.activeSelf)
                {
                    pair.Value.SetActive(false);
                }
            }
        }
    } 


    /// <summary>
    /// Redraws every equipment slot for roleInfo and also makes it the current role; each slot gets
    /// the item equipped on its part and re-registers its click handler.
    /// </summary>
    void UpdateEquip(RoleInfo roleInfo)
    {
        currRole = roleInfo;
        RoleModel roleModel = ModelManager.Instance.GetModel<RoleModel>();
        EquipModel equipModel = ModelManager.Instance.GetModel<EquipModel>();
        Equip.EquipInfo equip = null;
        GameObject newFlag;
        int newInfo = equipModel.GetNewInfoById(roleInfo.roleId);
        foreach (KeyValuePair<int, RoleEquipItem> pair in equips)
        {
            equip = equipModel.getRoleEquipInfoById(roleModel.getEquipIdByPart(roleInfo, pair.Key));
            pair.Value.InitItem(equip, roleInfo);
            pair.Value.AddKEventListener("BaseEquip.MOUSE_CLICK", OnClickItem);
            newFlag = pair.Value.transform.Find("new_mc").gameObject;
            // The new_mc marker follows bit (part − 1) of the role's new-equipment mask: for part
            // 5 the test is 1 << 4 = 16 ANDed with the mask.
            if ((1 << pair.Key - 1 & newInfo) > 0)
            {
                if (!newFlag.activeSelf)
                {
                    newFlag.SetActive(true);
                }
            }
            else
            {
                if (newFlag.activeSelf)
                {
                    newFlag.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Flips the extra attribute panel and redraws the attributes for the current role, so the
    /// panel shows fresh values when it opens.
    /// </summary>
    public void onMorePropertyClick() {
        if (AttributeObj.gameObject.activeSelf) {
            AttributeObj.gameObject.SetActive(false);
        }
        else {
            AttributeObj.gameObject.SetActive(true);
        }
        UpdateAttribute(GetCurrInfo());
    }

    private void OnClickItem(KBaseEvent<string, KEventArgs> args)
    {
        BaseEquip equip = args.data.Get("TARGET") as BaseEquip;
        EquipModel equipModel = GetModel<EquipModel>();
        // The clicked item's name is its part number; it is used both to clear that part's new
        // flag in EquipModel and to find the slot's marker.
        int newInfo = equipModel.ReduceNewInfo(GetCurrInfo().roleId, int.Parse(equip.name));
        GameObject newFlag = equips[int.Parse(equip.name)].transform.Find("new_mc").gameObject;
        if (newFlag.activeSelf)
        {
            newFlag.SetActive(false);
        }
        //这里的派发是为了在人物头像上出现new小图标
        ModelManager.Instance.Dispach("EquipModel.NEWEQUIP_UPDATE");
    }
    private void UpdateSkill(RoleInfo roleInfo)
    {
        int starLevel = roleInfo.starLevel;
        // Example: starLevel 5 with configs only for 4 and below reads the entry for 4; the loop
        // keeps stepping down one star until some entry exists.
        mercenarySkillOpenCfgData skillOpenCfgData = DataManager.Instance.GetData<mercenarySkillOpenCfgData>(starLevel);
        int i = 0;
        //不存在对应星级的配置则获取较低的星级
        while (skillOpenCfgData == null)
        {
            i++;
            skillOpenCfgData = DataManager.Instance.GetData<mercenarySkillOpenCfgData>(starLevel - i);
        }
        //技能栏显示的个数
        int skillShowNum = skillOpenCfgData.id;

        Skill.SkillInfo skill;
        skillData skillDt;
        SkillModel skillModel = ModelManager.Instance.GetModel<SkillModel>();
        // Skill ids come from SkillModel under a prefixed role key; an id of 0 or less, or an
        // index past the end of the list, counts as an empty slot.
        List<int> skillInfos = skillModel.getSkillsByRoleId(SkillCommand._PRE[1] + roleInfo.roleId);
        List<RoleSkill> serverSkillIds = roleInfo.skills;
        BaseUIContent skillbg;
        Transform skillParent = null;
        // Each of the four slots ends in one of three states. Within skillShowNum and holding a
        // skill, the icon is shown from the skill's icon path. Within skillShowNum but empty, the
        // icon is hidden and the slot's Label is shown. Beyond skillShowNum, both are hidden and
        // none/name is shown instead.
        for (int i1 = 0; i1 < 4; i1++)
        {
            skillParent = transform.Find("middle_content/skills/skill" + (i1 + 1));
            if (i1 < skillShowNum)
            {
                if (i1 < skillInfos.Count && skillInfos[i1] > 0)
                {
                    GameUtil.UpdateActive2Object(skills[i1].gameObject, true);
                    GameUtil.UpdateActive2Object(skillParent.Find("Label").gameObject, false);
                    skill = skillModel.getSkillById(skillInfos[i1]);
                    skills[i1].gameObject.SetActive(true);
                    skillbg = skills[i1].GetComponent<BaseUIContent>();

                    skillDt = DataManager.Instance.GetData<skillData>(skill.itemId);
                    skills[i1].spriteName = GetIconId(skillDt.icon);
                }
                else
                {
                    GameUtil.UpdateActive2Object(skills[i1].gameObject, false);
                    GameUtil.UpdateActive2Object(skillParent.Find("Label").gameObject, true);
                    GameUtil.UpdateActive2Object(skillParent.Find("none/name").gameObject, false);
                }
            }
            else
            {
                GameUtil.UpdateActive2Object(skills[i1].gameObject, false);
                GameUtil.UpdateActive2Object(skillParent.Find("Label").gameObject, false);
                GameUtil.UpdateActive2Object(skillParent.Find("none/name").gameObject, true);
            }
        }
    }
    /// <summary>
    /// Enables the toggle, and shows its picture and frame, only for professions that have a role
    /// in RoleModel.
    /// </summary>
    private void refrashRoleIcons()
    {
        RoleModel roleModel = GetModel<RoleModel>();
        RoleInfo role = null;
        foreach (KeyValuePair<int, UIToggle> pair in MercenaryIcons)
        {
            role = roleModel.getRoleByProf(pair.Key);
            if (role == null)
            {
                pair.Value.enabled = false;
                UpdateItemActice(pair.Value.gameObject, false);
            }
            else
            {
                pair.Value.enabled = true;
                UpdateItemActice(pair.Value.gameObject, true);
            }
        }
    }

    public override void show()
    {
        base.show();
        // On first show no role is cached, so the icons are updated and the role of the toggled
        // profession is taken; if that profession has no role, currRole stays null and nothing is
        // drawn.
        if (currRole == null)
        {
            RoleInfo role = null;
            RoleModel roleModel = this.GetModel<RoleModel>();
            foreach (KeyValuePair<int, UIToggle> pair in MercenaryIcons)
            {
                role = roleModel.getRoleByProf(pair.Key);
                if (role == null)
                {
                    pair.Value.enabled = false;
                    UpdateItemActice(pair.Value.gameObject, false);
                }
                else
                {
                    UpdateItemActice(pair.Value.gameObject, true);
                }
                if (pair.Value.value)
                {
                    this.currRole = role;
                }
            }
        }
        if (currRole != null)
        {
            UpdateView(currRole);
            updateProf(currRole.prof);
        }
    }

    public RoleInfo GetCurrInfo()
    {
        // Returns the cached role; otherwise takes the selected profession's role and caches it,
        // giving null if no toggle is selected or that profession has no role.
        if (currRole != null)
        {
            return currRole;
        }

        foreach (KeyValuePair<int, UIToggle> pair in MercenaryIcons)
        {
            if (pair.Value.value)
            {
                currRole = ModelManager.Instance.GetModel<RoleModel>().getRoleByProf(pair.Key);
            }
        }
        return currRole;
    }

    public void UpdateItemActice(GameObject obj, bool active)
    {
        // Shows or hides the equip_pic and equidps_kuang children of a profession icon, so obj
        // must have both.
        GameObject icon = obj.transform.Find("equip_pic").gameObject;
        GameObject bg = obj.transform.Find("equidps_kuang").gameObject;
        GameUtil.UpdateActive2Object(icon, active);
        GameUtil.UpdateActive2Object(bg, active);
    }

    public override void hide()
    {
        updateProf(0);  
    }

    void Update()
    {
    }

    public void ToggleHero()
    {
        // Unlike onRefrash, this checks activeInHierarchy, so it also skips when a parent object
        // is inactive.
        if(currRole == null || !gameObject.activeInHierarchy)
        {
            return;
        }
        RoleModel roleModel = ModelManager.Instance.GetModel<RoleModel>();
        RoleInfo roleInfo = null;
        // Redraws for the selected profession when it has a role; switching to a different
        // profession than last time also collapses the attribute panel.
        foreach (KeyValuePair<int, UIToggle> pair in MercenaryIcons)
        {
            if (pair.Value.value)
            {
                roleInfo = roleModel.getRoleByProf(pair.Key);
                if (roleInfo != null)
                {
                    UpdateView(roleInfo);
                    if (lastkey != pair.Key)
                    {
                        lastkey = pair.Key;
                        AttributeObj.gameObject.SetActive(false);
                    }
                }
                    
            }
        }
    }
    public void OpenRoleBaptize()
    {
        RoleInfo roleInfo = null;
        RoleModel roleModel = ModelManager.Instance.GetModel<RoleModel>();
        // The selected profession's role is passed to the pop-up as ROLEINFO, and it is null when
        // that profession has no role.
        foreach (KeyValuePair<int, UIToggle> pair in MercenaryIcons)
        {
            if (pair.Value.value)
            {
                roleInfo = roleModel.getRoleByProf(pair.Key);
            }
        }
        GameObject ui = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.MercenaryBaptizeView], false);
        Params p = new Params();
        p.Set("ROLEINFO", roleInfo);
        UIManager.Instance.PopUI(ui, p);
    }

    public void NotOpen()
    {
    }

    /// <summary>
    /// Maps each profession constant to a fixed id, returning 0 for any other value.
    /// </summary>
    public int getId(int prof)
    {
        switch (prof)
        {
            case RoleModel.PROF_WARRIOR:
                return 7;
            case RoleModel.PROF_ARCHER:
                return 8;
            case RoleModel.PROF_MAGIC:
                return 9;
            default:
                return 0;
        }
    }

    public void OnRoleFighting()
    {
        RoleOpr.HPRoleFight hPRoleFight = new RoleOpr.HPRoleFight();
        RoleModel roleModel = ModelManager.Instance.GetModel<RoleModel>();
        // The role sent in the request comes from the selected toggle, not from currRole.
        foreach (KeyValuePair<int, UIToggle> pair in MercenaryIcons)
        {
            if (pair.Value.value)
            {
                hPRoleFight.roleId = roleModel.getRoleByProf(pair.Key).roleId;
            }
        }
        PacketManager.getInstance().sendProto(6005, hPRoleFight);
    }

    /// <summary>
    /// The upstart, ring and skill pop-ups all receive the current role under PROTO_VO through
    /// GetCurrInfo.
    /// </summary>
    public void OpenRoleUpstart()
    {
        Params param = new Params();
        param.Set("PROTO_VO", GetCurrInfo());
        GameObject ui = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.MercenaryUpstartView], false);
        UIManager.Instance.PopUI(ui, param);
    }
    public void OpenRoleRing()
    {
        Params param = new Params();
        param.Set("PROTO_VO", GetCurrInfo());
        GameObject ui = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.MercenaryRingView], false);
        UIManager.Instance.PopUI(ui, param);
    }

    public void OpenMercenarySkill()
    {
        Params param = new Params();
        param.Set("PROTO_VO", GetCurrInfo());
        GameObject ui = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.MercenarySkillView], false);
        UIManager.Instance.PopUI(ui, param);
    }

    /// <summary>
    /// Takes the part after the first '/' and drops everything from its first '.':
    /// "skill/icon_12.png" gives "icon_12". The path needs at least one '/', because index [1] must
    /// exist.
    /// </summary>
    protected string GetIconId(string path)
    {
        return path.Split(new char[] { "/]"[0] })[1].Split(new char[] { "."[0] })[0];
    }
}
