/*
 * Shows a mercenary's skill lineup as four slots. Each slot is filled from the skill model's list
 * for that role, and slots beyond the count unlocked at the role's star level are marked as
 * locked. show reads the role from the "PROTO_VO" param, builds the slots and subscribes to three
 * model events, and hide removes those listeners. A reorder event sends a packet that moves one
 * skill up a slot, a role refresh reloads the role and redraws, and a change event opens the
 * skill-change popup with the unlocked and filled slot counts.
 */
using System.Collections.Generic;
using UnityEngine;

public class MercenarySkillView : KUIContent
{
    public GameObject skillItemObj;

    public GameObject skillGrid;

    public UIScrollView scrollview;

    private Player.RoleInfo roleInfo;

    /// <summary>
    /// Slot components are created on the first UpdateView and reused on later calls; list index
    /// equals slot index.
    /// </summary>
    private List<MercenarySkillItem> itemList;

    private static int MAX_LINEUP_COUNT = 4;

    /// <summary>
    /// Number of non-zero skill ids in the role's lineup list, recomputed on each UpdateView.
    /// </summary>
    private int openSkillNum;

    /// <summary>
    /// Number of unlocked slots, taken from the id of the skill-open config row for the role's star
    /// level.
    /// </summary>
    private int hasOpenNum;

    public override void Awake()
    {
        base.Awake();
    }

    public override void show(Params param)
    {
        // The list must exist before UpdateView, which reads its Count and indexes it.
        if (this.itemList == null)
        {
            this.itemList = new List<MercenarySkillItem>();
        }
        base.show(param);
        // UpdateView dereferences roleInfo, so the role has to be stored before the first redraw.
        this.roleInfo = (param.Get("PROTO_VO") as Player.RoleInfo);
        this.UpdateView();
        ModelManager.Instance.AddModelListenner(SkillCommand.SKILL_CHANGE_ORDER, new KEventDispatcher<string>.CallBack(this.onSkillChangeOrder));
        ModelManager.Instance.AddModelListenner(RoleModel.REFRESH_ROLE, new KEventDispatcher<string>.CallBack(this.onSkillRoleRefresh));
        ModelManager.Instance.AddModelListenner(SkillCommand.SKILL_CHANGE_POP, new KEventDispatcher<string>.CallBack(this.onChangeSkill));
    }

    public override void hide()
    {
        base.hide();
        ModelManager.Instance.RemoveModelListener(SkillCommand.SKILL_CHANGE_ORDER, new KEventDispatcher<string>.CallBack(this.onSkillChangeOrder));
        ModelManager.Instance.RemoveModelListener(RoleModel.REFRESH_ROLE, new KEventDispatcher<string>.CallBack(this.onSkillRoleRefresh));
        ModelManager.Instance.RemoveModelListener(SkillCommand.SKILL_CHANGE_POP, new KEventDispatcher<string>.CallBack(this.onChangeSkill));
    }

    private void onChangeSkill(KBaseEvent<string, KEventArgs> args)
    {
        // The popup is rebuilt from the current field values, so it reflects the last UpdateView.
        this.onChangeSkillBtnClick();
    }

    private void onSkillRoleRefresh(KBaseEvent<string, KEventArgs> args)
    {
        RoleModel model = base.GetModel<RoleModel>();
        // The role is looked up again by its prof value, so the refreshed RoleInfo from the model
        // replaces the stale one.
        this.roleInfo = model.getRoleByProf(this.roleInfo.prof);
        this.UpdateView();
    }

    public void UpdateView()
    {
        SkillModel model = base.GetModel<SkillModel>();
        List<Player.RoleSkill> skills = this.roleInfo.skills;
        // The lookup key joins SkillCommand._PRE[1] with this role's roleId.
        List<int> skillsByRoleId = model.getSkillsByRoleId(SkillCommand._PRE[1] + this.roleInfo.roleId);
        int count = this.itemList.Count;
        this.openSkillNum = 0;
        foreach (int current in skillsByRoleId)
        {
            if (current != 0)
            {
                this.openSkillNum++;
            }
        }
        int starLevel = this.roleInfo.starLevel;
        mercenarySkillOpenCfgData mercenarySkillOpenCfgData = DataManager.Instance.GetData<mercenarySkillOpenCfgData>(starLevel);
        int num = 0;
        // Steps down from the star level until a config row exists. For example, star level 7 with
        // rows only at 5 and 8 resolves to row 5.
        while (mercenarySkillOpenCfgData == null)
        {
            num++;
            mercenarySkillOpenCfgData = DataManager.Instance.GetData<mercenarySkillOpenCfgData>(starLevel - num);
        }
        this.hasOpenNum = mercenarySkillOpenCfgData.id;
        // Each of the MAX_LINEUP_COUNT slots reuses an existing item or instantiates skillItemObj
        // under skillGrid at unit scale, named after its index.
        for (int i = 0; i < MercenarySkillView.MAX_LINEUP_COUNT; i++)
        {
            MercenarySkillItem mercenarySkillItem;
            if (i < count)
            {
                mercenarySkillItem = this.itemList[i];
            }
            else
            {
                GameObject gameObject = NGUITools.AddChild(this.skillGrid.gameObject, this.skillItemObj);
                gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
                gameObject.name = i.ToString();
                mercenarySkillItem = gameObject.GetComponent<MercenarySkillItem>();
                this.itemList.Add(mercenarySkillItem);
            }
            // Example: with hasOpenNum 3 and skills [101, 0], slot 0 shows 101, slots 1 and 2 get
            // -1 as open, and slot 3 gets -1 as locked.
            if (i < this.hasOpenNum)
            {
                // The bounds check covers a lineup list shorter than the unlocked count.
                if (i < skillsByRoleId.Count && skillsByRoleId[i] > 0)
                {
                    mercenarySkillItem.InitData(skillsByRoleId[i], i, true);
                }
                else
                {
                    mercenarySkillItem.InitData(-1, i, true);
                }
            }
            else
            {
                mercenarySkillItem.InitData(-1, i, false);
            }
        }
        // The scroll view is reset after the slots change so the grid is shown from its start.
        this.scrollview.ResetPosition();
    }

    private void onSkillChangeOrder(KBaseEvent<string, KEventArgs> args)
    {
        int num = (int)args.data.Get("skillId");
        int num2 = (int)args.data.Get("srcOrder");
        Skill.HPSkillChangeOrder hPSkillChangeOrder = new Skill.HPSkillChangeOrder();
        hPSkillChangeOrder.roleId = this.roleInfo.roleId;
        hPSkillChangeOrder.skillId = num;
        hPSkillChangeOrder.srcOrder = num2;
        // The skill moves one slot earlier, e.g. srcOrder 2 becomes dstOrder 1. The bag id is
        // fixed at 1, and the request goes out as opcode 4003.
        hPSkillChangeOrder.dstOrder = num2 - 1;
        hPSkillChangeOrder.skillBagId = 1;
        PacketManager.getInstance().sendProto(4003, hPSkillChangeOrder);
    }

    public void onChangeSkillBtnClick()
    {
        // The "skillnum" key carries the unlocked slot count, while "hasopennum" carries the
        // filled slot count.
        GameObject pObj = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ChangeSkill], false);
        Params param = new Params();
        param.Set("skillnum", this.hasOpenNum);
        param.Set("skiltype", 1);
        param.Set("hasopennum", this.openSkillNum);
        param.Set("ROLEINFO", this.roleInfo);
        UIManager.Instance.PopUI(pObj, param);
    }
}
