/*
 * Reward row shared by the continuous-pay, login-reward and single-recharge panels, which
 * modelName selects between. UpdateContent fills in the reward icons and a description whose
 * placeholder depends on the model. GetTheReward sends the matching claim packet. The owning panel
 * enables the button through SetIsCanGetReward or marks the row as received.
 */
using UnityEngine;
using Activity;

public class ActivityItem : KUIContent
{
	UIButton button;
	UILabel des;
	
	UIGrid rewardTable;
	public GameObject rewardItem;
	public ActivityRewardData data;
	
	private int id;
	public string modelName;
	
    // Use this for initialization
    void Awake()
    {
		button = transform.Find("bt").GetComponent<UIButton>();
		des = transform.Find("Label").GetComponent<UILabel>();
		rewardTable = transform.Find("Table").GetComponent<UIGrid>();
		// The button starts disabled; only SetIsCanGetReward turns it on.
		button.isEnabled = false;
    }
	
	public void UpdateContent(ActivityRewardData vo,int id,string model)
	{
		data = vo;
		this.id = id;
		modelName=model;
		AddGiftItem();
		string[] param=null;
		// For a modelName not listed here, the description keeps its old text and param stays
		// null.
		if(modelName=="ContinusPay")
		{
			des.text="@ContinueRechargeItem";
			param=new string[]{id.ToString()};
			
		}else if(modelName=="LoginReward"){
			des.text="@LoginRewardItem";
			param=new string[]{id.ToString()};
		}else if(modelName == "SingleRecharge"){
			des.text = "@DailyOnceRechargeItem";
		    // For single recharge, the placeholder is the required amount looked up by id, not the
		    // id itself.
		    param=new string[]{SingleRechargeWelfPanel.needRechargeCount[id].ToString()};
		}
		ReplaceUILabel(des.transform);
		des.text = HTMLTextParser.FillParams(des.text,param);
		
	}
	
	public void AddGiftItem()
	{
		foreach(GameItem item in data.rewards)
		{
			GameObject ri = NGUITools.AddChild(rewardTable.gameObject, rewardItem);
            Item.ItemInfo info = new Item.ItemInfo();
            info.id = 99999;
			info.itemId = item.itemId;
			info.count = item.itemCount;
            ri.GetComponent<ActivityRewardItem>().InitItem(info, item.itemType);
            ri.name = item.itemId.ToString();
		}
		rewardTable.Reposition();
	}
	
	public void SetIsCanGetReward(bool enable)
	{
	   button.isEnabled = enable;	
	} 
	
	public void SetIsHaveGetReward()
	{
		// Replaces the button caption with the received text and locks the button.
		transform.Find("bt").GetComponent<UIButton>().transform.Find("Label").GetComponent<UILabel>().text = DataManager.Instance.parseLanSymbol("@HaveReceive");
		button.isEnabled = false;
	}
	
	public void GetTheReward()
	{
		// Continuous pay claims by the reward data's id, while login and single recharge send the
		// id given to UpdateContent.
		if(modelName=="ContinusPay")
		{
			HPGetContinueRechargeAward proto=new HPGetContinueRechargeAward();
			proto.awardCfgId=data.id;
			PacketManager.getInstance().sendProto(80303,proto);
		}else if(modelName=="LoginReward")
		{
			HPAccLoginAwards proto=new HPAccLoginAwards();
			proto.rewwardDay=id;
			PacketManager.getInstance().sendProto(81603,proto);
		}else if(modelName == "SingleRecharge"){
			HPSingleRechargeAwards proto = new HPSingleRechargeAwards();
			proto.awardCfgId=id;
			PacketManager.getInstance().sendProto(81003, proto);
		}
	}
}
