// Jobs 1-16 (sign-in, entering the game, the session and the main page), each run from scene 0
// against the server stand-in with the commands a user types.
using System.IO;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class SessionJobTests : JobTests
{
    // Session: jobs 1-8

    [Fact]
    public void Job01_SignInThroughTheSdkAndPickAServer()
    {
        // SignIn leaves the login screen showing the stored server name, with the user name filled
        // in.
        SignIn("alice");
        Assert.Equal(PlayerPrefs.GetString("ServerNameKey"), Label("Login(Clone)/SelectServer/ServerLabel"));
        Assert.Equal("alice", Commands.Find("Login(Clone)/UserNameInput").GetComponent<UIInput>().value);
        Harness.Run("click Login(Clone)/SelectServer");
        Until(() => Shown("SeverList(Clone)/Container/serverList/serverScroller/Grid"));
        Harness.Run("click serverList/serverScroller/Grid/ServerItem(Clone)#2");
        // The item addressed as #2 is expected to store ServerId 2, after which the label follows
        // the new ServerNameKey.
        Until(() => PlayerPrefs.GetInt("ServerId") == 2);
        Assert.Equal(PlayerPrefs.GetString("ServerNameKey"), Label("Login(Clone)/SelectServer/ServerLabel"));
    }

    [Fact]
    public void Job02_EnterTheGameShowsRoleCreationForANewAccount()
    {
        // A fresh account has no role, so entering the game stops at role creation.
        EnterGame("alice");
        Assert.True(Shown("CreateRole(Clone)"));
        Assert.False(Shown("Login(Clone)"));
    }

    [Fact]
    public void Job03_CreateARoleAndATakenNameIsRefused()
    {
        // Playing alice first takes the name Aldric, so bob's attempt with that name must be
        // refused.
        Play("alice", "Aldric");
        EnterGame("bob");
        // Picking option 3 fills the description and the random button fills the name; each is
        // checked only as non-empty.
        Harness.Run("click CreateRole(Clone)/Container/3");
        Assert.NotEqual("", Label("CreateRole(Clone)/Container/DesLabel/Describe"));
        Harness.Run("click CreateRole(Clone)/RandomButton");
        Assert.NotEqual("", Label("CreateRole(Clone)/NameLabel/Label"));
        CreateRole("Aldric");
        // Until keeps polling until the notice panel holds the localized name-taken text, and the
        // creation screen stays up for a second try.
        Until(() => Harness.Run("show NoticePanel").Contains(Lang("@NameAlreadyExists")));
        Assert.True(Shown("CreateRole(Clone)"));
        CreateRole("Brenna");
        Until(() => Shown("MainMenu(Clone)"));
    }

    [Fact]
    public void Job04_LoadingLeadsToTheMainMenuWithTheModelsFilled()
    {
        // Play returns only after loading, so the loading screen is already gone and the role and
        // player models are filled.
        Play("alice", "Aldric");
        Assert.False(Shown("Loading(Clone)"));
        Assert.Equal("Aldric", ModelManager.Instance.GetModel<RoleModel>().getMainRoleName());
        Assert.True(ModelManager.Instance.GetModel<PlayerBasicInfoModel>().IsInit);
    }

    [Fact]
    public void Job05_TheLoginNoticeShowsTheServersNotice()
    {
        SignIn("alice");
        Assert.Equal("Welcome. This server is a local stand-in.", Label("PublicNotice(Clone)/Content"));
    }

    [Fact]
    public void Job06_ReconnectAfterTheSocketDrops()
    {
        Play("alice", "Aldric");
        // Both ports are kept before Stop so the server comes back on the same ports the client
        // last used.
        int http = server.HttpPort, tcp = server.TcpPort;
        server.Stop();
        // The drop shows up as the tip panel titled with the socket-out text.
        Until(() => Shown("Tip Panel(Clone)") && Label("Tip Panel(Clone)/Title/Label") == Lang("@SocketOutTitle"));
        server.Start(http, tcp);
        // OK starts the reconnect, and the main page showing Aldric again shows that the session
        // came back.
        Harness.Run("click Tip Panel(Clone)/Grid/OK Button");
        Until(() => Shown("MainMenu(Clone)/MainPage") && Label("MainPage/Head_buttons/info2/Name") == "Aldric");
    }

    [Fact]
    public void Job07_ASecondLoginElsewhereKicksBackToLogin()
    {
        Play("alice", "Aldric");
        using (TcpClient other = new TcpClient("127.0.0.1", server.TcpPort))
        {
            MemoryStream packet = new MemoryStream();
            // A second raw connection sends a login packet, opcode 1000, with the same puid.
            Packet.createPacket(1000, new Login.HPLogin { puid = "alice" }).writeToStream(packet);
            // GetBuffer may be longer than what was written, so only Position bytes are sent.
            other.GetStream().Write(packet.GetBuffer(), 0, (int)packet.Position);
            // The bare show output is searched, not only the notice panel.
            Until(() => Harness.Run("show").Contains(Lang("@DuplicateLogin")));
            Harness.Run("click Tip Panel(Clone)/Grid/OK Button");
            // After OK the client is back at login and the main menu is gone.
            Until(() => Shown("Login(Clone)") && !Shown("MainMenu(Clone)"));
        }
    }

    [Fact]
    public void Job08_LogOutReturnsToTheLoginScreen()
    {
        Play("alice", "Aldric");
        // The head button opens the account view that holds Logout.
        Harness.Run("click MainPage/Head_buttons/info2/Head");
        Until(() => Shown("AccountView(Clone)/Logout"));
        Harness.Run("click AccountView(Clone)/Logout");
        // Scene 0 again: the SDK signs in anew and the login screen shows the server.
        Until(() => Shown("Login(Clone)") && !Shown("MainMenu(Clone)") && Label("Login(Clone)/SelectServer/ServerLabel") == PlayerPrefs.GetString("ServerNameKey"));
    }

    // Main page: jobs 9-16

    [Fact]
    public void Job09_ThePlayerSummary()
    {
        Play("alice", "Aldric");
        PlayerBasicInfoModel player = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
        Assert.Equal("Aldric", Label("MainPage/Head_buttons/info2/Name"));
        // The diamond label shows getGold, and a fresh role is VIP0.
        Assert.Equal(player.getGold() + "", Label("MainPage/Head_buttons/info1/Diamond"));
        Assert.Equal("VIP0", Label("MainPage/Head_buttons/info2/Vip"));
    }

    [Fact]
    public void Job10_TheNewbieGift()
    {
        Play("alice", "Aldric");
        // The hand marks the gift as unclaimed; it must go once the model records the fetch and
        // the reward notice shows.
        Assert.True(Shown("MainPage/Head_buttons/buttons_s/NewGift/Hand"));
        Harness.Run("click MainPage/Head_buttons/buttons_s/NewGift");
        Until(() => ModelManager.Instance.GetModel<PlayerBasicInfoModel>().IsFetchGift() && Harness.Run("show NoticePanel").Contains(Lang("@GetRewardMSG")));
        Assert.False(Shown("MainPage/Head_buttons/buttons_s/NewGift/Hand"));
    }

    [Fact]
    public void Job11_TheRechargeShortcut()
    {
        Play("alice", "Aldric");
        Harness.Run("click MainPage/Head_buttons/buttons_s/FirstRecharge");
        Until(() => Shown("Recharge(Clone)"));
    }

    [Fact]
    public void Job12_TheLoginRewardShortcut()
    {
        Play("alice", "Aldric");
        Harness.Run("click MainPage/Head_buttons/buttons_s/LoginRewards");
        Until(() => Shown("LoginRewardPanel(Clone)"));
    }

    [Fact]
    public void Job13_ReadTheNotices()
    {
        Play("alice", "Aldric");
        // Close is clicked on each poll until the notice is hidden, so the step works whether or
        // not the notice has appeared yet.
        Until(() => { Harness.Run("click PublicNotice(Clone)/CloseButton"); return !Shown("PublicNotice(Clone)"); });
        Harness.Run("click MainPage/Head_buttons/buttons_s/PublicNoticeBtn");
        // The button reopens the same notice text that the login showed.
        Until(() => Shown("PublicNotice(Clone)") && Label("PublicNotice(Clone)/Content") == "Welcome. This server is a local stand-in.");
    }

    [Fact]
    public void Job14_NavigateFromTheMainPage()
    {
        Play("alice", "Aldric");
        Harness.Run("click MainPage/middle_buttons/shop");
        // Only the shop page is shown; the battle page is hidden.
        Until(() => Shown("MainMenu(Clone)/ShopId") && !Shown("MainMenu(Clone)/BattleId"));
    }

    [Fact]
    public void Job15_TheSystemMarquee()
    {
        Play("alice", "Aldric");
        Until(() => Shown("SystemNotice(Clone)/FlyNoticeBg"));
        // The marquee names the role that joined.
        Assert.Equal("Aldric has joined the game.", Label("SystemNotice(Clone)/FlyNoticeBg/FlyNoticeText"));
    }

    [Fact]
    public void Job16_TheDayLoginTip()
    {
        Play("alice", "Aldric");
        // The tip text comes from day-login data entry 1.
        Assert.Equal(DataManager.Instance.GetData<activityDayLoginData>(1).desc, Label("MainPage/button_s/DayLoginTips"));
    }
}
