// Stand-in for the platform server, used for trying the client and for its tests.
// Serves the addresses the client's TaskLib calls, in the reply formats TaskLib parses;
// every reply is computed from the in-memory state seeded from data.json. Signs are not checked.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;

namespace CardPlatServer
{
    public class StubServer
    {
        const string AuthFailed = "用户验证失败，请重新登录";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        readonly Data db;
        readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        readonly object gate = new object();
        readonly JavaScriptSerializer json = new JavaScriptSerializer();
        HttpListener listener;
        int port, seq = 900000;

        class Fail : Exception { public Fail(string m) : base(m) { } }

        class Params : List<KeyValuePair<string, string>>
        {
            public string this[string key]
            {
                get { var v = this.LastOrDefault(x => string.Equals(x.Key, key, StringComparison.OrdinalIgnoreCase)).Value; return v ?? ""; }
            }
        }

        public StubServer(string dataJsonPath)
        {
            db = json.Deserialize<Data>(File.ReadAllText(dataJsonPath, Encoding.UTF8));
        }

        public void Start(int port)
        {
            this.port = port;
            HttpListener l = listener = new HttpListener();
            l.Prefixes.Add("http://127.0.0.1:" + port + "/");
            l.Start();
            new Thread(() =>
            {
                while (l.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = l.GetContext(); } catch { return; }
                    ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            try { listener.Stop(); listener.Close(); } catch { }
        }

        void Serve(HttpListenerContext ctx)
        {
            int status = 200;
            byte[] body;
            try
            {
                string raw = ctx.Request.RawUrl;
                int q = raw.IndexOf('?');
                string path = string.Join("/", HttpUtility.UrlDecode(q < 0 ? raw : raw.Substring(0, q)).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
                Params p = Parse(q < 0 ? "" : raw.Substring(q + 1));
                if (ctx.Request.HttpMethod == "POST")
                    using (StreamReader r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                        p.AddRange(Parse(r.ReadToEnd()));
                object reply;
                lock (gate) reply = Dispatch(path, p);
                if (reply is int) { status = (int)reply; body = Encoding.UTF8.GetBytes(status == 404 ? "Not Found" : "Unauthorized"); }
                else body = reply as byte[] ?? Encoding.UTF8.GetBytes((string)reply);
            }
            catch (Exception ex)
            {
                status = 500;
                body = Encoding.UTF8.GetBytes(ex.Message);
            }
            try
            {
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "text/plain; charset=utf-8";
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
            catch { }
        }

        static Params Parse(string s)
        {
            Params p = new Params();
            foreach (string part in s.Split('&'))
            {
                if (part.Length == 0) continue;
                int i = part.IndexOf('=');
                p.Add(new KeyValuePair<string, string>(HttpUtility.UrlDecode(i < 0 ? part : part.Substring(0, i), Encoding.UTF8),
                    i < 0 ? null : HttpUtility.UrlDecode(part.Substring(i + 1), Encoding.UTF8)));
            }
            return p;
        }

        object Dispatch(string path, Params p)
        {
            switch (path.ToLowerInvariant())
            {
                case "users/login": return Wrap("error", "0", "1", "msg", () => Login(p));
                case "users/register": return Wrap("error", "0", "1", "msg", () => Register(p));
                case "safe/safequestion":
                    return "<html><body><ul>" + string.Concat(db.Questions.Select(x => "<li><a href=\"/B_Safe_SafeQuestion.html?safeid=" + x.Id + "\">" + x.Text + "</a></li>"))
                        + "</ul><span id=\"error\">0</span></body></html>";
                case "": return Method(p);
                case "api/apiphone/action": return ApiPhone(p);

                case "user_userlist.html":
                case "query/exclusivity/userlist":
                case "modify/exclusivity/addappuser":
                case "modify/exclusivity/delappuser":
                case "query/exclusivity/type":
                case "modify/exclusivity/type":
                    return Wrap("oper", "1", "0", "message", () => Exclusivity(path.ToLowerInvariant(), User(p["username"], p["token"]), p));

                case "v1/docking-business":
                case "v1/docking-business/ded/update-price":
                case "v1/docking-business/invite/create":
                case "v1/docking-business/invite/agree":
                case "v1/docking-business/ded/remove-invited":
                case "v1/docking-business/ded/forbid/agree":
                    return Wrap("code", "0", "1", "data", () => DockingBusiness(path.ToLowerInvariant(), User(p["username"], p["token"]), p));

                case "agreeforbiduserexclusivity":
                case "querybusinessprojectcheckstate":
                case "updatebusinessprojectcheckstate":
                case "addphone":
                case "deletephone":
                case "deleteallphone":
                case "freshphonetime":
                    return Wrap("stateCode", "101", "102", "message", () => PhoneAndState(path.ToLowerInvariant(), User(p["user_name"], p["token"]), p));

                case "dock/get_send":
                case "dock/recv_sms":
                case "dock/update_send":
                case "dock/port_ack":
                    return Wrap("status", "1", "0", "msg", () => Dock(path.ToLowerInvariant(), User(p["username"], p["token"]), p));
                case "dash/records":
                    return Kaiser(Wrap("status", "1", "0", "msg", () => SmsRecords(User(p["username"], p["token"]), p)));

                case "api/takeout.ashx":
                    return Kaiser(Wrap("ErrMsg", "成功", "失败", "Data", () => Ashx("takeout", User(p["username"], p["token"]), p)));
                case "api/takerecord.ashx":
                case "api/payrecord.ashx":
                case "api/resetpassword.ashx":
                case "api/resetsafeq.ashx":
                case "api/takecash.ashx":
                    return Wrap("ErrMsg", "成功", "失败", "Data", () => Ashx(path.Substring(4, path.Length - 9).ToLowerInvariant(), User(p["username"], p["token"]), p));

                case "usr/user/balance/query":
                    return Wrap("retcode", "0", "1", "retmsg", () => Money(User(p["usrname"], p["token"]).Balance));
                case "appstore/queryappupdate":
                    return Wrap("retcode", "0", "1", "retmsg", () => json.Serialize(new { versionname = db.App.Version, appurl = "http://127.0.0.1:" + port + "/download/" + db.App.File }));
            }
            if (path == "download/" + db.App.File) return Encoding.UTF8.GetBytes(db.App.Content);
            return 404;
        }

        /// <summary>{flag: ok, data: result} or {flag: bad, data: error text}.</summary>
        string Wrap(string flag, object ok, object bad, string data, Func<object> f)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            try { object r = f(); d[flag] = ok; d[data] = r; }
            catch (Fail e) { d[flag] = bad; d[data] = e.Message; }
            return json.Serialize(d);
        }

        /// <summary>Caesar shift forward, the reverse of the client's descryptKaiser(text, key).</summary>
        static string Kaiser(string s, int key = 9999)
        {
            char[] c = s.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                char x = c[i];
                if (x >= 'a' && x <= 'z') c[i] = (char)('a' + (x - 'a' + key % 26) % 26);
                else if (x >= 'A' && x <= 'Z') c[i] = (char)('A' + (x - 'A' + key % 26) % 26);
                else if (x >= '0' && x <= '9') c[i] = (char)('0' + (x - '0' + key % 10) % 10);
            }
            return new string(c);
        }

        static string Money(double d) { return d.ToString("0.00", Inv); }

        static string Now() { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", Inv); }

        static double Amount(string s)
        {
            double d;
            if (!double.TryParse(s, NumberStyles.Float, Inv, out d) || d < 0) throw new Fail("金额格式错误：" + s);
            return d;
        }

        string NextId() { return (seq++).ToString(Inv); }

        Account User(string name, string token)
        {
            string owner;
            if (!tokens.TryGetValue(token ?? "", out owner) || name != owner) throw new Fail(AuthFailed);
            return db.Accounts.First(a => a.Name == owner);
        }

        static void Safe(Account u, string id, string answer)
        {
            if (u.SafeId != id || u.SafeAnswer != answer) throw new Fail("安全问题或答案错误");
        }

        Project Proj(string id)
        {
            Project pr = db.Projects.FirstOrDefault(x => x.Id == id);
            if (pr == null) throw new Fail("项目不存在：" + id);
            return pr;
        }

        Docking Own(Account u, string code)
        {
            Docking d = db.Dockings.FirstOrDefault(x => x.Code == code && x.Owner == u.Name);
            if (d == null) throw new Fail("对接码" + code + "不存在");
            return d;
        }

        IEnumerable<Invite> Merchants(Docking d) { return db.Invites.Where(i => i.Code == d.Code && i.Joined); }

        // ---- account ----

        object Login(Params p)
        {
            Account a = db.Accounts.FirstOrDefault(x => x.Name == p["name"] && x.Pwd == p["pwd"]);
            if (a == null) throw new Fail("用户名或密码错误");
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = a.Name;
            return "Token:" + token + "|Balance:" + Money(a.Balance) + "|\"BusinessType\":" + a.Type;
        }

        object Register(Params p)
        {
            string name = p["name"].Trim();
            if (name == "" || p["pwd"] == "" || p["safeanswer"] == "") throw new Fail("用户名、密码和安全答案不能为空");
            if (p["type"] != "商户" && p["type"] != "仓库") throw new Fail("用户类型错误");
            if (db.Accounts.Any(x => x.Name == name)) throw new Fail("用户名已存在");
            if (!db.Questions.Any(x => x.Id == p["safeid"])) throw new Fail("安全问题不存在");
            db.Accounts.Add(new Account
            {
                Name = name, Pwd = p["pwd"], Type = p["type"], QQ = p["qq"], Mail = p["mail"], SafeId = p["safeid"],
                SafeAnswer = p["safeanswer"], AlipayName = p["alipayname"], AlipayAccount = p["alipayaccount"]
            });
            return "注册成功";
        }

        // ---- project settings: "?m=..." (user name in the first "token" pair, token in the last) ----

        object Method(Params p)
        {
            List<string> t = p.Where(x => x.Key == "token" && x.Value != null).Select(x => x.Value).ToList();
            string name = t.Count > 1 ? t[0] : p.Where(x => x.Value == null && x.Key.StartsWith("token")).Select(x => x.Key.Substring(5)).FirstOrDefault() ?? "";
            Func<Account> user = () => User(name, t.LastOrDefault());
            switch (p["m"])
            {
                case "GetProjectList":
                    try { user(); } catch (Fail) { return 401; }
                    StringBuilder sb = new StringBuilder("{");
                    foreach (Project x in db.Projects.Where(x => x.Checked || p["checked"] != "1"))
                        sb.Append("\"" + x.Id + "\":[[\"" + x.Id + "|#|" + x.Name + "|#|" + Money(x.Recv) + "|#|" + Money(x.Send) + "|#|" + (x.Checked ? "1" : "") + "|#|" + x.Type + "|#|\"]],");
                    byte[] text = Encoding.GetEncoding("GB2312").GetBytes(sb.ToString().TrimEnd(',') + "}");
                    MemoryStream ms = new MemoryStream();
                    using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress, true)) gz.Write(text, 0, text.Length);
                    return Convert.ToBase64String(ms.ToArray());
                case "UpdateProjectListCheckState":
                    return Wrap("result", true, false, "msg", () =>
                    {
                        user();
                        string[] ids = p["projectids"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string id in ids) Proj(id);
                        foreach (Project x in db.Projects) x.Checked = ids.Contains(x.Id);
                        return "操作成功";
                    });
                case "QueryAutoCheckState":
                    return Wrap("result", true, false, "msg", () => { user(); return db.AutoCheck; });
                case "UpdateAutoCheckState":
                    return Wrap("result", true, false, "msg", () =>
                    {
                        user();
                        if (p["state"] != "0" && p["state"] != "1") throw new Fail("状态值错误");
                        db.AutoCheck = p["state"];
                        return "操作成功";
                    });
            }
            return 404;
        }

        // ---- /Api/APIPhone/Action?command=... (account + token in "sign") ----

        object ApiPhone(Params p)
        {
            Func<Account> user = () => User(p["account"], p["sign"]);
            switch (p["command"])
            {
                case "SearchItem":
                    return Kaiser(Wrap("result", true, false, "items", () =>
                    {
                        user();
                        string k = p["keyword"];
                        List<object> items = db.Projects.Where(x => x.Name.Contains(k) || x.Id == k)
                            .Select(x => (object)new { proId = x.Id, proName = x.Name, recvPrice = Money(x.Recv), sendPrice = Money(x.Send), proType = x.Type }).ToList();
                        if (items.Count == 0) throw new Fail("查询不到与“" + k + "”相关的业务");
                        return items;
                    }));
                case "GetItemCollect":
                    return Kaiser(Wrap("result", true, false, "items", () =>
                    {
                        user();
                        return db.Projects.Where(x => !string.IsNullOrEmpty(x.Collect)).Select(x => new
                        {
                            proId = x.Id, proName = x.Name, recvPrice = Money(x.Recv), sendPrice = Money(x.Send), proType = x.Type,
                            collectInfo = x.Collect, sendCount = (string)null, recvCount = (string)null
                        }).ToList();
                    }));
                case "QueryAnnouncement":
                    try { user(); return db.News; } catch (Fail) { return ""; }
                case "QueryMyExclusivity":
                    return Wrap("result", true, false, "items", () =>
                    {
                        Account u = user();
                        return db.Dockings.Where(d => d.Owner == u.Name).Select(d => DockingRow(d, null))
                            .Concat(db.Invites.Where(i => i.Joined && i.Invited == u.Name).Select(i => DockingRow(db.Dockings.First(d => d.Code == i.Code), i))).ToList();
                    });
            }
            return Wrap("result", true, false, "items", () => { throw new Fail("未知命令：" + p["command"]); });
        }

        object DockingRow(Docking d, Invite i)
        {
            Project pr = Proj(d.ProjectId);
            List<Invite> m = Merchants(d).ToList();
            return new
            {
                proId = d.ProjectId, proType = pr.Type, DockingCode = d.Code, proName = pr.Name,
                RecvPrice = Money(pr.Recv), SendPrice = Money(pr.Send), BusinessRecvPrice = Money(d.Recv), BusinessSendPrice = Money(d.Send),
                AvailableCount = db.Phones.Count(x => x.User == d.Owner || m.Any(y => !y.Forbid && y.Invited == x.User)).ToString(Inv),
                PhoneCount = db.Phones.Count(x => x.User == d.Owner || m.Any(y => y.Invited == x.User)).ToString(Inv),
                UserCount = d.Users.Count.ToString(Inv),
                inviteId = i?.Id, InviteRecPrice = i == null ? null : Money(i.Money), InviteSendPrice = i == null ? null : Money(i.FaMoney),
                CardDealerUserAccount = i?.Inviter, UserAccountSeletIon = (string)null, PublicType = d.PublicType
            };
        }

        // ---- dockings: oper / message replies ----

        object Exclusivity(string path, Account u, Params p)
        {
            switch (path)
            {
                case "user_userlist.html":
                    string[] ids = p["projectIds"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string id in ids) Proj(id).Checked = true;
                    return "已审核" + ids.Length + "个项目";
                case "query/exclusivity/userlist":
                    {
                        Docking d = Own(u, p["dockingCode"]);
                        if (d.ProjectId != p["projectId"]) throw new Fail("项目编号不匹配");
                        return d.Users.Select(x => new { UserName = x.Name, Status = x.Status, FUserTypeName = x.TypeName, balance = Money(x.Balance), type = x.Remark, account = x.Account }).ToList();
                    }
                case "modify/exclusivity/addappuser":
                    {
                        Proj(p["projectId"]);
                        double recv = Amount(p["money"]), send = Amount(p["famoney"]);
                        int n = db.Dockings.Where(x => x.ProjectId == p["projectId"]).Select(x => int.Parse(x.Code.Substring(x.Code.IndexOf('-') + 1), Inv)).DefaultIfEmpty(0).Max() + 1;
                        Docking d = new Docking { Code = p["projectId"] + "-" + n.ToString("0000", Inv), ProjectId = p["projectId"], Owner = u.Name, Recv = recv, Send = send };
                        db.Dockings.Add(d);
                        return d.Code;
                    }
                case "modify/exclusivity/delappuser":
                    {
                        Safe(u, p["id"], p["answer"]);
                        Docking d = Own(u, p["dockingCode"]);
                        if (d.ProjectId != p["projectId"]) throw new Fail("项目编号不匹配");
                        db.Dockings.Remove(d);
                        db.Invites.RemoveAll(x => x.Code == d.Code);
                        return "删除成功";
                    }
                case "query/exclusivity/type":
                    return new { type = Own(u, p["dockingCode"]).Remarks };
                default: // modify/exclusivity/type
                    {
                        Docking d = Own(u, p["dockingCode"]);
                        if (p["type"] != "0" && p["type"] != "1") throw new Fail("对接类型错误");
                        d.PublicType = p["type"];
                        d.Remarks = p["remarks"];
                        return "修改成功";
                    }
            }
        }

        // ---- merchants and invitations: code / data replies ----

        object DockingBusiness(string path, Account u, Params p)
        {
            switch (path)
            {
                case "v1/docking-business":
                    {
                        Docking d = Own(u, p["dockingCode"]);
                        return Merchants(d).Select(i => new
                        {
                            ProjectName = i.Invited, RecPrice = Money(i.Money), SendPrice = Money(i.FaMoney),
                            PhoneCount = db.Phones.Count(x => x.User == i.Invited).ToString(Inv),
                            PhoneLogCount = db.Sms.Count(x => x.User == i.Invited).ToString(Inv),
                            ProjectType = d.PublicType == "1" ? "1" : "2", ProjectSelectTionId = i.Id
                        }).ToList();
                    }
                case "v1/docking-business/ded/update-price":
                    {
                        Safe(u, p["Id"], p["answer"]);
                        Docking d = Own(u, p["dockingCode"]);
                        double recv = Amount(p["money"]), send = Amount(p["faMoney"]);
                        d.Recv = recv;
                        d.Send = send;
                        return "修改成功";
                    }
                case "v1/docking-business/invite/create":
                    {
                        Docking d = Own(u, p["dockingCode"]);
                        string who = p["invitedUserName"];
                        if (!db.Accounts.Any(x => x.Name == who)) throw new Fail("用户" + who + "不存在");
                        if (who == u.Name) throw new Fail("不能邀请自己");
                        if (db.Invites.Any(x => x.Code == d.Code && x.Invited == who)) throw new Fail("已邀请过用户" + who);
                        double money = Amount(p["money"]), famoney = Amount(p["faMoney"]);
                        Invite i = new Invite { Id = NextId(), Code = d.Code, Inviter = u.Name, Invited = who, Money = money, FaMoney = famoney };
                        db.Invites.Add(i);
                        return i.Id;
                    }
                case "v1/docking-business/invite/agree":
                    {
                        Invite i = db.Invites.FirstOrDefault(x => x.Id == p["id"]);
                        if (i == null) throw new Fail("邀请编号" + p["id"] + "不存在");
                        if (i.Invited != u.Name) throw new Fail("该邀请不是发给您的");
                        if (i.Joined) throw new Fail("您已加入该对接");
                        i.Joined = true;
                        return "加入成功";
                    }
                case "v1/docking-business/ded/remove-invited":
                    {
                        Safe(u, p["id"], p["answer"]);
                        Docking d = Own(u, p["dockingCode"]);
                        if (db.Invites.RemoveAll(x => x.Code == d.Code && x.Invited == p["invitedUserName"]) == 0) throw new Fail("商户" + p["invitedUserName"] + "不在该对接中");
                        return "删除成功";
                    }
                default: // v1/docking-business/ded/forbid/agree
                    {
                        Docking d = Own(u, p["dockingCode"]);
                        Invite i = Merchants(d).FirstOrDefault(x => x.Invited == p["invitedUserName"]);
                        if (i == null) throw new Fail("商户" + p["invitedUserName"] + "不在该对接中");
                        i.Forbid = p["type"] == "1";
                        return "操作成功";
                    }
            }
        }

        // ---- receiving users, business check state, phones: stateCode / message replies ----

        object PhoneAndState(string path, Account u, Params p)
        {
            switch (path)
            {
                case "agreeforbiduserexclusivity":
                    {
                        DockUser x = Own(u, p["dockingCode"]).Users.FirstOrDefault(y => y.Name == p["myUserAccount"]);
                        if (x == null) throw new Fail("用户" + p["myUserAccount"] + "不存在");
                        x.Status = p["type"] == "1" ? "0" : "1";
                        return "操作成功";
                    }
                case "querybusinessprojectcheckstate":
                    return db.BusinessCheck;
                case "updatebusinessprojectcheckstate":
                    if (p["state"] != "0" && p["state"] != "1") throw new Fail("状态值错误");
                    db.BusinessCheck = p["state"];
                    return "操作成功";
                case "addphone":
                    {
                        int n = 0;
                        foreach (string item in p["phoneCommData"].Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            string[] f = item.Split(',');
                            if (f[0].Trim() == "" || !f[0].Trim().All(char.IsDigit)) throw new Fail("号码格式错误：" + item);
                            db.Phones.RemoveAll(x => x.User == u.Name && x.Phone == f[0].Trim());
                            db.Phones.Add(new PhoneItem
                            {
                                User = u.Name, Passageway = p["passagewayNO"], Phone = f[0].Trim(), Province = f.Length > 1 ? f[1] : "",
                                Area = f.Length > 2 ? f[2] : "", Operator = f.Length > 3 ? f[3] : "", AreaCode = p["areaCode"], Time = Now()
                            });
                            n++;
                        }
                        return "成功上传" + n + "个号码";
                    }
                case "deletephone":
                    if (db.Phones.RemoveAll(x => x.User == u.Name && x.Phone == p["phone"]) == 0) throw new Fail("号码" + p["phone"] + "不存在");
                    return "删除成功";
                case "deleteallphone":
                    return "已删除" + db.Phones.RemoveAll(x => x.User == u.Name && x.Passageway == p["passagewayNO"]) + "个号码";
                default: // freshphonetime
                    {
                        List<PhoneItem> l = db.Phones.Where(x => x.User == u.Name && x.Passageway == p["passagewayNO"]).ToList();
                        l.ForEach(x => x.Time = Now());
                        return "已刷新" + l.Count + "个号码";
                    }
            }
        }

        // ---- device traffic: status / msg replies ----

        object Dock(string path, Account u, Params p)
        {
            if (path == "dock/get_send")
                return db.Tasks.Where(t => t.User == u.Name && t.State == "")
                    .Select(t => new { id = t.Id, phone = t.Phone, content = t.Content, port_code = t.Port, alias = t.Type }).ToList();
            if (path == "dock/recv_sms")
            {
                // "sender||content||time||phone"
                string[] f = p["content"].Split(new[] { "||" }, StringSplitOptions.None);
                if (f.Length != 4) throw new Fail("短信格式错误");
                db.Sms.Add(new SmsItem { Id = NextId(), User = u.Name, Phone = f[3], Time = f[2], Content = f[1] });
                return "上传成功";
            }
            SendTask task = db.Tasks.FirstOrDefault(t => t.User == u.Name && t.Id == p["batch_id"]);
            if (task == null) throw new Fail("任务" + p["batch_id"] + "不存在");
            if (path == "dock/port_ack")
            {
                task.Receipt = p["state"];
                return "回执成功";
            }
            if (task.State == "")
                db.Sms.Add(new SmsItem { Id = task.Id, User = u.Name, Phone = task.Phone, Time = Now(), Content = task.Content });
            task.State = p["state"];
            return "更新成功";
        }

        static List<T> Page<T>(List<T> newestLast, int page, int size, out int pages)
        {
            pages = Math.Max(1, (newestLast.Count + size - 1) / size);
            return Enumerable.Reverse(newestLast).Skip((Math.Max(page, 1) - 1) * size).Take(size).ToList();
        }

        object SmsRecords(Account u, Params p)
        {
            int page, size, pages;
            int.TryParse(p["page"], out page);
            if (!int.TryParse(p["size"], out size) || size < 1) size = 11;
            List<SmsItem> rows = Page(db.Sms.Where(x => x.User == u.Name).ToList(), page, size, out pages);
            return new { size = pages, records = rows.Select(x => new { batch_id = x.Id, phone = x.Phone, port_write_time = x.Time, content = x.Content }).ToList() };
        }

        // ---- api/*.ashx: ErrMsg / Data replies ----

        object Ashx(string name, Account u, Params p)
        {
            switch (name)
            {
                case "takeout":
                    {
                        int page, pages;
                        int.TryParse(p["pageindex"], out page);
                        List<Detail> rows = Page(db.Details.Where(x => x.User == u.Name).ToList(), page, 10, out pages);
                        return new { Count = pages, List = rows.Select(x => new { CreateTime = x.Time, Remarks = x.Remarks, Money = Money(x.Money), CurUse = x.CurUse }).ToList() };
                    }
                case "takerecord":
                    return Enumerable.Reverse(db.Takes.Where(x => x.User == u.Name).ToList())
                        .Select(x => new { CreateTime = x.Time, Remarks = x.Remarks, Bank = x.Bank, RemittanceInfo = x.Info, Money = Money(x.Money) }).ToList();
                case "payrecord":
                    return Enumerable.Reverse(db.Pays.Where(x => x.User == u.Name).ToList())
                        .Select(x => new { CreateTime = x.Time, OrderID = x.OrderId, AppName = x.AppName, Money = Money(x.Money) }).ToList();
                case "resetpassword":
                    if (u.Pwd != p["passwd"]) throw new Fail("原密码错误");
                    if (p["newpasswd"] == "") throw new Fail("新密码不能为空");
                    u.Pwd = p["newpasswd"];
                    return "密码修改成功";
                case "resetsafeq":
                    Safe(u, p["safequestion"], p["safeanswer"]);
                    if (!db.Questions.Any(x => x.Id == p["newsafequestion"])) throw new Fail("新安全问题不存在");
                    if (p["newsafeanswer"] == "") throw new Fail("新安全答案不能为空");
                    u.SafeId = p["newsafequestion"];
                    u.SafeAnswer = p["newsafeanswer"];
                    return "安全问题修改成功";
                default: // takecash
                    {
                        double m = Amount(p["money"]);
                        if (m <= 0) throw new Fail("提现金额必须大于0");
                        if (m > u.Balance) throw new Fail("余额不足，当前余额" + Money(u.Balance) + "元");
                        u.Balance -= m;
                        db.Takes.Add(new Take { User = u.Name, Time = Now(), Remarks = "0", Bank = "支付宝 " + u.AlipayAccount, Info = "", Money = m });
                        return "提现申请已提交，金额" + Money(m) + "元";
                    }
            }
        }
    }
}
