/*
 * Renders one skill row in one of two uses. As a skill bar slot, InitData or initData fill it with
 * a sort order, a lock state and a move-up button. As a change-list entry, initChangeSkillData
 * fills it and setChangeItemStatus selects it. The button handlers do not change the row
 * themselves; they dispatch SkillCommand events through ModelManager carrying the row's skill,
 * order or selection. isChangeItem must be set before Awake, because change-list rows skip looking
 * up the sort label, lock text and move-up button, which InitData and initData need.
 */
using UnityEngine;

public class MercenarySkillItem : BaseUIContent
{
    private UILabel sort;
    private UILabel skillName;
    private UILabel costMp;
    private UILabel skillDesc;
    private UISprite skillIcon;
    private UISprite skillIconBg;
    private UISprite moveUpIcon;
    private UIButton moveUpBtn;
    private UILabel lockDes;
    /// <summary>
    /// True only for a bar slot that is open but holds no skill; onAddBtnClick acts only then.
    /// </summary>
    private bool btnLock = false;
    public GameObject UnlockObj;
    public GameObject LockObj;
    public GameObject UnSelectedObj;
    public GameObject SelectedObj;
    private int sortValue;
    /// <summary>
    /// Open-level values shown on locked slots, indexed by sortValue; sortValue 2 shows 7, so
    /// locked slots need a sortValue from 0 to 3.
    /// </summary>
    private static int[] levels = new[] { 1, 2, 7, 9 };
    /// <summary>
    /// Set by initChangeSkillData when the role level meets the skill's level limit; while it is
    /// false, the row ignores selection calls and clicks.
    /// </summary>
    private bool changeItemStatus = false;
    public bool changeToggle = false;
    public bool isChangeItem = false;
    public Skill.SkillInfo skillInfo = null;
    private int skillId = 0;

    void Awake()
    {
        if (!isChangeItem)
        {
            sort = transform.Find("Unlock/Sort").GetComponent<UILabel>();
            lockDes = transform.Find("LockDesc").GetComponent<UILabel>();
            moveUpIcon = transform.Find("Unlock/MoveUpBtn").GetComponent<UISprite>();
            moveUpBtn = transform.Find("Unlock/MoveUpBtn").GetComponent<UIButton>();
        }

        skillIcon = transform.Find("Unlock/skill_pic/SkilIcon").GetComponent<UISprite>();
        skillIconBg = transform.Find("Unlock/skill_pic/SkilIconBg").GetComponent<UISprite>();
        skillName = transform.Find("Unlock/txt/name").GetComponent<UILabel>();
        costMp = transform.Find("Unlock/txt/costMp").GetComponent<UILabel>();
        skillDesc = transform.Find("Unlock/txt/desc").GetComponent<UILabel>();
    }



    /// <summary>
    /// With IsAssmebli false, the slot is drawn locked with its open-level prompt. Otherwise a
    /// skillId above 0 draws the skill with its 1-based order, giving the first slot the btn_118
    /// move-up sprite and the others btn_117. A skillId of 0 or less hides both lock and unlock
    /// parts and marks the slot as addable.
    /// </summary>
    public void InitData(int skillId, int _sort,bool IsAssmebli)
    {
        sortValue = _sort;
        if (IsAssmebli)
        {
            this.skillId = skillId;
            SkillModel skillModel = ModelManager.Instance.GetModel<SkillModel>();
            skillInfo = skillModel.getSkillById(skillId);
            if (skillId > 0)
            {
                skillData m_data = dataManager.GetData<skillData>(skillInfo.itemId);
                
                btnLock = false;
                GameUtil.UpdateActive2Object(LockObj, false);
                GameUtil.UpdateActive2Object(UnlockObj, true);
                skillIcon.spriteName = m_data.icon.Split(new char[] { "/]"[0] })[1].Split(new char[] { "."[0] })[0];
                skillName.text = m_data.name;
                costMp.text = GetLangValue("@MPConsumption") + m_data.costMP;
                skillDesc.text = m_data.desc;
                sort.text = (_sort + 1).ToString();
                lockDes.text = string.Empty;
                if (sortValue == 0)
                {
                    moveUpIcon.spriteName = "btn_118";
                    moveUpBtn.normalSprite = "btn_118";
                }
                else
                {
                    moveUpIcon.spriteName = "btn_117";
                    moveUpBtn.normalSprite = "btn_117";
                }

            }
            else
            {
                btnLock = true;
                GameUtil.UpdateActive2Object(LockObj, false);
                GameUtil.UpdateActive2Object(UnlockObj, false);
                lockDes.text = GetLangValue("@SkillBaankPrompt");
            }
        }
        else
        {
            btnLock = false;
            GameUtil.UpdateActive2Object(LockObj, true);
            GameUtil.UpdateActive2Object(UnlockObj, false);
            lockDes.text = GetLangValueByParams("@OpenLevel", new string[] { levels[sortValue].ToString() });
        }
    }


    /// <summary>
    /// Same three outcomes as InitData, but the slot counts as locked when skillId equals
    /// RoleModel.INVALID_ID and as empty when SkillModel has no skill for the id.
    /// </summary>
    public void initData(int skillId, int _sort)
    {
        sortValue = _sort;
        if (skillId != RoleModel.INVALID_ID)
        {
            this.skillId = skillId;
            SkillModel skillModel = ModelManager.Instance.GetModel<SkillModel>();
            skillInfo = skillModel.getSkillById(skillId);
            if (skillInfo != null)
            {
                btnLock = false;
                LockObj.active = false;
                UnlockObj.active = true;
                skillData m_data = DataManager.Instance.GetData<skillData>(skillInfo.itemId);
                skillIcon.spriteName = m_data.icon.Split(new char[] { "/]"[0] })[1].Split(new char[] { "."[0] })[0];
                skillName.text = m_data.name;
                costMp.text = GetLangValue("@MPConsumption") + m_data.costMP;
                skillDesc.text = m_data.desc;
                sort.text = (_sort + 1).ToString();
                lockDes.text = string.Empty;
                if (sortValue == 0)
                {
                    moveUpIcon.spriteName = "btn_118";
                    moveUpBtn.normalSprite = "btn_118";
                }
                else
                {
                    moveUpIcon.spriteName = "btn_117";
                    moveUpBtn.normalSprite = "btn_117";
                }

            }
            else
            {
                btnLock = true;
                UnlockObj.active = false;
                LockObj.active = false;
                lockDes.text = GetLangValue("@SkillBaankPrompt");
            }
        }
        else
        {
            btnLock = false;
            UnlockObj.active = false;
            LockObj.active = true;

            lockDes.text = GetLangValueByParams("@OpenLevel", new string[] { levels[sortValue].ToString() });
        }
    }

    public void initChangeSkillData(Skill.SkillInfo _skillInfo, bool _status, int _rolelevel, int _index)
    {
        sortValue = _index;
        skillInfo = _skillInfo;
        int itemid = _skillInfo.itemId;
        skillData m_data = DataManager.Instance.GetData<skillData>(itemid);
        skillIcon.spriteName = m_data.icon.Split(new char[] { "/]"[0] })[1].Split(new char[] { "."[0] })[0];
        skillName.text = m_data.name;
        costMp.text = GetLangValue("@MPConsumption") + m_data.costMP;
        skillDesc.text = m_data.desc;
        // Example: a skill with levelLimit 10 on a level-8 role stays unselectable, and its
        // selection visuals are left untouched.
        int limit = m_data.levelLimit;
        if (limit <= _rolelevel)
        {
            changeItemStatus = true;
            SelectedObj.active = _status;
            changeToggle = _status;
        }
        else
        {
            changeItemStatus = false;
        }

    }

    /// <summary>
    /// With _staus2 set, a row that is neither toggled nor requested shows UnSelectedObj; any other
    /// row hides it and returns without resyncing changeToggle. With _staus2 clear, SelectedObj
    /// follows _staus and UnSelectedObj is hidden. In both cases that reach the end, changeToggle
    /// then mirrors SelectedObj.
    /// </summary>
    public void setChangeItemStatus(bool _staus, bool _staus2)
    {
        if (changeItemStatus)
        {
            if (_staus2)
            {
                if (!changeToggle && !_staus)
                {
                    SelectedObj.active = false;
                    UnSelectedObj.active = true;
                }
                else
                {

                    UnSelectedObj.active = false;
                    return;
                }
            }
            else
            {
                if (_staus)
                {
                    SelectedObj.active = true;
                }
                else
                {
                    SelectedObj.active = false;
                }
                UnSelectedObj.active = false;
            }
            changeToggle = SelectedObj.active;
        }
    }

    public void onChangeSelect()
    {
        // Asks for the opposite of the current selection by index; changeToggle changes only when
        // setChangeItemStatus is called later.
        if (changeItemStatus)
        {
            KEventArgs args = new KEventArgs();
            args.data["index"] = sortValue;
            args.data["status"] = !changeToggle;
            ModelManager.Instance.kDispatcher.Dispach(SkillCommand.SKILL_CHANGE_SELECT, args);
        }
    }

    public void onMoveUpClick()
    {
        // The first slot cannot move up, so it dispatches nothing.
        if (sortValue == 0)
        {
            return;
        }
        KEventArgs args = new KEventArgs();
        args.data["skillId"] = skillId;
        args.data["srcOrder"] = sortValue;
        ModelManager.Instance.kDispatcher.Dispach(SkillCommand.SKILL_CHANGE_ORDER, args);
    }

    public void onAddBtnClick()
    {
        if (btnLock)
        {
            ModelManager.Instance.kDispatcher.Dispach(SkillCommand.SKILL_CHANGE_POP, null);
        }
    }

}
