// Jobs 36-38 (mail) and 54-57 (chat), each run from scene 0 against the server stand-in with the
// commands a user types. A second player is a raw TCP client that logs in and creates a role.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using Mail;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test gets its own in-process server from JobTests and reaches the game through Play or
/// PlayWith, so it always starts from a freshly created role and the server's starter data for the
/// test account.
/// </summary>
public class MailJobTests : JobTests
{
    /// <summary>
    /// Rows under this grid are named by mail id, so the tests build a row's path as Grid + "/" +
    /// id and reach its info text and its reward and delete buttons through it.
    /// </summary>
    const string Grid = "Mail(Clone)/mailContainer/Grid";
    /// <summary>
    /// Shown(Chat) is how the tests tell whether the chat panel is open; every chat path below is
    /// built on it.
    /// </summary>
    const string Chat = "BattleId/Chat";

    // The starter mails of the server's account: a notice, then two reward mails.
    int MailId(int index)
    {
        // The id is read from the server under server.Lock, like every access to its accounts. The
        // tests can then name a row without first searching the client's list.
        lock (server.Lock) return server.Accounts["alice"].Mails[index].id;
    }

    /// <summary>
    /// Throws if the grid is absent, which is why OpenMail tests Shown(Grid) before MailRows in the
    /// same condition; &amp;&amp; stops at the first false.
    /// </summary>
    int MailRows { get { return Commands.Find(Grid).transform.childCount; } }

    void OpenMail()
    {
        // A new role each time, so the account holds exactly its starter mails and the list opens
        // with three rows.
        Play("alice", "Aldric");
        // The badge tells of the reward mails from the sign-in on.
        Until(() => Shown("MainPage/button_s/youjian/new_mc"));
        Harness.Run("click MainPage/button_s/youjian");
        // Waits for the panel and for all three rows before the test reads any of them.
        Until(() => Shown(Grid) && MailRows == 3);
        // The rows come from the mails the sign-in told of; the list's reply lays them out.
        Harness.Run("wait 0.3");
    }

    string MailTip(int rewards)
    {
        // Fills the mailTip text with the count of unclaimed reward mails. The tests expect 2 on
        // opening, 1 after one claim and 0 after claiming all.
        return GameUtil.convertByParams(DataManager.Instance.getVar("mailTip"), new[] { rewards.ToString() });
    }

    // The chat from the main page, once the battle view has started (a frame after the menu shows).
    void OpenChat()
    {
        Play("alice", "Aldric");
        Harness.Run("wait 0.2");
        Harness.Run("click MainPage/button_s/chat");
        // The map name label is gone while the chat is open and comes back when it closes (see
        // Job54), so both checks together mark the chat as fully open.
        Until(() => Shown(Chat) && !Shown("BattleId/Content/Title/Map Name Label"));
    }

    // Mail: jobs 36-38

    [Fact]
    public void Job36_ListMailWithTheRewardMailsFirst()
    {
        OpenMail();
        // Index 0 is the notice and index 1 the first reward mail, as the starter mails are
        // ordered on the server.
        int notice = MailId(0), welcome = MailId(1);
        Assert.StartsWith("Welcome, Aldric! Here is a gift", Label(Grid + "/" + welcome + "/txt/info"));
        Assert.Contains("Diamonds*50", Label(Grid + "/" + welcome + "/txt/info"));
        // A mail with a reward shows only its claim button, while the notice at 193 shows only its
        // delete button.
        Assert.True(Shown(Grid + "/" + welcome + "/rewardBtn") && !Shown(Grid + "/" + welcome + "/deleteBtn"));
        Assert.StartsWith("The servers rest on Monday", Label(Grid + "/" + notice + "/txt/info"));
        Assert.True(Shown(Grid + "/" + notice + "/deleteBtn") && !Shown(Grid + "/" + notice + "/rewardBtn"));
        List<Transform> order = Commands.Find(Grid).GetComponent<UIGrid>().GetChildList();
        // Although the notice is first on the server, it is the last child in the grid, and at 196
        // it is laid out below the row before it.
        Assert.Equal(notice.ToString(), order[2].name);
        Assert.True(order[2].localPosition.y < order[1].localPosition.y);
        Assert.Equal(MailTip(2), Label("Mail(Clone)/middle_contant/bg/mailInfo"));
        // The badge stays while any reward is unclaimed; Job38 shows it going once no reward mail
        // is left.
        Assert.True(Shown("MainPage/button_s/youjian/new_mc"));
    }

    [Fact]
    public void Job37_ClaimOneMailThenDeleteOne()
    {
        OpenMail();
        int notice = MailId(0), welcome = MailId(1);
        // Gold is read before the claim so that the assert at 209 can check the exact gain of 50.
        int gold = ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getGold();
        Harness.Run("click " + Grid + "/" + welcome + "/rewardBtn");
        // The claimed mail's row is removed, so 3 rows become 2.
        Until(() => MailRows == 2 && !Shown(Grid + "/" + welcome));
        Assert.Equal(gold + 50, ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getGold());
        Assert.Equal(MailTip(1), Label("Mail(Clone)/middle_contant/bg/mailInfo"));
        Harness.Run("click " + Grid + "/" + notice + "/deleteBtn");
        Until(() => MailRows == 1 && !Shown(Grid + "/" + notice));
        // Checked on the server, not just the client's list: only the other reward mail is left
        // after the claim and the delete.
        lock (server.Lock) Assert.Single(server.Accounts["alice"].Mails);
    }

    [Fact]
    public void Job38_ClaimAllThenDeleteAll()
    {
        OpenMail();
        int notice = MailId(0);
        // Coins are read before claiming, and claiming both reward mails together must add exactly
        // 2000.
        int coin = ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getCoin();
        Harness.Run("click Mail(Clone)/ReceiveAll");
        // The reward mails go; the notice stays.
        Until(() => MailRows == 1 && Shown(Grid + "/" + notice));
        Assert.Equal(coin + 2000, ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getCoin());
        Assert.Equal(MailTip(0), Label("Mail(Clone)/middle_contant/bg/mailInfo"));
        Assert.False(Shown("MainPage/button_s/youjian/new_mc"));
        Harness.Run("click Mail(Clone)/RemoveAll");
        // RemoveAll clears the notice too, and 230 checks that the server's list is empty as well.
        Until(() => MailRows == 0);
        lock (server.Lock) Assert.Empty(server.Accounts["alice"].Mails);
    }

    // Chat: jobs 54-57

    [Fact]
    public void Job54_OpenAndCloseTheChat()
    {
        OpenChat();
        Assert.Equal(Lang("@WorldChannel"), Label(Chat + "/Title/Title Label"));
        Harness.Run("click " + Chat + "/Action Buttons/Grid/Go Back Button");
        // Going back shows the battle view's map name label again; its Chat Button reopens the
        // chat at 242.
        Until(() => !Shown(Chat) && Shown("BattleId/Content/Title/Map Name Label"));
        Harness.Run("click BattleId/Content/Action Buttons/Grid/Chat Button");
        Until(() => Shown(Chat));
    }

    [Fact]
    public void Job55_WithoutAnAllianceTheChatStaysOnTheWorldChannel()
    {
        OpenChat();
        Harness.Run("click " + Chat + "/Action Buttons/Grid/Alliance Chat Button");
        // A notice panel can appear some frames after the click, so its text is polled through
        // Until rather than read once.
        Until(() => Harness.Run("show NoticePanel").Contains(Lang("@NotInAllianceMember")));
        Assert.Equal(Lang("@WorldChannel"), Label(Chat + "/Title/Title Label"));
        Harness.Run("click " + Chat + "/Action Buttons/Grid/Message Button");
        Until(() => Harness.Run("show NoticePanel").Contains(Lang("@CommingSoon")));
        Harness.Run("click " + Chat + "/Action Buttons/Grid/World Chat Button");
        // The title is checked right after the click with no wait, so the switch to the world
        // channel takes effect within the click itself.
        Assert.Equal(Lang("@WorldChannel"), Label(Chat + "/Title/Title Label"));
    }

    [Fact]
    public void Job55_InAnAllianceTheChatTurnsToItsChannel()
    {
        // The level is set on the server before PlayWith enters the game again, so the client
        // reads it when it logs in.
        PlayWith("alice", acc => acc.MainRole.level = 18);
        Harness.Run("click MainPage/middle_buttons/alliance");
        Until(() => Shown("MainMenu(Clone)/NoAllianceId"));
        Harness.Run("click NoAllianceId/foot_buttons/Create");
        Until(() => Shown("AllianceCreateview(Clone)"));
        Harness.Run("type AllianceCreateview(Clone)/txt/allianceName Dawn");
        Harness.Run("click AllianceCreateview(Clone)/CreateButton");
        Until(() => Shown("MainMenu(Clone)/AllianceId"));
        Harness.Run("click MainPage/button_s/chat");
        Until(() => Shown(Chat));
        Harness.Run("click " + Chat + "/Action Buttons/Grid/Alliance Chat Button");
        // Once the account has an alliance, the alliance button switches the title to the guild
        // channel, where the previous test showed a notice instead.
        Assert.Equal(Lang("@GuildChannel"), Label(Chat + "/Title/Title Label"));
        Harness.Run("type " + Chat + "/Input Bar For Dawn");
        Harness.Run("click " + Chat + "/Input Bar/Send Button");
        // The chat log is polled until the sent line comes back from the server.
        Until(() => Harness.Run("show " + Chat + "/Chat Log").Contains("For Dawn"));
    }

    [Fact]
    public void Job56_TwoPlayersChatOnTheWorldChannel()
    {
        OpenChat();
        using (RawPlayer bob = new RawPlayer(server.TcpPort, "bob", "Brenna"))
        {
            // chatType 0 is the world channel, the same type NextWorldLine filters for.
            bob.Send(200, new global::Chat.HPSendChat { chatType = 0, chatMsg = "Hi Aldric" });
            // The second player reads its own line back, so the server also pushes a world message
            // to the one who sent it.
            Assert.Equal("Hi Aldric", bob.NextWorldLine().chatMsg);
            Until(() => Harness.Run("show " + Chat + "/Chat Log").Contains("Brenna[1]：[000000]Hi Aldric"));
            Harness.Run("type " + Chat + "/Input Bar Hello Brenna");
            Harness.Run("click " + Chat + "/Input Bar/Send Button");
            global::Chat.HPChatMsg line = bob.NextWorldLine();
            // The client's line reaches the second player carrying the role name created in
            // OpenChat.
            Assert.Equal("Aldric", line.name);
            Assert.Equal("Hello Brenna", line.chatMsg);
            Until(() => Harness.Run("show " + Chat + "/Chat Log").Contains("Aldric[1]：[000000]Hello Brenna"));
            // After sending, the input label is back to the @ChatLabe placeholder text.
            Assert.Equal(Lang("@ChatLabe"), Label(Chat + "/Input Bar/Input Label"));
        }
    }

    [Fact]
    public void AnEmptyChatLineOrThePlaceholderIsNotSent()
    {
        OpenChat();
        // First the send is tried with nothing typed, then at 303 with only spaces.
        Harness.Run("click " + Chat + "/Input Bar/Send Button");
        Harness.Run("type " + Chat + "/Input Bar    ");
        Harness.Run("click " + Chat + "/Input Bar/Send Button");
        // The check is that nothing arrives, so a fixed wait gives any echo time to come in, since
        // no condition can be polled for it.
        Harness.Run("wait 0.5");
        Assert.Empty(ModelManager.Instance.GetModel<ChatModel>().WorldChatMsgs);
    }

    [Fact]
    public void Job57_APrivateTalkPopsUp()
    {
        Play("alice", "Aldric");
        using (RawPlayer bob = new RawPlayer(server.TcpPort, "bob", "Brenna"))
        {
            // A personal message from the second player makes ChatContent pop up on the client,
            // which never opened the chat.
            bob.Send(200, new global::Chat.HPSendChat { chatType = (int)Const.chatType.CHAT_PERSONAL, chatMsg = "Psst" });
            Until(() => Shown("ChatContent(Clone)"));
            Harness.Run("click ChatContent(Clone)/CloseButton");
            Until(() => !Shown("ChatContent(Clone)"));
        }
    }

    // A second player: a raw TCP client that logs in (1000) and creates a role (6002).
    sealed class RawPlayer : IDisposable
    {
        readonly TcpClient client;

        public RawPlayer(int port, string account, string name)
        {
            client = new TcpClient("127.0.0.1", port);
            // Reads that get nothing for 8000 ms throw instead of blocking, which is about the
            // same limit as the 8 seconds Until allows.
            client.ReceiveTimeout = 8000;
            Send(1000, new Login.HPLogin { puid = account, areaid = "1" });
            // The role creation is sent straight after the login, without waiting for a reply in
            // between.
            Send(6002, new Player.HPRoleCreate { roleItemId = 1, roleName = name });
            // Blocks until a packet with opcode 6003 arrives, dropping any packets that come
            // before it. The constructor therefore returns only after the server has answered with
            // that opcode.
            Next(6003);
        }

        public void Send(int opcode, object message)
        {
            MemoryStream packet = new MemoryStream();
            Packet.createPacket(opcode, message).writeToStream(packet);
            // GetBuffer returns the whole underlying array, which can be longer than the data
            // written, so only the first Position bytes are sent.
            client.GetStream().Write(packet.GetBuffer(), 0, (int)packet.Position);
        }

        // The body of the next packet with this opcode; the others are skipped.
        byte[] Next(int opcode)
        {
            BinaryReader reader = new BinaryReader(client.GetStream());
            while (true)
            {
                // Each packet has a 16-byte header. Bytes 0 to 3 are the opcode and bytes 4 to 7
                // the body length, both big-endian: for example, bytes 00 00 00 65 give opcode
                // 101.
                byte[] header = reader.ReadBytes(16);
                int op = header[0] << 24 | header[1] << 16 | header[2] << 8 | header[3];
                byte[] body = reader.ReadBytes(header[4] << 24 | header[5] << 16 | header[6] << 8 | header[7]);
                // The body of a skipped packet has already been read, so the next header starts
                // exactly where this packet ended.
                if (op == opcode) return body;
            }
        }

        public global::Chat.HPChatMsg NextWorldLine()
        {
            while (true)
            {
                // Opcode 101 carries HPPushChat; each push holds a list of messages.
                global::Chat.HPPushChat push = ProtoBuf.Serializer.Deserialize<global::Chat.HPPushChat>(new MemoryStream(Next(101)));
                // Only type 0 (world) counts, and a push without one is dropped while the loop
                // reads on.
                global::Chat.HPChatMsg line = push.chatMsg.Find(m => m.type == 0);
                if (line != null) return line;
            }
        }

        public void Dispose() { client.Close(); }
    }
}
