/*
 * One daily mission row. UpdataContent looks up MissionData by the id in the server info and shows
 * the mission name, plus either its description or its reward text. It then toggles the claim
 * button by the server tag and sets the icon from the configured path. GetReward sends a bonus
 * request for the stored id.
 */
using System;
using UnityEngine;
using Mission;

public class DailyGiftItem : KUIContent
{
    UILabel name;
    int id;
    UILabel des;
    GameObject getButton;
    GameObject notEnable;
    MissionData data;
    UISprite icon;
    
	public DailyGiftItem() 
    {   
    }

    void Awake() 
    {
        name = transform.Find("txt/dayinfo").GetComponent<UILabel>();
        des = transform.Find("txt/content").GetComponent<UILabel>();
        getButton = transform.FindChild("GetButton").gameObject;
        notEnable = transform.FindChild("NotEnable").gameObject;
        icon = transform.Find("gift_pic/skill_pic/Icon").GetComponent<UISprite>();
    }

    public void UpdataContent(HPMissionInfo vo)
    {
        data = DataManager.Instance.GetData<MissionData>(vo.id);
        // An unknown id leaves the row unchanged, including the id that GetReward sends.
        if (data == null)
        {
            return;
        }

        id = vo.id;
        name.text = data.name;
        // Sign-type missions show their description; all others show their rewards as text.
        if (int.Parse(data.type) == (int)MissionData.TYPE.SIGN)
        {
            des.text = data.desc;
        }
        else
        {
            string s = GameItem.getItemInfoStr(data.rewards);
            des.text = s;
        }

        // tag selects which of the two buttons is visible: the active claim button or the disabled
        // placeholder.
        if (vo.tag)
        {           
            getButton.SetActive(true);
            notEnable.SetActive(false);
        }
        else
        {
            getButton.SetActive(false);
            notEnable.SetActive(true);
        }

        ReplaceUILabel(notEnable.transform);
        ReplaceUILabel(des.transform);

        icon.spriteName = GetIconId(data.icon);
    }

    public string GetIconId(string path) 
    {
        // Splits on '/' and then on '.', so "icons/gift01.png" gives "gift01". The path needs at
        // least one '/', and with several the second segment is used.
        return path.Split(new char[] { "/]"[0] })[1].Split(new char[]{"."[0]})[0];
    }

    public void GetReward()
    {
        Mission.HPMissionBonusC info = new Mission.HPMissionBonusC();
        info.id = id;
        PacketManager.getInstance().sendProto(NetCmdExt.NetCmd.HP_MISSIONBONUSC, info);
    }
}
