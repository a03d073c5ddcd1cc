/*
 * Collects registration details, checks them in order on the UI thread, and sends them through
 * TaskLib.Register; the dialog closes with OK only when the result reports success. The
 * safety-question list is filled by a background thread started on load, which hands the items to
 * ComboBoxHelper so they are added on the UI thread. Until that thread finishes, the question box
 * is empty and confirming stops at the choose-a-question check. Cancel returns DialogResult.Cancel
 * to the caller.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using CardPlatClient.Helper;
using CardPlatClient.Model;

namespace CardPlatClient
{
    public partial class FrmRegister : Form
    {
        public FrmRegister()
        {
            InitializeComponent();
        }

        private void FrmRegister_Load(object sender, EventArgs e)
        {
            // Preselects the first user type, whose text is later sent to Register; with an empty
            // item list this assignment would throw.
            cmbUserType.SelectedIndex = 0;

            // Loading runs off the UI thread so a slow request does not hold up the form; as a
            // background thread it does not keep the process alive after the form closes.
            Thread tdFrmLoad = new Thread(LoadSafeQuestions);
            tdFrmLoad.IsBackground = true;
            tdFrmLoad.Start();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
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
            // Both values are compared after trimming, so passwords differing only in outer spaces
            // count as equal, and the trimmed pwd is what gets sent.
            if (txtConfirmPwd.Text.Trim() != pwd)
            {
                MessageBox.Show("密码与确认密码不一致！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtConfirmPwd.Focus();
                return;
            }
            if (cmbSafeQuestion.SelectedIndex < 0)
            {
                MessageBox.Show("请选择安全问题！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (string.IsNullOrEmpty(txtSafeAnswer.Text.Trim()))
            {
                MessageBox.Show("请输入安全答案！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtSafeAnswer.Focus();
                return;
            }

            // LoadSafeQuestions adds the items as ComboBoxItemModel, so the cast holds; the item's
            // Value, not its shown text, is sent as the question id.
            string safeid = ((ComboBoxItemModel)cmbSafeQuestion.SelectedItem).Value.ToString();

            ActionResult res;
            // The request runs synchronously on the UI thread; the finally block restores the
            // button and cursor even if Register throws.
            btnConfirm.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                TaskLib tLib = new TaskLib();
                res = tLib.Register(cmbUserType.Text, name, pwd, txtQQ.Text.Trim(), txtMail.Text.Trim(), safeid, txtSafeAnswer.Text.Trim(), txtAlipayName.Text.Trim(), txtAlipayAccount.Text.Trim());
            }
            finally
            {
                this.Cursor = Cursors.Default;
                btnConfirm.Enabled = true;
            }

            // Register's message is shown for both outcomes; only success sets DialogResult, which
            // closes the modal form, so after a failure the user can correct fields and retry.
            MessageBox.Show(res.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            if (res.IsOK)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #region 线程执行的方法
        /// <summary>
        /// 加载安全问题列表
        /// </summary>
        private void LoadSafeQuestions()
        {
            try
            {
                TaskLib tLib = new TaskLib();
                List<ComboBoxItemModel> questions = tLib.ReadSafeQuestionCollect();
                // ComboBoxHelper marshals the add to the UI thread; any exception from the read is
                // swallowed and leaves the list empty without notice.
                ComboBoxHelper.AddRange(this.cmbSafeQuestion, questions.ToArray());
            }
            catch { }
        }
        #endregion
    }
}
