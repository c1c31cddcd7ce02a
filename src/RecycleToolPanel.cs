/*
 * Confirms the recycling of one item. show takes the item id from itemInfo and fills the
 * description placeholder with the item's price. The confirm button, wired in Awake, calls
 * OnEnter. OnEnter sends request 80601 only for KingCraftAuthority items.
 */
using UnityEngine;
using Adventure;

public class RecycleToolPanel : KUIContent
{
	private UILabel desc;
	private int itemid;
	private Transform enterBut;

	void Awake()
	{
		desc = transform.Find("contents/Label").GetComponent<UILabel>();
		enterBut = transform.Find("bt_Confi");
		UIEventListener.Get(enterBut.gameObject).onClick = delegate(GameObject go)
		{
			OnEnter();
		};
	}

	public override void show(Params param)
	{
		base.show(param);
		itemid = int.Parse(param.Get("itemInfo").ToString());
		itemData temp = DataManager.Instance.GetData<itemData>(itemid);
		IteraterUILabel(transform);
		desc.text = HTMLTextParser.FillParams(desc.text,new string[]{temp.price.ToString()});
	}
	
	public void OnCancel()
	{
		UIManager.Instance.HidePop(gameObject, true);
	}
	
	public void OnEnter()
	{
		itemData temp = DataManager.Instance.GetData<itemData>(itemid);
		// Other item types fall through the switch, so nothing is sent and the panel stays open.
		switch((AdvConstData.BgItemType)temp.type)
		{
		case AdvConstData.BgItemType.KingCraftAuthority:
		{
			HPGongceWordCycle pro = new HPGongceWordCycle();
			pro.itemId = itemid;
			PacketManager.getInstance().sendProto(80601, pro);
			UIManager.Instance.HidePop(gameObject, true);
			break;
		}
		}

	}
}
