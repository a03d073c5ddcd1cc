/*
 * Tests the client's jobs against a StubServer seeded from data.json. Jobs calls TaskLib and a few
 * dialogs directly, then checks ActionResult fields and the server's state, read through Db.
 * WindowJobs checks the shown main window's balance label and its hide-to-tray behaviour.
 * Receiving drives the device-file exchange: it writes the phone file, waits for the form to write
 * send tasks, feeds back an incoming SMS and a send state, and checks what reached the server.
 * Each test starts with a new server and a new login, so a test depends on the seed data rather
 * than on other tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CardPlatClient;
using CardPlatClient.Data;
using CardPlatClient.Helper;
using CardPlatClient.Model;
using Xunit;

/// <summary>One test per job of the program, through the calls the forms make.</summary>
public class Jobs : Srv
{
    [Fact]
    public void StartChecksForUpdateAndDownloadsIt()
    {
        // ExtraInfo carries the version string. ExtraInfo2 is handed to FrmUpdate as a string.
        ActionResult r = T.GetAppUpdate();
        Assert.True(r.IsOK, r.Message);
        Assert.Equal("1.0", r.ExtraInfo);
        string file = Path.Combine(Application.StartupPath, "CardPlatClient_update.txt");
        // The file is deleted first, so the content compared afterwards can only come from this
        // download.
        File.Delete(file);
        using (FrmUpdate f = new FrmUpdate(r.ExtraInfo2.ToString()))
            try
            {
                f.Show();
                Until(() => f.IsFinished, "download finished");
                // The downloaded file must equal the server's App.Content, read as UTF-8.
                Assert.Equal(Db(d => d.App.Content), File.ReadAllText(file, Encoding.UTF8));
            }
            finally { File.Delete(file); }
    }

    [Fact]
    public void RegisterThenLogin()
    {
        // q[1] is the second question, whose value is "2". That is why the account is expected to
        // store SafeId "2".
        List<ComboBoxItemModel> q = T.ReadSafeQuestionCollect();
        // The password holds &, +, = and %, which have special meaning in form data. The name and
        // answer hold non-ASCII text and a space.
        ActionResult r = T.Register("仓库", "新商户01", "pw&20+24=%", "12345", "a@b.cn", q[1].Value.ToString(), "答案 1", "王五", "acc@pay.cn");
        Assert.True(r.IsOK, r.Message);
        Assert.Contains(Db(d => d.Accounts), a => a.Name == "新商户01" && a.SafeId == "2" && a.SafeAnswer == "答案 1" && a.Type == "仓库");
        Login("新商户01", "pw&20+24=%");
        Assert.Equal("新商户01", Cache.User.Name);
        Assert.Equal("0", Cache.User.Balance);
        Assert.Equal("仓库", Cache.User.BusinessType);
    }

    [Fact]
    public void ProjectSettings()
    {
        ActionResult r = T.GetAllProjectList();
        Assert.True(r.IsOK, r.Message);
        // The three lists come back in ExtraInfo, ExtraInfo2 and ExtraInfo3. Their order matches
        // the type arguments "0", "1" and "2" used below.
        var lists = new[] { r.ExtraInfo, r.ExtraInfo2, r.ExtraInfo3 }.Cast<List<SmsItemModel>>().ToArray();
        Assert.Equal(new[] { "1001,1002,1003,1005", "2001,2002", "3001,3002" }, lists.Select(l => string.Join(",", l.Select(x => x.ProId))));
        SmsItemModel w = lists[0][0];
        Assert.Equal(new object[] { "微信注册", "1.20", "0.80", "0", true }, new object[] { w.ProName, w.RecvPrice, w.SendPrice, w.ProType, w.IsChecked });
        Assert.False(lists[0][2].IsChecked);

        // After this call each type has exactly one ticked project, and 1001 is no longer ticked.
        // The list therefore replaces the ticked set rather than adding to it.
        Assert.True(T.CheckOrUnCheckItemList("1003,2002,3001").IsOK);
        Assert.Equal(new[] { "1003", "2002", "3001" }, new[] { "0", "1", "2" }.Select(t => ((List<SmsItemModel>)T.GetAllCheckedProjectList(t).ExtraInfo).Single().ProId));
        // The same keyword finds two projects with type "1" and none with type "0", so the search
        // is limited to one type.
        List<SmsItemModel> found = (List<SmsItemModel>)T.SearchItem("下发", "1").ExtraInfo;
        Assert.Equal(new[] { "2001:0.30", "2002:0.25" }, found.Select(x => x.ProId + ":" + x.SendPrice));
        Assert.Empty((List<SmsItemModel>)T.SearchItem("下发", "0").ExtraInfo);

        // ExtraInfo holds a boxed bool, so it is compared against false and true as objects.
        // Passing "1" switches the setting on.
        Assert.Equal(false, T.QueryAutoCheckItemState().ExtraInfo);
        Assert.True(T.UpdateAutoCheckItemState("1").IsOK);
        Assert.Equal(true, T.QueryAutoCheckItemState().ExtraInfo);
    }

    /// <summary>Opens 项目设置, ticks 1003, presses the button, waits for the window to close and
    /// returns the server's ticked project IDs.</summary>
    string Tick1003ThenPress(string button)
    {
        using (FrmCardItemSet f = new FrmCardItemSet())
        {
            f.Show();
            // The form loads its lists after Show, so the test waits for a count before touching
            // rows. Row index 2 of lsvRec is 1003 when rows follow the server order
            // 1001,1002,1003,1005.
            Until(() => ((ListViewLib)Get(f, "lsvRecSend")).ItemCount == 2, "project lists loaded");
            ((ListViewLib)Get(f, "lsvRec")).SetRowChecked(2, true);
            ((Button)Get(f, button)).PerformClick();
            // The window closes itself after either button, so the wait ends once it is disposed.
            Until(() => f.IsDisposed, "project settings window closed", 10);
        }
        // The result lists ticked IDs in the server's stored order.
        return Db(d => string.Join(",", d.Projects.Where(p => p.Checked).Select(p => p.Id)));
    }

    [Fact]
    public void ConfirmSavesTheTickedProjectsAndClosesTheWindow()
    {
        // The seed ticks 1001,1002,2001,3001. Confirm adds 1003 in its place in that order.
        Assert.Equal("1001,1002,1003,2001,3001", Tick1003ThenPress("btnConfirm"));
    }

    [Fact]
    public void CancelClosesTheWindowAndSavesNothing()
    {
        // The seed set comes back unchanged.
        Assert.Equal("1001,1002,2001,3001", Tick1003ThenPress("btnCancel"));
    }

    [Fact]
    public void CheckedOnlyFilterKeepsTheSendPrice()
    {
        using (FrmCardItemSet f = new FrmCardItemSet())
        {
            f.Show();
            ListViewLib send = (ListViewLib)Get(f, "lsvSend");
            Until(() => send.ItemCount == 2, "project lists loaded");
            ((CheckBox)Get(f, "chkOnlyShowSendCheckItem")).Checked = true;
            // With the checkbox set, only the ticked 2001 stays. SubItems[2] holds its send price,
            // the same 0.30 that SearchItem returns.
            Until(() => send.ItemCount == 1, "checked-only list shown");
            Assert.Equal("2001 0.30", send.ListData[0].Text + " " + send.ListData[0].SubItems[2].Text);
        }
    }

    List<ExclusivityModel> Mine() { ActionResult r = T.QueryMyExclusivity(); Assert.True(r.IsOK, r.Message); return (List<ExclusivityModel>)r.ExtraInfo; }

    [Fact]
    public void MyDockings()
    {
        ExclusivityModel seed = Mine().Single();
        Assert.Equal(new[] { "1001-0001", "微信注册", "1.20", "1.50", "1.00", "0" }, new[] { seed.DockingCode, seed.ItemName, seed.RecvPrice, seed.BusinessRecvPrice, seed.BusinessSendPrice, seed.PublicType });
        // The dialog is never shown, so its constructor alone must fill the two price boxes.
        using (FrmModifyExcusivity m = new FrmModifyExcusivity(seed.DockingCode, seed.BusinessRecvPrice, seed.BusinessSendPrice, seed.ProjectType))
            Assert.Equal(new[] { "1.50", "1.00" }, new[] { ((NumericUpDown)Get(m, "numpdRecPrice")).Value.ToString(), ((NumericUpDown)Get(m, "numpdSendPrice")).Value.ToString() });

        Assert.True(T.CreateExclusivity("1005", "2.50", "1.50").IsOK);
        ExclusivityModel made = Mine().Single(x => x.ProjectId == "1005");
        // The new docking is numbered 0002, following the seed's 1001-0001, and prefixed with its
        // own project ID.
        Assert.Equal(new[] { "1005-0002", "2.50", "1.50" }, new[] { made.DockingCode, made.BusinessRecvPrice, made.BusinessSendPrice });

        using (FrmMainNew f = new FrmMainNew())
        {
            // DelDockingCode is a private method on a fresh, unshown form. Its arguments are the
            // code, question ID "1" and an answer. "abd" is rejected and nothing is removed, while
            // "abc" is accepted.
            ActionResult bad = (ActionResult)Call(f, "DelDockingCode", made.DockingCode, "1", "abd");
            Assert.False(bad.IsOK);
            Assert.Equal("安全问题或答案错误", bad.Message);
            Assert.Equal(2, Mine().Count);
            Assert.True(((ActionResult)Call(f, "DelDockingCode", made.DockingCode, "1", "abc")).IsOK);
        }
        Assert.DoesNotContain(Mine(), x => x.DockingCode == made.DockingCode);

        // The price change needs question 1 and its answer. The type text set next is what
        // QueryExclusivityInfo returns.
        Assert.True(T.UpdateExclusivityPrice("1001-0001", "1", "abc", "2.20", "1.10").IsOK);
        Assert.True(T.UpdateExclusivityType("1001-0001", "长期合作", "1").IsOK);
        seed = Mine().Single();
        Assert.Equal(new[] { "2.20", "1.10", "1" }, new[] { seed.BusinessRecvPrice, seed.BusinessSendPrice, seed.PublicType });
        Assert.Equal("长期合作", T.QueryExclusivityInfo("1001-0001").ExtraInfo);
    }

    [Fact]
    public void DockingUsers()
    {
        ActionResult r = T.QueryExclusivityInviteCode("1001-0001");
        Assert.True(r.IsOK, r.Message);
        ExclusivityBusinessModel m = ((List<ExclusivityBusinessModel>)r.ExtraInfo).Single();
        Assert.Equal(new[] { "test02", "独占", "1.30", "0.90", "880001" }, new[] { m.UserAccount, m.DockingType, m.RecPrice, m.SendPrice, m.ProjectSelectTionId });

        // Each call to user sends a new query, so the four reads below make four requests.
        Func<ExclusivityUserModel> user = () => ((List<ExclusivityUserModel>)T.QueryExclusivityUserList("1001-0001", "1001").ExtraInfo).Single();
        Assert.Equal(new[] { "recv_wang", "启用", "35.50", "老客户" }, new[] { user().LowerUser, user().LowerType, user().AvailableCount, user().Remarks });
        Assert.True(T.AgreeForbidUserExclusivity("1001-0001", "recv_wang", "1").IsOK);
        Assert.Equal("禁用", user().LowerType);

        // Forbidding the business marks invite 880001, the same ID seen as ProjectSelectTionId
        // above.
        Assert.True(T.AgreeForbidInviteCardBusiness("1001-0001", "test02", "1").IsOK);
        Assert.True(Db(d => d.Invites.Single(i => i.Id == "880001").Forbid));
        Assert.False(T.RemoveInviteCardBusiness("1001-0001", "test02", "1", "abd").IsOK);
        Assert.True(T.RemoveInviteCardBusiness("1001-0001", "test02", "1", "abc").IsOK);
        Assert.Empty((List<ExclusivityBusinessModel>)T.QueryExclusivityInviteCode("1001-0001").ExtraInfo);
    }

    [Fact]
    public void Invitations()
    {
        // No seed docking uses project 1003, so this one becomes 1003-0001. ExtraInfo of the
        // invitation is the invite ID that test02 joins with.
        Assert.True(T.CreateExclusivity("1003", "1.00", "0.50").IsOK);
        ActionResult inv = T.CreateInvitor("1003-0001", "test02", "1.10", "0.60");
        Assert.True(inv.IsOK, inv.Message);
        string id = (string)inv.ExtraInfo;
        // From here on, Cache.User is test02.
        Login("test02", "654321");
        ActionResult unknown = T.InvitorJoinExclusivity("123");
        Assert.False(unknown.IsOK);
        Assert.Equal("邀请编号123不存在", unknown.Message);
        Assert.True(T.InvitorJoinExclusivity(id).IsOK);
        // The joined docking shows the invite prices and test01 as its card dealer.
        ExclusivityModel joined = Mine().Single(x => x.InviteId == id);
        Assert.Equal(new[] { "1003-0001", "京东登录", "1.10", "0.60", "test01" }, new[] { joined.DockingCode, joined.ItemName, joined.InviteRecPrice, joined.InviteSendPrice, joined.CardDealerUserAccount });
    }

    [Fact]
    public void Records()
    {
        ActionResult r = T.GetDetailRecord(2);
        Assert.True(r.IsOK, r.Message);
        // ExtraInfo2 is an int 2 here, while GetSmsRecord returns the string "2". Assert.Equal on
        // objects tells these apart.
        Assert.Equal(2, r.ExtraInfo2);
        // The records are listed newest first.
        Assert.Equal(new[] { "2024-04-21 15:00:00|审核通过|1.80|支付宝收发 接码", "2024-04-21 09:30:00|审核通过|0.30|短信通知下发 发送", "2024-04-20 11:00:00|审核通过|0.90|淘宝验证 接码", "2024-04-20 10:00:00|审核通过|1.20|微信注册 接码" },
            ((List<DetailRecordModel>)r.ExtraInfo).Select(x => string.Join("|", x.Date, x.UseType, x.Money, x.ProjectName)));
        Assert.Equal(new[] { "待审核", "待审核", "其它" }, ((List<DetailRecordModel>)T.GetDetailRecord(1).ExtraInfo).Take(3).Select(x => x.UseType));

        r = T.GetSmsRecord(2);
        Assert.True(r.IsOK, r.Message);
        Assert.Equal("2", r.ExtraInfo2);
        Assert.Equal(new[] { "3003|13800000003|【京东】登录验证码 440921。|2024-05-01 09:12:00", "3002|13800000002|【淘宝】验证码 556677，请勿泄露。|2024-05-01 09:05:00", "3001|13800000001|【微信】验证码 102938，5分钟内有效。|2024-05-01 09:00:00" },
            ((List<SmsRecordModel>)r.ExtraInfo).Select(x => string.Join("|", x.ProjectName, x.Phone, x.SmsContent, x.CreateDate)));

        PayRecordModel pay = ((List<PayRecordModel>)T.GetPayRecord().ExtraInfo).First();
        Assert.Equal(new[] { "2024-04-25 20:05:00", "P202404250013", "支付宝", "450.50" }, new[] { pay.Date, pay.TradeNo, pay.PayType, pay.Money });

        List<TakeRecordModel> takes = (List<TakeRecordModel>)T.GetTakeRecord().ExtraInfo;
        // The seed has two withdrawal records. SecurityCentre's ApplyCash makes a third.
        Assert.Equal(new[] { "待审核", "审核通过" }, takes.Select(x => x.State));
    }

    [Fact]
    public void SecurityCentre()
    {
        Assert.Equal(new[] { "1:您母亲的姓名是？", "2:您就读的小学名称是？", "3:您最喜欢的城市是？" }, T.ReadSafeQuestionCollect().Select(q => q.Value + ":" + q.Text));

        // After the first change, the old pair 1/"abc" is refused and only the new pair 3/"上海 浦东"
        // is accepted.
        Assert.True(T.ModifySafePwd("1", "abc", "3", "上海 浦东").IsOK);
        Assert.False(T.ModifySafePwd("1", "abc", "2", "x").IsOK);
        Assert.True(T.ModifySafePwd("3", "上海 浦东", "2", "y").IsOK);

        // The seed balance is 1000.5, so withdrawing 100.5 leaves 900. GetSummary refreshes
        // Cache.User.Balance, which holds the whole label text.
        ActionResult cash = T.ApplyCash("100.5");
        Assert.True(cash.IsOK, cash.Message);
        Assert.True(T.GetSummary().IsOK);
        Assert.Equal("用户本期余额(元)：900", Cache.User.Balance);
        Assert.Equal(3, ((List<TakeRecordModel>)T.GetTakeRecord().ExtraInfo).Count);

        // After the password change, the old password fails and the new one, with its special
        // characters, logs in.
        Assert.True(T.ModifyPwd("123456", "n3w&P+ss=%").IsOK);
        Assert.False(T.Login("test01", "123456").IsOK);
        Login("test01", "n3w&P+ss=%");
    }

    [Fact]
    public void SettingsSavedEncryptedAndLoaded()
    {
        string file = Path.Combine(Application.StartupPath, "sthjyh.ini");
        // The existing file's bytes are kept and restored in finally. If there was no file, the
        // one written here is deleted.
        byte[] old = File.Exists(file) ? File.ReadAllBytes(file) : null;
        try
        {
            Cache.SystemSet = new SystemSetModel { CopyBusiState = true, CopyItemRecPrice = true, AutoLogin = true, Name = "test01", Pwd = "123456" };
            Program.SaveConfig();
            string text = File.ReadAllText(file);
            // Neither the password nor a field name appears as plain text in the saved file.
            Assert.DoesNotContain("123456", text);
            Assert.DoesNotContain("AutoLogin", text);
            // Clearing SystemSet first makes every value checked below come from the file.
            Cache.SystemSet = null;
            Program.LoadConfig();
            SystemSetModel s = Cache.SystemSet;
            // CopyDockingCode was never set and loads as false. Every other value survives the
            // round trip.
            Assert.Equal(new object[] { true, true, true, false, "test01", "123456" }, new object[] { s.CopyBusiState, s.CopyItemRecPrice, s.AutoLogin, s.CopyDockingCode, s.Name, s.Pwd });
        }
        finally { if (old == null) File.Delete(file); else File.WriteAllBytes(file, old); }
    }
}

public class WindowJobs : Win
{
    [Fact]
    public void BalanceShownAndRefreshed()
    {
        ToolStripStatusLabel bal = (ToolStripStatusLabel)Get(F, "tslBalance");
        // The label shows the seed balance of 1000.5. The wait allows for the form filling it in
        // after Load.
        Until(() => bal.Text == "余额：用户本期余额(元)：1000.5", "balance shown");
        // The withdrawal goes through TaskLib rather than the form, so the label changing to 1000
        // shows that the window refreshes the balance by itself.
        Assert.True(T.ApplyCash("0.5").IsOK);
        Until(() => bal.Text == "余额：用户本期余额(元)：1000", "balance refreshed");
    }

    [Fact]
    public void CloseHidesToTray()
    {
        // Closing hides the form and shows the tray icon instead of disposing it.
        F.Close();
        Application.DoEvents();
        Assert.False(F.IsDisposed);
        Assert.False(F.Visible);
        Assert.True(((NotifyIcon)Get(F, "notifyIcon1")).Visible);
    }
}

public class Receiving : Device
{
    [Fact]
    public void ReceiveAndSendThroughDeviceFiles()
    {
        // Writing a phone number to p.con makes the work loop write the send tasks to s.con and
        // upload the phone. The wait keeps s.con only once it ends with the last task's text.
        File.WriteAllText(PCon, "13912345678\n");
        string sent = "";
        Until(() =>
        {
            string s = File.Exists(SCon) ? File.ReadAllText(SCon) : "";
            if (s.EndsWith("8866")) sent = s;
            // The phone's passage is the user name and Cache.PcDeviceCode joined by a colon.
            return sent != "" && Db(d => d.Tasks.All(t => t.State == "成功") && d.Phones.Any(p => p.User == "test01" && p.Phone == "13912345678" && p.Passageway == "test01:PC01"));
        }, "send tasks written and reported, phone uploaded");
        // Each task line is ID, phone and sender joined by commas, then "|||" and the text. Lines
        // are separated by CRLF.
        Assert.Equal("5001,13800000001,10690001|||【平台通知】您的订单已发货，请注意查收。\r\n5002,13800000002,10690002|||BIND 8866", sent);

        // Overwriting s.con with an incoming line makes the client upload it as an SMS record for
        // that phone.
        File.WriteAllText(SCon, "13912345678,10086^S^01您的验证码是4321\r\n");
        Until(() => ((List<SmsRecordModel>)T.GetSmsRecord(1).ExtraInfo)[0].SmsContent == "您的验证码是4321", "sms uploaded");
        Assert.Equal("13912345678", ((List<SmsRecordModel>)T.GetSmsRecord(1).ExtraInfo)[0].Phone);

        // A state line for task 5002 sets that task's receipt to "1" on the server.
        File.WriteAllText(State, "5002,s\r\n");
        Until(() => Db(d => d.Tasks.Single(t => t.Id == "5002").Receipt) == "1", "send state reported");

        // Stopping work removes test01's phone from the server and enables the start button again.
        Call(F, "StopWork");
        Assert.False(Db(d => d.Phones.Any(p => p.User == "test01")));
        Assert.True(((Button)Get(F, "btnStartWork")).Enabled);
    }
}
