/*
 * Shows and hides two kinds of UI under this object. Main panels, keyed by UIType, load once from
 * UI_Path and are cached in uiContents; ShowPanel passes them on to the GameObject overload, which
 * hides the current panel when both it and the new one are Only, then calls BaseUIContent.show.
 * Pop-ups go through PopUI, which stacks each new one above the last by NGUI panel depth, and
 * HidePop takes them off that stack. Awake must run first, as it sets Instance and finds the UI
 * Root used by the path overload.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIManager : MonoBehaviour
{
    /// <summary>
    /// Depth step between stacked pop-ups; twice this value is the depth of the first.
    /// </summary>
    private const int LayerUnit = 100;

    /// <summary>
    /// UI名称
    /// </summary>
    public enum UIType
    {
        /// <summary>
        /// 空的界面
        /// </summary>
        None,
        /// <summary>
        /// 登陆界面
        /// </summary>
        Login,
        /// <summary>
        /// 场景加载界面
        /// </summary>
        Loading,
        /// <summary>
        /// 创建角色界面
        /// </summary>
        CreateRoleContent,
        /// <summary>
        /// 主菜单
        /// </summary>
        MainMenu,
    }

    /// <summary>
    /// Names for pop-up prefabs, each looked up in POP_Path for its path; the pop-up methods here
    /// take GameObjects, not names.
    /// </summary>
    public enum PopName
    {
        EquipOpContent,
        StrengthContent,
        SmeltView,
        BaptizeContent,
        EquipClassSpec,
        ChangeEquipContent,
        EquipBatchSell,
        ExtendsEquip,
        ToolUse,
        AccountView,
        CompountEquip,
        SwallowEquip,
        StoneDressEquip,
        SelectGem,
        ChangeSigin,
        ChangeTitle,
        ChangeSkill,
        HookSetting,
        VIPContent,
        RechargeView,
        GemLevelUp,

        MailView,
        MercenaryBaptizeView,
        AllianceCreateview,
        AllianceSearchView,
        AllianceRankView,
        AllianceMembersView,
        NoAlliacenView,
        DailyGiftUI,
        ShopView,
        ActivityMain,
        ActivityContinuePay,
        PublicNotice,
        VIPWelfare,
        LoginReward,
        ChatContent,
        MemberOperationView,
        AllianceManagerView,
        LimitView, AnnouncementEditView,
        CDKeyUI,
        AllianceShop,
        AllianceContributionRankView,
        EquipBuilding,
        SpecialBuilding,
        TeamBattleId,
        ArenaChallengeLogsView,
        OtherPlayerView,
        TipPanel,
        ConfirmPanel,
        MercenarySkillInfo,
        SelectServerView,
        BookSynthesisView,
        MercenaryUpstartView,
        NewPlayerActView,
        EliteBossDetailView,
        NewPlayerWelfView,
        SingleRechargeWelfView,
        ExpeditionWelfareView,
        MercenaryRingView,
        MercenarySkillView,
        ExpeditionContributeView,
        ExpeditionRankView,
        LimitedrechargeWelfView,
        EliteBossWinView,
        EliteBossLoseView,
        CampWarRankingView,
        ExchangeWordView,
        RecycleToolView,
        SystemNotice,
        GMContent,
        InviteCard,
        LimitShop,
        NewServerRanksReward,
        AccRecharge1,
        AccRecharge2,
        GemPalace,
        DragonTreasure,
        ActivityAccConsume,
        SkillSpecialization,
        SkillUpgrade,
        LimitedrechargeList,
        BatchSmeltView,
        RuneSynthesisView,
        CrazyTurntable,
        CreditsShop,
        RewardsWindow,
    }
    /// <summary>
    /// 弹出UI类型
    /// </summary>
    public enum PopType
    {
        /// <summary>
        /// 在显示时，只有本身一个窗口存在
        /// </summary>
        Only,
        /// <summary>
        /// 在显示时，可以多个窗口存在
        /// </summary>
        Multi
    }

    /// <summary>
    /// 保存所有的UI类型对应的Prefab路径
    /// </summary>
    private static Dictionary<UIType, string> UI_Path = new Dictionary<UIType, string>(){
        {UIType.CreateRoleContent,"UI/CreateRole"},
        {UIType.Login,"UI/Login"},
        {UIType.MainMenu,"UI/MainMenu"},
        {UIType.Loading,"UI/Loading"},
     };

    /// <summary>
    /// 弹出UI预制体路径配置
    /// </summary>
    public static Dictionary<PopName, string> POP_Path = new Dictionary<PopName, string>(){       
               
        { PopName.SmeltView, "UI/Smelt/SmeltView" },
        { PopName.EquipOpContent,"UI/Equip/EquipOpContent"},
        { PopName.StrengthContent,"UI/Equip/StrengthContent"},
        { PopName.BaptizeContent,"UI/Equip/BaptizeContent"},
        { PopName.EquipClassSpec,"UI/Bag/EquipClassSpec"},
        { PopName.ChangeEquipContent,"UI/Equip/ChangeEquipContent"},
        { PopName.EquipBatchSell, "UI/Bag/EquipBatchSell" },
        { PopName.ExtendsEquip, "UI/Equip/GodlyExtendView" },
        { PopName.ToolUse, "UI/bag/ToolUse" },
        { PopName.AccountView, "UI/Account/AccountView" },
        { PopName.CompountEquip, "UI/Equip/GodlyCompoundView" },
        { PopName.SwallowEquip, "UI/Equip/GodlySwallowView" },
        { PopName.StoneDressEquip, "UI/Equip/StoneDressView" },
        { PopName.SelectGem, "UI/Equip/GemSelect" },
        { PopName.ChangeSigin, "UI/Account/ChangeSiginContent" },
        { PopName.ChangeTitle, "UI/Account/ChangeTitleContent"},
        { PopName.ChangeSkill, "UI/Skill/ChangeSkillPop"},
        { PopName.HookSetting, "UI/Account/HookSetting" },
        { PopName.VIPContent, "UI/Account/VIPContent" },
        { PopName.RechargeView, "UI/Account/Recharge" },
        { PopName.GemLevelUp, "UI/Bag/GemLevelUp" },
        { PopName.MailView, "UI/Mail/Mail" },
        { PopName.AllianceCreateview, "UI/Alliance/AllianceCreateview" },           
        { PopName.MercenaryBaptizeView, "UI/Mercenary/MercenaryBaptizeView" },
        { PopName.NoAlliacenView,"UI/Alliance/NoAllianceView" },

        { PopName.DailyGiftUI, "UI/Activity/DailyGiftPanel" },
        { PopName.ShopView, "UI/Shop/Shop" },
        { PopName.ActivityMain, "UI/Activity/ActivityMainPanel" },        
        { PopName.ActivityContinuePay, "UI/Activity/ContinuePayPanel" },
        { PopName.PublicNotice, "UI/PublicNotice" },
        { PopName.VIPWelfare, "UI/Activity/VipWelfarePanel" },
        { PopName.LoginReward, "UI/Activity/LoginRewardPanel" },
        { PopName.AllianceSearchView, "UI/Alliance/AllianceSearchView" },
        { PopName.AllianceRankView, "UI/Alliance/AllianceRankView" },
        { PopName.ChatContent, "UI/Chat/ChatContent" },
        { PopName.AllianceMembersView, "UI/Alliance/AllianceMembersView" },
        { PopName.MemberOperationView, "UI/Alliance/MemberOperationView" },
        { PopName.AllianceManagerView, "UI/Alliance/AllianceManagerView" },
        { PopName.LimitView, "UI/Alliance/LimitView" },
        { PopName.AnnouncementEditView, "UI/Alliance/AnnouncementEditView" },
        { PopName.CDKeyUI, "UI/Activity/CDKeyPanel" },
        { PopName.AllianceShop,"UI/Alliance/AllianceShop"},
        { PopName.AllianceContributionRankView,"UI/Alliance/AllianceContributionRankView"},
        { PopName.EquipBuilding, "UI/Smelt/EquipBuildingView" },
        { PopName.SpecialBuilding, "UI/Smelt/SpecialBuildingView" },
        { PopName.TeamBattleId, "UI/TeamBattle/TeamBattle" },
        { PopName.ArenaChallengeLogsView, "UI/Arena/Arena Challenge Logs" },
        { PopName.OtherPlayerView, "UI/Equip/OtherPlayerView" },
        { PopName.TipPanel, "UI/Tip Panel" },
        { PopName.ConfirmPanel, "UI/Confirm Panel" },
        { PopName.MercenarySkillInfo, "UI/Mercenary/SkillInfo"},
        { PopName.SelectServerView, "UI/ServerList/SeverList"},
        { PopName.BookSynthesisView, "UI/Bag/BookSynthesisView"},
        { PopName.MercenaryUpstartView, "UI/Mercenary/MercenaryUpstartView"},
        { PopName.NewPlayerActView, "UI/Activity/NewPlayerActivityPanel"},
        { PopName.EliteBossDetailView, "UI/Battle/Elite Boss Detail"},
        { PopName.NewPlayerWelfView, "UI/Activity/NewPlayerWelfPanel"},
        { PopName.SingleRechargeWelfView, "UI/Activity/SingleRechargeWelfPanel"},
        { PopName.MercenaryRingView, "UI/Mercenary/MercenaryHaloView"},
        { PopName.ExpeditionWelfareView, "UI/Activity/ExpeditionWelfarePanel"},
        { PopName.MercenarySkillView, "UI/Mercenary/MercenarySkillView"},
        { PopName.ExpeditionContributeView, "UI/Activity/ExpeditionContributionPanel"},
        { PopName.ExpeditionRankView, "UI/Activity/ExpeditionRankPanel"},
        { PopName.LimitedrechargeWelfView, "UI/Activity/LimitedrechargeWelfPanel"},
        { PopName.EliteBossWinView, "UI/Battle/Elite Boss Win View"},
        { PopName.EliteBossLoseView, "UI/Battle/Elite Boss Lose View"},        
        { PopName.CampWarRankingView, "UI/CampWar/CampWarRankingView"},        
        { PopName.ExchangeWordView,"UI/Activity/ExchangeWordPanel"},        
        { PopName.RecycleToolView, "UI/Activity/RecycleToolPanel"},     
        { PopName.SystemNotice, "UI/SystemNotice/SystemNotice"},        
        { PopName.GMContent, "UI/GM/GM"},       
        { PopName.InviteCard, "UI/Activity/InviteCard"},
        { PopName.LimitShop, "UI/Activity/LimitShopPanel"},
        { PopName.NewServerRanksReward, "UI/Activity/NewServerRankingsRewardPanel"},        
        { PopName.AccRecharge1, "UI/Activity/AccRecharge1Panel"},        
        { PopName.AccRecharge2, "UI/Activity/AccRecharge2Panel"},
        { PopName.GemPalace, "UI/Activity/GemPalacePanel"},
        { PopName.DragonTreasure, "UI/Activity/DragonTreasurePanel"},
        { PopName.ActivityAccConsume, "UI/Activity/AccConsumePanel"},
        { PopName.SkillSpecialization, "UI/Skill/SkillSpecialization"},        
        { PopName.SkillUpgrade, "UI/Skill/SkillUpgradeContent"},        
        { PopName.LimitedrechargeList, "UI/Activity/LimitedrechargeListPanel"},        
        { PopName.BatchSmeltView, "UI/Smelt/EquipBatchSmelt"},     
        { PopName.RuneSynthesisView, "UI/Bag/RuneSynthesisView"},
        { PopName.CreditsShop, "UI/Activity/Credits Shop"},
        { PopName.CrazyTurntable, "UI/Activity/CrazyTurntable"},
        { PopName.RewardsWindow, "UI/Activity/RewardsWindow"},
    };

    /// <summary>
    /// UI组件,key为UIType拼接的枚举值,value为对应UI在场景中的实体
    /// </summary>
    public Dictionary<UIType, GameObject> uiContents = new Dictionary<UIType, GameObject>();

    /// <summary>
    /// Set in Awake, so it points to the last UIManager to wake.
    /// </summary>
    public static UIManager Instance;


    /// <summary>
    /// The main panel treated as current; ShowPanel(GameObject) compares against it to decide what
    /// to hide, and HidePanel(GameObject) clears it.
    /// </summary>
    private GameObject currUIObject;

    private Transform rootTtans;

    /// <summary>
    /// Last type shown through ShowPanel(UIType); HidePanel(UIType, bool) sets it back to None even
    /// when that type is missing.
    /// </summary>
    public UIType currType = UIType.None;

    /// <summary>
    /// Registers a panel already in the scene so ShowPanel(type) reuses it instead of loading a
    /// prefab. Objects with no BaseUIContent or with uiType None are ignored, and an existing entry
    /// for the type is kept, so the first registration wins.
    /// </summary>
    public void addUICompoent(GameObject popUI)
    {
        BaseUIContent content = popUI.GetComponent<BaseUIContent>();
        if (content == null || content.uiType == UIType.None)
        {
            return;
        }

        if (!uiContents.ContainsKey(content.uiType))
        {
            uiContents.Add(content.uiType, popUI);
        }
    }

    /// <summary>
    /// Pop-ups in the order PopUI first took them, compared by reference; the nearest
    /// still-existing one before the newest sets its depth.
    /// </summary>
    private ArrayList list = new ArrayList();

    void Awake()
    {
        Instance = this;
        // GameObject.Find only sees active objects, so an inactive or missing "UI Root" makes
        // Awake throw here.
        rootTtans = GameObject.Find("UI Root").transform;
    }

    void Update()
    {

    }
    /// <summary>
    /// 显示主界面
    /// </summary>
    /// <param name="type">panel类型</param>
    public GameObject ShowPanel(UIType type)
    {
        // Only logged: execution goes on with None.
        if (type == UIType.None)
        {
            Debug.LogError("Parameter type can't none!");
        }

        // Asking again for the current type returns the cached object without calling show again.
        if (type == currType)
        {
            return uiContents[type];
        }

        GameObject go = null;
        if (uiContents.ContainsKey(type))
        {
            go = uiContents[type];
        }
        else
        {
            AssetManager assMgr = AssetManager.GetInstances();
            // Only the four types in UI_Path can be loaded; any other key makes the indexer throw
            // KeyNotFoundException.
            go = assMgr.GetGameObject(UI_Path[type], false);
            // Stored only after the null check, so a failed load leaves no entry.
            if (go == null)
            {
                Debug.LogError("UI type " + UI_Path[type] + "不存在");
                return null;
            }
            uiContents[type] = go;

            // Main panels hang under this manager at scale 1, keeping the prefab's own position.
            go.transform.parent = transform;
            go.transform.localScale = new Vector3(1, 1, 1);
        }

        // Decides, by pop type, whether the panel shown before is hidden.
        ShowPanel(go);

        // Set even when the object has no BaseUIContent and so was not shown.
        currType = type;

        return go;
    }


    /// <summary>
    /// 显示主界面
    /// </summary>
    /// <param name="uiPath">UI预制体路径</param>
    public GameObject ShowPanel(string uiPath)
    {
        // Loads a fresh instance on every call; it is neither cached in uiContents nor made
        // current, and the prefab root must carry BaseUIContent or the show call throws.
        AssetManager assMgr = AssetManager.GetInstances();
        GameObject go = assMgr.GetGameObject(uiPath, false);

        // Parented under UI Root, not under this manager, and given the root's scale.
        go.transform.parent = rootTtans;
        go.transform.localScale = rootTtans.localScale;
        go.transform.localPosition = new Vector3(0, 0, 0);
        BaseUIContent baseUI = go.GetComponent<BaseUIContent>();

        baseUI.show();
        return go;
    }

    public void ShowPanel(UnityEngine.GameObject panel)
    {
        // The component is read only on the panel root; one placed on a child makes this a no-op.
        BaseUIContent content = panel.GetComponent<BaseUIContent>();
        if (content == null)
        {
            return;
        }

        // Unity's bool conversion treats a destroyed current panel as absent.
        if (currUIObject)
        {
            BaseUIContent currContent = currUIObject.GetComponent<BaseUIContent>();
            // Example: current Only and new Only hides the current and makes the new one current;
            // if either is Multi, both stay visible and the current one is unchanged. With no
            // current panel, the new one becomes current whatever its type.
            if (content.popType != UIManager.PopType.Multi && currContent.popType != UIManager.PopType.Multi)
            {
                HidePanel(currUIObject);

                currUIObject = panel;
            }
        }
        else
        {
            currUIObject = panel;
        }

        showUI(panel);
    }

    /// <summary>
    /// 显示UI界面，并将UI界面放入最上层
    /// </summary>
    /// <param name="popUI">已经在场景中的UI实体</param>
    /// <param name="param">显示时传递的参数</param>
    /// <returns></returns>
    public void showUI(GameObject popUI, Params param = null)
    {
        // Objects without BaseUIContent on the root are ignored; a null param picks the show
        // overload without arguments.
        BaseUIContent content = popUI.GetComponent<BaseUIContent>();
        if (content != null)
        {
            if (param != null)
            {
                content.show(param);
            }
            else
            {
                content.show();
            }
        }
    }

    /// <summary>
    /// 实例化UI界面，并将UI界面放入最上层
    /// </summary>
    /// <param name="popUI">还没有实例化的UI实体</param>
    /// <param name="param">实例化后传递的参数</param>
    /// <returns></returns>
    public GameObject PopUI(GameObject popUI, Params param = null)
    {
        // A pop-up already in the list is only shown again, keeping its depth, parent and
        // position.
        if (!list.Contains(popUI))
        {
            list.Add(popUI);

            UIPanel mainPanel = popUI.GetComponent<UIPanel>();

            // popUI must carry a UIPanel on itself or a child, or the depth step below throws.
            if (mainPanel == null)
            {
                mainPanel = popUI.GetComponentInChildren<UIPanel>();
            }
            // Example: the first pop-up gets depth 100*2 = 200, and each later one is placed one
            // LayerUnit above the nearest pop-up below it in the list that still exists (one
            // destroyed without HidePop stays in the list).
            int depth = LayerUnit * 2;
            // Walks back from the entry just before the new one, since the new pop-up is already
            // the last element.
            for (int i = list.Count - 2; i >= 0; i--)
            {
                GameObject below = (GameObject)list[i];
                // Unity's == treats a destroyed GameObject as null, so it is skipped.
                if (below == null)
                {
                    continue;
                }
                UIPanel belowPanel = below.GetComponent<UIPanel>();
                if (belowPanel == null)
                {
                    belowPanel = below.GetComponentInChildren<UIPanel>();
                }
                // The panel below is found the same way as mainPanel, on the root first and then
                // in children.
                depth = belowPanel.depth + LayerUnit;
                break;
            }
            // Example: a prefab root at depth 0 moved to 300 gives offset 300, which every child
            // panel then receives.
            int offset = depth - mainPanel.depth;
            mainPanel.depth = depth;

            // This also returns mainPanel itself, which is skipped.
            UIPanel[] panels = mainPanel.GetComponentsInChildren<UIPanel>();
            foreach (UIPanel panel in panels)
            {
                if (panel == mainPanel)
                {
                    continue;
                }
                // Child depths move with the parent, so a child at 1 under a parent at 0 ends at
                // 401 when the parent moves to 400.
                panel.depth += offset;
                // Sorting order is added from the root rather than shifted by offset: a child at 2
                // under a root at 10 ends at 12.
                panel.sortingOrder += mainPanel.sortingOrder;
            }

            // Pop-ups share this manager as parent with main panels, at scale 1 and centred.
            popUI.transform.parent = transform;
            popUI.transform.localScale = Vector3.one;
            popUI.transform.localPosition = Vector3.zero;
        }

        // Runs on every call, so popping an already listed object again re-runs its show.
        showUI(popUI, param);

        return popUI;
    }

    public void ClearAllPop()
    {
    }

    /// <summary>
    /// 隐藏弹出地面
    /// </summary>
    /// <param name="popUI">弹出界面实体</param>
    /// <param name="IsDestory">是否摧毁</param>
    public void HidePop(GameObject popUI, bool IsDestory = false)
    {
        // Removing one does not lower the depth of pop-ups above it; later ones are placed above
        // the last one in the list.
        if (list.Contains(popUI))
        {
            list.Remove(popUI);
        }

        // Only the root is searched here, unlike HidePanel(GameObject), which also looks in
        // children.
        BaseUIContent content = popUI.GetComponent<BaseUIContent>();
        if (content != null)
        {
            content.hide();
        }

        if (IsDestory)
        {
            // Detached first, because Destroy only takes effect at the end of the frame.
            popUI.transform.parent = null;

            GameObject.Destroy(popUI);
        }
    }

    public void HidePanel()
    {
    }

    /// <summary>
    /// 判断类型为type的panel是否被创建
    /// </summary>
    /// <param name="type">panel类型</param>
    /// <returns></returns>
    public bool OwnPanel(UIType type)
    {
        // True once a type has been loaded or registered, even while hidden; false again after
        // HidePanel with IsDestory true.
        return uiContents.ContainsKey(type);
    }

    /// <summary>
    /// 隐藏类型为type的panel
    /// </summary>
    /// <param name="type">panel类型</param>
    /// <param name="IsDestory">是否摧毁</param>
    public void HidePanel(UIType type, bool IsDestory)
    {
        if (uiContents.ContainsKey(type))
        {
            // Hides through the GameObject overload, which clears currUIObject when it is that panel.
            HidePanel(uiContents[type]);
            // Destroying also drops the cache entry, so the next ShowPanel for the type loads the
            // prefab again.
            if (IsDestory)
            {
                uiContents[type].transform.parent = null;
                GameObject.Destroy(uiContents[type]);
                uiContents.Remove(type);
            }
        }
        else
        {
            // A missing type only logs; nothing is hidden.
            Debug.LogError("该类型UI不存在");
        }

        // Reset whether or not the type existed, so the next ShowPanel of any type, this one
        // included, takes the full show path.
        currType = UIType.None;
    }

    /// <summary>
    /// 隐藏UI界面
    /// </summary>
    /// <param name="popUI">已经在场景中的UI实体，需隐藏的UI实体</param>
    public void HidePanel(UnityEngine.GameObject popUI)
    {
        // Looks on the root, then in children; if neither has BaseUIContent, the hide call throws.
        BaseUIContent content = popUI.GetComponent<BaseUIContent>();
        if (content == null)
        {
            content = popUI.GetComponentInChildren<BaseUIContent>();
        }

        // Clearing it lets the next ShowPanel(GameObject) make the new panel current without
        // hiding anything.
        if (popUI == currUIObject)
        {
            currUIObject = null;
        }

        content.hide();
    }

}
