/*
 * Draws one equipment slot in NGUI. It looks up its child widgets, and when it has an equip record
 * it shows the quality border, icon, level and strength labels, godly-attribute effects and up to
 * four gem sockets; when the record is null it hides them all. Awake and InitItem share the
 * IsUpdate flag, so whichever of the two runs second calls UpdateItem, which means the children
 * are found and the data is set before anything is drawn. Static data comes from DataManager by
 * equipId, and clicks are reported as MOUSE_CLICK events that carry the slot itself.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


/// <summary>
/// 装备基类，在创建界面时会根据传入的数据进行列表显示
/// 装备包含：1.点击  2.装备开始动画&&装备结束动画 3.详细调控
/// 功能要求不高，不需要弄成动态脚本。
/// </summary>
public class BaseEquip : BaseUIContent
{
    /// <summary>
    /// 点击事件
    /// </summary>
    public const string MOUSE_CLICK = "BaseEquip.MOUSE_CLICK";

    /// <summary>
    /// These labels are optional: FindChild sets them only when the LevelLabel or StrengthLabel
    /// child exists, so every use checks them for null.
    /// </summary>
    UILabel levelLabel;
    UILabel strengthLabel;
    
    protected UISprite icon;
    /// <summary>
    /// Holds one border child per quality value from 1 to 5, filled by FindChild;
    /// UpdateQualityBorder leaves only the matching one active.
    /// </summary>
    protected Dictionary<int, Transform> qualityBorders;

    /// <summary>
    /// The record being shown; null means an empty slot, which IsFull and UpdateItem test for.
    /// </summary>
    protected Equip.EquipInfo equipInfo;

    //装备背景，用来添加背景颜色特效神器装备
    protected GameObject equidps_kuang;
    protected GameObject shenqi_effect;
    protected GameObject equip_pic;
    protected GameObject gem_info;

    //是否已经启动
    protected bool IsUpdate;


    public BaseEquip()
        : base()
    {
    }

    //Unity3d生命周期函数

    public virtual void Awake()
    {
        FindChild();

        // The first of Awake and InitItem only marks readiness and the second one draws, so
        // UpdateItem does not run before both the children and the data are in place.
        if (!IsUpdate)
        {
            IsUpdate = true;
        }
        else
        {
            UpdateItem();
        }
    }

    public bool IsFull()
    {
        return equipInfo != null ? true : false;
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    /// <param name="equipInfo"></param>
    public virtual void InitItem(Equip.EquipInfo equipInfo)
    {
        this.equipInfo = equipInfo;

        // Mirrors Awake: if Awake already ran, the children exist and the item can be drawn now;
        // otherwise the later Awake draws it.
        if (!IsUpdate)
        {
            IsUpdate = true;
        }
        else
        {
            UpdateItem();
        }
    }

    public virtual void UpdateItem()
    {
        // For an empty slot every part is hidden, and then UpdateGem hides the gem panel because
        // there is no record.
        if (equipInfo == null)
        {
            if (levelLabel != null)
                levelLabel.gameObject.SetActive(false);
            if (strengthLabel != null)
                strengthLabel.gameObject.SetActive(false);
            icon.gameObject.SetActive(false);
            equidps_kuang.SetActive(false);
            shenqi_effect.SetActive(false);
            equip_pic.SetActive(false);
            UpdateGem();
        }
        else
        {
            EquipModel equipModel = ModelManager.Instance.GetModel<EquipModel>();

            equipData equipData = DataManager.Instance.GetData<equipData>(equipInfo.equipId);

            // The quality from the static table picks which border is shown; for example, quality
            // 3 activates the blue child.
            UpdateQualityBorder(equipData.quality);

            icon.spriteName = GetIconId(equipData.icon);
            if (levelLabel != null)
            {
                levelLabel.text = "Lv" + equipData.level;
                levelLabel.gameObject.SetActive(true);
            }
            if (strengthLabel != null)
            {
                strengthLabel.text = "+" + equipInfo.strength;
                strengthLabel.gameObject.SetActive(true);
            }

            icon.gameObject.SetActive(true);
            equidps_kuang.SetActive(true);
            equip_pic.SetActive(true);
            UpdateEffect();
            UpdateGem();
        }
    }

    private void UpdateGem()
    {
        Equip.GemInfo gemInfo = null;
        if(gem_info!=null)
        {
            // With no record or no gems, the whole gem panel is hidden and the method stops.
            if (equipInfo == null || equipInfo.gemInfos.Count == 0)
            {
                GameUtil.UpdateActive2Object(gem_info, false);
                return;
            }
            else
            {
                GameUtil.UpdateActive2Object(gem_info, true);
            }


            UISprite gemIcon;

            // Slots gem1 to gem4 under Grid match gemInfos[0] to gemInfos[3]; a slot is shown with
            // its item icon only when gemItemId is positive, and is hidden otherwise.
            for (int i = 0; i < 4; i++)
            {
                gemInfo = equipInfo.gemInfos[i];

                //关联
                Transform transform = gem_info.transform.Find("Grid/gem" + (i + 1));

                if (gemInfo.gemItemId > 0)
                {
                    GameUtil.UpdateActive2Object(transform.gameObject, true);
                    itemData itemdata = dataManager.GetData<itemData>(gemInfo.gemItemId);
                    GameObject gameobject = transform.Find("Icon").gameObject;
                    gemIcon = gameobject.GetComponent<UISprite>();

                    gemIcon.spriteName = GetIconId(itemdata.icon);

                }
                else
                {
                    GameUtil.UpdateActive2Object(transform.gameObject, false);
                }
            }
        }
    }

    /// <summary>
    /// 获取基础和特色装备的信息
    /// </summary>
    /// <returns></returns>
    public Equip.EquipInfo GetEquipInfo()
    {
        return equipInfo;
    }

    /**
     * 根据路径获取图片id
     */
    public static string GetIconId(string path)
    {
        // Takes the text between the first '/' and the next '.'; for example, "icon/sword.png"
        // gives "sword". The path must contain a '/'.
        return path.Split("/]"[0])[1].Split("."[0])[0];
    }

    /**
     * 根据道具状态来设置特效
     */
    protected void UpdateEffect()
    {
        // If both godly attributes are set, only effect3 is active; if only the first is set,
        // effect1; if only the second is set, effect2; if neither is set, the whole effect node is
        // hidden.
        if (equipInfo.godlyAttrId != 0)
        {
            shenqi_effect.SetActive(true);

            if (equipInfo.godlyAttrId2 != 0)
            {//两个特效叠加
                shenqi_effect.transform.Find("effect3").gameObject.SetActive(true);
                shenqi_effect.transform.Find("effect1").gameObject.SetActive(false);
                shenqi_effect.transform.Find("effect2").gameObject.SetActive(false);
            }
            else
            {//只有一个 神奇特效
                shenqi_effect.transform.Find("effect3").gameObject.SetActive(false);
                shenqi_effect.transform.Find("effect1").gameObject.SetActive(true);
                shenqi_effect.transform.Find("effect2").gameObject.SetActive(false);
            }
        }
        else if (equipInfo.godlyAttrId2 != 0)
        {
            shenqi_effect.SetActive(true);
            shenqi_effect.transform.Find("effect3").gameObject.SetActive(false);
            shenqi_effect.transform.Find("effect1").gameObject.SetActive(false);
            shenqi_effect.transform.Find("effect2").gameObject.SetActive(true);
        }
        else
        {
            shenqi_effect.SetActive(false);
        }
    }


    /**
     * 设置品阶物品背景颜色
     */
    protected void UpdateQualityBorder(int quality)
    {
        // If the borders have not been looked up yet, Awake runs to find the children and the
        // method returns without setting a border; Awake may redraw through UpdateItem if IsUpdate
        // was already set.
        if (qualityBorders == null)
        {
            Awake();
            return;
        }
        foreach (KeyValuePair<int, Transform> pair in qualityBorders)
        {
            if (pair.Key == quality)
            {
                pair.Value.gameObject.SetActive(true);
            }
            else
            {
                pair.Value.gameObject.SetActive(false);
            }

        }
    }

    /// <summary>
    /// 获取需要关联的数据
    /// </summary>
    protected virtual void FindChild()
    {
        // The keys are the quality values that UpdateQualityBorder compares against, and each maps
        // to a border child under equidps_kuang.
        qualityBorders = new Dictionary<int, Transform>();
        qualityBorders.Add(1, transform.Find("equidps_kuang/gray"));
        qualityBorders.Add(2, transform.Find("equidps_kuang/green"));
        qualityBorders.Add(3, transform.Find("equidps_kuang/blue"));
        qualityBorders.Add(4, transform.Find("equidps_kuang/purple"));
        qualityBorders.Add(5, transform.Find("equidps_kuang/orenge"));

        gem_info = transform.Find("gem_info").gameObject;
        icon = transform.Find("equip_pic/Icon").GetComponent<UISprite>();
        // The level and strength labels are optional children, so missing ones stay null.
        if (transform.Find("LevelLabel") != null)
        {
            levelLabel = transform.Find("LevelLabel").GetComponent<UILabel>();
        }
        if (transform.Find("StrengthLabel") != null)
        {
            strengthLabel = transform.Find("StrengthLabel").GetComponent<UILabel>();
        }
        equidps_kuang = transform.Find("equidps_kuang").gameObject;
        shenqi_effect = transform.Find("shenqi_effect").gameObject;
        equip_pic = transform.FindChild("equip_pic").gameObject;
    }

    /// <summary>
    /// 鼠标点击
    /// </summary>
    public virtual void OnMouseClick()
    {
        // Listeners read the clicked slot from the TARGET key.
        KEventArgs args = new KEventArgs();
        args.Set("TARGET",this);
        Dispach(MOUSE_CLICK,args);
    }


	// Update is called once per frame
    void Update()
    {

	}

    /*修改界面特效动画到起点
     * 若不修改，切换后的界面初始化动画不会体现为起点，ngui bug
     */
    public void ResetAnimation()
    {
        UISpriteAnimation animation;
        // Chooses the same effect child that UpdateEffect shows: when both attributes are set
        // (effect3) there is nothing to reset; when only the first is set it resets effect1;
        // otherwise it resets effect2. In each case the inner child of the same name holds the
        // animation.
        if (equipInfo.godlyAttrId != 0)
        {
            if (equipInfo.godlyAttrId2 != 0)
            {
                return;
            }

            if (shenqi_effect == null)
                return;

            animation = shenqi_effect.transform.Find("effect1/effect1").GetComponent<UISpriteAnimation>();
        }
        else
        {
            animation = shenqi_effect.transform.Find("effect2/effect2").GetComponent<UISpriteAnimation>();
        }


        animation.ResetToBeginning();
    }


}
