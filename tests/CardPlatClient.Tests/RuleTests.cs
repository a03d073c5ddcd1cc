/*
 * Checks client rules that cut across jobs: how failures surface as messages, how project list
 * calls retry, RSA key size and round trip, request signing, how device files are decoded,
 * consumed and parsed, and how grid rows build combo cells. Srv-based classes run against a fresh
 * server per test. Device-based ones also run the main window's work loop on local device files.
 * DeviceFiles and GridRows need no server at all.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using CardPlatClient;
using CardPlatClient.Data;
using CardPlatClient.Helper;
using CardPlatClient.Model;
using Xunit;

public class Rules : Srv
{
    [Fact]
    public void ErrorRepliesCarryTheServersOrTheNetworkMessage()
    {
        ActionResult r = T.Login("test01", "1234567");
        Assert.Equal("False 用户名或密码错误", r.IsOK + " " + r.Message);
        r = T.UpdateExclusivityPrice("1001-0001", "1", "abd", "2.00", "1.00");
        Assert.Equal("False 安全问题或答案错误", r.IsOK + " " + r.Message);
        // The refused price update must leave the docking's receive price at the seed value of
        // 1.5.
        Assert.Equal(1.5, Db(d => d.Dockings[0].Recv));

        // Pointing Host at a just-freed, closed port makes every call fail at once, and each job
        // must report its own fixed message.
        Config.Host = "http://127.0.0.1:" + FreePort() + "/";
        var down = new (Func<ActionResult> call, string msg)[]
        {
            (() => T.Login("test01", "123456"), "登录失败，请检查网络后重试"),
            (() => T.GetSummary(), "网络连接失败，请稍后重试"),
            (() => T.GetAllProjectList(), "网络连接错误"),
            (() => T.QueryMyExclusivity(), "服务器连接失败"),
            (() => T.CreateExclusivity("1003", "1.00", "1.00"), "502:网络不可用。"),
            (() => T.InvitorJoinExclusivity("880002"), "无法连接到服务器"),
            (() => T.AddPhone("1.addNew", "test01:PC01", "+86", "13912345678"), "连接服务器失败"),
            (() => T.ScanTask("test01:PC01"), "服务器响应失败，请稍后再重试"),
            (() => T.GetDetailRecord(1), "网络异常，请检查网络是否正常后再试一次"),
        };
        // Comparing the whole list at once shows every mismatch in a single failure.
        Assert.Equal(down.Select(x => "False " + x.msg), down.Select(x => { ActionResult a = x.call(); return a.IsOK + " " + a.Message; }));
    }

    [Fact]
    public void ProjectListsGiveUpWhenTheServerKeepsReportingAnException()
    {
        // A bare HttpListener replies to every request with the same exception text and counts the
        // requests.
        HttpListener l = new HttpListener();
        int port = FreePort();
        l.Prefixes.Add("http://127.0.0.1:" + port + "/");
        l.Start();
        int calls = 0;
        new Thread(() =>
        {
            try
            {
                while (true)
                    using (HttpListenerResponse res = l.GetContext().Response)
                    {
                        Interlocked.Increment(ref calls);
                        byte[] b = Encoding.UTF8.GetBytes("服务器发生异常 get-info-file");
                        res.OutputStream.Write(b, 0, b.Length);
                    }
            }
            catch { }
        }) { IsBackground = true }.Start();
        Config.Host = "http://127.0.0.1:" + port + "/";
        try
        {
            var calls3 = new (Func<ActionResult> call, string msg)[]
            {
                (() => T.GetAllProjectList(), "网络连接错误"),
                (() => T.GetAllCheckedProjectList("0"), "网络连接错误"),
                (() => (ActionResult)Call(T, "GetProjectList", "1", "20", null), "后台服务器或网络异常！请稍后重试。"),
            };
            foreach (var x in calls3)
            {
                // The counter is reset before each call so its requests are counted alone.
                calls = 0;
                // Running on the thread pool with a 20 second limit turns a retry loop that never
                // ends into a failure instead of a hung test.
                var run = System.Threading.Tasks.Task.Run(x.call);
                Assert.True(run.Wait(20000), x.msg);
                // Each call must make exactly 3 requests and then give up with its message.
                Assert.Equal("False " + x.msg + " 3", run.Result.IsOK + " " + run.Result.Message + " " + calls);
            }
        }
        finally { l.Stop(); }
    }

    [Fact]
    public void RsaKeysHave2048BitsAndTheDefaultContainerDecryptsWhatItEncrypts()
    {
        RSAHelper rsa = new RSAHelper();
        rsa.CreateKeys(out string priv, out string pub);
        // The key size of 2048 is read back from the private key XML.
        using (RSACryptoServiceProvider p = new RSACryptoServiceProvider()) { p.FromXmlString(priv); Assert.Equal(2048, p.KeySize); }
        Assert.Equal("设置 abc", rsa.Decrypt(rsa.Encrypt("设置 abc")));
    }

    [Fact]
    public void SignSortsKeysOrdinallyDropsEmptyValuesAndEndsWithTheKey()
    {
        // The query has a mixed-case key, an empty value, a key without =, and token twice. The
        // expected MD5 input sorts ordinally, so Zone comes first. It drops empty and bare, keeps
        // only the first token, t1, and appends the key last.
        string sign = (string)Call(T, "Sign", "usrname=a b&token=t1&Zone=86&empty=&bare&token=t2");
        byte[] md5 = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("Zone=86&token=t1&usrname=a b&key=YOUR_SIGN_KEY"));
        // The signature must be the lower-case hex of that MD5.
        Assert.Equal(string.Concat(md5.Select(b => b.ToString("x2"))), sign);
    }
}

public class DeviceFiles
{
    const string Text = "13912345678,10086^S^01验证码4321\r\n";

    static string Write(string name, bool bom)
    {
        string p = Path.Combine(Path.GetTempPath(), "dev" + Guid.NewGuid().ToString("N") + ".con");
        Encoding e = Encoding.GetEncoding(name);
        // The text is written with or without the encoding's preamble to a fresh temp file.
        File.WriteAllBytes(p, (bom ? e.GetPreamble() : new byte[0]).Concat(e.GetBytes(Text)).ToArray());
        return p;
    }

    [Theory]
    [InlineData("utf-8")]
    [InlineData("utf-16BE")]
    public void GetEncodingFollowsTheByteOrderMark(string name)
    {
        string p = Write(name, true);
        // Assert.Same requires the shared Encoding.UTF8 or Encoding.BigEndianUnicode instance
        // itself, where code page 65001 is UTF-8.
        try { using (FileStream fs = File.OpenRead(p)) Assert.Same(Encoding.GetEncoding(name).CodePage == 65001 ? Encoding.UTF8 : Encoding.BigEndianUnicode, FrmMainNew.GetEncoding(fs)); }
        finally { File.Delete(p); }
    }

    [Fact]
    public void UnmarkedTextIsTakenForUtf8OnlyWhenItIsValidUtf8()
    {
        // IsUTF8Bytes is private and static, so Invoke gets null as the target. The same text
        // encoded as gb2312 must not pass as UTF-8.
        Func<string, bool> isUtf8 = name => (bool)typeof(FrmMainNew).GetMethod("IsUTF8Bytes", Srv.Priv).Invoke(null, new object[] { Encoding.GetEncoding(name).GetBytes(Text) });
        Assert.True(isUtf8("utf-8"));
        Assert.False(isUtf8("gb2312"));
    }

    [Theory]
    [InlineData(null)]
    [InlineData("utf-8")]
    [InlineData("utf-16")]
    public void ReadLocalFileReadsOnceAndEmptiesTheFile(string name)
    {
        // null stands for a missing file, which reads as empty. utf-16 is written with its
        // preamble and utf-8 without.
        string p = name == null ? "/nonexistent/p.con" : Write(name, name == "utf-16");
        using (FrmMainNew f = new FrmMainNew())
        {
            Assert.Equal(name == null ? "" : Text, Srv.Call(f, "readLocalFile", p));
            // A second read returns empty and the file remains with length 0, so reading consumes
            // the content without deleting the file.
            Assert.Equal("", Srv.Call(f, "readLocalFile", p));
        }
        if (name != null) { Assert.Equal(0, new FileInfo(p).Length); File.Delete(p); }
    }
}

public class DeviceRules : Device
{
    /// <summary>
    /// Waits until every send task has a non-empty state.
    /// </summary>
    void TasksReported() { Until(() => Db(d => d.Tasks.All(t => t.State != "")), "send tasks reported"); }

    [Fact]
    public void PhoneFileTakesLineEndNumbersOnceInBatchesOfAtMost200()
    {
        // The relay sits between client and server so the raw request text can be inspected.
        Relay relay = new Relay(new Uri(Config.Host).Port);
        Config.Host = "http://127.0.0.1:" + relay.Port + "/";
        string[] nums = Enumerable.Range(0, 2500).Select(i => (13000000000L + i).ToString()).ToArray();
        // 2500 numbers are followed by trailing lines that exercise parsing. A number at a line
        // end is taken once even if repeated, while 1234567 and a number followed by text are
        // skipped, giving 2502 in all.
        File.WriteAllText(PCon, string.Join("\n", nums) + "\ntel 13800000011\n13800000011\n1234567\n13800000012 x\n13800000013\r\n");
        Until(() => Db(d => d.Phones.Count(p => p.User == "test01")) == 2502, "phones uploaded", 60);
        // The pause lets any extra upload arrive before the exact comparison.
        Thread.Sleep(300);
        Assert.Equal(nums.Concat(new[] { "13800000011", "13800000013" }).OrderBy(x => x), Db(d => d.Phones.Where(p => p.User == "test01").Select(p => p.Phone).OrderBy(x => x).ToList()));
        int[] batches;
        // Each phoneCommData value lists one batch's numbers joined by -, so splitting gives the
        // batch size. The 2502 numbers must arrive in batches of at most 200.
        lock (relay.Sent) batches = Regex.Matches(relay.Sent.ToString(), "phoneCommData=([^&]*)").Cast<Match>().Select(m => WebUtility.UrlDecode(m.Groups[1].Value).Split('-').Length).ToArray();
        Assert.Equal(2502, batches.Sum());
        Assert.Equal(200, batches.Max());
    }

    [Fact]
    public void SmsFileForwardsOnlyMarkedLinesOfListedPhones()
    {
        File.WriteAllText(PCon, "13912345678\n");
        Until(() => Db(d => d.Phones.Any(p => p.Phone == "13912345678")), "phone uploaded");
        TasksReported();
        // Of the five lines, only the two with the marker from the listed phone count. The
        // unlisted phone, the line without the marker and the bare phone are dropped.
        File.WriteAllText(SCon, "13912345678,10086^S^01第一条\r\n13900000000,10086^S^01未登记号码\r\n13912345678,10010 无标记\r\n13912345678\r\n13912345678,95555^S^02第二条\r\n");
        Func<string[]> got = () => Db(d => d.Sms.Where(s => s.Phone.StartsWith("139") && s.User == "test01").Select(s => s.Content).OrderBy(x => x).ToArray());
        Until(() => got().Length >= 2, "sms uploaded");
        // The pause lets any wrongly forwarded line arrive before the exact check.
        Thread.Sleep(300);
        Assert.Equal(new[] { "第一条", "第二条" }, got());
    }

    [Fact]
    public void SendStateFileMapsSToSentAndAnythingElseToFailed()
    {
        TasksReported();
        File.WriteAllText(State, "5001,S\r\n5002,f\r\n");
        Until(() => Db(d => d.Tasks.All(t => t.Receipt != "")), "states reported");
        // Tasks are read by index, so this relies on 5001 being stored before 5002: S maps to 1
        // and f to 0.
        Assert.Equal("1 0", Db(d => d.Tasks[0].Receipt + " " + d.Tasks[1].Receipt));
    }
}

public class GridRows
{
    [Fact]
    public void ComboBoxTextBecomesTheCellsChoices()
    {
        using (System.Windows.Forms.Form f = new System.Windows.Forms.Form())
        {
            System.Windows.Forms.DataGridView g = new System.Windows.Forms.DataGridView();
            g.Columns.Add(new System.Windows.Forms.DataGridViewComboBoxColumn());
            f.Controls.Add(g);
            f.Show();
            // AddRow splits the combo column's text on commas into the cell's Items, so "a,b"
            // gives the choices a and b.
            System.Windows.Forms.DataGridViewRow row = new DataGridViewHelper(g).AddRow(new[] { "a,b" });
            Assert.Equal(new object[] { "a", "b" }, ((System.Windows.Forms.DataGridViewComboBoxCell)row.Cells[0]).Items.Cast<object>());
        }
    }
}
