/*
 * Fills one limited-shop row from a TimeLimitItem and handles its two buttons. initData must run
 * first, because it stores the config id that the buy button later sends. The instruction button
 * only toggles a child object on and off.
 */
using UnityEngine;
using Activity;

public class LimitShopItem : KUIContent
{
	public UISprite Icon;
	public UISprite IconBg;
	public UILabel BuyTimes;
	public UILabel LeftBuyTimes;
	public UILabel OldPrice;
	public UILabel SpecialPrice;
	public UILabel Name;
	public UILabel VipLimit;
	public GameObject InstructionObj;
	public UILabel Desc;
	private int cfgId;
	
	public LimitShopItem()
	{
	}

	public void initData(TimeLimitItem data)
	{
		cfgId = data.id;
		string perionlimittype = data.personalLimitType == 2?"每日":string.Empty;
		
		// With personalLimitType 2, buyTimes 1 and personalLimit 5, this reads 活动期间每日仅能购买1/5次.
		// With type 3 the limit is replaced by +∞.
		BuyTimes.text = string.Format("活动期间{0}仅能购买{1}/{2}次",perionlimittype,data.buyTimes,data.personalLimitType == 3?"+∞":string.Empty + data.personalLimit);
		// A leftBuyTimes of -1 shows 无限制; any other value is shown as a number.
		LeftBuyTimes.text = string.Format("全服剩余数量：[ff0000]{0}",(data.leftBuyTimes == -1?"无限制":string.Empty+data.leftBuyTimes));
		Name.text = data.name;
		VipLimit.text = string.Format("VIP{0}以上可购买",data.vipLimit);
		OldPrice.text = string.Format("原价:{0}钻石",data.oldPrice);
		SpecialPrice.text = string.Format("特价:{0}钻石",data.price);
		Desc.text = data.name + "\n" + string.Format("[ff0000]{0}", data.desc);
	}

	public void OnBuyClick()
	{
		HPTimeLimitBuy pro = new HPTimeLimitBuy();
		pro.cfgId = cfgId;
		PacketManager.getInstance().sendProto(81503, pro);
	}

	public void OnInstructionClick()
	{
		if (InstructionObj.activeSelf)
		{
			InstructionObj.SetActive(false);
		}
		else
		{
			InstructionObj.SetActive(true);
		}
	}
}
