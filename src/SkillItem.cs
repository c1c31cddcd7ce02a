/*
 * Renders one skill row in one of two modes. In slot-list mode, initData shows the order, a
 * move-up button and locked or empty states. In change-popup mode, initChangeSkillData shows a
 * selectable row. isChangeItem must be set before Awake, since Awake skips the slot-only lookups
 * when it is true. Clicks dispatch SKILL_CHANGE_SELECT, SKILL_CHANGE_ORDER or SKILL_CHANGE_POP on
 * the shared dispatcher.
 */
using UnityEngine;

public class SkillItem : KUIContent {

    /// <summary>
    /// Unlock levels shown for empty slots, indexed by slot position, so sortValue must be 0 to 3
    /// there.
    /// </summary>
    private static int[] levels = { 5, 15, 25, 35 };
	
	private UILabel sort;

	private UILabel skillName;
	private UILabel costMp;
    private UILabel skillDesc;
    private UISprite skillIcon;
    private UISprite skillIconBg;
	private UISprite moveUpIcon;
	
	private UIButton moveUpBtn;
	
	//未加载的
	private UILabel lockDes;
	public GameObject UnlockObj;
	public GameObject LockObj;
	private bool btnLock;

	public GameObject UnSelectedObj;
	public GameObject SelectedObj;

    private int sortValue;

    /// <summary>
    /// When false, setChangeItemStatus and onChangeSelect do nothing, which keeps locked rows
    /// unselectable.
    /// </summary>
    private bool changeItemStatus;
    /// <summary>
    /// Current pick state, read by ChangeSkillUIContent.onSaveBtnClick.
    /// </summary>
    public bool changeToggle;
    public bool isChangeItem;

    public Skill.SkillInfo skillInfo;
    private int skillId;
	
	void Awake()
	{
		if(!isChangeItem){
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
    /// -1 marks an empty slot showing its unlock level. An id missing from SkillModel shows the
    /// opened-space text and sets btnLock so onAddBtnClick opens the picker. A known id shows the
    /// skill.
    /// </summary>
    public void initData(int skillId, int _sort)
    {
        sortValue = _sort;
        this.skillId = skillId;

        if (skillId != -1)
        {
            SkillModel skillModel = ModelManager.Instance.GetModel<SkillModel>();
            skillInfo = skillModel.getSkillById(skillId);

            if(skillInfo != null)
            {
                btnLock = false;
                LockObj.SetActive(false);
                UnlockObj.SetActive(true);

                skillData sd = DataManager.Instance.GetData<skillData>(skillInfo.itemId);
                // Above level 1, a skill with a specialId takes its display data from that row
                // instead.
                if (sd.specialId != 0 && 1 < skillInfo.skillLevel)
                {
                    sd = dataManager.GetData<skillData>(sd.specialId);
                }

                // Keeps the text between the first '/' and the next '.', so "Icons/fire.png" gives
                // "fire"; an icon path without '/' makes the index throw.
                this.skillIcon.spriteName = sd.icon.Split("/]"[0])[1].Split("."[0])[0];
                
                this.skillName.text = sd.name;
                if (1 < skillInfo.skillLevel)
                {
                    // Config key for levelled stats: scriptId 12 at level 3 gives 100000 + 12000 +
                    // 3 = 112003.
                    int cfgId = 100000 + sd.scriptId * 1000 + skillInfo.skillLevel;
                    specialSkillParamData specialSkillParam = DataManager.Instance.GetData<specialSkillParamData>(cfgId);
                    this.costMp.text = "[00d7ff]消耗MP" + specialSkillParam.costMp;
                    this.skillDesc.text = HTMLTextParser.FillParams(sd.desc, specialSkillParam.paramStr);
                }
                else
                {
                    this.costMp.text = "[00d7ff]消耗MP" + sd.costMP;
                    this.skillDesc.text = sd.desc;
                }
                

                this.sort.text = (_sort + 1) + "";

                this.lockDes.text = "";

                // Row 0 gets a different button sprite, matching onMoveUpClick ignoring row 0.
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
                lockDes.text = "已开启新技能空间";
            }
            
        }
        else
        {
            btnLock = false;
            UnlockObj.active = false;
            LockObj.active = true;
            lockDes.text = levels[sortValue] + "级\n开放";
        }
    }

    /// <summary>
    /// Skills above level 1 are always selectable. A level-1 skill is selectable only if its
    /// levelLimit is at most _level. Otherwise it shows red unlock text, hides SelectedObj's parent
    /// and is disabled. For example, levelLimit 20, _level 15 and item id 1203 give "20星开放"; ids of
    /// 1000 or less use 级.
    /// </summary>
    public void initChangeSkillData(Skill.SkillInfo _skillInfo, bool _status, int _level, int _index)
    {
        this.sortValue = _index;
        this.skillInfo = _skillInfo;
        int skillid = _skillInfo.itemId;

        skillData sd = DataManager.Instance.GetData<skillData>(skillid);
        this.skillIcon.spriteName = sd.icon.Split("/]"[0])[1].Split("."[0])[0];
        this.skillName.text = sd.name;

        if (1 < skillInfo.skillLevel)
        {
            int cfgId = 100000 + sd.scriptId * 1000 + skillInfo.skillLevel;
            specialSkillParamData specialSkillParam = DataManager.Instance.GetData<specialSkillParamData>(cfgId);
            this.costMp.text = "[00d7ff]消耗MP" + specialSkillParam.costMp;
            this.skillDesc.text = HTMLTextParser.FillParams(sd.desc, specialSkillParam.paramStr);

            this.changeItemStatus = true;
            this.SelectedObj.SetActive(_status);
            this.changeToggle = _status;
        }
        else
        {
            this.costMp.text = "[00d7ff]消耗MP" + sd.costMP;
            this.skillDesc.text = sd.desc;

            int warm = sd.levelLimit;
            if (warm <= _level)
            {
                this.changeItemStatus = true;
                this.SelectedObj.SetActive(_status);
                this.changeToggle = _status;
            }
            else
            {
                if(1000 < skillid)
                {
                    this.costMp.text = "[ff0000]" + warm + "星开放";
                }
                else
                {
                    this.costMp.text = "[ff0000]" + warm + "级开放";
                }
                
                SelectedObj.transform.parent.gameObject.SetActive(false);
                this.changeItemStatus = false;
            }
        }
    }

    /// <summary>
    /// With _staus2 true, the row is redrawn for the cap state: a picked row, or any row when slots
    /// are free, just hides UnSelectedObj and keeps its toggle. An unpicked row at the cap is
    /// cleared and shows UnSelectedObj. With _staus2 false, SelectedObj is set to _staus, and
    /// changeToggle is then copied from SelectedObj.
    /// </summary>
    public void setChangeItemStatus(bool _staus, bool _staus2)
    {
        if (!this.changeItemStatus)
        {
            return;
        }

        if (_staus2)
        {
            if (this.changeToggle || _staus)
            {
                this.UnSelectedObj.active = false;
                return;
            }
            else
            {
                this.SelectedObj.active = false;
                this.UnSelectedObj.active = true;
            }
        }
        else
        {
            if (_staus)
            {
                this.SelectedObj.active = true;
            }
            else
            {
                this.SelectedObj.active = false;
            }
            this.UnSelectedObj.active = true;
        }
        this.changeToggle = this.SelectedObj.active;
    }

	/// <summary>
	/// Asks for the opposite of the current toggle; ChangeSkillUIContent decides whether to apply
	/// it.
	/// </summary>
	public void onChangeSelect()
	{
		if(changeItemStatus)
        {
			KEventArgs args=new KEventArgs();
			args.data["index"]=sortValue;
			args.data["status"]=!this.changeToggle;
			ModelManager.Instance.kDispatcher.Dispach(SkillCommand.SKILL_CHANGE_SELECT, args);
		}
	}
	
	/// <summary>
	/// Sends the skill id and current position; the top row cannot move up.
	/// </summary>
	public void onMoveUpClick()
    {
		if(sortValue == 0)
			return;

		KEventArgs args=new KEventArgs();
		args.data["skillId"]=skillId;
		args.data["srcOrder"]=sortValue;

		ModelManager.Instance.kDispatcher.Dispach(SkillCommand.SKILL_CHANGE_ORDER,args);
	}

	/// <summary>
	/// Only an opened but empty slot reacts to the add button.
	/// </summary>
	public void onAddBtnClick()
	{
		if(btnLock)
        {
			ModelManager.Instance.kDispatcher.Dispach(SkillCommand.SKILL_CHANGE_POP,null);
		}
	}
}
