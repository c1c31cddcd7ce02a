// Stand-in for the game's servers: the process. Start opens the account server (HTTP) and the
// game server (TCP) on 127.0.0.1; a port of 0 takes a free one (HttpPort/TcpPort tell which). The
// per-account state lives in this object, so Stop and a later Start keep it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer
{
    public sealed class Server
    {
        public int HttpPort { get; private set; }
        public int TcpPort { get; private set; }

        internal readonly object Lock = new object();
        internal readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
        internal readonly Dictionary<string, string> Sessions = new Dictionary<string, string>();
        internal readonly List<Guild> Guilds = new List<Guild>();
        internal readonly War War = new War();
        internal readonly List<Defender> Arena = new List<Defender>();
        int lastId = 1000;

        TcpListener tcp;
        AccountServer http;
        readonly List<Connection> connections = new List<Connection>();

        public void Start(int httpPort, int tcpPort)
        {
            tcp = new TcpListener(IPAddress.Loopback, tcpPort);
            tcp.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            tcp.Start();
            TcpPort = ((IPEndPoint)tcp.LocalEndpoint).Port;
            http = new AccountServer(this);
            HttpPort = http.Start(httpPort);
            Thread accept = new Thread(AcceptLoop);
            accept.IsBackground = true;
            accept.Start(tcp);
            Thread ticker = new Thread(TickLoop);
            ticker.IsBackground = true;
            ticker.Start(tcp);
        }

        public void Stop()
        {
            if (tcp != null) tcp.Stop();
            tcp = null;
            if (http != null) http.Stop();
            http = null;
            lock (connections)
            {
                foreach (Connection c in connections) c.Close();
                connections.Clear();
            }
        }

        internal int NextId()
        {
            return Interlocked.Increment(ref lastId);
        }

        // The account that the account server and the login name; made on first use.
        internal Account GetAccount(string accountId)
        {
            Account account;
            if (!Accounts.TryGetValue(accountId, out account))
            {
                account = new Account { Id = accountId, UserName = accountId };
                Accounts[accountId] = account;
            }
            return account;
        }

        // A push to every signed-in connection.
        internal void Broadcast(int opcode, object message)
        {
            lock (connections)
            {
                foreach (Connection c in connections)
                    if (c.Account != null) c.Send(opcode, message);
            }
        }

        // Four times a second each signed-in connection's game runs what is due (battles, wars).
        void TickLoop(object state)
        {
            while (tcp == state)
            {
                Thread.Sleep(250);
                Connection[] all;
                lock (connections) all = connections.ToArray();
                lock (Lock)
                {
                    foreach (Connection c in all)
                        if (c.Account != null) c.Tick();
                }
            }
        }

        void AcceptLoop(object state)
        {
            TcpListener listener = (TcpListener)state;
            while (true)
            {
                Socket socket;
                try { socket = listener.AcceptSocket(); }
                catch (Exception) { return; }
                Connection c = new Connection(this, socket);
                lock (connections) connections.Add(c);
                Thread t = new Thread(delegate ()
                {
                    c.Run();
                    lock (connections) connections.Remove(c);
                });
                t.IsBackground = true;
                t.Start();
            }
        }
    }

    // One client socket: 16-byte big-endian header (opcode, body length, 0, 0), then the
    // protobuf-net body, both ways.
    sealed class Connection
    {
        readonly Server server;
        readonly Socket socket;
        readonly Game game;
        internal Account Account;

        public Connection(Server server, Socket socket)
        {
            this.server = server;
            this.socket = socket;
            game = new Game(server, this);
        }

        public void Run()
        {
            try
            {
                byte[] header = new byte[16];
                while (Read(header))
                {
                    int opcode = BigEndian(header, 0), length = BigEndian(header, 4);
                    if (length < 0) break;
                    byte[] body = new byte[length];
                    if (!Read(body)) break;
                    lock (server.Lock) game.Handle(opcode, body);
                }
            }
            catch (Exception e)
            {
                if (!(e is SocketException || e is ObjectDisposedException)) Console.WriteLine("GameServer: " + e);
            }
            Close();
            lock (server.Lock)
            {
                if (Account != null && Account.Connection == this) Account.Connection = null;
            }
        }

        public void Tick()
        {
            try { game.Tick(); }
            catch (Exception e) { Console.WriteLine("GameServer: tick: " + e.Message); }
        }

        bool Read(byte[] buffer)
        {
            int done = 0;
            while (done < buffer.Length)
            {
                int n = socket.Receive(buffer, done, buffer.Length - done, SocketFlags.None);
                if (n <= 0) return false;
                done += n;
            }
            return true;
        }

        static int BigEndian(byte[] b, int at)
        {
            return (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3];
        }

        public void Send(int opcode, object proto)
        {
            MemoryStream ms = new MemoryStream();
            Packet.createPacket(opcode, proto).writeToStream(ms);
            try
            {
                lock (socket) socket.Send(ms.GetBuffer(), 0, (int)ms.Length, SocketFlags.None);
            }
            catch (Exception) { }
        }

        public void Close()
        {
            try { socket.Shutdown(SocketShutdown.Both); } catch (Exception) { }
            socket.Close();
        }
    }

    // What the servers keep for one account; each area's file adds what it keeps.
    sealed partial class Account
    {
        public string Id, UserName, UserId, NickName;
        public int LastArea;
        public Connection Connection;
        public Player.PlayerInfo Player;
        public Player.HPPlayerStateSync State;
        public readonly List<Player.RoleInfo> Roles = new List<Player.RoleInfo>();
        public readonly List<Item.ItemInfo> Items = new List<Item.ItemInfo>();
        public readonly List<Equip.EquipInfo> Equips = new List<Equip.EquipInfo>();
        public readonly List<Skill.SkillInfo> Skills = new List<Skill.SkillInfo>();
        public readonly List<int> Titles = new List<int>();
        public int SelectedTitle;
        public DateTime Created;
        public readonly HashSet<DateTime> LoginDays = new HashSet<DateTime>();
        public readonly List<int> LoginAwards = new List<int>();
        public readonly Dictionary<string, string> Device = new Dictionary<string, string>();
        public readonly List<Dictionary<string, string>> Feedbacks = new List<Dictionary<string, string>>();
        public readonly List<Dictionary<string, string>> Orders = new List<Dictionary<string, string>>();
        public string InvitedBy;
        public readonly List<DateTime> Invitees = new List<DateTime>();
        public readonly List<string> InviteClaims = new List<string>();

        public Player.RoleInfo MainRole
        {
            get { return Roles.Find(r => r.type == (int)Const.roleType.MAIN_ROLE); }
        }
    }
}
