using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using CardPlatClient.Model;
using CardPlatClient.Helper;
using System.Net.Sockets;
using System.Web.Script.Serialization;

using System.Timers;


namespace CardPlatClient
{
    public partial class FrmMainNew : Form
    {
        #region 全局变量
        /// <summary>
        /// Static, so every instance shares this one slot, and a caller sees whichever form was
        /// stored last.
        /// </summary>
        public static FrmMainNew mainForm;
        private static FrmLogin loginForm;

        private bool StopAll = false;

        private ListViewLib detailLsv;

        private ListViewLib mydockLsv = null;
        private ListViewLib userdockLsv = null;
        private ListViewLib phontLsv = null;

        /// <summary>
        /// Starts as null, so it must be created before anything reads or adds to it. Dictionary is
        /// not thread-safe, so access from more than one of the worker threads below needs a lock.
        /// </summary>
        private Dictionary<string, SmsTaskModel> thrdDict = null;
        private List<string> ydHdList;
        private List<string> ltHdList;
        private List<string> dxHdList;

        private Thread monitorThrd;//查监控
        private Thread phoneThrd;//更新状态
        private Thread recThrd;//查收短
        private Thread sendThrd;//发送短信
        private Thread sendStateThrd;//更新短信发送状态

        /// <summary>
        /// All three counters start from the same value of 10000.
        /// </summary>
        private int rId = 10000;         //前缀id
        private int sId = 10000;
        private int fId = 10000;
        private string areaCode;
        private int cMainHwnd;      //充值窗口句柄
        private string province;
        private string city;
        private DeviceType deviceType;
        /// <summary>
        /// Both maps start as null and must be created before the phone and send-state threads use
        /// them.
        /// </summary>
        private Dictionary<string, PhoneModel> phoneDict = null;
        private Dictionary<string, SendStateModel> sendDict = null;
        /// <summary>
        /// Has no initializer, so it holds null until it is assigned.
        /// </summary>
        private Dictionary<string, ComModel> itemList;

        Point p = new Point();

        #endregion

        /// <summary>
        /// Returns the milliseconds since Windows started. Read as a signed int, it turns negative
        /// after 2^31 ms (about 24.8 days) and wraps after about 49.7 days, so compare readings
        /// only by subtracting one from another, which stays correct across the wrap in unchecked
        /// arithmetic.
        /// </summary>
        [DllImport("winmm.dll", SetLastError = true)]
        public static extern int timeGetTime();

        private bool IsInitialed = false;

        private bool IsStop;

        private ThreadPoolEx pool;


        /// <summary>
        /// Starts unsignaled, so any thread that waits on it blocks until Set is called. Being a
        /// manual-reset event, it then releases every waiter and stays open until Reset.
        /// </summary>
        public ManualResetEvent authLock = new ManualResetEvent(false);
        private bool offline = false;
        DateTime updateTime;

        /// <summary>
        /// components is disposed only when disposing is true, since a finalizer must not touch
        /// other managed objects. It stays null when the form holds no components, hence the check.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private ContextMenuStrip menuNotify;
        private ToolStripMenuItem 最小化到托盘ToolStripMenuItem;
        private ToolStripMenuItem 还原ToolStripMenuItem;
        private ToolStripMenuItem 退出ToolStripMenuItem1;
        private NotifyIcon notifyIcon1;
        private StatusStrip statusStrip2;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel tslBalance;
        private TabControl tabControl1;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage7;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ListViewNF lsvDetail;
        private ColumnHeader columnHeader23;
        private ColumnHeader columnHeader24;
        private ColumnHeader columnHeader27;
        private ColumnHeader columnHeader28;
        private Panel panel3;
        private ComboBox cmbRecordType;
        private Label label17;
        private Button btnSelRecord;
        private CardPlatClient.MyControls.PageControl pageControlDetail;
        private ColumnHeader columnHeader29;
        private GroupBox groupBox4;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label lblBalance;
        private Label lblUserType;
        private Label lblUserName;
        private TabControl tabControlSafeCenter;
        private TabPage tabPage10;
        private Button btnModifyPwd;
        private TextBox txtConfirmPwd;
        private Label label62;
        private TextBox txtNewPwd;
        private Label label61;
        private TextBox txtOldPwd;
        private Label label60;
        private TabPage tabPage11;
        private TextBox txtOldMibaoA;
        private Label label64;
        private ComboBox cmbNewMibaoQ;
        private Label label65;
        private ComboBox cmbOldMibaoQ;
        private Label label63;
        private TextBox txtNewMibaoA;
        private Label label66;
        private Button btnModifyMibao;
        private Button btnApplyMoney;
        private TabPage tabPage14;
        private GroupBox groupBox8;
        private GroupBox groupBox7;
        private ToolStripStatusLabel tslPassageWay;
        private TextBox txtLog;
        private Label label73;
        private ComboBox cmbAreaCode;
        private Label label72;
        private Button btnSetCardItem;
        private Button btnStopWork;
        private Button btnStartWork;
        private TabPage tabPage1;
        private ListViewNF listViewMyDocking;
        private ColumnHeader columnHeader37;
        private ColumnHeader columnHeader38;
        private ColumnHeader columnHeader39;
        private ColumnHeader columnHeader40;
        private ColumnHeader columnHeader41;
        private ColumnHeader columnHeader42;
        private ColumnHeader columnHeader43;
        private ColumnHeader columnHeader44;
        private ColumnHeader columnHeader45;
        private Panel panel4;
        private Button btnCreateDocking;
        private Button btnInviteElseCard;
        private Button btnFresh;
        private Button btnCopDockingCode;
        private Button btnDelDocking;
        private Panel panelUserDocking;
        private ListViewNF listViewDockingUser;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private Panel panel2;
        private Button btnShowUser;
        private Button btnFreshDockingUser;
        private Button btnRemoveDockingUser;
        private Label labelUserDockingInfo;
        private ContextMenuStrip contextMenuInvite;
        private ToolStripMenuItem 创建邀请对接ToolStripMenuItem;
        private ToolStripMenuItem 加入邀请对接ToolStripMenuItem;
        private ContextMenuStrip contextMenuUser;
        private ToolStripMenuItem 允许接入ToolStripMenuItem;
        private ContextMenuStrip contextMenuMyDocking;
        private ToolStripMenuItem 设为公开对接ToolStripMenuItem;
        private ToolStripMenuItem 复制对接信息ToolStripMenuItem;
        private ToolStripMenuItem 创建对接ToolStripMenuItem;
        private ToolStripMenuItem 修改对接ToolStripMenuItem;
        private ToolStripMenuItem 删除对接ToolStripMenuItem;
        private ToolStripMenuItem 用户端显示ToolStripMenuItem;
        private ToolStripMenuItem 刷新ToolStripMenuItem;
        private TabControl tabControl2;
        private TabPage tabPage15;
        private ListViewNF listViewPhone;
        private ColumnHeader columnHeader30;
        private ColumnHeader columnHeader31;
        private ColumnHeader columnHeader32;
        private ColumnHeader columnHeader33;
        private ColumnHeader columnHeader34;
        private ColumnHeader columnHeader35;
        private ColumnHeader columnHeader36;
        private ColumnHeader columnHeader6;
        private TabPage tabPage2;
        private GroupBox groupBox1;
        private CheckBox chkItemName;
        private CheckBox chkDockingCode;
        private Label label1;
        private CheckBox chkItemSendPrice;
        private CheckBox chkItemRecPrice;
        private CheckBox chkBusiSendPrice;
        private CheckBox chkBusiRecPrice;
        private Button btnSaveSet;
        private CheckBox chkBusiState;
        private CheckBox chkAutoLogin;
        private ToolStripMenuItem 复制对接码ToolStripMenuItem;
        private Label label2;
    }
}
