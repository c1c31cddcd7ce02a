using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Another player's role and the pieces it wears (UI/Equip/OtherPlayerView), from the reply to 8011
/// that ArenaModuleDataSync hands on as "PROTO_VO". A worn piece opens its detail, which offers
/// no action, as the role is not one of the player's own.
/// </summary>
public class OtherPlayerView : KUIContent
{
    private UILabel levelAndNameLabel;
    private Dictionary<int, BaseEquip> equips;
    private Player.RoleInfo roleInfo;

    public override void Awake()
    {
        base.Awake();
        levelAndNameLabel = transform.Find("Info/LevelAndNameLabel").GetComponent<UILabel>();
        equips = new Dictionary<int, BaseEquip>();
        // The slots are named by their part number, as the mercenary screen's are.
        Transform slots = transform.Find("equips");
        for (int i = 0; i < slots.childCount; i++)
        {
            BaseEquip slot = slots.GetChild(i).GetComponent<BaseEquip>();
            equips.Add(int.Parse(slot.name), slot);
            slot.AddKEventListener(BaseEquip.MOUSE_CLICK, OnClickEquip);
        }
    }

    public override void show(Params param)
    {
        base.show(param);
        Snapshot.HPSeeOtherPlayerInfoRet info = param.Get("PROTO_VO") as Snapshot.HPSeeOtherPlayerInfoRet;
        roleInfo = info.roleInfo;
        levelAndNameLabel.text = GetLangValueByParams("@LevelName", roleInfo.level.ToString(), roleInfo.name);
        foreach (KeyValuePair<int, BaseEquip> pair in equips)
        {
            long equipId = GetModel<RoleModel>().getEquipIdByPart(roleInfo, pair.Key);
            pair.Value.InitItem(info.equipInfos.Find(e => e.id == equipId));
        }
    }

    private void OnClickEquip(KBaseEvent<string, KEventArgs> args)
    {
        BaseEquip slot = args.data.Get("TARGET") as BaseEquip;
        if (!slot.IsFull())
        {
            return;
        }
        Params param = new Params();
        param.Set("PROTO_VO", slot.GetEquipInfo());
        param.Set("ROLEINFO", roleInfo);
        param.Set("TYPE", EquipOpContent.OpenType.Equip);
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.EquipOpContent], false);
        UIManager.Instance.PopUI(go, param);
    }
}
