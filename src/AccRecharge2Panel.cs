/*
 * Accumulated-recharge popup with a claim button and a button that leads to recharge. show
 * requests state with packet 80201. The NAME event fills in the remaining time, the gold total and
 * the claimed config ids. The RET event after a claim updates the time and appends the new id. The
 * gift button derives the next config id to claim from that list.
 */
using UnityEngine;
using System.Collections.Generic;
using Activity;
using KEvent = KBaseEvent<string, KEventArgs>;
public class AccRecharge2Panel : KUIContent
{	
	public const string NAME="AccRecharge2Panel";
	public const string RET="AccRecharge2PanelRet";
	public UILabel leftTime;
	public UILabel accGold;
	public UIButton rechargeBtn;
	public UIButton giftBtn;
	private List<int> sfgids;
	// Use this for initialization
	void Awake()
	{
		UIEventListener.Get(rechargeBtn.gameObject).onClick = OnRechargeButtonClick;
		UIEventListener.Get(giftBtn.gameObject).onClick = OnGiftButtonClick;
	}
	void OnGiftButtonClick(GameObject go)
	{
		HPGetAccRechargeAward proto=new HPGetAccRechargeAward();
		int cfgId=3;
		// After the loop, cfgId is the last claimed id, or 3 when nothing has been claimed. For
		// [4, 5] it is 5, so 6 is requested. Once the last id is 6 or more, a notice is shown and
		// nothing is sent.
		for(int i=0;i<sfgids.Count;i++){
			cfgId=sfgids[i];
		}
		if(cfgId>=6)
		{
			NoticeManager.Instance.pushNotice("今日领取奖励次数已满");
			return ;
		}
		proto.awardCfgId=cfgId+1;//给用户的带下考虑起始cfgId为3
		PacketManager.getInstance().sendProto(80203, proto);
	}
	void OnRechargeButtonClick(GameObject go)
	{
		UIManager.Instance.HidePop(gameObject);
		GameObject a = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.RechargeView]);
		UIManager.Instance.PopUI(a);
	}
	
	public override void show(Params param)
	{
		base.show();
		// A fresh list on each show keeps ids from an earlier opening out of the next claim.
		sfgids=new List<int>();
		IteraterUILabel(transform);
		ModelManager.Instance.kDispatcher.AddEventListener(NAME,AccRecharge2Init);
		ModelManager.Instance.kDispatcher.AddEventListener(RET,AccRecharge2InitRet);
		LoadingMCManager.Instance.StartLoading(NAME);
		PacketManager.getInstance().sendProto(80201, null);
	}
	void AccRecharge2InitRet(KEvent args)
	{
		HPGetAccRechargeAwardRet ret = args.data.Get("info") as HPGetAccRechargeAwardRet;
		string str = DateUtil.FormatDayHourAndMin(ret.surplusTime);
		// A time formatted as all zeros means the activity is over, so a fixed text is shown
		// instead.
		if("00:00:00"==str){
			leftTime.text = "已结束";
		}else{
			leftTime.text=str;
		}
		if(this.sfgids!=null){
			
			sfgids.Add(ret.gotAwardCfgId);
		}
	}
	public override void hide ()
	{
		base.hide ();
		ModelManager.Instance.kDispatcher.RemoveEventListener(NAME,AccRecharge2Init);
		ModelManager.Instance.kDispatcher.RemoveEventListener(RET,AccRecharge2InitRet);
	}
	void AccRecharge2Init(KEvent args)
	{
		LoadingMCManager.Instance.EndLoading(NAME);
		string str = DateUtil.FormatDayHourAndMin((int)args.data.Get("leftTime"));
		if("00:00:00"==str){
			leftTime.text="已结束";
		}else{
			leftTime.text = str;
		}
		accGold.text = args.data.Get("accGold").ToString();
		// The list from the event replaces the old one; the two are not merged.
		sfgids.Clear();
		sfgids=args.data.Get("cfgIds") as List<int>;
	}
	public void OnClosed()
	{
		UIManager.Instance.HidePop(gameObject);
		GameObject a = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ActivityMain]);
		UIManager.Instance.PopUI(a);
	}
}
