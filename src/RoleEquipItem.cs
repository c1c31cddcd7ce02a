using System.Collections.Generic;
using UnityEngine;
using Player;

/// <summary>
/// Equipment slot of a role on the mercenary screen; the object is named by its part number. A
/// click shows the worn piece, or offers the role's pieces for an empty slot.
/// </summary>
public class RoleEquipItem : BaseEquip
{
    private RoleInfo roleInfo;

    public void InitItem(Equip.EquipInfo equipInfo, RoleInfo roleInfo)
    {
        this.roleInfo = roleInfo;
        InitItem(equipInfo);
    }

    public override void OnMouseClick()
    {
        base.OnMouseClick();

        Params param = new Params();
        param.Set("PROTO_VO", equipInfo);
        param.Set("ROLEINFO", roleInfo);
        GameObject go;
        if (equipInfo != null)
        {
            param.Set("TYPE", EquipOpContent.OpenType.Equip);
            go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.EquipOpContent], false);
        }
        else
        {
            List<Equip.EquipInfo> list = GetModel<EquipModel>().getEquipByPartAndProf(int.Parse(name), roleInfo.prof);
            param.Set("TARGET_EQUIPS", list);
            param.Set("SELECTNUM", 0);
            go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ChangeEquipContent]);
        }
        UIManager.Instance.PopUI(go, param);
    }
}
