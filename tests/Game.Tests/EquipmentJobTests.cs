// Jobs 26-35 (equipment, gems, the godly pop-ups and another player's gear) and the smelting jobs
// S1-S4, each run from scene 0 against the server stand-in with the commands a user types; a
// state that play would take long to reach is set in the server.
using System;
using GameServer;
using Player;
using Xunit;

public class EquipmentJobTests : JobTests
{
    // Plays alice's new warrior, changes her account on the server, then enters the game again.
    void PlayWith(Action<Account> setUp)
    {
        Play("alice", "Aldric");
        lock (server.Lock) setUp(server.Accounts["alice"]);
        EnterGame("alice");
        Until(() => Shown("MainMenu(Clone)/MainPage"));
    }

    // The bag scene opens as the new-player welfare panel's backpack button opens it.
    static void OpenBag()
    {
        Params p = new Params();
        p.Set(Params.ID, MainContain.SceneType.Bag);
        ApplicationFacade.GetInstance().SendNotification(MainContainMediator.CHANGE_SCENE, p);
        Until(() => Shown("MainMenu(Clone)/Bag/middle_contant/EquipScrollView/Grid/BagEquipItem(Clone)"));
    }

    // Taps the bag's tile of the piece with that equip id and waits for its detail.
    static void TapPiece(int equipId)
    {
        string tile = null;
        for (int i = 1; tile == null; i++)
        {
            string path = "EquipScrollView/Grid/BagEquipItem(Clone)#" + i;
            if (Commands.Find(path).GetComponent<BaseEquip>().GetEquipInfo().equipId == equipId) tile = path;
        }
        Harness.Run("click " + tile);
        Until(() => Shown("EquipOpContent(Clone)"));
    }

    static bool Notice(string text) { return Harness.Run("show NoticePanel").Contains(text); }

    [Fact]
    public void Job26_ViewAPiecesDetail()
    {
        Play("alice", "Aldric");
        OpenBag();
        TapPiece(40101);
        Assert.Contains("Lv1 Rusty Sword", Label("EquipOpContent(Clone)/txt/LevelAndNameLabel"));
        Assert.Contains("Damage 10 - 20", Label("EquipOpContent(Clone)/txt/DescribeLabel"));
        Assert.Contains("Score: 30", Label("EquipOpContent(Clone)/txt/DescribeLabel"));
        Assert.True(Shown("EquipOpContent(Clone)/CellBtn") && !Shown("EquipOpContent(Clone)/UnloadBtn") && !Shown("EquipOpContent(Clone)/BaptizeBtn"));
    }
}
