/*
 * Popup that lists candidate equips for one slot and works in one of two modes, chosen by
 * SELECTNUM. With 0 it is a change-equip list: tapping an item sends a dress request for the
 * chosen role and closes the popup. Otherwise it is a multi-select list: CheckSelectNum keeps
 * selectedList (the items) and checkList (the records) in step, and once autoSelectNum picks are
 * made it disables every unchecked toggle; SubmitBtn then dispatches EQUIP_SELECTED_V with
 * checkList. show must be called with its params before UpdateView, which rebuilds both grids on
 * every call.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


/// <summary>
/// 更换装备
/// </summary>
public class ChangeEquipContent : KUIContent
{

    /// <summary>
    /// Raised by SubmitBtn in select mode; TARGET_EQUIPS holds the checked records and TARGET holds
    /// this popup.
    /// </summary>
    public const string EQUIP_SELECTED_V = "ChangeEquipContent.EQUIP_SELECTED_V";

    public enum OpenType
    {
        ChangeEquip,	//换装
        SelectEquip		//选择
    }


    public delegate void CallBack(Params param);

	private EquipPanel currBox;
    private List<SelectItem> items;
    private UIGrid grid1;//左边滚动列表   
    private UIGrid grid2;//右边滚动列表  

   
	private Equip.EquipInfo equipInfo;
    private List<Equip.EquipInfo> targetEquips;
    /// <summary>
    /// Records checked so far; in select mode this is the SELECTLIST list passed in, so adds and
    /// removes act on the caller's own list.
    /// </summary>
    private List<Equip.EquipInfo> checkList;

    /// <summary>
    /// Every item built by UpdateView, used to enable or disable toggles and to detach listeners in
    /// hide.
    /// </summary>
    private List<SelectItem> showList;

    private List<SelectItem> selectedList;
    /// <summary>
    /// 一共需要选取的数量
    /// </summary>
    private int autoSelectNum;

    /// <summary>
    /// 打开界面类型
    /// </summary>
    private OpenType opentype;

    /// <summary>
    /// 角色信息
    /// </summary>
    private Player.RoleInfo roleInfo;

    private GameObject DontChoose;
    private List<Equip.EquipInfo> SelectedList;
    //只选满了才会赋值为true
    private bool SelectFull;

    public ChangeEquipContent()
    {
    }

    public override void Awake()
    {
        base.Awake();
        grid1 = transform.Find("ScrollView1/Grid").GetComponent<UIGrid>();
        grid2 = transform.Find("ScrollView2/Grid").GetComponent<UIGrid>();
        currBox = transform.Find("CurrBox").GetComponent<EquipPanel>();
        DontChoose = transform.Find("DontChoose").gameObject;
    }

    private void Update()
    {

    }

    public override void show(Params param)
    {
        base.show();

        showList = new List<SelectItem>();
        selectedList = new List<SelectItem>();
        // Reset on each show so that selection state from an earlier opening does not carry over.
        SelectFull = false;

        equipInfo = param.Get("PROTO_VO") as Equip.EquipInfo;
        targetEquips = param.Get("TARGET_EQUIPS") as List<Equip.EquipInfo>;
        autoSelectNum =int.Parse(param.Get("SELECTNUM").ToString());
        roleInfo = param.Get("ROLEINFO") as Player.RoleInfo;

        // SELECTNUM 0 means change-equip mode with no prior selection; any other value means the
        // caller's earlier picks come from SELECTLIST.
        if (autoSelectNum == 0)
        {//如果为0 代表是换装备
            opentype = OpenType.ChangeEquip;
            checkList = null;
        }
        else
        {
            opentype = OpenType.SelectEquip;
            checkList = (List<Equip.EquipInfo>)param.Get("SELECTLIST");
        }
        // Select mode without a SELECTLIST starts from an empty list.
        if (checkList == null)
        {
            checkList = new List<Equip.EquipInfo>();
        }

        UpdateView();
    }

    private void UpdateView()
    {
        UIGrid equipListGrid=null;

        // An empty slot uses grid2 and no current-equip box; an occupied slot shows the current
        // record in currBox and lists the candidates in grid1.
        if(equipInfo==null)
        {//装备栏无装备
            currBox.gameObject.SetActive(false);
            grid1.gameObject.SetActive(false);
            grid2.gameObject.SetActive(true);
            equipListGrid = grid2;
            currBox.gameObject.SetActive(false);
        }
        else
        {
            currBox.gameObject.SetActive(true);
            grid1.gameObject.SetActive(true);
            grid2.gameObject.SetActive(false);

            currBox.gameObject.SetActive(true);
            equipListGrid = grid1;

            Params param = new Params();
            param.Set("PROTO_VO", equipInfo);
            currBox.show(param);
        }

        GameObject asset = AssetManager.GetInstances().GetAsset<GameObject>("UI/Equip/SelectBox");
        // Both grids are emptied so that reopening the popup does not stack duplicate items.
        ClearGrid(grid1);
        ClearGrid(grid2);

        if (targetEquips.Count == 0)
        {
            DontChoose.SetActive(true);
        }
        else
        {
            DontChoose.SetActive(false);
        }
        GameObject obj;
        SelectItem item;
        Params p;
        foreach (Equip.EquipInfo e in targetEquips)
        {   
            // The equipped record is skipped by reference comparison.
            if (e == equipInfo)//跳过已经穿在身上的装备
            {
                continue;
            }


            //根据AssetBundle创建一个游戏对象的拷贝
            obj = NGUITools.AddChild(equipListGrid.gameObject, asset);
            item = obj.GetComponent<SelectItem>();
            p = new Params();
            p.Set("PROTO_VO", e);
            p.Set("TYPE", opentype);
            item.show(p);
            item.AddKEventListener(SelectItem.EQUIP_SELECT_V, OnSelect);
            showList.Add(item);

            //如果容器清单有 防止多次选择将已勾中选为未勾中
            if (checkList.Contains(e))
            {
                // Items the caller already picked are checked and registered, so selectedList and
                // SelectFull are rebuilt from checkList.
                item.CheckToggle(true);
                CheckSelectNum(item);
            }
        }
        // When the limit was reached, CheckSelectNum disabled toggles only on the items created up
        // to that point; this pass also disables the unchecked items created afterwards.
        if (SelectFull)
        {
            foreach (SelectItem shown in showList)
            {
                shown.EnbledToggle(shown.IsSelect());
            }
        }
        equipListGrid.Reposition();
    }

	private void OnSelect(KBaseEvent<string, KEventArgs> args)
	{
        SelectItem target = args.data.Get("TARGET") as SelectItem;

        if (opentype == OpenType.ChangeEquip)
        {
            // The request carries the picked equip id, a type that depends on whether the slot is
            // occupied, and the given role, or the main role when none was passed.
            EquipOpr.HPEquipDress req = new EquipOpr.HPEquipDress();
            req.equipId = target.GetID();
            if (equipInfo != null)
            {
                req.type = 3;
            }
            else
            {
                req.type = 1;
            }

            if (roleInfo == null)
            {
                req.roleId = ModelManager.Instance.GetModel<RoleModel>().mainRole.roleId;
            }
            else
            {
                req.roleId = roleInfo.roleId;
            }

            PacketManager.getInstance().sendProto(5001, req);

            // Shows the loading indicator and closes the popup straight after sending.
            LoadingMCManager.Instance.StartLoading(EquipOprCommand.EQUIP_LOADINGNAME);
            UIManager.Instance.HidePop(this.gameObject, true);
        }
        else if(opentype==OpenType.SelectEquip)
        {//供其他面板调用时进行选择
            CheckSelectNum(target);
        }
	}

    /// <summary>
    /// 当超过一定数量不能再勾选
    /// </summary>
    /// <param name="selectItem"></param>
    private void CheckSelectNum(SelectItem selectItem)
    {
        // Example with autoSelectNum 3: checking a third item makes Count 3, so every unchecked
        // toggle is disabled and SelectFull is set. Unchecking one then removes it from both
        // lists, re-enables all toggles and leaves Count at 2, which is under the limit.
        if (selectItem.IsSelect())
        {
            // The Contains checks keep both lists free of duplicates when UpdateView and OnSelect
            // both register the same item.
            if (!selectedList.Contains(selectItem))
            {
                selectedList.Add(selectItem);
            }

            if (!checkList.Contains(selectItem.GetEquipInfo()))
            {
                checkList.Add(selectItem.GetEquipInfo());
            }
        }
        else if (selectedList.Contains(selectItem))
        {
            selectedList.Remove(selectItem);
            checkList.Remove(selectItem.GetEquipInfo());

            //重新激活所有checkbox
            if (SelectFull)
            {
                SelectFull = false;
                foreach (SelectItem item in showList)
                {
                    item.EnbledToggle(true);
                }
            }
        }


        if (selectedList.Count >= autoSelectNum)
        {
            if (!SelectFull)
            {
                foreach (SelectItem item in showList)
                {
                    item.EnbledToggle(item.IsSelect());
                }
                SelectFull = true;
            }
        }
    }

    public override void hide()
    {
        base.hide();
        currBox.hide();
		// Detaching the listener stops hidden items from calling OnSelect.
		foreach (SelectItem item in showList)
		{
			item.hide();
			item.RemoveAllKEventListener(SelectItem.EQUIP_SELECT_V);
		}
	}

    /// <summary>
    /// 确认按钮
    /// </summary>
    public void SubmitBtn()
    {
        // Closes first in both modes; change mode has nothing more to do because OnSelect already
        // sent its request.
        UIManager.Instance.HidePop(this.gameObject, true);
        if (opentype == OpenType.ChangeEquip)
        {
        }
        else if (opentype == OpenType.SelectEquip)
        {
            KEventArgs args = new KEventArgs();
            args.Set("TARGET_EQUIPS", checkList);
            args.Set("TARGET", this);
            Dispach(EQUIP_SELECTED_V, args);
        }      
    }


	/// <summary>
	/// Clears the grid.
	/// </summary>
	/// <param name="grid">Grid.</param>
	private void ClearGrid(UIGrid grid)
	{
		while(grid.transform.childCount>0)
		{
			Transform child=grid.transform.GetChild(0);
			
			// Destroy takes effect at the end of the frame, so the child is unparented first to
			// lower childCount now; otherwise the loop would never end.
			child.parent=null;
			UnityEngine.Object.Destroy(child.gameObject);
		}
	}
}
