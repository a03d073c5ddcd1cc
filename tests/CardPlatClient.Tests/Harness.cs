/*
 * Sets up the base classes the tests build on. Srv starts a StubServer on a free loopback port,
 * points Config.Host at it, resets the static Cache and logs in test01, then stops the server on
 * Dispose. Win adds a shown FrmMainNew, and Device adds a child process with the expected name, an
 * emptied etc folder and state file, and then starts work on that form. Until pumps the Windows
 * Forms message loop, so work queued on the UI thread can finish while a test waits. Db reads the
 * server's private state through reflection, and Relay forwards TCP traffic while recording the
 * client-to-target bytes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CardPlatClient;
using CardPlatClient.Data;
using CardPlatClient.Helper;
using CardPlatClient.Model;
using CardPlatServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test gets its own server stand-in on a free port, seeded from data.json, with test01 logged in.</summary>
public abstract class Srv : IDisposable
{
    /// <summary>
    /// This field initializer runs before the constructor body, so Server already exists when the
    /// constructor starts it.
    /// </summary>
    protected readonly StubServer Server = new StubServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
    internal readonly TaskLib T = new TaskLib();

    protected Srv()
    {
        int port = FreePort();
        Server.Start(port);
        // Config.Host and Cache are static and shared by every test, which is why the assembly
        // attribute above turns off parallel test runs.
        Config.Host = "http://127.0.0.1:" + port + "/";
        Cache.SystemSet = new SystemSetModel();
        // The device code set here reappears in the passage name "test01:PC01" that the Receiving
        // test expects.
        Cache.PcDeviceCode = "PC01";
        Login("test01", "123456");
    }

    public static int FreePort()
    {
        // Port 0 lets the OS pick a free port. The listener is stopped at once so that the caller
        // can bind that port.
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        try { return ((IPEndPoint)l.LocalEndpoint).Port; } finally { l.Stop(); }
    }

    protected void Login(string name, string pwd) { ActionResult r = T.Login(name, pwd); Assert.True(r.IsOK, r.Message); }

    /// <summary>Reads the stand-in's state under its lock.</summary>
    protected R Db<R>(Func<Data, R> f)
    {
        // Takes the lock on StubServer's private gate field before reading db, so f runs
        // serialized with any code that locks that same object.
        object gate = typeof(StubServer).GetField("gate", Priv).GetValue(Server);
        lock (gate) return f((Data)typeof(StubServer).GetField("db", Priv).GetValue(Server));
    }

    /// <summary>
    /// Including Public and Static lets Get and Call reach any instance or static member regardless
    /// of its visibility.
    /// </summary>
    public const BindingFlags Priv = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

    public static object Call(object o, string name, params object[] a)
    {
        // Picks the first method whose name and parameter count match, so among same-count
        // overloads the first one found wins. Unwrapping TargetInvocationException lets the test
        // see the method's own exception.
        try { return o.GetType().GetMethods(Priv).First(m => m.Name == name && m.GetParameters().Length == a.Length).Invoke(o, a); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    public static object Get(object o, string field) { return o.GetType().GetField(field, Priv).GetValue(o); }

    /// <summary>Pumps the calling (UI) thread until the condition holds.</summary>
    public void Until(Func<bool> cond, string what, int seconds = 30)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (true)
        {
            bool ok;
            // A throwing condition counts as not yet true, for example when a list read mid-load
            // is still null or shorter than the index used.
            try { ok = cond(); } catch { ok = false; }
            if (ok) return;
            // The deadline is checked only after a failed try, so the condition is always
            // evaluated at least once, even with seconds set to 0.
            Assert.True(DateTime.Now < end, "timed out waiting for: " + what + Diag());
            // DoEvents runs pending UI messages so the form's callbacks can progress. The 20 ms
            // sleep keeps the loop from spinning.
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    protected virtual string Diag() { return ""; }

    public virtual void Dispose() { Server.Stop(); }
}

/// <summary>Passes TCP traffic through to a port and keeps what the client sent.</summary>
public sealed class Relay
{
    public readonly StringBuilder Sent = new StringBuilder();
    public readonly int Port;

    public Relay(int target)
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        Port = ((IPEndPoint)l.LocalEndpoint).Port;
        // Each accepted client gets its own new connection to target and two pipes. Only the
        // client-to-target direction is recorded. The accept loop never ends and runs on a
        // background thread.
        Run(() => { while (true) { TcpClient c = l.AcceptTcpClient(), s = new TcpClient("127.0.0.1", target); Pipe(c, s, true); Pipe(s, c, false); } });
    }

    /// <summary>
    /// Background threads don't keep the test process alive. Exceptions are swallowed, so a pipe
    /// whose socket closes mid-read just ends.
    /// </summary>
    static void Run(ThreadStart f) { new Thread(() => { try { f(); } catch { } }) { IsBackground = true }.Start(); }

    void Pipe(TcpClient from, TcpClient to, bool keep)
    {
        Run(() =>
        {
            byte[] buf = new byte[65536];
            // Read returns 0 at end of stream, which ends the loop. Each chunk is appended to Sent
            // before it is forwarded, because the write sits in the loop's increment.
            for (int n; (n = from.GetStream().Read(buf, 0, buf.Length)) > 0; to.GetStream().Write(buf, 0, n))
                if (keep) lock (Sent) Sent.Append(Encoding.UTF8.GetString(buf, 0, n));
            // Closing the other side passes the end of the stream on to it.
            to.Close();
        });
    }
}

/// <summary>The main window, shown (so its Load runs) on the test thread.</summary>
public abstract class Win : Srv
{
    /// <summary>
    /// A derived field initializer runs before the base constructor, so this form is built before
    /// the server starts and before the login.
    /// </summary>
    protected readonly FrmMainNew F = new FrmMainNew();

    /// <summary>
    /// DoEvents after Show lets the form's Load handler run before the test body starts.
    /// </summary>
    protected Win() { F.Show(); Application.DoEvents(); }

    protected string Log { get { return ((TextBox)Get(F, "txtLog")).Text; } }

    protected override string Diag() { return "\nlog:\n" + Log; }

    public override void Dispose()
    {
        // The form's StopAll field is set before it is disposed. Base Dispose comes last, so the
        // server stops only after the form is gone.
        typeof(FrmMainNew).GetField("StopAll", Priv).SetValue(F, true);
        ((NotifyIcon)Get(F, "notifyIcon1")).Visible = false;
        F.Dispose();
        base.Dispose();
    }
}

/// <summary>The main window receiving from a device stand-in: a process named DingMoKa_Server runs and
/// the device files live in Application.StartupPath, which is also made the working folder. The phone
/// look-ups' public hosts are unreachable here but take seconds to fail, so non-local HTTP goes to a
/// closed local port and fails at once.</summary>
public abstract class Device : Win
{
    /// <summary>
    /// A unique folder per test keeps copies of the executable from colliding.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "dev" + Guid.NewGuid().ToString("N"));
    readonly Process proc;
    readonly string oldCwd = Environment.CurrentDirectory;
    readonly bool madeEtc;
    readonly IWebProxy oldProxy = WebRequest.DefaultWebProxy;
    protected static readonly string Home = Application.StartupPath;
    protected static readonly string PCon = Path.Combine(Home, "etc", "p.con"), SCon = Path.Combine(Home, "etc", "s.con"), State = Path.Combine(Home, "SendStateMessageFile.txt");

    protected Device()
    {
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + FreePort(), true);
        Directory.CreateDirectory(dir);
        // Copying /bin/sleep under this name gives the form a running process that it can detect
        // by name. This needs a Unix system.
        File.Copy("/bin/sleep", Path.Combine(dir, "DingMoKa_Server"));
        Process.Start("chmod", "+x " + Path.Combine(dir, "DingMoKa_Server")).WaitForExit();
        // The argument 300 keeps the process alive for up to 300 seconds. Dispose kills it sooner.
        proc = Process.Start(new ProcessStartInfo(Path.Combine(dir, "DingMoKa_Server"), "300") { UseShellExecute = false });
        // Records whether etc existed, so that Dispose deletes the folder only if this constructor
        // created it.
        madeEtc = !Directory.Exists(Path.Combine(Home, "etc"));
        Directory.CreateDirectory(Path.Combine(Home, "etc"));
        // etc is created first because File.Delete throws when the folder is missing, though not
        // when only the file is missing.
        Clean();
        Environment.CurrentDirectory = Home;
        object[] a = { 0, "" };
        // The same argument array is passed on every poll, until the form's process check reports
        // DingMoka.
        Until(() => (DeviceType)typeof(FrmMainNew).GetMethod("isExsitProcess", Priv).Invoke(F, a) == DeviceType.DingMoka, "device process seen");
        // Calls the button's click handler directly with a null sender, which starts the work
        // loop.
        Call(F, "btnStartWork_Click", null, EventArgs.Empty);
    }

    void Clean() { foreach (string f in new[] { PCon, SCon, State }) File.Delete(f); }

    public override void Dispose()
    {
        try
        {
            // StopWork is skipped when IsStop is already true, as it is for a test that stopped
            // the work itself.
            if (!(bool)Get(F, "IsStop")) Call(F, "StopWork");
            Thread.Sleep(200);
            // The device files are deleted after the pause, so a file written late by the work
            // loop doesn't survive into the next test.
            Clean();
            if (madeEtc) Directory.Delete(Path.Combine(Home, "etc"), true);
            Environment.CurrentDirectory = oldCwd;
            WebRequest.DefaultWebProxy = oldProxy;
            // The process is killed and waited for before its folder is deleted.
            proc.Kill();
            proc.WaitForExit();
            Directory.Delete(dir, true);
        }
        finally { base.Dispose(); }
    }
}
