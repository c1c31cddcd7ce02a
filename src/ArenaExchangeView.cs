/*
 * Shows the honor exchange shop as a grid of reusable ShopItemDatil rows, along with the player's
 * honor and reputation totals. Start finds the child widgets and registers
 * ArenaExchangeViewMediator, whose constructor asks for the shop list. The mediator later passes
 * the received list to UpdateHonorList, which reuses, creates or hides rows, refreshes the totals
 * and re-lays out the grid. The refresh button opens a confirm panel whose OK callback sends
 * protocol 19005 with no body.
 */
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Interfaces;

/// <summary>
/// 兑换商店视图
/// </summary>
public class ArenaExchangeView : AbstractArenaTabView
{
	private GameObject exchangeGrid;
	public GameObject shopItem;
	/// <summary>
	/// Holds the rows created so far, in grid order. It only grows: rows past the current list
	/// length stay in it, hidden, so later updates can reuse them.
	/// </summary>
	List<ShopItemDatil> itemList;
	private UIGrid grid;
	private UILabel honorValue;
	private UILabel shengwangValue;
	ArenaExchangeViewMediator mediator;
	UIScrollView exchangeScrollView;
		
	private void Start()
	{
		itemList = new List<ShopItemDatil>();

		Transform myTransform = transform;
		exchangeGrid = myTransform.FindChild("Scroll View/Grid").gameObject;
		grid = exchangeGrid.GetComponent<UIGrid>();
		//add honor,shengwang value
		honorValue = transform.Find("Rongyuzhi/Label").GetComponent<UILabel>();
		shengwangValue = transform.Find("shengwangzhi/Label").GetComponent<UILabel>();

		exchangeScrollView = myTransform.FindChild("Scroll View").GetComponent<UIScrollView>(); 
		
		mediator = new ArenaExchangeViewMediator(this);
		RegisterMediator(mediator, true);
	}

	private void OnEnable()
	{
		// Unity calls OnEnable before Start, so on the first enable the labels are still null;
		// that is why UpdateValues checks them.
		UpdateValues();
	}

	public void UpdateValues()
	{
		PlayerBasicInfoModel pbiModel = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();

		if (honorValue!=null)
		{
			honorValue.text = pbiModel.getHonorValue().ToString();	
		}

		if (shengwangValue!=null)
		{
			shengwangValue.text = pbiModel.getReputationValue().ToString();
		}
	}

	/// <summary>
	/// 加载兑换列表
	/// </summary>
	public void UpdateHonorList(List<HonorShop.HonorShopItem> list)
	{
		int newCount = list.Count;
		int oldCount = itemList.Count;
		for(int i=0; i<newCount; i++) 
		{
			ShopItemDatil item; 
			// Example: with 5 existing rows and 3 entries, rows 0-2 are reused here and rows 3-4
			// are hidden by the loop below. With 7 entries, rows 5 and 6 are created.
			if(i<oldCount){ 
				item = itemList[i]; 
				item.gameObject.active = true;
			} else { 
				GameObject go = NGUITools.AddChild(exchangeGrid.gameObject, shopItem);
				go.transform.localScale = new Vector3(1f, 1f, 1f);
				go.name = i.ToString(); 
				item = go.GetComponent<ShopItemDatil>(); 
				itemList.Add(item); 
			}
			item.initHonorShopData(list[i]);
		}
		
		// 多余的隐藏 
		for(int i=newCount; i<oldCount; i++){ 
			ShopItemDatil item = itemList[i];
			item.gameObject.active = false; 
		}

		//refetch honor and sw value
		UpdateValues();

		// Asks the grid to lay out its children again on its next update.
		grid.repositionNow = true;

		// The scroll reset is delayed by 0.1 s so it runs after the grid has repositioned.
		Invoke("ResetScrollPosition", 0.1f);
	}
		
	void ResetScrollPosition()
	{
		exchangeScrollView.ResetPosition();
	}
	
	// 点击声望
	public void onReputationClick()
	{
		SendNotification("ShowSpecialBuildingView");	
	}
	// 点击刷新
	public void onRefreshClick()
	{
		ArenaModel model = ModelManager.Instance.GetModel<ArenaModel>();
		Params param = new Params();
		param.Set("text", HTMLTextParser.FillParams(DataManager.Instance.parseLanSymbol("@HonorExchangeRefresh"), new string[]{model.getRefreshHonorShopCost().ToString()}));
		// The refresh request is sent only through this OK callback, never from the click itself.
		param.Set("onOKButtonClick", new TipPanel.OKButtoClickDelegate(OnTipOKButtonClick));
		SendNotification("ShowConfirmPanel", param);
	}

	private void OnTipOKButtonClick()
	{
		sendCodeRefresh();
	}

	// 发送刷新协议
	private void sendCodeRefresh(){
		PacketManager.getInstance().sendProto(19005, null);
	}
}
