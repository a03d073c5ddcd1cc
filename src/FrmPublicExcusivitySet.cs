using System;
using System.Threading;
using System.Windows.Forms;
using CardPlatClient.Data;
using CardPlatClient.Helper;
using CardPlatClient.Model;

namespace CardPlatClient
{
    public partial class FrmPublicExcusivitySet : Form
    {
        private string dockingCode = "";

        public bool SetOK = false;

        public FrmPublicExcusivitySet(string dockingCode, string itemName, string info)
        {
            InitializeComponent();
            this.dockingCode = dockingCode;
            this.txtDockingCode.Text = dockingCode;
            this.txtItemName.Text = itemName;
            this.txtInfo.Text = info;
        }

        private void FrmPublicExcusivitySet_Load(object sender, EventArgs e)
        {
            this.Icon = Cache.AppIcon;
            Thread tdFrmLoad = new Thread(LoadExclusivityInfo);
            tdFrmLoad.IsBackground = true;
            tdFrmLoad.Start();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            TaskLib tLib = new TaskLib();
            ActionResult ar = tLib.UpdateExclusivityType(this.dockingCode, txtNote.Text.Trim(), "1");
            this.SetOK = ar.IsOK;
            if (ar.IsOK)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                MessageBox.Show(ar.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #region 线程执行的方法
        /// <summary>
        /// 读取当前批注
        /// </summary>
        private void LoadExclusivityInfo()
        {
            try
            {
                TaskLib tLib = new TaskLib();
                ActionResult ar = tLib.QueryExclusivityInfo(this.dockingCode);
                if (ar.IsOK && ar.ExtraInfo != null)
                {
                    this.Invoke(new Action(() => txtNote.Text = ar.ExtraInfo.ToString()));
                }
            }
            catch { }
        }
        #endregion
    }
}
