/*
 * Stores the equipment passed under PROTO_VO when shown, and hides its own popup through UIManager
 * when Close is called.
 */
using UnityEngine;

/// <summary>
/// 装备强化界面
/// </summary>
public class EquipStrengthContent : BaseUIContent
{

    private Equip.EquipInfo equipInfo;

    void Start()
    {
    }

    void Update()
    {
    }

    public override void show(Params param)
    {
        base.show(param);
        equipInfo = param.Get("PROTO_VO") as Equip.EquipInfo;
    }


    public void Close()
    {
        UIManager.Instance.HidePop(gameObject);
    }
}
