/*
 * Lobby screen for the camp war. Awake caches its buttons, countdown label and one
 * CampWarSkillItem per lineup slot, then wires the click handlers. The close button asks the main
 * container to switch scenes, the join button raises the EnterCampWarBattleField command, and the
 * ranking button pops the last-war ranking view. The public methods are refresh hooks:
 * OnRoleSkillsChanged redraws the skill slots from the skill model, UpdateTimer redraws the
 * countdown from CampWarModel, and the OnWar* methods enable the join button only in the preparing
 * and fighting phases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 阵营战大厅
/// </summary>
public class CampWarHall : KUIContent
{
    private UIButton closeButton;
    private UIButton helpButton;
    private UIButton joinButton;
    private UIButton rankingButton;

    private UILabel timerLabel;

    /// <summary>
    /// Keyed 0 to MAX_LINEUP_COUNT-1, one entry per "Skill_i" child under the skill grid;
    /// OnRoleSkillsChanged reads it by slot number, so every slot key must be present.
    /// </summary>
    private Dictionary<int, CampWarSkillItem> skillItems;

    public override void Awake()
    {
        base.Awake();

        skillItems = new Dictionary<int, CampWarSkillItem>();

        Transform trans = transform;
        closeButton = trans.FindChild("Title/CloseButton").GetComponent<UIButton>();
        helpButton = trans.FindChild("Title/HelpButton").GetComponent<UIButton>();
        joinButton = trans.FindChild("Content/Bottom/JoinButton").GetComponent<UIButton>();
        rankingButton = trans.FindChild("Content/Center/RankingButton").GetComponent<UIButton>();
        timerLabel = trans.FindChild("Content/Center/TimeLeftLabel").GetComponent<UILabel>();

        for (int i=0; i<SkillUIContent.MAX_LINEUP_COUNT; i++)
        {
            // FindChild returns null for an absent child, so the prefab needs a Skill_i child for
            // every slot up to MAX_LINEUP_COUNT or the .gameObject access fails.
            GameObject skill = trans.FindChild("Content/Center/SkillContainer/Grid/Skill_" + i).gameObject;
            CampWarSkillItem skillItem = skill.GetComponent<CampWarSkillItem>();
            skillItems.Add(i, skillItem);
        }

        UIEventListener.Get(closeButton.gameObject).onClick = OnCloseButtonClick;
        UIEventListener.Get(helpButton.gameObject).onClick = OnHelpButtonClick;
        UIEventListener.Get(joinButton.gameObject).onClick = OnJoinButtonClick;
        UIEventListener.Get(rankingButton.gameObject).onClick = OnRankingButtonClick;
    }

    #region 按钮事件
    private void OnCloseButtonClick(GameObject go)
    {
        Params param = new Params();
        param.Set("ID", MainContain.SceneType.TeamBattleMainId);
        SendNotification("MainContainMediator.CHANGE_SCENE", param);
    }

    private void OnHelpButtonClick(GameObject go)
    {

    }

    private void OnJoinButtonClick(GameObject go)
    {
        SendNotification(EnterCampWarBattleField.NAME);
    }

    private void OnRankingButtonClick(GameObject go)
    {
        GameObject asset = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.CampWarRankingView], false);
        UIManager.Instance.PopUI(asset, null);
    }
    #endregion

    public void OnRoleSkillsChanged()
    {
        var roleModel = ModelManager.Instance.GetModel<RoleModel>();
        var roleId = roleModel.mainRole.roleId;
        //获取阵型
        var skillModel = ModelManager.Instance.GetModel<SkillModel>();
        // The lineup is a list of skill ids looked up by a key built from SkillCommand._PRE[2] and
        // the role id; it may be shorter than the slot count.
        List<int> skillIds = skillModel.getSkillsByRoleId(SkillCommand._PRE[2] + roleId);
        for (int i = 0; i < SkillUIContent.MAX_LINEUP_COUNT; i++)
        {
            // Slots past the end of the lineup keep -1 and still go through getSkillById, and
            // SetData clears the icon when it gets null. Example: 2 ids and 4 slots means slots 2
            // and 3 ask for id -1.
            int skillId = -1;
            CampWarSkillItem skillItem = skillItems[i];
            if (i < skillIds.Count)
            {
                skillId = skillIds[i];
            }
            Skill.SkillInfo info = skillModel.getSkillById(skillId);
            skillItem.SetData(info);
        }
    }

    public void UpdateTimer(int timeLeft)
    {
        // A negative remainder, which the model's per-tick decrement can produce, is shown as
        // zero.
        timeLeft = Mathf.Max(timeLeft, 0);
        if (timerLabel != null)
        {
            // State 3 is the phase CampWarRoom treats as fighting; in that phase the lobby shows a
            // fixed in-progress text instead of a countdown.
            if (GetModel<CampWarModel>().state == 3)
            {
                timerLabel.text = "进行中...";
            }
            else
            {
                timerLabel.text = DateUtil.FormatHourAndMinAndSec(timeLeft);
            }
        }
    }

    /// <summary>
    /// The closed and result phases disable joining and the prepare and fight phases enable it;
    /// each hook checks for a null button first.
    /// </summary>
    public void OnWarClosed()
    {
        if (joinButton != null)
        {
            joinButton.isEnabled = false;
        }
    }

    public void OnWarPrepare()
    {
        if (joinButton != null)
        {
            joinButton.isEnabled = true;
        }
    }

    public void OnWarFight()
    {
        if (joinButton != null)
        {
            joinButton.isEnabled = true;
        }
    }

    public void OnWarShowResult()
    {
        if (joinButton != null)
        {
            joinButton.isEnabled = false;
        }
    }
}
