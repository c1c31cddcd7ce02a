using UnityEngine;

/// <summary>
/// One row of ChangeEquipContent (UI/Equip/SelectBox): the piece ("EquipItem", a BaseEquip), its
/// level and name ("NameLabel") and score ("ScoreLabel"), with a check box ("Toggle") when picking
/// pieces or a button ("ChangeBtn") when swapping. Either one sends EQUIP_SELECT_V.
/// </summary>
public class SelectItem : BaseUIContent
{
    public const string EQUIP_SELECT_V = "SelectItem.EQUIP_SELECT_V";

    private BaseEquip equipItem;
    private UILabel nameLabel;
    private UILabel scoreLabel;
    private UIToggle toggle;
    private GameObject changeBtn;

    private Equip.EquipInfo equipInfo;

    void Awake()
    {
        equipItem = transform.Find("EquipItem").GetComponent<BaseEquip>();
        nameLabel = transform.Find("NameLabel").GetComponent<UILabel>();
        scoreLabel = transform.Find("ScoreLabel").GetComponent<UILabel>();
        toggle = transform.Find("Toggle").GetComponent<UIToggle>();
        changeBtn = transform.Find("ChangeBtn").gameObject;
        UIEventListener.Get(toggle.gameObject).onClick = OnSelect;
        UIEventListener.Get(changeBtn).onClick = OnSelect;
    }

    public override void show(Params param)
    {
        base.show(param);
        equipInfo = param.Get("PROTO_VO") as Equip.EquipInfo;
        bool selectEquip = (ChangeEquipContent.OpenType)param.Get("TYPE") == ChangeEquipContent.OpenType.SelectEquip;

        equipItem.InitItem(equipInfo);
        equipData data = DataManager.Instance.GetData<equipData>(equipInfo.equipId);
        nameLabel.text = LabelFormatUtil.GetTextColorByQuality(GetLangValueByParams("@LevelName", data.level.ToString(), data.name), (Const.equipQuality)data.quality);
        scoreLabel.text = GetLangValueByParams("@EquipGrade", equipInfo.score.ToString());

        GameUtil.UpdateActive2Object(toggle.gameObject, selectEquip);
        GameUtil.UpdateActive2Object(changeBtn, !selectEquip);
    }

    /// <summary>
    /// The toggle has already taken the click when this runs, so IsSelect gives the new state.
    /// </summary>
    private void OnSelect(GameObject go)
    {
        KEventArgs args = new KEventArgs();
        args.Set("TARGET", this);
        Dispach(EQUIP_SELECT_V, args);
    }

    public long GetID()
    {
        return equipInfo.id;
    }

    public Equip.EquipInfo GetEquipInfo()
    {
        return equipInfo;
    }

    public bool IsSelect()
    {
        return toggle.value;
    }

    public void CheckToggle(bool check)
    {
        toggle.value = check;
    }

    /// <summary>
    /// A disabled check box keeps its state, so no more pieces can be picked once enough are.
    /// </summary>
    public void EnbledToggle(bool enable)
    {
        toggle.enabled = enable;
    }
}
