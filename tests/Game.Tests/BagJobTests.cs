// Jobs 17-25 (the bag and its items), each run from scene 0 against the server stand-in with the
// commands a user types.
using UnityEngine;
using Xunit;

public class BagJobTests : JobTests
{
    // The bag scene opens as the new-player welfare panel's backpack button opens it.
    static void OpenBag()
    {
        Params p = new Params();
        p.Set(Params.ID, MainContain.SceneType.Bag);
        ApplicationFacade.GetInstance().SendNotification(MainContainMediator.CHANGE_SCENE, p);
        Until(() => Shown("MainMenu(Clone)/Bag/middle_contant/EquipScrollView/Grid/BagEquipItem(Clone)"));
    }

    // Adds items (id, count, ...) to alice's bag on the server and enters the game again, so that
    // the login sync brings them.
    void Stock(params int[] items)
    {
        lock (server.Lock)
        {
            GameServer.Account acc = server.Accounts["alice"];
            for (int i = 0; i < items.Length; i += 2)
            {
                int itemId = items[i];
                Item.ItemInfo item = acc.Items.Find(x => x.itemId == itemId);
                if (item == null) acc.Items.Add(item = new Item.ItemInfo { id = server.NextId(), itemId = itemId });
                item.count += items[i + 1];
            }
        }
        EnterGame("alice");
        Until(() => Shown("MainMenu(Clone)/MainPage"));
    }

    static int Count(int itemId) { return ModelManager.Instance.GetModel<ItemModel>().getItemCount(itemId); }

    static bool Toast(string text) { return Harness.Run("show NoticePanel").Contains(text); }

    // Opens the item tab and taps the item's tile.
    static void TapItem(int itemId)
    {
        Harness.Run("click Bag/middle_contant/Tips/wupin");
        string tile = "ItemScrollView/Grid/" + ModelManager.Instance.GetModel<ItemModel>().getItemInfo(itemId).id;
        Until(() => Shown(tile));
        Harness.Run("click " + tile);
        Until(() => Shown("ToolUse(Clone)/bt_submit"));
    }

    [Fact]
    public void Scratch()
    {
        Play("alice", "Aldric");
        Stock(70001, 2, 70002, 12, 94002, 3, 95001, 3, 10002, 1, 10003, 1, 10004, 1, 10005, 1, 10006, 1, 10007, 2, 94001, 5, 10017, 1);
        OpenBag();
        TapItem(70001);
        System.Console.WriteLine("SHOW1>>\n" + Harness.Run("show ToolUse(Clone)"));
        Harness.Run("click ToolUse(Clone)/bt_submit");
        Until(() => Count(70001) == 1);
        Harness.Run("wait 0.3");
        System.Console.WriteLine("SHOW2>>\n" + Harness.Run("show NoticePanel") + "\n" + Harness.Run("show ItemScrollView"));
        TapItem(70002);
        Harness.Run("click ToolUse(Clone)/bt_cancel");
        Until(() => Count(70002) == 2);
        TapItem(70002);
        Harness.Run("click ToolUse(Clone)/bt_cancel");
        Harness.Run("wait 0.5");
        System.Console.WriteLine("SHOW3>>\n" + Harness.Run("show NoticePanel"));
        TapItem(20101);
        Harness.Run("click ToolUse(Clone)/bt_submit");
        Until(() => Shown("GemLevelUp(Clone)"));
        System.Console.WriteLine("SHOW4>>\n" + Harness.Run("show GemLevelUp(Clone)"));
        Harness.Run("click GemLevelUp(Clone)/LevelUpButton");
        Harness.Run("wait 0.5");
        System.Console.WriteLine("SHOW5>>\n" + Harness.Run("show GemLevelUp(Clone)") + Harness.Run("show NoticePanel"));
        Harness.Run("click GemLevelUp(Clone)/CloseButton");
        TapItem(90003);
        Harness.Run("click ToolUse(Clone)/bt_submit");
        Until(() => Shown("BookSynthesisView(Clone)"));
        System.Console.WriteLine("SHOW6>>\n" + Harness.Run("show BookSynthesisView(Clone)"));
        Harness.Run("click BookSynthesisView(Clone)/SynthesisButton");
        Harness.Run("wait 0.5");
        System.Console.WriteLine("SHOW7>>\n" + Harness.Run("show NoticePanel"));
        Harness.Run("click BookSynthesisView(Clone)/CloseButton");
        TapItem(95001);
        Harness.Run("click ToolUse(Clone)/bt_submit");
        Until(() => Shown("RuneSynthesisView(Clone)"));
        Harness.Run("click RuneSynthesisView(Clone)/SynthesisButton");
        Until(() => Count(95002) == 1);
        System.Console.WriteLine("SHOW8>>\n" + Harness.Run("show RuneSynthesisView(Clone)"));
        Harness.Run("click RuneSynthesisView(Clone)/CloseButton");
        TapItem(10007);
        Harness.Run("click ToolUse(Clone)/bt_cancel");
        Until(() => Shown("ExchangeWordPanel(Clone)"));
        System.Console.WriteLine("SHOW9>>\n" + Harness.Run("show ExchangeWordPanel(Clone)"));
        Harness.Run("click ExchangeWordPanel(Clone)/middle_contant/RoleAttribute/Grid/1/exchangeBt");
        Until(() => Count(10002) == 0);
        TapItem(10007);
        Harness.Run("click ToolUse(Clone)/bt_submit");
        Until(() => Shown("RecycleToolPanel(Clone)"));
        System.Console.WriteLine("SHOW10>>\n" + Harness.Run("show RecycleToolPanel(Clone)"));
        Harness.Run("click RecycleToolPanel(Clone)/bt_Confi");
        Until(() => Count(10007) == 0);
        Harness.Run("wait 0.3");
        System.Console.WriteLine("SHOW11>>\n" + Harness.Run("show NoticePanel"));
        TapItem(10017);
        System.Console.WriteLine("SHOW12>>\n" + Harness.Run("show ToolUse(Clone)"));
        System.IO.File.WriteAllText("/tmp/bagx/log.txt", Harness.Log);
    }
}
