// Jobs 123-133 (the account screen and its pop-ups, the system dialogs, tips, toasts, the guide
// and the team battle scene), each run from scene 0 against the server stand-in with the commands
// a user types.
using System.IO;
using UnityEngine;
using Xunit;

public class SystemJobTests : JobTests
{
    /// <summary>
    /// Taps the head icon on the main page and waits until the role info of the account view is
    /// shown; the other helpers and many tests rely on it.
    /// </summary>
    void OpenAccount()
    {
        Harness.Run("click MainPage/Head_buttons/info2/Head");
        Until(() => Shown("AccountView(Clone)/RoleInfo"));
    }

    /// <summary>
    /// Needs the account view open: opens the title list, ticks the select toggle of the nth match
    /// of that path, confirms, and waits until the list is gone.
    /// </summary>
    void ChooseTitle(int nth)
    {
        Harness.Run("click AccountView(Clone)/ChangeTitle");
        Until(() => Shown("ChangeTitleContent(Clone)/ScrollView/Grid"));
        Harness.Run("click Grid/TitleItem(Clone)/select#" + nth);
        Harness.Run("click ChangeTitleContent(Clone)/ConfirmButton");
        Until(() => !Shown("ChangeTitleContent(Clone)"));
    }

    /// <summary>
    /// Closes the account view and builds it again, so a title change shows in the name label.
    /// </summary>
    void ReopenAccount()
    {
        Harness.Run("click AccountView(Clone)/CloseButton");
        Until(() => !Shown("AccountView(Clone)"));
        OpenAccount();
    }

    // Account and settings: jobs 123-127

    [Fact]
    public void Job123_ViewTheAccount()
    {
        Play("alice", "Aldric");
        OpenAccount();
        PlayerBasicInfoModel player = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
        // With no title chosen the name still ends in the four spaces that come before a title, as
        // the later name expectations show.
        Assert.Equal("Aldric    ", Label("AccountView(Clone)/RoleInfo/Name"));
        Assert.Equal("VIP 0", Label("AccountView(Clone)/RoleInfo/VipLv"));
        Assert.Equal("hero_001", Commands.Find("AccountView(Clone)/RoleInfo/roleIcon/hero1").GetComponent<UISprite>().spriteName);
        string info = Label("AccountView(Clone)/RoleInfo/Label");
        Assert.Contains(player.getPlayerId().ToString(), info);
        Assert.Contains(ModelManager.Instance.GetModel<RoleModel>().getNameByProfessionId("1"), info);
        // A new role shows zero experience out of the requirement for level 1.
        Assert.Contains("0/" + DataManager.Instance.GetData<roleLevelExpData>(1).exp, info);
        Harness.Run("click AccountView(Clone)/RoleInfo/TipsButton");
        Assert.True(Shown("AccountView(Clone)/AccountTips"));
        Harness.Run("click AccountView(Clone)/AccountTips");
        Assert.False(Shown("AccountView(Clone)/AccountTips"));
    }

    [Fact]
    public void Job124_ChangeTheSignature()
    {
        Play("alice", "Aldric");
        OpenAccount();
        Harness.Run("click AccountView(Clone)/ChangeSigin");
        Until(() => Shown("ChangeSiginContent(Clone)/txt/Input"));
        Harness.Run("type ChangeSiginContent(Clone)/txt/Input Fear no boss");
        Harness.Run("enter ChangeSiginContent(Clone)/txt/Input");
        Until(() => Label("AccountView(Clone)/RoleInfo/Signature") == "Fear no boss");
        Assert.False(Shown("ChangeSiginContent(Clone)"));
        // Every read or write of server account state in these tests is taken under server.Lock.
        lock (server.Lock) Assert.Equal("Fear no boss", server.Accounts["alice"].Player.signature);
    }

    [Fact]
    public void Job125_ChooseATitle()
    {
        Play("alice", "Aldric");
        OpenAccount();
        Harness.Run("click AccountView(Clone)/ChangeTitle");
        Until(() => Shown("ChangeTitleContent(Clone)/ScrollView/Grid"));
        // The two titles of the starter kit come first and can be picked; the others are locked.
        Assert.Equal("Novice", Label("Grid/TitleItem(Clone)/bg/title#1"));
        // isGet marks an owned title, and a hidden select#3 means the third item cannot be picked.
        Assert.True(Shown("Grid/TitleItem(Clone)/isGet") && !Shown("Grid/TitleItem(Clone)/select#3"));
        // The list must close before ChooseTitle opens it again.
        Harness.Run("click ChangeTitleContent(Clone)/CloseButton");
        Until(() => !Shown("ChangeTitleContent(Clone)"));
        ChooseTitle(1);
        // The first choice is checked in the client model and the second on the server, so both
        // ends of the request are covered.
        Until(() => ModelManager.Instance.GetModel<PlayerBasicInfoModel>().SelectedTitle == 1);
        ReopenAccount();
        // [00b5ff] is an NGUI colour tag placed in front of the title text.
        Assert.Equal("Aldric    [00b5ff]Novice", Label("AccountView(Clone)/RoleInfo/Name"));
        ChooseTitle(2);
        Until(() => { lock (server.Lock) return server.Accounts["alice"].SelectedTitle == 2; });
        ReopenAccount();
        Assert.Equal("Aldric    [00b5ff]Adventurer", Label("AccountView(Clone)/RoleInfo/Name"));
    }

    [Fact]
    public void Job126_ChangeTheSettings()
    {
        Play("alice", "Aldric");
        OpenAccount();
        Harness.Run("click AccountView(Clone)/HookSetting");
        Until(() => Shown("HookSetting(Clone)/down/musicOpen/sprite"));
        Harness.Run("click HookSetting(Clone)/down/musicOpen");
        Harness.Run("click HookSetting(Clone)/up/green/button");
        Harness.Run("click HookSetting(Clone)/OKButton");
        // getIsMusicOpen returns 0 once the OK press has reached the model with music turned off.
        Until(() => ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getIsMusicOpen() == 0);
        Assert.False(Shown("HookSetting(Clone)"));
        // After the green button is clicked, the saved sell mask equals 1 << 2, which is 4.
        Assert.Equal(1 << 2, ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getIsSellEquip());
        Harness.Run("click AccountView(Clone)/HookSetting");
        Until(() => Shown("HookSetting(Clone)/up/green/button/Sprite"));
        // The reopened panel is drawn from the saved settings: music unticked while sound stays
        // ticked.
        Assert.False(Shown("HookSetting(Clone)/down/musicOpen/sprite"));
        Assert.True(Shown("HookSetting(Clone)/down/soundOpen/sprite"));
    }

    [Fact]
    public void Job127_SendFeedbackAndReadTheReplies()
    {
        Play("alice", "Aldric");
        OpenAccount();
        Harness.Run("click AccountView(Clone)/GM");
        Until(() => Shown("GM(Clone)/bug/enter_word/Input"));
        Harness.Run("click GM(Clone)/bug/SubmitButton");
        // Submitting before any text is typed must raise a notice instead of sending.
        Until(() => Harness.Run("show NoticePanel").Contains("empty！"));
        Harness.Run("type GM(Clone)/bug/enter_word/Input My sword vanished");
        Harness.Run("click GM(Clone)/bug/types/Bug");
        // The chosen type button switches to this sprite.
        Assert.Equal("B_yuanzhen_2", Commands.Find("GM(Clone)/bug/types/Bug").GetComponent<UISprite>().spriteName);
        Harness.Run("click GM(Clone)/bug/SubmitButton");
        Until(() => Harness.Run("show NoticePanel").Contains("谢谢您的支持！"));
        Harness.Run("click GM(Clone)/ListTab");
        // A second feed item must appear. The first holds the new feedback under the role name,
        // and the second must have some text.
        Until(() => Shown("GM(Clone)/chack/Scroll View/FeedItem(Clone)#2"));
        Assert.Equal("Aldric", Label("FeedItem(Clone)/Title#1"));
        Assert.Equal("My sword vanished", Label("FeedItem(Clone)/Content#1"));
        Assert.NotEqual("", Label("FeedItem(Clone)/Content#2"));
        // The server stores the chosen type as the string bug.
        lock (server.Lock) Assert.Equal("bug", server.Accounts["alice"].Feedbacks[0]["type"]);
    }

    // System UI: jobs 128-133

    [Fact]
    public void Job128_AnItemTooltipClosesWithATapOnTheModal()
    {
        Play("alice", "Aldric");
        Harness.Run("click MainPage/Head_buttons/buttons_s/LoginRewards");
        Until(() => Shown("LoginRewardPanel(Clone)/contents/Scroll View/Grid/3/Table/20101"));
        Harness.Run("click Grid/3/Table/20101");
        // Opening a tooltip also puts up the modal layer under /UI Root.
        Until(() => Shown("Table/20101/20101/Label") && Shown("/UI Root/ToolTip Modal/Modal"));
        itemData ruby = DataManager.Instance.GetData<itemData>(20101);
        // The tooltip text is the item name, a newline, a white colour tag, then the description.
        Assert.Equal(ruby.name + "\n[ffffff]" + ruby.desc, Label("Table/20101/20101/Label"));
        // A second tooltip adds a second modal; one tap on a modal takes both away.
        Harness.Run("click Grid/2/Table/60001");
        Until(() => Shown("Table/60001/60001/Label"));
        Harness.Run("wait 0.1");
        Harness.Run("click /UI Root/ToolTip Modal/Modal");
        Until(() => !Shown("Table/20101/20101") && !Shown("Table/60001/60001") && !Shown("/UI Root/ToolTip Modal"));
    }

    [Fact]
    public void Job129_TheMainPageHelp()
    {
        Play("alice", "Aldric");
        // The click is repeated until the notice is gone, because Help later shows the same
        // PublicNotice panel and the check must see it reopen.
        Until(() => { Harness.Run("click PublicNotice(Clone)/CloseButton"); return !Shown("PublicNotice(Clone)"); });
        Harness.Run("click MainPage/Head_buttons/buttons_s/Help");
        Until(() => Shown("PublicNotice(Clone)"));
        Assert.Equal(Lang("@HelpTitle"), Label("PublicNotice(Clone)/Title"));
        // The content must match Help.txt under Resources/Help next to the test binaries.
        Assert.Equal(File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "Resources", "Help", "Help.txt")), Label("PublicNotice(Clone)/Content"));
    }

    [Fact]
    public void Job130_TheConfirmTipAndAlertDialogs()
    {
        Play("alice", "Aldric");
        // ok is shared by the confirm and tip dialogs, which is why it reaches 2 after the tip.
        int ok = 0, cancel = 0;
        Params confirm = new Params();
        confirm.Set("title", "Sell");
        confirm.Set("text", "Sell it?");
        // The OK delegate type is the one declared on TipPanel, even for the confirm dialog.
        confirm.Set("onOKButtonClick", new TipPanel.OKButtoClickDelegate(() => ok++));
        confirm.Set("onCancelButtonClick", new ConfirmPanel.CancelButtonClickDelegate(() => cancel++));
        ApplicationFacade.GetInstance().SendNotification("ShowConfirmPanel", confirm);
        // The label is read right after the notification without waiting, so the panel must be
        // built synchronously.
        Assert.Equal("Sell it?", Label("Confirm Panel(Clone)/Text Background/Label"));
        Harness.Run("click Confirm Panel(Clone)/Grid/Cancel Button");
        // Cancel runs its delegate but leaves the panel up, since OK is clicked on it next.
        Assert.Equal(1, cancel);
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        Assert.Equal(1, ok);
        // Closing after OK is waited for, not asserted at once.
        Until(() => !Shown("Confirm Panel(Clone)"));

        Params tip = new Params();
        tip.Set("text", "Done.");
        tip.Set("onOKButtonClick", new TipPanel.OKButtoClickDelegate(() => ok++));
        ApplicationFacade.GetInstance().SendNotification("ShowTipPanel", tip);
        Assert.Equal("Done.", Label("Tip Panel(Clone)/Text Background/Label"));
        Harness.Run("click Tip Panel(Clone)/Grid/OK Button");
        Assert.Equal(2, ok);
        Until(() => !Shown("Tip Panel(Clone)"));

        Params alert = new Params();
        alert.Set("text", "Not now.");
        ApplicationFacade.GetInstance().SendNotification("ShowAlert", alert);
        Assert.Equal("Not now.", Label("/UI Root/Alert(Clone)/Label"));
        // The alert has no button to press; the test waits for it to go away by itself.
        Until(() => !Shown("/UI Root/Alert(Clone)"));
    }

    [Fact]
    public void Job131_AToastShowsAndGoes()
    {
        Play("alice", "Aldric");
        Harness.Run("click MainPage/middle_buttons/arena");
        Until(() => Harness.Run("show NoticePanel").Contains(Lang("@AreaFightValue")));
        // The toast leaves NoticePanel without any input.
        Until(() => !Shown("NoticePanel/TempNotice(Clone)"));
    }

    [Fact]
    public void Job132_TheGiftGuideStepIsKeptForTheRole()
    {
        Play("alice", "Aldric");
        Harness.Run("click MainPage/Head_buttons/buttons_s/NewGift");
        Until(() => ModelManager.Instance.GetModel<PlayerBasicInfoModel>().IsFetchGift());
        // Taking the gift records guide step 1.
        Assert.Equal(1, GuideManager.Instance.HasStep(1));
        OpenAccount();
        Harness.Run("click AccountView(Clone)/Logout");
        // Logging out must end on the login screen with ServerId 1 kept in PlayerPrefs, so the
        // next login can go straight to the main page.
        Until(() => Shown("Login(Clone)") && !Shown("MainMenu(Clone)") && PlayerPrefs.GetInt("ServerId") == 1);
        Harness.Run("click Login(Clone)/Login");
        Until(() => Shown("MainMenu(Clone)/MainPage"));
        // The guide hand on the gift button stays hidden after logging in again, so the step is
        // kept for the role.
        Assert.False(Shown("MainPage/Head_buttons/buttons_s/NewGift/Hand"));
    }

    [Fact]
    public void Job133_TheTeamBattleScene()
    {
        Play("alice", "Aldric");
        Harness.Run("click MainPage/middle_buttons/teamwork");
        // The team battle scene object is shown while the regular battle one is not.
        Until(() => Shown("MainMenu(Clone)/TeamBattleMainId") && !Shown("MainMenu(Clone)/BattleId"));
        // Module 15 (opcodes 15xxx) has no screen in src: its command takes the push and does nothing.
        var commands = (System.Collections.Generic.IDictionary<string, System.Type>)typeof(PureMVC.Patterns.Facade)
            .GetField("m_commandMap", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ApplicationFacade.GetInstance());
        // The module of a 15002 packet, as a string, is the key under which TeamBattleCommand must
        // be registered.
        Assert.Equal(typeof(TeamBattleCommand), commands[Packet.createPacket(15002, null).getModula().ToString()]);
        // The push is sent straight from the server account, and 0.3 seconds later the log must
        // hold no error.
        lock (server.Lock) server.Accounts["alice"].Connection.Send(15002, null);
        Harness.Run("wait 0.3");
        Assert.DoesNotContain("[Error]", Harness.Log);
    }

    // The rules the jobs rest on

    [Fact]
    public void ATitleNotWonIsRefusedAndNoneCanBeChosen()
    {
        Play("alice", "Aldric");
        // Asks for title 5 directly with opcode 206, without the locked list item.
        PacketManager.getInstance().sendProto(206, new PlayerTitle.ChooseTitleId { titleId = 5 });
        // The refusal shows the PARAMS_INVALID error text as a notice.
        Until(() => Harness.Run("show NoticePanel").Contains(DataManager.Instance.getErrorCode((int)Status.error.PARAMS_INVALID)));
        // The server keeps 0, meaning no title.
        lock (server.Lock) Assert.Equal(0, server.Accounts["alice"].SelectedTitle);
        OpenAccount();
        ChooseTitle(1);
        // The chosen title is marked; a tap on the marked title picks none.
        Harness.Run("click AccountView(Clone)/ChangeTitle");
        Until(() => Shown("ChangeTitleContent(Clone)/ScrollView/Grid"));
        Assert.True(Shown("Grid/TitleItem(Clone)/select/Sprite"));
        // Clicking the ticked toggle again unticks it, so confirming sends no title and the server
        // goes back to 0.
        Harness.Run("click Grid/TitleItem(Clone)/select#1");
        Assert.False(Shown("Grid/TitleItem(Clone)/select/Sprite"));
        Harness.Run("click ChangeTitleContent(Clone)/ConfirmButton");
        Until(() => { lock (server.Lock) return server.Accounts["alice"].SelectedTitle == 0; });
    }

    [Fact]
    public void TheSettingsShowTheSavedMaskAndCancelKeepsThem()
    {
        Play("alice", "Aldric");
        int bossTimes;
        lock (server.Lock)
        {
            // The saved mask gets bits 1 and 4 (2 + 16 = 18), and bossFightTimes is noted so the
            // end can show that saving settings leaves it unchanged.
            server.Accounts["alice"].State.autoSellEquip = (1 << 1) | (1 << 4);
            bossTimes = server.Accounts["alice"].State.bossFightTimes;
        }
        OpenAccount();
        Harness.Run("click AccountView(Clone)/HookSetting");
        Until(() => Shown("HookSetting(Clone)/down/musicOpen/sprite"));
        Harness.Run("click HookSetting(Clone)/down/chatClose");
        // Cancel drops the chat change, so chatClose stays 0 on the server.
        Harness.Run("click HookSetting(Clone)/CancelButton");
        Until(() => !Shown("HookSetting(Clone)"));
        lock (server.Lock) Assert.Equal(0, server.Accounts["alice"].State.chatClose);
        // A push 107 redraws an open panel from the state it carries.
        Harness.Run("click AccountView(Clone)/HookSetting");
        Until(() => Shown("HookSetting(Clone)/down/musicOpen/sprite"));
        lock (server.Lock) server.Accounts["alice"].Connection.Send(107, server.Accounts["alice"].State);
        // With bits 1 and 4 set, white and purple are ticked, while green, which maps to bit 2,
        // stays unticked.
        Until(() => Shown("HookSetting(Clone)/up/white/button/Sprite") && Shown("HookSetting(Clone)/up/purple/button/Sprite"));
        Assert.False(Shown("HookSetting(Clone)/up/green/button/Sprite"));
        Harness.Run("click HookSetting(Clone)/down/chatClose");
        // This time OK saves the chat toggle, and the mask and boss fight count must come back
        // unchanged.
        Harness.Run("click HookSetting(Clone)/OKButton");
        Until(() => { lock (server.Lock) return server.Accounts["alice"].State.chatClose == 1; });
        lock (server.Lock)
        {
            Assert.Equal((1 << 1) | (1 << 4), server.Accounts["alice"].State.autoSellEquip);
            Assert.Equal(bossTimes, server.Accounts["alice"].State.bossFightTimes);
        }
    }
}
