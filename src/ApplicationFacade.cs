/*
 * Project facade kept as a single, lazily created instance that ResetInstance can replace. Its
 * InitializeModel override asks ModelManager to create every game data model, ResetModel asks it
 * to reset them, and InitializeController binds notification names to command types. Client
 * requests use text names such as "LoginCommand", while server messages use an integer code turned
 * into text, so a notification named "107" runs PlayerStatusCommand. The view and behaviour base
 * classes reach it through GetInstance.
 */
using UnityEngine;
using PureMVC.Patterns;
using Shop;

public class ApplicationFacade : Facade
{
	/// <summary>
	/// Written only by GetInstance and ResetInstance.
	/// </summary>
	private static ApplicationFacade instance;

	/// <summary>
	/// 构造一个ApplicationFacade实例，PureMVC认为Facade的存在是为了让View，Controller和Model
	/// 所有的可能有分工，但是功能互补的。如果业务复杂的话，可以继承Facade类实现多个Facade类分工使用。
	/// Facade的目的以简化和分工P更加合理。
	/// </summary>
	public ApplicationFacade()
		: base()
	{
	}

	/// <summary>
	/// 返回ApplicationFacade实例。这个结构是PureMVC框架要求的，对于返回值，可以是类型的
	/// 基类，也可以向例程中那样用具体类。
	/// </summary>
	public new static ApplicationFacade GetInstance()
	{
		// Created on the first request, then returned unchanged until ResetInstance replaces it.
		if (instance == null)
		{
			instance = new ApplicationFacade();
		}
		return instance;
	}

	/// <summary>
	/// 重置。清除当前对象里的所有内容。
	/// </summary>
	public static ApplicationFacade ResetInstance ()
	{
		// Always builds a fresh facade, even when one exists; references obtained earlier still
		// point at the previous instance.
		instance = new ApplicationFacade ();
		return instance;
	}

	/// <summary>
	/// 初始化Model层的运行环境，为了加载数据做准备。
	/// </summary>
	protected override void InitializeModel()
	{
		// The base setup runs first, then one model of each listed type is created through
		// ModelManager. Adding a model type means adding a line here and, for the model to be
		// cleared, also in ResetModel.
		base.InitializeModel();
        ModelManager.Instance.CreateModel<PlayerBasicInfoModel>();
        ModelManager.Instance.CreateModel<BattleModel>();
        ModelManager.Instance.CreateModel<EquipModel>();
        ModelManager.Instance.CreateModel<ItemModel>();
        ModelManager.Instance.CreateModel<RoleModel>();
        ModelManager.Instance.CreateModel<SkillModel>();
        ModelManager.Instance.CreateModel<MailModel>();
        ModelManager.Instance.CreateModel<AllianceModel>();
        ModelManager.Instance.CreateModel<ShopModel>();
        ModelManager.Instance.CreateModel<ArenaModel>();
        ModelManager.Instance.CreateModel<ChatModel>();
        ModelManager.Instance.CreateModel<EliteModel>();
        ModelManager.Instance.CreateModel<CampWarModel>();
	}

    /// <summary>
    /// 重置Model数据
    /// </summary>
    public void ResetModel() 
    {
        // This reset list is kept by hand and is not derived from the list of created models, so
        // the two must be compared whenever a model is added or removed.
        ModelManager.Instance.ResetModel<PlayerBasicInfoModel>();
        ModelManager.Instance.ResetModel<BattleModel>();
        ModelManager.Instance.ResetModel<EquipModel>();
        ModelManager.Instance.ResetModel<ItemModel>();
        ModelManager.Instance.ResetModel<RoleModel>();
        ModelManager.Instance.ResetModel<SkillModel>();
        ModelManager.Instance.ResetModel<MailModel>();
        ModelManager.Instance.ResetModel<AllianceModel>();
        ModelManager.Instance.ResetModel<ShopModel>();
        ModelManager.Instance.ResetModel<ArenaModel>();
        ModelManager.Instance.ResetModel<ChatModel>();
        ModelManager.Instance.ResetModel<EliteModel>();
        ModelManager.Instance.ResetModel<CampWarModel>();
    }

	/// <summary>
	/// 初始化一些Controller命令。。
	/// </summary>
	protected override void InitializeController()
	{
		base.InitializeController();

		// Names are strings, so "Startup".ToString() is just "Startup" and 4.ToString() is "4"; a
		// notification named "4" runs ErrorCodeCommand.
		RegisterCommand("Startup".ToString(), typeof(InitCommand));
		RegisterCommand(4.ToString(), typeof(ErrorCodeCommand));
		RegisterCommand("ShowTipPanel", typeof(ShowTipPanel));
		RegisterCommand("ShowConfirmPanel", typeof(ShowConfirmPanel));
        RegisterCommand("ShowAlert", typeof(ShowAlert));
        RegisterCommand("ShowSetupPanel", typeof(ShowSetupPanel));
        RegisterCommand("SeeOtherPlayerInfo", typeof(SeeOtherPlayerInfo));

		//Command
		RegisterCommand(107.ToString(), typeof(PlayerStatusCommand));
		RegisterCommand(108.ToString(), typeof(UserInfoAssmebliCommand));
        RegisterCommand(117.ToString(), typeof(AttributeChangeCommand));
        RegisterCommand(120.ToString(), typeof(SkillSyncCommand));
		// Text names like this one are client-side requests; the numeric names around them are
		// server codes.
		RegisterCommand("LoginCommand", typeof(LoginCommand));
		RegisterCommand(1.ToString(), typeof(LoginResponseCommand));
		RegisterCommand("CreateRoleCommand", typeof(CreateRoleCommand));
		RegisterCommand(6.ToString(), typeof(RoleCommand));
		RegisterCommand(5.ToString(), typeof(EquipOprCommand));
		RegisterCommand(3.ToString(), typeof(ItemOprCommand));
		RegisterCommand(12.ToString(), typeof(MissionCommand));
		// Several codes share one command type: 102, 103, 104, 121, 123 and 124 all run
		// PlayerInfoSyncCommn, so that command receives the notifications for each of these codes.
		RegisterCommand(102.ToString(), typeof(PlayerInfoSyncCommn));
		RegisterCommand(103.ToString(), typeof(PlayerInfoSyncCommn));
		RegisterCommand(104.ToString(), typeof(PlayerInfoSyncCommn));
        RegisterCommand(121.ToString(), typeof(PlayerInfoSyncCommn));
        RegisterCommand(124.ToString(), typeof(PlayerInfoSyncCommn));
        
		RegisterCommand(100.ToString(), typeof(KickoutCommand));
		RegisterCommand(105.ToString(), typeof(EquipInfoCommand));
		RegisterCommand(109.ToString(), typeof(RewardCommand));
		RegisterCommand(110.ToString(), typeof(ConsumCommand));
		RegisterCommand(106.ToString(), typeof(SkillCommand));
		RegisterCommand(123.ToString(), typeof(PlayerInfoSyncCommn));
		RegisterCommand(10.ToString(), typeof(ShopCommand));
		RegisterCommand(80.ToString(), typeof(GetActivityCommand));

		//Pull Panel
		RegisterCommand("ShowSpecialBuildingView", typeof(ShowSpecialBuildingView));

		//Client Task
		RegisterCommand("LogoutCommand", typeof(LogoutCommand));
		RegisterCommand("ReLoadingCommand", typeof(ReLoadingCommand));

		//Chat
		RegisterCommand(101.ToString(), typeof(ChatModuleDataSync));
		// Codes 101 and 114 both go to ChatModuleDataSync.
		RegisterCommand(114.ToString(), typeof(ChatModuleDataSync));
		RegisterCommand("SendChatMessage", typeof(SendChatMessage));

        //MAIL
        RegisterCommand(13.ToString(), typeof(MailCommand));
		RegisterCommand("GetMailList", typeof(GetMailList));

		//Battle
		RegisterCommand(111.ToString(), typeof(BattleInfoSync));
        RegisterCommand(118.ToString(), typeof(RequestBattleResponse));
		RegisterCommand(113.ToString(), typeof(BattleStatisticsSync));
		RegisterCommand(112.ToString(), typeof(BattleModuleDataSync));
        // Codes 112 and 11 both run BattleModuleDataSync.
        RegisterCommand(11.ToString(), typeof(BattleModuleDataSync));
		RegisterCommand("RequestBattle", typeof(RequestBattle));
        RegisterCommand("SweepBoss", typeof(SweepBoss));
        RegisterCommand("ShowSweepBossResult", typeof(ShowSweepBossResult));
        RegisterCommand("ShowBattleStat", typeof(ShowBattleStat));
        RegisterCommand("HideBattleStat", typeof(HideBattleStat));
        RegisterCommand("ShowQuickBattlePanel", typeof(ShowQuickBattlePanel));
        RegisterCommand("ShowBattleResult", typeof(ShowBattleResult));

		//Arena
		RegisterCommand(8.ToString(), typeof(ArenaModuleDataSync));
		RegisterCommand("RequestArenaInfo", typeof(RequestArenaInfo));
		RegisterCommand("ChallengePlayer", typeof(ChallengePlayer));
		RegisterCommand("ChangeOpponents", typeof(ChangeOpponents));
		RegisterCommand("BuyArenaChallengeTimes", typeof(BuyArenaChallengeTimes));
		RegisterCommand("GetArenaRankList", typeof(GetArenaRankList));
		RegisterCommand("ShowArenaChallengeLogs", typeof(ShowArenaChallengeLogs));
		RegisterCommand(18.ToString(), typeof(RankingDataSync));
		// Code 19 runs the same ArenaModuleDataSync as code 8 above, while code 18 between them
		// runs RankingDataSync.
		RegisterCommand(19.ToString(), typeof(ArenaModuleDataSync));

        //Exchange
        RegisterCommand("ExchangeList", typeof(ExchangeList));

		//Team Battle
		RegisterCommand(15.ToString(), typeof(TeamBattleCommand));
		//Alliance
		RegisterCommand(9.ToString(), typeof(AllianceCommand));
		//Recharge
		RegisterCommand(16.ToString(), typeof(RechargeCommand));

		RegisterCommand ("BuyEliteFightTimes", typeof(BuyEliteFightTimes));

        //Camp
		RegisterCommand(21.ToString(), typeof(CampWarModuleDataSync));
		RegisterCommand("GetCampWarInfo", typeof(GetCampWarInfo));
		RegisterCommand("EnterCampWarBattleField", typeof(EnterCampWarBattleField));
		RegisterCommand("Inspire", typeof(Inspire));
	}

	/// <summary>
	/// 初始化View层的运行环境，
	/// </summary>
	protected override void InitializeView()
	{
		// No view-level registrations are made here; the view classes register their mediators
		// later through GetInstance.
		base.InitializeView();
	}
}
