/*
 * Reward icon with a quality border, a count and a name. Awake and InitItem each set IsUpdate on
 * their first pass, and whichever runs second calls UpdateItem. This way the view is drawn only
 * once both the icon reference and the item data exist. The InitOnlyShowIcon and InitToolItem
 * variants draw directly from the item table and the player's item count.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 奖励物品
/// </summary>
public class ActivityRewardItem : MonoBehaviour
{
	/// <summary>
	/// icon图标
	/// </summary>
	private UISprite icon;
	/// <summary>
	/// Maps quality 1 to 5 to border objects under equidps_kuang.
	/// </summary>
	private Dictionary<int, Transform> qualityBorders;
	/// <summary>
	/// icon上的数量
	/// </summary>
	private UILabel NumLabel;
	
	/// <summary>
	/// name
	/// </summary>
	private UILabel name;
	
	private Item.ItemInfo itemInfo;
	private int type;
	
	/// <summary>
	/// Set by whichever of Awake and InitItem runs first; the second one sees it and draws.
	/// </summary>
	private bool IsUpdate; 
	// Use this for initialization
	void Awake () 
	{
		qualityBorders = new Dictionary<int, Transform>();
		qualityBorders.Add(1,transform.Find("equidps_kuang/gray"));
		qualityBorders.Add(2,transform.Find("equidps_kuang/green"));
		qualityBorders.Add(3,transform.Find("equidps_kuang/blue"));
		qualityBorders.Add(4,transform.Find("equidps_kuang/purple"));
		qualityBorders.Add(5,transform.Find("equidps_kuang/orenge"));
		icon = transform.Find("equip_pic/Icon").GetComponent<UISprite>();
		if(!IsUpdate)
		{
		    IsUpdate = true;
		}
		else
		{
			UpdateItem();
		}
	}
	
	public void InitItem(Item.ItemInfo itemInfo,int type)
	{
		NumLabel=transform.Find("NumLabel").GetComponent<UILabel>();
		name=transform.Find("Name").GetComponent<UILabel>();
		this.itemInfo=itemInfo;
		this.type = type;
		if(!IsUpdate)
		{
		   IsUpdate = true;
		}else
		{
		   UpdateItem();
		}
	}

	public void UpdateItem()
	{
		// Quality, icon and name come from GameItem by type and item id; a count of 5 shows as
		// "x5".
		int quality = GameItem.getItemQuality(type, itemInfo.itemId);
		UpdateQualityBorder(quality);
		icon.spriteName = GameItem.getItemIcon(type, itemInfo.itemId);
		NumLabel.text = "x"+itemInfo.count;
		name.text = GameItem.getItemName(type, itemInfo.itemId);
	}
	
	public void InitOnlyShowIcon(int itemid)
	{
		itemData data = DataManager.Instance.GetData<itemData>(itemid);
		UpdateQualityBorder(data.quality);
		// The icon name is the part of the table path between the first slash and the first dot,
		// so "icons/sword.png" gives "sword". The path must contain a slash.
		icon.spriteName = data.icon.Split('/')[1].Split('.')[0];
	}

	public void InitToolItem(int itemid,int neednum)
	{
		itemData data = DataManager.Instance.GetData<itemData>(itemid);
		UpdateQualityBorder(data.quality);
		icon.spriteName = data.icon.Split('/')[1].Split('.')[0];
		NumLabel=transform.Find("NumLabel").GetComponent<UILabel>();
		name=transform.Find("Name").GetComponent<UILabel>();
		NumLabel.gameObject.SetActive(false);
		ItemModel item = ModelManager.Instance.GetModel<ItemModel>();
		int havenum = item.getItemCount(itemid);
		// Owning too few items dims the icon to gray; the name label shows owned over needed, such
		// as "3/5".
		if(havenum < neednum)
		{
			icon.color = new Color(102f / 256f,102f / 256f,102f / 256f);
		}
		name.text = havenum.ToString() + "/" + neednum.ToString();
	}
	
	public int InitToolItem2(int itemid,int neednum)
	{
		// Returns 1 when the player owns fewer than neednum, and 0 otherwise; the count label
		// shows the number owned.
		int retflag = 0;
		itemData data = DataManager.Instance.GetData<itemData>(itemid);
		UpdateQualityBorder(data.quality);
		icon.spriteName = data.icon.Split('/')[1].Split('.')[0];
		NumLabel=transform.Find("NumLabel").GetComponent<UILabel>();
		name=transform.Find("Name").GetComponent<UILabel>();
		name.gameObject.SetActive(false);
		ItemModel item = ModelManager.Instance.GetModel<ItemModel>();
		int havenum = item.getItemCount(itemid);
		if(havenum < neednum)
		{
			icon.color = new Color(102f / 256f,102f / 256f,102f / 256f);
			retflag = 1;
		}
		NumLabel.text = "x"+havenum.ToString();
		return retflag;
	}
	
	
	public void OnMouseClick()
	{
		if (itemInfo == null)
			return;
		itemData data = DataManager.Instance.GetData<itemData>(itemInfo.itemId);
		if (data == null)
			return;
	}
	
	private void UpdateQualityBorder(int quality)
	{
		// Exactly one border is shown; a quality outside 1 to 5 hides them all.
		foreach (KeyValuePair<int, Transform> border in qualityBorders)
		{
			if (border.Key == quality)
				border.Value.gameObject.SetActive(true);
			else
				border.Value.gameObject.SetActive(false);
		}
	}
	
	string GetIconId(string path)
	{
		return path.Split('/')[1].Split('.')[0];
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// NumLabel is set only by InitItem or the InitToolItem methods, so one of them must run first.
	/// </summary>
	public void hideCountLabel(){
		NumLabel.gameObject.SetActive(false);
	}
	
	public void onIconClick(){
		string desc=string.Empty;
		// Integer division: types 30000 to 39999 look up the item table for a name and
		// description, and other types get a placeholder text.
		if(type/10000==3){
			itemData data=DataManager.Instance.GetData<itemData>(itemInfo.itemId);
			desc=data.name+"\n[ffffff]"+data.desc;
		}else{
			desc="暂无物品详情";
		}
		ToolTip tip=ToolTipManager.GetInstance().AddToolTip(gameObject,itemInfo.itemId.ToString(),desc);
		// The tooltip is offset to the left for icons at or right of world x 0, and to the right
		// otherwise.
		if(transform.position.x >=0)
		{
			tip.transform.localPosition=new Vector3(-107,25,0);
		}
		else{
			tip.transform.localPosition=new Vector3(80,25,0);
		}
	}
}
