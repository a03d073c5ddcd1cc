using System;
using System.Windows.Forms;
using CardPlatClient.Data;
using CardPlatClient.Helper;
using CardPlatClient.Model;

namespace CardPlatClient
{
    public partial class FrmLogin : Form
    {
        public FrmLogin()
        {
            InitializeComponent();
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            txtUserName.Text = Cache.SystemSet.Name;

            //自动登录
            if (Cache.SystemSet.AutoLogin && !string.IsNullOrEmpty(Cache.SystemSet.Name) && !string.IsNullOrEmpty(Cache.SystemSet.Pwd))
            {
                txtPwd.Text = Cache.SystemSet.Pwd;
                this.Shown += FrmLogin_AutoLogin;
            }
        }

        private void FrmLogin_AutoLogin(object sender, EventArgs e)
        {
            this.Shown -= FrmLogin_AutoLogin;
            Login();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            Login();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            using (FrmRegister frm = new FrmRegister())
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 修改密码后重新显示登录界面
        /// </summary>
        public void ShowEx()
        {
            txtPwd.Text = Cache.SystemSet.Pwd;
            this.Show();
            this.Activate();
        }

        private void Login()
        {
            string name = txtUserName.Text.Trim();
            string pwd = txtPwd.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                MessageBox.Show("请输入用户名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtUserName.Focus();
                return;
            }
            if (string.IsNullOrEmpty(pwd))
            {
                MessageBox.Show("请输入密码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtPwd.Focus();
                return;
            }

            ActionResult res;
            btnLogin.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                TaskLib tLib = new TaskLib();
                res = tLib.Login(name, pwd);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                btnLogin.Enabled = true;
            }

            if (res.IsOK)
            {
                //保存账号密码到本地
                Cache.SystemSet.Name = name;
                Cache.SystemSet.Pwd = pwd;
                Program.SaveConfig();
                FrmMainNew.Show(this);
            }
            else
            {
                MessageBox.Show(res.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
