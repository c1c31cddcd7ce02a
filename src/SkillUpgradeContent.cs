/**
 * Description:  技能提升
 */
using UnityEngine;
using System.Collections.Generic;
using Skill;

using IXVEVO;



/// <summary>
/// 技能界面 弹出视图模块
/// </summary>
public class SkillUpgradeContent : KUIContent
{

    /// <summary>
    /// Index-matched to consumeItems and to concumeItemSelectedBg; Awake wires clicks for indexes 0
    /// to 2 only.
    /// </summary>
    public GameObject[] concumeItemIcons;
    public GameObject[] concumeItemSelectedBg;
    /// <summary>
    /// Starts at 2, so sendCode uses consumeItems[2] until another icon is clicked.
    /// </summary>
    private int selectedConsumeItemsIndex = 2;
    
    public void Awake()
    {
        base.Awake();
        // All paths are fixed; a missing child makes Find return null and the chained call throw.
        preSkillIcon = transform.Find("contents/preUpgrade/SlillItem/equip_pic/Icon").GetComponent<UISprite>();
        preSkillName = transform.Find("contents/preUpgrade/txt/LevelAndNameLabel").GetComponent<UILabel>();
        preSkillLevel = transform.Find("contents/preUpgrade/txt/DescribeLabel").GetComponent<UILabel>();
        preSkillDesc = transform.Find("contents/preUpgrade/txt/AttributeLabel").GetComponent<UILabel>();

        afterSkillIcon = transform.Find("contents/afterSkillDesc/SlillItem/equip_pic/Icon").GetComponent<UISprite>();
        afterSkillName = transform.Find("contents/afterSkillDesc/txt/LevelAndNameLabel").GetComponent<UILabel>();
        afterSkillLevel = transform.Find("contents/afterSkillDesc/txt/DescribeLabel").GetComponent<UILabel>();
        afterSkillDesc = transform.Find("contents/afterSkillDesc/txt/AttributeLabel").GetComponent<UILabel>();


        currSkillExp = transform.Find("exp/Label").GetComponent<UILabel>();
        currSkillExpSlider = transform.Find("exp/bg").GetComponent<UISlider>();

        concumeItem1 = transform.Find("ButtomContents/Grid/Item1").gameObject;
        concumeItem2 = transform.Find("ButtomContents/Grid/Item2").gameObject;
        concumeItem3 = transform.Find("ButtomContents/Grid/Item3").gameObject;
        concumeItem1Num = transform.Find("ButtomContents/Grid/Item1/Label").GetComponent<UILabel>();
        concumeItem2Num = transform.Find("ButtomContents/Grid/Item2/Label").GetComponent<UILabel>();
        concumeItem3Num = transform.Find("ButtomContents/Grid/Item3/Label").GetComponent<UILabel>();
        concumeItemGrid = transform.Find("ButtomContents/Grid").GetComponent<UIGrid>();
        
        limitLevel = transform.Find("contents/afterSkillDesc/needLevel/Label1").GetComponent<UILabel>();
		limitSpecialLevel = transform.Find("contents/afterSkillDesc/needLevel/Label2").GetComponent<UILabel>();

        
       
        newSkillTips = transform.Find("contents/preUpgrade/NewSkillTips").gameObject;
        newSkillTips.SetActive(false);
        
        UIEventListener.Get(concumeItemIcons[0]).onClick = OnConcumeItemClick;
        UIEventListener.Get(concumeItemIcons[1]).onClick = OnConcumeItemClick;
        UIEventListener.Get(concumeItemIcons[2]).onClick = OnConcumeItemClick;

    }

    /// <summary>
    /// The first click on an icon highlights it and clears the others. A second click on the
    /// already highlighted icon shows a tooltip with the item name, colored by quality, and its
    /// description. Either way the clicked index becomes the material used by sendCode.
    /// </summary>
    void OnConcumeItemClick(GameObject go)
    {
        for (int i = 0; i < concumeItemIcons.Length; i++ )
        {
            if (go == concumeItemIcons[i])
            {
                selectedConsumeItemsIndex = i;
                if (concumeItemSelectedBg[i].activeSelf)
                {
                    //显示TIPS
                    itemData itemInfo = dataManager.GetData<itemData>(consumeItems[i]);
                    ToolTip itemTip = ToolTipManager.GetInstance().AddToolTip(go, consumeItems[i].ToString(), GameUtil.getItemNameColor(itemInfo.quality) + itemInfo.name + "\n[ffffff]" + itemInfo.desc);

                    UIWidget box = go.GetComponent<UIWidget>();
                    // The tooltip is placed at a fixed local offset, not taken from the icon's
                    // widget.
                    itemTip.transform.localPosition = new Vector3(100, -20, 0);
                }
                else
                {
                     concumeItemSelectedBg[i].SetActive(true);
                }
            }
            else
            {
                concumeItemSelectedBg[i].SetActive(false);
            }
        }
    }

    private SkillInfo skillInfo;
    private UISprite preSkillIcon;
    private UILabel preSkillName;
    private UILabel preSkillLevel;
    private UILabel preSkillDesc;

    private UISprite afterSkillIcon;
    private UILabel afterSkillName;
    private UILabel afterSkillLevel;
    private UILabel afterSkillDesc;
  
    private UILabel currSkillExp;
    private UISlider currSkillExpSlider;
    
    private UILabel concumeItem1Num;
    private UILabel concumeItem2Num;
    private UILabel concumeItem3Num;
    /// <summary>
    /// Same ids as the counts read in updateView, in icon order.
    /// </summary>
    private static int[] consumeItems = { 92002, 92003, 92004 };
    private GameObject concumeItem1;
    private GameObject concumeItem2;
    private GameObject concumeItem3;
    private UIGrid concumeItemGrid;
    
    private UILabel limitLevel;
    private UILabel limitSpecialLevel;
    private GameObject newSkillTips; // 新技能提示


    /// <summary>
    /// The param must hold a SkillInfo under "skillInfo"; only its id is used, and the model's
    /// current copy replaces it. If the model returns null, updateView does nothing.
    /// </summary>
    public override void show(Params param)
    {
        base.show(param);
        //监听
        ModelManager.Instance.kDispatcher.AddEventListener(SkillCommand.SKILL_INFO_SYNC_S, onSkillSync);  //技能信息同步 

        skillInfo = (SkillInfo)param.Get("skillInfo");

        skillInfo = GetModel<SkillModel>().getSkillById(skillInfo.id);
        updateView();
		
    }



    /// <summary>
    /// Re-fetches by id so upgrades done on the server show in the popup.
    /// </summary>
    private void onSkillSync(KBaseEvent<string, KEventArgs> args)
    {
        skillInfo = GetModel<SkillModel>().getSkillById(skillInfo.id);

        updateView();
    }

    private void updateView()
    {
        if (skillInfo != null)
        {
            //技能基础数据
            skillData skillItem = dataManager.GetData<skillData>(this.skillInfo.itemId);
            // The parameter row id is built from the base row's scriptId and the level: scriptId 7
            // at level 3 gives 107003, and the next level reads 107004.
            int skillLevel = this.skillInfo.skillLevel;
            //技能当前的数据

            int dataId = 100000 + skillItem.scriptId * 1000 + this.skillInfo.skillLevel;
            
            this.preSkillName.text = skillItem.name;
			// The sprite name is the second '/' segment up to its first '.', e.g. "skill/fire.png"
			// gives "fire"; a path without '/' throws.
			preSkillIcon.spriteName = skillItem.icon.Split("/]"[0])[1].Split("."[0])[0];
            //判断如果是1级显示技能解锁
            newSkillTips.SetActive(false);
            // Level 1 shows the base row's own MP cost and description, then switches skillItem to
            // its special row for the next-level side.
            if (skillLevel == 1)
            {
                skillData skillData = dataManager.GetData<skillData>(this.skillInfo.itemId);
                this.preSkillLevel.text = HTMLTextParser.FillParams(GetLangValue("@SpecialLevelAndMpCost"), "1", skillItem.costMP.ToString());
                this.preSkillDesc.text = skillItem.desc;

                // The tip is hidden before this check, so it does not stay on from an earlier
                // skill.
                if(skillData.skillUpType == 1)
                {
                    newSkillTips.SetActive(true);
                }

                skillItem = dataManager.GetData<skillData>(skillItem.specialId);
            }
            else
            {
                // Above level 1, the cost and the description parameters come from the row for the
                // current level.
                specialSkillParamData preParam = DataManager.Instance.GetData<specialSkillParamData>(dataId);
                this.preSkillLevel.text = HTMLTextParser.FillParams(GetLangValue("@SpecialLevelAndMpCost"), skillLevel.ToString(), preParam.costMp.ToString());
                this.preSkillDesc.text = HTMLTextParser.FillParams(skillItem.desc, preParam.paramStr);
			}
            //技能下一级的数据
            if (skillItem.specialId != 0)
                skillItem = dataManager.GetData<skillData>(skillItem.specialId);

            // The next level reads row dataId + 1; the last level has none, and its next-level side
            // stays as it is.
            specialSkillParamData afterParam = DataManager.Instance.GetData<specialSkillParamData>(dataId + 1);
            // The name, description and icon use skillItem, which by now may be the special row.
            if (afterParam != null)
            {
                this.afterSkillName.text = skillItem.name;
                this.afterSkillLevel.text = HTMLTextParser.FillParams(GetLangValue("@SpecialLevelAndMpCost"), (skillLevel + 1).ToString(), afterParam.costMp.ToString());
                this.afterSkillDesc.text = HTMLTextParser.FillParams(skillItem.desc, afterParam.paramStr);
                afterSkillIcon.spriteName = skillItem.icon.Split("/]"[0])[1].Split("."[0])[0];
              
                // Role level and specialization level needed to reach the next level.
                limitLevel.text = HTMLTextParser.FillParams(GetLangValue("@NeedRoleLevelLimit"), afterParam.limitLevel.ToString());
                limitSpecialLevel.text = HTMLTextParser.FillParams(GetLangValue("@NeedSpecialSkillLevelLimit"), afterParam.limitSpecialLevel.ToString());

                //当前经验 备份
                int backSkillExp = skillInfo.skillExp;
                
                // The loop below needs rows keyed 2, 3 and on without gaps; a missing key makes
                // the Dictionary indexer throw.
                Dictionary<int, BaseData> datas = dataManager.GetAllData<skillLevelExpData>();
                
                
                skillLevelExpData nextLevelSkillInfo = datas[2] as skillLevelExpData;
                int nowSkillLevel = 2;
                // Strips whole levels from the total exp to leave exp into the current level.
                // Example: 250 exp with rows 2, 3, 4 needing 100, 120, 200 gives 150, then 30, and
                // stops at level 4 with 30 left.
                while (nextLevelSkillInfo.exp <= backSkillExp)
                {
                    nowSkillLevel++;
                    backSkillExp = backSkillExp - nextLevelSkillInfo.exp;
                    nextLevelSkillInfo = datas[nowSkillLevel] as skillLevelExpData;
                }



                // The bar's denominator is the exp row for the level being reached, skillLevel +
                // 1; in the example with skillLevel 3 that is 200, giving 30/200 and a value of
                // 0.15.
                nextLevelSkillInfo = datas[skillInfo.skillLevel + 1] as skillLevelExpData;

                this.currSkillExp.text = backSkillExp + "/" + nextLevelSkillInfo.exp;
                this.currSkillExpSlider.value = (float)backSkillExp / (float)nextLevelSkillInfo.exp;
                
                concumeItem1Num.text = "x" + this.GetModel<ItemModel>().getItemCount(92002).ToString();
                concumeItem2Num.text = "x" + this.GetModel<ItemModel>().getItemCount(92003).ToString();
                concumeItem3Num.text = "x" + this.GetModel<ItemModel>().getItemCount(92004).ToString();

                // The material count for the current level sets how many slots show: 1 keeps only
                // Item3, 2 keeps Item2 and Item3, any other count shows all three.
                List<int> materials = (datas[skillInfo.skillLevel] as skillLevelExpData).materialIdList;
                // All slots are shown first, then the unused ones are hidden for this level.
                concumeItem1.SetActive(true);
                concumeItem2.SetActive(true);
                concumeItem3.SetActive(true);
                if (materials.Count == 1)
                {
                    concumeItem1.SetActive(false);
                    concumeItem2.SetActive(false);
                }
                else if (materials.Count == 2)
                {
                    concumeItem1.SetActive(false);
                }
                // Repositions the grid so the hidden slots leave no gap.
                concumeItemGrid.repositionNow = true;
                
            }
        }
        
    }

    public override void hide()
    {
        ModelManager.Instance.kDispatcher.RemoveEventListener(SkillCommand.SKILL_INFO_SYNC_S, onSkillSync);
    }





    //技能升级进阶
    public void onUpgradeOne()
    {
        // Sends type 1; onUpgradeMore sends 10.
        sendCode(1);
    }

    public void onUpgradeMore()
    {
        sendCode(10);

    }

    /// <summary>
    /// Needs skillInfo set by show. The request carries the skill id, the type and the currently
    /// selected material id, and the loading indicator runs until the sync arrives.
    /// </summary>
    private void sendCode(int type)
    {
        HPSkillUpgrage proto = new HPSkillUpgrage();
        proto.skillId = this.skillInfo.id;
        proto.type = type;
        proto.materialId = consumeItems[selectedConsumeItemsIndex];
        SendProto(code.SKILL_UPGRADE_C, proto);

        LoadingMCManager.Instance.StartLoading(SkillSyncCommand.LOADING_NAME);


    }

	public void onClose()
	{

		UIManager.Instance.HidePop(this.gameObject, true);
	}
}
