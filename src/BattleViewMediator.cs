/*
 * Routes PureMVC notifications to the battle screen's sub-panels and offers methods the battle
 * flow calls directly to write the log, update the HUD and show results. The view is
 * m_viewComponent cast to BattleView, and models are looked up from ModelManager on every property
 * read. Panels that cover the log (map, elite) hide the battle content when shown and restore it
 * when hidden; chat swaps with the map name the same way. Win, lose and start banners appear on
 * the HUD and are hidden one second later through Invoke on the view.
 */
using UnityEngine;
using System.Collections;
using PureMVC.Interfaces;
using System.Collections.Generic;
using Battle;

public class BattleViewMediator : BaseMediator
{
	public new const string NAME = "BattleViewMediator";
	
	public BattleViewMediator(object view) : base(NAME, view)
	{
		
	}
	
	/// <summary>
	/// Looked up on each access; no reference is cached.
	/// </summary>
	private BattleModel battleModel {
		get {
			return ModelManager.Instance.GetModel<BattleModel>();
		}
	}
	
	private RoleModel roleModel {
		get {
			return ModelManager.Instance.GetModel<RoleModel>();
		}
	}
	
	/// <summary>
	/// The as cast gives null if the view is not a BattleView, and every handler below would then
	/// throw.
	/// </summary>
	private BattleView battleView { 
		get { return m_viewComponent as BattleView; }
	}
	
	/// <summary>
	/// Each name must match its case in HandleNotification and the sender's string exactly;
	/// "ShowEliteViw" is matched as spelled.
	/// </summary>
	public override IList<string> ListNotificationInterests()
	{
		IList<string> list = new List<string>();
		list.Add("ShowChatView");
		list.Add("HideChatView");
		list.Add("ChallengeBoss");
		list.Add("StartBattle");
		list.Add("ShowMap");
		list.Add("HideMap");
		list.Add("ShowEliteViw");
		list.Add("HideEliteView");
		list.Add("SHOW_BATTLE_CONTENT");
		list.Add("HIDE_BATTLE_CONTENT");
		return list;
	}
	
	public override void HandleNotification (INotification notification)
	{
		switch (notification.Name)
		{
			case "ShowChatView":
				ShowChatView();
				break;
			case "HideChatView":
				HideChatView();
				break;
			case "ChallengeBoss":
				// A body that is not a string becomes null and is passed as bossName, overriding
				// the "" default.
				ChallengeBoss(notification.Body as string);
				break;
			case "StartBattle":
				StartBattle(notification.Body as BattleInfo);
				break;
			case "ShowMap":
				ShowMap();
				break;
			case "HideMap":
				HideMap();
				break;
			case "ShowEliteViw":
				ShowEliteView();
				break;
			case "HideEliteView":
				HideEliteView();
				break;
			case "SHOW_BATTLE_CONTENT":
				ShowBattleContent();
				break;
			case "HIDE_BATTLE_CONTENT":
				HideBattleContent();
				break;
		}
	}

	private void StartBattle(BattleInfo info)
	{
		battleView.GetBattleHUD().ChangeBattleVSIcon(info);
	}

	private void ChallengeBoss(string bossName="")
	{
		// Fetches fight-log config text 59 with the boss name as its single parameter, then shows
		// it as a tip on the battle content.
		string text = BattleActionParser.GetInstance().GetFightLogConfigText(59, new string[]{bossName});
		battleView.GetBattleContent().ShowTip(text);
	}
	
	private void ShowChatView()
	{
		battleView.GetBattleContent().HideMapName();
		battleView.GetChatView().Show();
	}
	
	private void HideChatView()
	{
		battleView.GetBattleContent().ShowMapName();
		battleView.GetChatView().Hide();
	}
	
	private void ShowMap()
	{
		battleView.GetMapView().Show();
		// ShowMap shows the map before hiding the content; HideMap restores the content before
		// hiding the map.
		HideBattleContent();
	}
	
	private void HideMap()
	{
		ShowBattleContent();
		battleView.GetMapView().Hide();
	}

	private void ShowEliteView()
	{
		battleView.GetEliteView().show();
		HideBattleContent();
	}
	
	private void HideEliteView()
	{
		ShowBattleContent();
		battleView.GetEliteView().hide();
	}

	private void ShowBattleContent()
	{
		battleView.GetBattleContent().Show();
	}
	
	private void HideBattleContent()
	{
		battleView.GetBattleContent().Hide();
	}

	public void ShowMapName(string mapName)
	{		
		battleView.GetBattleContent().SetMapName(mapName);
	}
	
	/// <summary>
	/// Trimming drops whitespace-only input: "  \n" becomes "" and nothing is added. A null text
	/// throws on Trim.
	/// </summary>
	public void AddBattleText(string text)
	{
		text = text.Trim();
		if (text.Length > 0)
		{
			battleView.GetBattleContent().AddText(text);
		}
	}
	
	/// <summary>
	/// Calls AddText directly with a space, because AddBattleText would trim it to nothing and skip
	/// it.
	/// </summary>
	public void AddBattleBlankLine()
	{
		battleView.GetBattleContent().AddText(" ");
	}
	
	public void RemoveLastText()
	{
		battleView.GetBattleContent().RemoveLastText();
	}
	
	public void ReplaceLast(string text)
	{
		battleView.GetBattleContent().ReplaceLast(text);
	}
	
	public void SetCountDown(int countdown)
	{
		battleView.GetBattleHUD().SetCountDown(countdown);
	}

	public void ResetCharacters()
	{
		battleView.GetBattleHUD().ResetCharacters();
		battleView.GetBattleContent().HideTip();
	}
	
	/// <summary>
	/// Every character is drawn on the HUD, but only odd positions get a log line. For example,
	/// positions 1, 2 and 3 give lines for 1 and 3, joined by "\n". The trailing newline is trimmed
	/// in AddBattleText. If no position is odd, the text stays empty and is skipped, yet the blank
	/// line is still added.
	/// </summary>
	public void ShowCharacters(List<BattleInfo.Character> characters)
	{
		string test = string.Empty;
		foreach (BattleInfo.Character character in characters)
		{
			battleView.GetBattleHUD().ShowCharacter(character);
			if (QuickUnity.Utilitys.MathUtility.IsOdd(character.pos)) {
				string text = freeTypeFonrParser.GetFreeTypeText(21,  new string[]{character.level.ToString(), character.name, character.hp.ToString()});
				test += text +"\n";
			}
		}
		
		AddBattleText(test);
		AddBattleBlankLine();
		
	}
	
	public void ShowActionEffect(BattleInfo.Action action)
	{
		battleView.GetBattleHUD().ShowActionEffect(action);
	}

	public void ShowSkipButton(bool hook)
	{
		if (hook) {
			battleView.GetBattleContent ().ShowSkipButton ();
		} else {
			battleView.GetBattleContent ().HideSkipButton ();
		}
	}

	/// <summary>
	/// Invoke looks up the method by name on BattleView, so "HideWin", "HideLose" and
	/// "HideBattleStartText" must stay public methods there.
	/// </summary>
	public void ShowWin()
	{
		battleView.GetBattleHUD().ShowWin();
		battleView.Invoke("HideWin", 1.0f);
	}
	
	public void ShowLose()
	{
		battleView.GetBattleHUD().ShowLose();
		battleView.Invoke("HideLose", 1.0f);
	}
	
	public void ShowSearchingAni()
	{
		battleView.GetBattleHUD().ShowSearchingAni();
	}
	
	public void HideSearchingAni()
	{
		battleView.GetBattleHUD().HideSearchingAni();
	}
	
	public void ShowBattleStartText()
	{
		battleView.GetBattleHUD().ShowBattelStartText();
		battleView.Invoke("HideBattleStartText", 1.0f);
	}

	public void ShowBattleStat ()
	{
		battleView.ShowBattleStat ();
	}
	
	public void HideBattleStat ()
	{
		battleView.HideBattleStat ();
	}

	/// <summary>
	/// The tip button and the BattleHintShow flag follow a 95 threshold: a winRate of 95 shows the
	/// button with active true, 94 hides it with active false. The event is dispatched in both
	/// cases.
	/// </summary>
	public void SetBattleStatData (HPMapStatisticsSync data)
	{
		battleView.GetBattleStat ().SetBattleStatData (data, roleModel.mainRole);
		KEventArgs eventArgs = new KEventArgs();
		if(data.winRate  >= 95)
		{
			eventArgs.data["active"] = true;
			ShowTipButton();
		}else{
			eventArgs.data["active"] = false;
			HideTipButton();
		}
		ModelManager.Instance.kDispatcher.Dispach(MainContain.BattleHintShow, eventArgs);
	}
	
	public void ShowTipButton ()
	{
		battleView.GetBattleContent ().ShowTipButton ();
	}
	
	public void HideTipButton ()
	{
		battleView.GetBattleContent ().HideTipButton ();
	}
}
