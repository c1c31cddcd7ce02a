// The ground of the job tests: the server stand-in in-process on free ports, scene 0 from Player,
// and the steps every job starts with (sign in, enter the game, create a role).
using System;
using UnityEngine;
using Xunit;

public abstract class JobTests : IDisposable
{
    protected readonly GameServer.Server server = new GameServer.Server();

    protected JobTests() { server.Start(0, 0); }

    public void Dispose() { PacketManager.getInstance().Destory(); server.Stop(); }

    protected static void Until(Func<bool> condition) { Assert.True(Harness.RunUntil(condition, 8), Harness.Log); }

    protected static bool Shown(string path) { return Commands.Find(path) != null; }

    protected static string Label(string path) { return Commands.Find(path).GetComponent<UILabel>().text; }

    protected static string Lang(string key) { return DataManager.Instance.parseLanSymbol(key); }

    protected void SignIn(string account)
    {
        Environment.SetEnvironmentVariable("SDK_ACCOUNT", account);
        Harness.Start("http://127.0.0.1:" + server.HttpPort + "/api2/");
        Until(() => Shown("Login(Clone)") && PlayerPrefs.GetInt("ServerId") == 1 && Shown("PublicNotice(Clone)"));
    }

    protected void EnterGame(string account)
    {
        SignIn(account);
        Harness.Run("click Login(Clone)/Login");
        Until(() => Shown("CreateRole(Clone)") || Shown("MainMenu(Clone)"));
        Harness.Run("wait 0.2");
    }

    protected void CreateRole(string name)
    {
        Harness.Run("click CreateRole(Clone)/Container/1");
        Harness.Run("type CreateRole(Clone)/NameLabel " + name);
        Harness.Run("click CreateRole(Clone)/CreateButton");
    }

    protected void Play(string account, string name)
    {
        EnterGame(account);
        CreateRole(name);
        Until(() => Shown("MainMenu(Clone)/MainPage"));
    }

    // Plays a new role, lets the test set up the account's state on the server, then enters the
    // game again so the client has it.
    private protected void PlayWith(string account, Action<GameServer.Account> setUp)
    {
        Play(account, "Aldric");
        lock (server.Lock) setUp(server.Accounts[account]);
        EnterGame(account);
        Until(() => Shown("MainMenu(Clone)/MainPage"));
    }

    // The bag opens from the main menu's scene bar.
    protected static void OpenBag()
    {
        Harness.Run("click MainMenu(Clone)/SceneBar/Bag");
        Until(() => Shown("MainMenu(Clone)/Bag/middle_contant/EquipScrollView/Grid/BagEquipItem(Clone)"));
    }
}
