/*
 * Title picker popup. show subscribes to PLAYERTITLE_SYN_M and builds one grid item for every
 * PlayerTitleData row. Each item uses a prefab chosen by title type and is marked with whether the
 * player owns the title. refreshItemState records the current selection and passes it to every
 * item. confirmClick sends the selection with opcode 206, stores it in PlayerBasicInfoModel and
 * closes. The grid orders its items with OnSort.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;


public class ChangeTitleUIContent : KUIContent
{
    /// <summary>
    /// Item prefabs for title types 3, 2 and 1. titleItem1 is also used for any other type.
    /// </summary>
    public GameObject titleItem1;
    public GameObject titleItem2;
    public GameObject titleItem3;
    public Transform titleGrid;
    public UIPanel scrollPanel;
    public int selectTitleId = 0;//玩家当前的选择称号
    private UILabel topText;
    private List<int> titleList = new List<int>();//玩家当前的所有称号
    List<GameObject> itemList = new List<GameObject>();
    /// <summary>
    /// Every item script created by listScrollViewItem, walked by refreshItemState.
    /// </summary>
    public List<changeTitleItem> itemScripts = new List<changeTitleItem>();

    void Awake()
    {
        base.Awake();
        titleGrid = transform.Find("ScrollView/Grid");
        scrollPanel = transform.Find("ScrollView").GetComponent<UIPanel>();
        topText = transform.Find("bg1/Label").GetComponent<UILabel>();
        UIGrid _grid = titleGrid.GetComponent<UIGrid>();
        // UIGrid calls OnSort when it orders its children.
        _grid.onCustomSort = OnSort;
    }

    /// <summary>
    /// Owned (complete) items come before unowned ones, then higher types come first. An owned type
    /// 1 precedes an unowned type 3, and among owned items type 3 precedes type 1. Equal state and
    /// type return 0.
    /// </summary>
    private int OnSort(Transform x, Transform y)
    {
        changeTitleItem _param1 = x.GetComponent<changeTitleItem>();
        changeTitleItem _param2 = y.GetComponent<changeTitleItem>();

        if (_param1.IsComplete())
        {
            if (!_param2.IsComplete())
            {
                return -1;
            }
        }
        else
        {
            if (!_param1.IsComplete() && _param2.IsComplete())
            {
                return 1;
            }
        }

        if(_param1.GetData().type>_param2.GetData().type)
        {
            return -1;
        }
        else if (_param1.GetData().type < _param2.GetData().type)
        {
            return 1;
        }

        return 0;
    }

    public override void show()
    {
        // When PLAYERTITLE_SYN_M arrives while the popup is shown, OnTitleSync copies this popup's
        // current selection into the model; hide removes the listener again.
        ModelManager.Instance.AddModelListenner("PLAYERTITLE_SYN_M", OnTitleSync);
        transform.localPosition = new Vector3(0f, 30f, 0f);
        init();
    }

    private void OnTitleSync(KBaseEvent<string, KEventArgs> args)
    {
        PlayerBasicInfoModel user = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
        user.SelectedTitle = selectTitleId;
    }

    public override void hide()
    {
        ModelManager.Instance.RemoveModelListener("PLAYERTITLE_SYN_M", OnTitleSync);
    }

    private void init()
    {
        PlayerBasicInfoModel user = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
        titleList = user.TitleList;
        selectTitleId = user.SelectedTitle;
        topText.text = "我的称号已达成：" + titleList.Count + "个：（未达成：" + (22 - titleList.Count) + "个)";
        listScrollViewItem();
    }

    //初始化称号列表
    public void listScrollViewItem()
    {
        var list = DataManager.Instance.GetAllData<PlayerTitleData>();
        foreach (var item in list)
        {
            PlayerTitleData tmp = item.Value as PlayerTitleData;
            //类型
            GameObject bt;
            if (tmp.type == 3)
            {
                bt = NGUITools.AddChild(titleGrid.gameObject, titleItem1);
            }
            else if (tmp.type == 2)
            {
                bt = NGUITools.AddChild(titleGrid.gameObject, titleItem2);
            }
            else if (tmp.type == 1)
            {
                bt = NGUITools.AddChild(titleGrid.gameObject, titleItem3);
            }
            else
            {
                bt = NGUITools.AddChild(titleGrid.gameObject, titleItem1);
                Debug.LogError("no this type");
            }
            bt.transform.localScale = new Vector3(1f, 1f, 1f);

            //adding data
            changeTitleItem tes1 = bt.GetComponent<changeTitleItem>();
            itemScripts.Add(tes1);
            // A title counts as owned when its id is in the player's titleList.
            if (titleList.Contains(tmp.id))
            {
                tes1.initItemData(tmp, true);
            }
            else
            {
                tes1.initItemData(tmp, false);

            }
        }
        // Runs after all items exist, so each one receives the initial selection.
        refreshItemState(selectTitleId);
        UIPanel varr = transform.GetComponent<UIPanel>();

        // Puts the scroll panel one depth above this popup's own UIPanel. NGUI draws the higher
        // depth on top, so the list appears above the popup background.
        scrollPanel.depth = varr.depth + 1;
    }

    public void refreshItemState(int _currentSelect)
    {
        selectTitleId = _currentSelect;
        foreach (var item in itemScripts)
        {
            item.refreshState(_currentSelect);
        }
    }

    public void confirmClick()
    {
        PlayerTitle.ChooseTitleId chooseTitleId = new PlayerTitle.ChooseTitleId();
        chooseTitleId.titleId = selectTitleId;
        PacketManager.getInstance().sendProto(206, chooseTitleId);
        PlayerBasicInfoModel model = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
        // The model is updated at once, without waiting for the server. OnTitleSync writes the
        // same value again if PLAYERTITLE_SYN_M arrives.
        model.SelectedTitle = selectTitleId;
        onClose();
    }
    public void onClose()
    {
        UIManager.Instance.HidePop(this.gameObject);
    }
}
