/*
 * Equipment panel that runs in one of two modes, chosen by the TYPE parameter when it is shown:
 * Baptize rerolls a piece's secondary attributes and Strength upgrades it. show picks the mode and
 * help text before the base class shows the panel, and it subscribes to item refreshes so the cost
 * text stays current while the panel is open; hide unsubscribes. UpdateTypeDescribeLabel fills the
 * title, button and cost text from equipData and equipStrengthData. StartOpr sends the request for
 * the current equipInfo and starts the loading indicator.
 */
using System;
using Equip;
using UnityEngine;
using Item;

public class BaptizeContent : EquipPanel
{
    /// <summary>
    /// The values match the integer passed as TYPE to show.
    /// </summary>
    public enum OpenType
    {
        Baptize = 1,
        Strength = 2,
    }
    UILabel             titleLabel;
    UILabel             typeDesLabel;
    public  TextAsset   BaptizeHelpText;
    public  TextAsset   StrengthHelpText;
    UILabel openButtonLabel;
    UILabel             bannerLabel;
    /// <summary>
    /// Stays at its default 0, which is neither mode, until show receives TYPE. In that state
    /// UpdateTypeDescribeLabel logs an error instead of filling the text.
    /// </summary>
    OpenType            openType;

    public BaptizeContent()
    {

    }

    public override void Awake()
    {
        base.Awake();
        FindChild();
    }

    public override void FindChild()
    {
        base.FindChild();
        titleLabel      = transform.Find("title_bg/Label").GetComponent<UILabel>();
        typeDesLabel    = transform.Find("ButtomContents/txt/Label").GetComponent<UILabel>();
        openButtonLabel = transform.Find("OpenBtn/Label").GetComponent<UILabel>();
        bannerLabel     = transform.Find("Banner/Label").GetComponent<UILabel>();
    }

    private void Update()
    {

    }

    /// <summary>
    /// HelpText is set before base.show runs. A TYPE that matches neither mode leaves HelpText as
    /// it was. The item listener is added on every show and removed only in hide, so each show
    /// needs a matching hide.
    /// </summary>
    public override void show(Params param)
    {
        if (param.Get("TYPE") != null)
        {
            openType = (OpenType)((int)param.Get("TYPE"));
            if (openType == OpenType.Baptize)
            {
                HelpText = BaptizeHelpText;
            }
            else if (openType == OpenType.Strength)
            {
                HelpText = StrengthHelpText;
            }
        }
        base.show(param);

        ModelManager.Instance.AddModelListenner(ItemModel.REFRESH_ITEM, onRefreshItem);
    }

    public override void hide()
    {
        base.hide();
        ModelManager.Instance.RemoveModelListener(ItemModel.REFRESH_ITEM, onRefreshItem);
    }

    private void onRefreshItem(KBaseEvent<string, KEventArgs> args)
    {
        UpdateView();
    }

    /// <summary>
    /// Re-reads the piece by id from both the worn list and the bag, because the piece may be worn.
    /// equipInfo is replaced even when the lookup returns null, but the view refreshes only when
    /// the piece is found.
    /// </summary>
    private void onEnhanceComplete(KBaseEvent<string, KEventArgs> args)
    {
        long equipId = (long)args.data.Get("equipId");
        equipInfo = (EquipInfo)ModelManager.Instance.GetModel<EquipModel>().GetEquipInfoByAll(equipId);

        if (equipInfo != null)
        {
            UpdateView();
        }
    }

    protected override void UpdateView()
    {
        base.UpdateView();
       
        UpdateTypeDescribeLabel();
    }

    private void UpdateTypeDescribeLabel()
    {
        var playerInfo = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();

        equipData equipData = DataManager.Instance.GetData<equipData>(equipInfo.equipId);
        // Count of item 60001 in the item model, or 0 when none is held.
        ItemInfo itemInfo = ModelManager.Instance.GetModel<ItemModel>().getItemInfo(60001);
        int mineralCount = itemInfo != null ? itemInfo.count : 0;
        if (openType == OpenType.Baptize)
        {
            bannerLabel.text = GetLangValue("@SecondAttrInclude");
            openButtonLabel.text = "洗炼";
            titleLabel.text = "装备洗炼";
            typeDesLabel.text =
                    "[00ff00]洗炼可以重置副属性[-]"
                +   "\n" + "金       币： " + (equipData.washCoinCost) + "（当前拥有：" + playerInfo.getCoin() + "）[-]"
                +   "\n" 
                ;
        }
        else if(openType == OpenType.Strength)
        {
            bannerLabel.text = GetLangValue("@EquipmentEnhanceExplain");
            openButtonLabel.text = "强化";
            titleLabel.text = "装备强化";
            int mineralCostCount = FormulaUtil.getStrengthItemCount(equipInfo);

            //计算属性增加等级
            equipStrengthData _equipStrengthData = DataManager.Instance.GetData<equipStrengthData>((int)(equipData.quality));
            // The rate shows as 2.0 when the piece's quality has no strength row.
            float addRate = 2.0f;
            if (_equipStrengthData != null)
            {
                // desc is a comma list indexed by strength level. The shown rate is the step from
                // the previous level's entry to the current one, divided by 100. Example: desc
                // "0,200,500" at strength 2 gives (500 - 200) / 100 = 3.
                string[] _StrengthList = _equipStrengthData.desc.Split(","[0]);
                int i = 0;

                int _ReduceStrength = 0;
                int _CurStrength = 0;
                foreach (string str in _StrengthList)
                {
                    if (i == equipInfo.strength)
                    {
                        _CurStrength = int.Parse(_StrengthList[i]);
                        break;
                    }
                    else
                    {
                        i++;
                        _ReduceStrength = int.Parse(_StrengthList[i - 1]);
                    }
                }
                // Math.Max works on ints, and only then is the result divided by 100f, so the rate
                // keeps its fraction. A strength past the end of the list leaves _CurStrength at
                // 0, so the rate is 0.
                addRate = Math.Max(0, _CurStrength - _ReduceStrength) / 100f;
            }


            // The coin cost shown is the material count times 2000.
            typeDesLabel.text =
                        "[00ff00]强化效果： 主属性 + " + addRate.ToString("0.0#") + "%[-]"
                     + "\n" + "[ffffff]强化精化： " + mineralCostCount + "（当前拥有：" + mineralCount + "）"
                     + "\n" + "金       币：" + (mineralCostCount * 2000) + "（当前拥有：" + playerInfo.getCoin() + "）[-]"
                     + "\n"
                     ;
        }
        else
        {
            Debug.LogError("Baptize or Strength Panel is not Init.");
        }
    }

    /// <summary>
    /// Sends the request for the piece currently held in equipInfo. Nothing is sent when openType
    /// is neither mode.
    /// </summary>
    public void StartOpr()
    {
        if (openType == OpenType.Baptize)
        {
            EquipOpr.HPEquipBaptize hp = new EquipOpr.HPEquipBaptize();
            hp.equipId = equipInfo.id; //装备Id
            PacketManager.getInstance().sendProto(5009, hp);
            LoadingMCManager.Instance.StartLoading(EquipOprCommand.EQUIP_LOADINGNAME);
        }
        else if (openType == OpenType.Strength)
        {
            EquipOpr.HPEquipEnhance hp = new EquipOpr.HPEquipEnhance();
            hp.equipId = equipInfo.id; //装备Id
            PacketManager.getInstance().sendProto(5003, hp);
            LoadingMCManager.Instance.StartLoading(EquipOprCommand.EQUIP_LOADINGNAME);
        }
    }

    /// <summary>
    /// Hides this panel's game object through UIManager.
    /// </summary>
    public void Close()
    {
        UIManager.Instance.HidePop(this.gameObject, true);
    }

}
