// Rules of the server push commands, driven the way NetEventsDelegate drives them: a Packet sent
// as the notification named by its module.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Host;
using Xunit;

public class CommandTests
{
    /// <summary>
    /// The loading indicator: the tests check its activeSelf to see whether a loading is still
    /// running.
    /// </summary>
    GameObject loadingMC;
    /// <summary>
    /// Holds the NoticeManager; Notices reads every label found under it.
    /// </summary>
    GameObject manager;

    // Scene objects the managers look up, the managers as InitCommand adds them, the game's data
    // and fresh models.
    void StartGame()
    {
        // The scene is reset first so each test builds its own UI Root, Manager and LoadingMC
        // tree.
        Engine.Reset();
        GameObject uiRoot = new GameObject("UI Root");
        manager = new GameObject("Manager");
        manager.transform.parent = uiRoot.transform;
        loadingMC = new GameObject("LoadingMC");
        loadingMC.transform.parent = manager.transform;
        // LoadingMC starts inactive, so an inactive flag after a push means the loading ended.
        loadingMC.SetActive(false);
        NoticeManager.Instance = manager.AddComponent<NoticeManager>();
        NoticeManager.Instance.Init();
        LoadingMCManager.Instance = manager.AddComponent<LoadingMCManager>();
        // The data is destroyed and loaded again, then the models and the facade are cleared, so
        // each test starts from fresh data, models and facade.
        DataManager.Instance.Destroy();
        DataManager.Instance.Load();
        ModelManager.Instance.ClearModel();
        ApplicationFacade.ResetInstance();
    }

    static void Push(int opcode, object proto)
    {
        Packet packet = Packet.createPacket(opcode, proto);
        // The notification's name is the packet's module number as a string.
        ApplicationFacade.GetInstance().SendNotification(packet.getModula().ToString(), packet);
    }

    List<string> Notices()
    {
        // Ten frames are run so queued notices get drawn before the labels are read.
        for (int i = 0; i < 10; i++) Engine.RunFrame();
        List<string> texts = new List<string>();
        foreach (UILabel label in manager.GetComponentsInChildren<UILabel>()) texts.Add(label.text);
        return texts;
    }

    static PlayerBasicInfoModel PlayerModel()
    {
        return ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
    }

    [Fact]
    public void ModuleFourShowsServerErrorsButSkillRepliesOnlyEndTheirLoading()
    {
        StartGame();
        // Two loadings are started: the upgrade request's and the skill sync's.
        LoadingMCManager.Instance.StartLoading(IXVEVO.code.SKILL_UPGRADE_C.ToString());
        LoadingMCManager.Instance.StartLoading(SkillSyncCommand.LOADING_NAME);
        // A SKILL_UPGRADE_S reply with no body ends the loading and shows no notice.
        Push((int)IXVEVO.code.SKILL_UPGRADE_S, null);
        Assert.False(loadingMC.activeSelf);
        Assert.Empty(Notices());

        LoadingMCManager.Instance.StartLoading(IXVEVO.code.SKILL_UPGRADE_C.ToString());
        // An error on module 4 whose hpCode names the upgrade request ends that loading and shows
        // the text for errCode 1.
        Push(4, new Status.HPErrorCode { hpCode = (int)IXVEVO.code.SKILL_UPGRADE_C, errCode = 1 });
        Assert.False(loadingMC.activeSelf);
        Assert.Equal(new[] { DataManager.Instance.getErrorCode(1) }, Notices());
    }

    [Fact]
    public void AttributeChangeSetsValuesByAttributeIdAndRefreshes()
    {
        StartGame();
        int refreshes = 0;
        // Counts refresh events, to show that one push refreshes once, not once per attribute.
        ModelManager.Instance.AddModelListenner(ConsumCommand.ATTRIBUTE_REFRASH, delegate { refreshes++; });
        Player.HPAttributeChange change = new Player.HPAttributeChange();
        // Gold, reputation and boss times each land in their own field by attrId.
        change.attrs.Add(new Attribute.Attr { attrId = (int)Const.playerAttr.GOLD, attrValue = 500 });
        change.attrs.Add(new Attribute.Attr { attrId = (int)Const.playerAttr.REPUTATION_VALUE, attrValue = 70 });
        change.attrs.Add(new Attribute.Attr { attrId = (int)Const.playerAttr.BOSS_TIMES, attrValue = 2 });
        Push(117, change);
        Assert.Equal(500, PlayerModel().getGold());
        Assert.Equal(70, PlayerModel().getReputationValue());
        Assert.Equal(2, PlayerModel().BossFightTimes);
        Assert.Equal(1, refreshes);
    }

    [Fact]
    public void RewardsAddAndConsumptionsSubtract()
    {
        StartGame();
        Player.HPAttributeChange change = new Player.HPAttributeChange();
        change.attrs.Add(new Attribute.Attr { attrId = (int)Const.playerAttr.GOLD, attrValue = 100 });
        // Module 117 sets the gold to 100; the reward then adds 50, giving 150.
        Push(117, change);

        Reward.HPPlayerReward reward = new Reward.HPPlayerReward();
        reward.rewards.Add(new Reward.RewardItem { itemType = 10000, itemId = (int)Const.playerAttr.GOLD, itemCount = 50 });
        reward.itemInfos.Add(new Item.ItemInfo { id = 1, itemId = 60001, count = 5 });
        Push(109, reward);
        Assert.Equal(150, PlayerModel().getGold());

        Reward.HPPlayerConsume consume = new Reward.HPPlayerConsume();
        consume.consumeItems.Add(new Reward.ConsumeItem { type = (int)Const.changeType.CHANGE_GOLD, count = 30 });
        consume.consumeItems.Add(new Reward.ConsumeItem { type = (int)Const.changeType.CHANGE_TOOLS, itemId = 60001, count = 2 });
        // The consumption subtracts 30 gold (150 to 120) and 2 of item 60001 (5 to 3).
        Push(110, consume);
        Assert.Equal(120, PlayerModel().getGold());
        Assert.Equal(3, ModelManager.Instance.GetModel<ItemModel>().getItemCount(60001));
    }
}
