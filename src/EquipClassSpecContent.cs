/*
 * Filter popup for the equipment bag. Awake binds the all, godly, ten part and five quality
 * buttons to dealWithBtnClick, and show labels each button with its name and owned count. A click
 * picks the matching list from EquipModel and broadcasts it as RefreshEquipBagShow through the
 * model dispatcher. The button's GameObject name is the only thing that carries which filter was
 * chosen.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 熔炼装备筛选(装备背包)
/// </summary>
public class EquipClassSpecContent : KUIContent
{

    private UIButton allEquip;//所有装备
    private UIButton godlyEquip;//神器装备
    //按部件分类的装备
    private List<UIButton> equipPartList = new List<UIButton>();
    //按阶数分类的装备
    private List<UIButton> equipqualityList = new List<UIButton>();

    #region 重写父类方法
    void Start()
    {
    }

    private void Awake()
    {
        base.Awake();

        allEquip = transform.Find("items/equipAll").GetComponent<UIButton>();
        // Handlers read go.name instead of a captured variable, so the lambdas created in the
        // loops below do not depend on the loop counter.
        UIEventListener.Get(allEquip.gameObject).onClick = delegate(GameObject go)
        {
            dealWithBtnClick(go.name);
        };
        godlyEquip = transform.Find("items/equipGodly").GetComponent<UIButton>();
        UIEventListener.Get(godlyEquip.gameObject).onClick = delegate(GameObject go)
        {
            dealWithBtnClick(go.name);
        };
        for (int i = 1; i <= 10; i++)
        {
            // Parts 1 to 10 and qualities 1 to 5 are stored in order, so index i-1 in show matches
            // the number i in the child name.
            Transform myTranform = transform.Find("items/equipPart" + i);
            UIButton myButton = myTranform.GetComponent<UIButton>();
            equipPartList.Add(myButton);
            UIEventListener.Get(myButton.gameObject).onClick = delegate(GameObject go)
            {
                dealWithBtnClick(go.name);
            };

        }

        for (int i = 1; i <= 5; i++)
        {
            Transform myTranform = transform.Find("items/equipQuality" + i);
            UIButton myButton = myTranform.GetComponent<UIButton>();
            equipqualityList.Add(myButton);
            UIEventListener.Get(myButton.gameObject).onClick = delegate(GameObject go)
            {
                dealWithBtnClick(go.name);
            };
        }
    }

    private void Update()
    {
    }

    /// <summary>
    /// 将 装备种类-装备数量 显示在分类选项中
    /// </summary>
   public override void show()
    {
        EquipModel model = ModelManager.Instance.GetModel<EquipModel>();
        for (int i = 1; i <= 10; i++)
        {
            // The label text is the part name, then '*', then the number of owned equips in that
            // part.
            equipPartList[i - 1].GetComponentInChildren<UILabel>().text = DataManager.Instance.getVar("equipPart" + i) + "*" + model.getEquipPartSize(i);
        }
        for (int i = 1; i <= 5; i++)
        {
            equipqualityList[i - 1].GetComponentInChildren<UILabel>().text = DataManager.Instance.getVar("quality" + i) + "装备*" + model.getEquipQualitySize(i);
        }
        allEquip.GetComponentInChildren<UILabel>().text = "所有装备";
        // The godly button shows its owned count; the all button shows fixed text with no count.
        godlyEquip.GetComponentInChildren<UILabel>().text = "神器*" + model.getEquipGodlySize();
    }

    #endregion

    /// <summary>
    /// 按钮事件
    /// </summary>
    /// <param name="name"></param>
    private void dealWithBtnClick(string name)
    {
        // The popup closes before the list is chosen, even when no name matches.
        UIManager.Instance.HidePop(this.gameObject, true);
        List<Equip.EquipInfo> list = null;
        EquipModel model = ModelManager.Instance.GetModel<EquipModel>();

        //判断按钮 属于哪一类 按什么获得装备
        if (name.Contains("equipPart"))
        {
            // The number after the prefix picks the filter; for example, equipPart3 gives part 3
            // and equipQuality5 gives quality 5.
            int pos = int.Parse(name.Replace("equipPart", string.Empty));
            list = model.getEquipInfosByPart(pos);
        }
        if (name.Contains("equipQuality"))
        {
            int quality = int.Parse(name.Replace("equipQuality", string.Empty));
            list = model.getEquipInfosByQuality(quality);
        }
        if (name.Contains("equipGodly"))
        {
            list = model.getEquipInfosByGoldy();
        }
        if (name.Contains("equipAll"))
        {
            list = model.getAllEquip();
        }
        // A name that matches none of the four prefixes leaves list null, and nothing is
        // broadcast.
        if (list != null)
        {
            KEventArgs args = new KEventArgs();
            args.Set("TARGET_EQUIPS", list);
            ModelManager.Instance.kDispatcher.Dispach("RefreshEquipBagShow", args);
        }
    }
}
