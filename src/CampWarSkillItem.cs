/*
 * One lineup slot in the camp war lobby. SetData shows the icon for a skill or clears it for null,
 * and a click opens the skill-change pop-up with the lineup's slot counts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 阵营战技能项
/// </summary>
public class CampWarSkillItem : BaseUIContent
{
    private UISprite icon;
    private UIButton button;

    private void Awake()
    {
        Transform trans = transform;
        icon = trans.FindChild("skill/skill_icon").GetComponent<UISprite>();
        button = GetComponent<UIButton>();

        UIEventListener.Get(button.gameObject).onClick = OnButtonClick;

        icon.spriteName = string.Empty;
    }

    public void SetData(Skill.SkillInfo skillInfo)
    {
        if (skillInfo != null)
        {
            var data = dataManager.GetData<skillData>(skillInfo.itemId);
            // The sprite name is the second '/'-separated part of the icon path, cut at its first
            // '.'; for example, "skill/fire_01.png" gives "fire_01". The path must contain a '/'.
            icon.spriteName = data.icon.Split(new char[] { "/]"[0] })[1].Split(new char[] { ".".ToCharArray()[0] })[0];
        }
        else
        {
            icon.spriteName = string.Empty;
        }
    }

    private void OnButtonClick(GameObject go)
    {
        //获取技能
        var skillModel = ModelManager.Instance.GetModel<SkillModel>();
        var roleModel = ModelManager.Instance.GetModel<RoleModel>();
        var roleId = roleModel.mainRole.roleId;
        //获取阵型
        List<int> skillIds = skillModel.getSkillsByRoleId(SkillCommand._PRE[2] + roleId);
        //获取开放阵型栏数
        int openNum = 0;
        // count is the full lineup length, while openNum counts only nonzero ids within the first
        // MAX_LINEUP_COUNT slots. Example: ids [5, 0, 7] with four slots give count 3 and openNum
        // 2.
        int count = skillIds.Count;
        for (int i = 0; i < SkillUIContent.MAX_LINEUP_COUNT; ++i)
        {
            if (i < count && skillIds[i] != 0)
                openNum++;
        }
        GameObject changeSkillGameObj = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ChangeSkill], false);
        Params param = new Params();
        param.Set("skillnum", count);
        param.Set("skiltype", (int)SkillUIContent.SkillType.CampWarSkill);
        param.Set("hasopennum", openNum);
        UIManager.Instance.PopUI(changeSkillGameObj, param);
    }
}
