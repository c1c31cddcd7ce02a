/*
 * Shows one equipment tile, with quality border, icon, level and enhancement, filled from an
 * EquipInfo and its static equipData. As in the item slot, IsUpdate makes the second of Awake and
 * InitItem draw the tile. A click opens the equipment operation popup directly, with the info
 * passed as PROTO_VO.
 */
using UnityEngine;
using Equip;
using System.Collections.Generic;

public class EquipItem : BaseUIContent
{
    private UILabel levelLabel;
    private UILabel strengthLabel;

    protected UISprite icon;
    protected Dictionary<int, Transform> qualityBorders;
    protected EquipInfo equipInfo;
    protected bool IsUpdate = false;

    public void InitItem(EquipInfo equipInfo)
    {
        this.equipInfo = equipInfo;

        if (!IsUpdate)
        {
            IsUpdate = true;
        }
        else
        {
            UpdateItem();
        }
    }

    public EquipInfo GetEquipInfo()
    {
        return equipInfo;
    }

    public void UpdateItem()
    {
        EquipModel equipModel = ModelManager.Instance.GetModel<EquipModel>() as EquipModel;
       
        equipData equipData = (equipData)dataManager.GetData<equipData>(equipInfo.equipId);

        // An equip id with no static data leaves the tile as it was.
        if(equipData == null)
        {
            return;
        }
        UpdateQualityBorder(equipData.quality);
        // Level 30 and strength 5 display as "Lv30" and "+5".
        levelLabel.text = "Lv" + equipData.level.ToString();
        strengthLabel.text = "+" + equipInfo.strength;

        icon.spriteName = GetIconId(equipData.icon);
    }

    private string GetIconId(string path)
    {
        // Splits on '/' and keeps the second segment up to its first dot, so "icons/helm.png"
        // gives "helm".
        return path.Split("/]"[0])[1].Split('.')[0];
    }
	void Awake () 
	{
        qualityBorders = new Dictionary<int, Transform>();
        qualityBorders.Add(1, this.transform.Find("equidps_kuang/gray"));
        qualityBorders.Add(2, this.transform.Find("equidps_kuang/green"));
        qualityBorders.Add(3, this.transform.Find("equidps_kuang/blue"));
        qualityBorders.Add(4, this.transform.Find("equidps_kuang/purple"));
        qualityBorders.Add(5, this.transform.Find("equidps_kuang/orenge"));

        icon = this.transform.Find("equip_pic/Icon").GetComponent<UISprite>();
        levelLabel = this.transform.Find("LevelLabel").GetComponent<UILabel>();
        strengthLabel = this.transform.Find("StrengthLabel").GetComponent<UILabel>();

        if (!IsUpdate)
        {
            IsUpdate = true;
        }
        else
        {
            UpdateItem();
        }
	}
	
	void Update () {
	}


    public void OnMouseClick()
    {
        Params param = new Params();
        param.Set("PROTO_VO", equipInfo);

        GameObject content = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.EquipOpContent], false);

        UIManager.Instance.PopUI(content, param);
    }

    private void UpdateQualityBorder(int quality)
    {
        foreach (KeyValuePair<int, Transform> bor in qualityBorders)
        {
            if (bor.Key == quality)
            {
                bor.Value.gameObject.SetActive(true);
            }
            else
            {
                bor.Value.gameObject.SetActive(false);
            }
        }
    }
}
