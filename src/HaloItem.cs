using UnityEngine;

/// <summary>
/// One halo toggle of the mercenary halo view: the halo's icon ("Icon") and name ("NameLabel"),
/// and the glow ("Effect") shown while the halo is active.
/// </summary>
public class HaloItem : BaseUIContent
{
    private UISprite icon;
    private UILabel nameLabel;
    private GameObject effect;

    private ringData data;

    void Awake()
    {
        icon = transform.Find("Icon").GetComponent<UISprite>();
        nameLabel = transform.Find("NameLabel").GetComponent<UILabel>();
        effect = transform.Find("Effect").gameObject;
    }

    public override void show(Params param)
    {
        base.show(param);
        data = param.Get("PROTO_VO") as ringData;
        icon.spriteName = GameUtil.GetIconId(data.icon);
        nameLabel.text = data.name;
    }

    public ringData GetData()
    {
        return data;
    }

    public void UpdateEffecActive(bool active)
    {
        GameUtil.UpdateActive2Object(effect, active);
    }
}
