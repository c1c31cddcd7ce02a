/// <summary>
/// Skill tooltip popup. show fills in the name, description and MP cost from the skill config row
/// for the given SkillInfo and sets IsShow. Update then closes the popup on the first left mouse
/// press while it is shown and clears IsShow.
/// </summary>
public class SkillInfoView : BaseUIContent
{
    public UILabel skillName;

    public UILabel skillDesc;

    public UILabel costMP;

    public bool IsShow;

    public override void show(Params param)
    {
        base.show(param);
        Skill.SkillInfo skillInfo = param.Get("PROTO_VO") as Skill.SkillInfo;
        skillData data = base.dataManager.GetData<skillData>(skillInfo.itemId);
        this.skillName.text = data.name;
        this.skillDesc.text = data.desc;
        this.costMP.text = base.GetLangValue("@ConsumptionMp") + data.costMP;
        this.IsShow = true;
    }

    public void Update()
    {
        if (this.IsShow)
        {
            bool mouseButton = UnityEngine.Input.GetMouseButtonDown(0);
            if (mouseButton)
            {
                this.ClosePop();
                this.IsShow = false;
            }
        }
    }
}
