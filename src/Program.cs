/*
 * Starts the client as a single instance: it loads the encrypted settings into the shared cache,
 * asks the server for the latest version and may run the updater, then opens the login form.
 * LoadConfig and SaveConfig keep the settings as encrypted JSON in a file beside the executable,
 * sharing one serializer, and Data.Cache.SystemSet is the in-memory copy both of them read or
 * replace. Two helpers turn an object or a JSON array into a typed list.
 */
using CardPlatClient;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace CardPlatClient
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // The mutex is named after the product, so createNew is true only for the first
            // running copy; the using block keeps it owned until Main returns, including the early
            // return after an update.
            using (Mutex mutex = new Mutex(true, Application.ProductName, out bool createNew))
            {
                if (createNew)
                {
                    LoadConfig();
                    // These two flags are forced on after loading, replacing any saved value;
                    // LoadConfig must run first because each of its paths leaves SystemSet
                    // assigned.
                    Data.Cache.SystemSet.CopyDockingCode = true;
                    Data.Cache.SystemSet.CopyItemName = true;
                    Helper.TaskLib taskLib = new Helper.TaskLib();
                    Model.ActionResult result = taskLib.GetAppUpdate();
                    if (result.IsOK)
                    {
                        string newVersion = result.ExtraInfo.ToString();
                        string curVersion = string.Join(".", Application.ProductVersion.Split('.'), 0, 2);
                        // The versions are compared by number; the dialog only appears when the
                        // server value is newer than the current one.
                        if (Version.TryParse(newVersion, out Version version) && version > new Version(curVersion) && DialogResult.Yes == MessageBox.Show("发现新版本，是否更新使用新版本？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            FrmUpdate frmUpdate = new FrmUpdate(result.ExtraInfo2.ToString());
                            frmUpdate.ShowDialog();
                            // After a finished update the program stops without showing the login
                            // form; a declined or unfinished update falls through to normal
                            // startup.
                            if (frmUpdate.IsFinished)
                            {
                                MessageBox.Show("更新完成，请手动启动程序！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                    }
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new FrmLogin());
                }
                else
                {
                    MessageBox.Show("程序已被启动运行");
                }
            }
        }
        public static List<T> getlist<T>(object obj)
        {
            // A direct cast: it throws if obj is not a List<T>, and a null obj yields null.
            List<T> ListModel = (List<T>)obj;
            return ListModel;
        }
        public static List<T> Deserial<T>(string json)// 解析json成List
        {
            JavaScriptSerializer jsonSerializer = new JavaScriptSerializer();
            List<T> items = jsonSerializer.Deserialize<List<T>>(json);
            return items;
        }
        static JavaScriptSerializer serializer = new JavaScriptSerializer();
        #region 加载配置
        /// <summary>
        /// 从程序目录加载配置
        /// </summary>
        public static void LoadConfig()
        {
            try
            {
                Data.Cache.PcDeviceCode = Helper.ComputerHelper.GetPcSerial();
                // A missing, empty or unreadable file, a null parse result, or any exception all
                // end in a default SystemSetModel, so SystemSet is never null after this method.
                if (File.Exists($"{Application.StartupPath}\\sthjyh.ini"))
                {
                    string readAllText = File.ReadAllText($"{Application.StartupPath}\\sthjyh.ini");
                    if (string.IsNullOrEmpty(readAllText))
                    {
                        Data.Cache.SystemSet = new Model.SystemSetModel();
                        return;
                    }
                    Helper.RSAHelper rSAHelper = new Helper.RSAHelper();
                    // The file content is decrypted with the embedded private key before being
                    // parsed as JSON.
                    string json = rSAHelper.Decrypt(Properties.Resources.privateKey, readAllText);
                    Data.Cache.SystemSet = serializer.Deserialize<Model.SystemSetModel>(json);
                    if (Data.Cache.SystemSet == null)
                    {
                        Data.Cache.SystemSet = new Model.SystemSetModel();
                        return;
                    }
                }
                else
                {
                    Data.Cache.SystemSet = new Model.SystemSetModel();
                }
            }
            catch (Exception)
            {
                Data.Cache.SystemSet = new Model.SystemSetModel();
            }
        }
        /// <summary>
        /// 保存配置到程序目录
        /// </summary>
        public static void SaveConfig()
        {
            try
            {
                if (Data.Cache.SystemSet != null)
                {
                    // The reverse of LoadConfig: JSON encrypted with the embedded public key
                    // overwrites the previous file; a null SystemSet leaves the file untouched.
                    string t = serializer.Serialize(Data.Cache.SystemSet);
                    Helper.RSAHelper rSAHelper = new Helper.RSAHelper();
                    string miwen = rSAHelper.Encrypt(Properties.Resources.publicKey, t);
                    File.WriteAllText($"{Application.StartupPath}\\sthjyh.ini", miwen, Encoding.Default);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user here and not rethrown to the caller.
                MessageBox.Show(ex.Message, "程序异常", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
            }
        }
        #endregion
    }
}
