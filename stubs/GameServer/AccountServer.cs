// Stand-in for the game's servers: the account server. GET http://127.0.0.1:<port>/api2/<endpoint>
// with ?code=<JSON object><its signature>, the signature being SDKUtility.sig's MD5; the answer is
// {"code":0,"content":{...}} or {"code":<a config/ErrorCode code>}.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace GameServer
{
    sealed class AccountServer
    {
        // The account server's codes in config/ErrorCode.
        const int SignInFailed = 100, BadSignature = 101, BadSession = 103, OrderFailed = 105, BadCode = 106, CodeUsed = 107, BadInput = 108;

        readonly Server server;
        HttpListener listener;

        public AccountServer(Server server)
        {
            this.server = server;
        }

        public int Start(int port)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/api2/");
            listener.Start();
            Thread t = new Thread(Loop);
            t.IsBackground = true;
            t.Start(listener);
            return port;
        }

        public void Stop()
        {
            listener.Close();
        }

        void Loop(object state)
        {
            HttpListener l = (HttpListener)state;
            while (true)
            {
                HttpListenerContext ctx;
                try { ctx = l.GetContext(); }
                catch (Exception) { return; }
                object answer;
                try
                {
                    lock (server.Lock) answer = Answer(ctx.Request.Url.AbsolutePath.Substring("/api2/".Length).Trim('/'), ctx.Request.QueryString["code"]);
                }
                catch (Exception e)
                {
                    Console.WriteLine("GameServer: " + e.Message);
                    answer = Fail(BadInput);
                }
                byte[] bytes = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(answer));
                // A stop while answering closes the response under us.
                try
                {
                    ctx.Response.ContentType = "application/json";
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
                catch (Exception) { }
            }
        }

        static object Ok(object content)
        {
            return new Dictionary<string, object> { { "code", 0 }, { "content", content } };
        }

        static object Fail(int code)
        {
            return new Dictionary<string, object> { { "code", code } };
        }

        // The fields of the code parameter, or null when its signature does not match.
        static Dictionary<string, string> Fields(string code)
        {
            if (string.IsNullOrEmpty(code)) return null;
            byte[] bytes = Encoding.UTF8.GetBytes(code);
            Utf8JsonReader reader = new Utf8JsonReader(bytes);
            Dictionary<string, string> fields = new Dictionary<string, string>();
            using (JsonDocument doc = JsonDocument.ParseValue(ref reader))
            {
                foreach (JsonProperty p in doc.RootElement.EnumerateObject()) fields[p.Name] = p.Value.ToString();
            }
            string json = Encoding.UTF8.GetString(bytes, 0, (int)reader.BytesConsumed);
            string sig = Encoding.UTF8.GetString(bytes, (int)reader.BytesConsumed, bytes.Length - (int)reader.BytesConsumed);
            return sig == MD5.create((TGameSDK.SCURITYCODE + json + TGameSDK.SCURITYCODE).ToUpper()) ? fields : null;
        }

        static string Field(Dictionary<string, string> f, string name)
        {
            string v;
            return f.TryGetValue(name, out v) ? v : string.Empty;
        }

        object Answer(string endpoint, string code)
        {
            Dictionary<string, string> f = Fields(code);
            if (f == null) return Fail(BadSignature);
            switch (endpoint)
            {
                case "public/init":
                    return Ok(new Dictionary<string, object>
                    {
                        { "noticelist", new[] { new Dictionary<string, string> { { "title", Data.NoticeTitle }, { "content", Data.NoticeText } } } },
                        { "versiondata", Older(Field(f, "version")) ? new Dictionary<string, string> { { "enforce", "1" }, { "upgradetext", Data.UpgradeText } } : null }
                    });
                case "public/token":
                    return Token(f);
                case "public/betacode":
                    return Fail(BadCode);
            }
            Account acc = Session(f);
            if (acc == null) return Fail(BadSession);
            switch (endpoint)
            {
                case "user/list":
                    return Ok(ServerList(acc));
                case "user/upload":
                    acc.UserId = Field(f, "user_id");
                    acc.NickName = Field(f, "nickname");
                    return Ok(new Dictionary<string, object>());
                case "account/deviceinfo":
                    foreach (KeyValuePair<string, string> kv in f) acc.Device[kv.Key] = kv.Value;
                    return Ok(new Dictionary<string, object>());
                case "configure/module":
                    return Ok(new Dictionary<string, object> { { "module", new Dictionary<string, bool> { { "invitecard", false }, { "appstore", false } } } });
                case "order/create":
                    return Order(acc, f);
                case "feedback/create":
                    if (Field(f, "content").Length == 0) return Fail(BadInput);
                    acc.Feedbacks.Add(new Dictionary<string, string> { { "type", Field(f, "type") }, { "content", Field(f, "content") }, { "reply", string.Empty } });
                    return Ok(new Dictionary<string, object>());
                case "feedback/list":
                    return Ok(new Dictionary<string, object> { { "feedbacklist", acc.Feedbacks } });
                case "invitecard/info":
                    return Ok(InviteInfo(acc));
                case "invitecard/consume":
                    return Consume(acc, Field(f, "cardid"));
                case "invitecard/share":
                    return f.ContainsKey("type") ? InviteReward(acc, Field(f, "type")) : Ok(new Dictionary<string, string> { { "rewardstatus", acc.InviteClaims.Contains(Claim("today")) ? "finished" : "inprogress" } });
            }
            Console.WriteLine("GameServer: unknown endpoint " + endpoint);
            return Fail(BadInput);
        }

        static bool Older(string version)
        {
            Version v;
            return Version.TryParse(version, out v) && v < Version.Parse(Data.ServerVersion);
        }

        // public/token: the SDK's partner_open_id names the account; a new session each time.
        object Token(Dictionary<string, string> f)
        {
            string openId = Field(f, "partner_open_id");
            if (openId.Length == 0 || Field(f, "token").Length == 0) return Fail(SignInFailed);
            Account acc = server.GetAccount(openId);
            if (Field(f, "username").Length > 0) acc.UserName = Field(f, "username");
            string session = Guid.NewGuid().ToString("N");
            server.Sessions[session] = acc.Id;
            return Ok(new Dictionary<string, string> { { "sessionid", session }, { "account_id", acc.Id }, { "username", acc.UserName } });
        }

        Account Session(Dictionary<string, string> f)
        {
            string id;
            if (!server.Sessions.TryGetValue(Field(f, "sessionid"), out id) || id != Field(f, "account_id")) return null;
            return server.Accounts[id];
        }

        // user/list: every area is this process's game server; lastlogin is the area of the
        // account's last game login.
        Dictionary<string, object> ServerList(Account acc)
        {
            List<Dictionary<string, object>> areas = new List<Dictionary<string, object>>();
            Dictionary<string, object> last = null;
            foreach (string id in Data.Areas)
            {
                Dictionary<string, object> area = new Dictionary<string, object>
                {
                    { "id", int.Parse(id) }, { "name", id }, { "sockethost", "127.0.0.1" }, { "socketport", server.TcpPort }
                };
                areas.Add(area);
                if (int.Parse(id) == acc.LastArea) last = area;
            }
            Dictionary<string, object> content = new Dictionary<string, object> { { "arealist", areas } };
            if (last != null) content["lastlogin"] = last;
            return content;
        }

        // Invite cards: each account's card is its own id; a card is taken once per account, never
        // one's own. The rewards need 5 cards taken today ("today") or 5, 10, 15 in all, once each
        // ("today" once a day).
        static int Invites(Account acc, bool today)
        {
            return acc.Invitees.FindAll(d => !today || d == DateTime.Today).Count;
        }

        static Dictionary<string, object> InviteInfo(Account acc)
        {
            Dictionary<string, int> times = new Dictionary<string, int>();
            foreach (string type in new[] { "today", "invite5", "invite10", "invite15" }) times[type] = acc.InviteClaims.Contains(Claim(type)) ? 1 : 0;
            return new Dictionary<string, object>
            {
                { "cardid", acc.Id }, { "invitesuccessnums", Invites(acc, false) }, { "todayinvitenums", Invites(acc, true) }, { "rewardtimes", times }
            };
        }

        object Consume(Account acc, string card)
        {
            Account owner;
            if (card == acc.Id || !server.Accounts.TryGetValue(card, out owner)) return Fail(BadCode);
            if (acc.InvitedBy != null) return Fail(CodeUsed);
            acc.InvitedBy = card;
            owner.Invitees.Add(DateTime.Today);
            // The invitee's reward goes to its mail, as the client then says.
            acc.Mails.Add(new Mail.MailInfo { id = server.NextId(), mailId = 1, type = Mail.MailType.Reward, title = "Invite reward", content = Data.InviteeReward, @params = { "an invite code" } });
            return Ok(new Dictionary<string, object> { { "rewards", new object[0] } });
        }

        static string Claim(string type)
        {
            return type == "today" ? "today@" + DateTime.Today.ToString("d") : type;
        }

        static object InviteReward(Account acc, string type)
        {
            int need = type == "today" ? 5 : type.StartsWith("invite") ? int.Parse(type.Substring(6)) : -1;
            string claim = Claim(type);
            if (need < 0 || Invites(acc, type == "today") < need || acc.InviteClaims.Contains(claim)) return Fail(BadInput);
            acc.InviteClaims.Add(claim);
            return Ok(new Dictionary<string, object>());
        }

        // order/create: the order is kept unpaid; the SDK's purchase answers that it was not paid.
        object Order(Account acc, Dictionary<string, string> f)
        {
            // A product is named by its id or, as the activities' goods, by its place in the list.
            int nums, place;
            object[] product = Array.Find(Data.Products, p => ((string)p[0]).Split('.')[0] == Field(f, "product_id"))
                ?? (int.TryParse(Field(f, "product_id"), out place) && place >= 1 && place <= Data.Products.Length ? Data.Products[place - 1] : null);
            if (product == null || !int.TryParse(Field(f, "nums"), out nums) || nums <= 0) return Fail(OrderFailed);
            Dictionary<string, string> order = new Dictionary<string, string>
            {
                { "order_id", server.NextId().ToString() },
                { "product_id", Field(f, "product_id") },
                { "nums", nums.ToString() },
                { "price", ((int)product[2] * nums).ToString() },
                { "area_id", Field(f, "area_id") },
                { "user_id", Field(f, "user_id") },
                { "status", "unpaid" }
            };
            acc.Orders.Add(order);
            return Ok(new Dictionary<string, object> { { "orderinfo", order } });
        }
    }
}
