/*
 * VIP privilege popup. On show it loads every vipPrivilegeData row into vipDataList, then fills
 * the header with the player's level and progress toward the next level, then shows one level's
 * privileges. Rows are indexed by position, so vipDataList[n] is treated as level n, which relies
 * on the table enumerating in level order from 0. The paging buttons move pageNum within 0 to 15
 * and redraw only the privilege text.
 */
using UnityEngine;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;


public class VIPContent :KUIContent {
	public UILabel content;
	public UILabel VIPLevel;
	public UILabel VIPLabel1;
	public UILabel VIPLabel2;
	public UILabel VIPLabel3;
	public UILabel VIPLabel4;
	public Transform progress;

	private int pageNum;
	public List<vipPrivilegeData> 　vipDataList = new List<vipPrivilegeData>();

	public override void Awake() {
		base.Awake ();
		content = transform.Find("down/Content").GetComponent<UILabel>();
		VIPLevel = transform.Find("up/VIPLevel").GetComponent<UILabel>();
		VIPLabel1 = transform.Find("midel/VIPLabel1").GetComponent<UILabel>();
		VIPLabel2 = transform.Find("midel/VIPLabel2").GetComponent<UILabel>();
		VIPLabel3 = transform.Find("midel/VIPLabel3").GetComponent<UILabel>();
		VIPLabel4 = transform.Find("down/VIPLabel4").GetComponent<UILabel>();
		progress = transform.Find("midel/progress/progressBar");

	}

	public override void show(){
		init ();
	}

	void init () {
		Dictionary<int, BaseData> temp = DataManager.Instance.GetAllData<vipPrivilegeData> ();
		foreach (var item in temp) {
			vipPrivilegeData vipData = item.Value as vipPrivilegeData;
			vipDataList.Add(vipData);
		}

		PlayerBasicInfoModel vipInfoModel = ModelManager.Instance.GetModel<PlayerBasicInfoModel> ();
		int currentLevel = vipInfoModel.getVipLevel ();
		// Level 15 is treated as the top: the bar is full and no next-level target is shown.
		if (currentLevel == 15) {
			VIPLevel.text = "VIP" + currentLevel;
			VIPLabel1.text = "VIP等级已达到最大等级";
			VIPLabel2.text = "VIP" + currentLevel;
			VIPLabel3.text = "VIP" + currentLevel;
			progress.localScale = new Vector3(1f, 1f, 1f);
		} else {
			double allGold = vipInfoModel.getRecharge ();
			// Gold still needed is the next level's gold minus total recharge. With a next level
			// at 500 and 200 recharged, 300 remains and the bar scale is 200 / (200 + 300) = 0.4.
			double lastGold = vipDataList[currentLevel+1].gold - allGold;
			VIPLevel.text = "VIP" + currentLevel;
			VIPLabel1.text = "再充值[ffab00]" + lastGold + "钻石[ffffff]即可成为[ffab00]VIP" + (currentLevel+1);
			VIPLabel2.text = "VIP" + currentLevel;
			VIPLabel3.text = "VIP" + (currentLevel+1);
			progress.localScale = new Vector3((float)allGold/(float)(allGold+lastGold), 1f, 1f);
		}

		pageNum = currentLevel;
		initVIPContent (pageNum);
	}


	void initVIPContent(int _index){
		vipPrivilegeData curVIPData = vipDataList[_index];
		VIPLabel4.text = "VIP" + curVIPData.level+"等级特权";

		#region  培养达到的等级要求
		string mercenaryStr = string.Empty;
		// Any mercenary level other than 0 to 3 leaves the text empty.
		switch (curVIPData.mercenaryLevel) {
		case 0:
			mercenaryStr = "普通培养";
			break;
		case 1:
			mercenaryStr = "高级培养";
			break;
		case 2:
			mercenaryStr = "白金培养";
			break;
		case 3:
			mercenaryStr = "至尊培养";
			break;
		default:
			break;
		}
		#endregion

		#region 宝箱信息

		string bossRewardStr = string.Empty;
		int whichChest;
		// The reward string must match one of these exactly: "0" means none, and any other value
		// maps to -1, which leaves the text empty.
		switch (curVIPData.extBossReward) {
		case "0":
			whichChest = 0;
			break;
		case "30000_40001_1":
			whichChest = 1;
			break;
		case "30000_40002_1":
			whichChest = 2;
			break;
		case "30000_40003_1":
			whichChest = 3;
			break;
		default:
			whichChest = -1;
			break;
		}
		switch (whichChest) {
		case 0:
			bossRewardStr = "无";
			break;
		case 1:
			bossRewardStr = "青铜宝箱";
			break;
		case 2:
			bossRewardStr = "白银宝箱";
			break;
		case 3:
			bossRewardStr = "黄金宝箱";
			break;
		default:
			break;
		}
		#endregion

		content.text = "累计充值[ffab00]" + curVIPData.gold + "钻石[ffffff]即可享受该特权"+"\n"+
					"每天可以购买快速战斗[ffab00]"+curVIPData.buyFastFightTimes+
						"\n"+"[ffffff]每天可以购买挑战BOSS次数 [ffab00]"+curVIPData.canBuyBossCount+
						"\n"+"[ffffff]每天可以购买银两次数 [ffab00]"+curVIPData.buyCoinTimes+
						"\n"+"[ffffff]商城额外高级物品栏 [ffab00]"+(curVIPData.shopItemCount-6)+
						"\n"+"[ffffff]击败BOSS可额外发现[ffab00]"+bossRewardStr+
						"\n"+"[ffffff]最高宠物培养 [ffab00]"+mercenaryStr+
						"\n"+"[ffffff]快速战斗经验及银两收益加成[ffab00]"+curVIPData.fastFightAdd+"%";

	}

	//关闭逻辑
	public void onClose() {
		UIManager.Instance.HidePop (this.gameObject,true);
	}

	//上翻
	public void OnnextClick() {
		// pageNum is incremented first and pulled back at 16, so paging stops at 15 without a
		// redraw.
		pageNum++;
		if (pageNum >= 16) {
			pageNum = 15;
			return;
		}
		initVIPContent (pageNum);
	}

	//下翻
	public void OnPreviousClick() {
		// At -1 it is put back to 0 and nothing is redrawn.
		pageNum--;
		if (pageNum == -1) {
			pageNum = 0;
			return;
		}
		initVIPContent (pageNum);
	}

	/// <summary>
	/// Opens the recharge popup first, then closes this one.
	/// </summary>
	public void OnRechargeClick() {
		GameObject win = AssetManager.GetInstances().GetGameObject
		(UIManager.POP_Path [UIManager.PopName.RechargeView], false);
		UIManager.Instance.PopUI(win, null);	
		onClose ();
	}
}
