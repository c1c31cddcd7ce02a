// Jobs 108-114 (the arena) and 121-122 (the profession ranking), each run from scene 0 against the
// server stand-in with the commands a user types.
using GameServer;
using Status;
using Xunit;

public class ArenaJobTests : JobTests
{
    // A player whose role is level 10, strong enough for the arena (set on the server, seen from
    // the next session on).
    void Veteran(string account, string role)
    {
        Play(account, role);
        lock (server.Lock) server.Accounts[account].MainRole.level = 10;
        EnterGame(account);
        Until(() => Shown("MainMenu(Clone)/MainPage"));
    }

    void OpenArena()
    {
        Harness.Run("click MainPage/middle_buttons/arena");
        Until(() => Shown("ArenaId/Tab Views/Challenge View/List Background/Scroll View/Grid/Challenge List Item(Clone)"));
    }

    [Fact]
    public void Job108_MyArenaInfoAndOpponents()
    {
        Veteran("alice", "Aldric");
        OpenArena();
        System.IO.File.WriteAllText("/tmp/at/show.txt", Harness.Run("show ArenaId") + "\n----\n" + Harness.Log);
    }
}
