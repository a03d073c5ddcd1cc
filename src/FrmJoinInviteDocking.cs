/*
 * Dialog that takes an invite number, trims it, rejects blanks, passes it to
 * TaskLib.InvitorJoinExclusivity on the UI thread, shows the returned message, and closes with OK
 * only on success.
 */
using System;
using System.Windows.Forms;
using CardPlatClient.Data;
using CardPlatClient.Helper;
using CardPlatClient.Model;

namespace CardPlatClient
{
    public partial class FrmJoinInviteDocking : Form
    {
        public FrmJoinInviteDocking()
        {
            InitializeComponent();
        }

        private void FrmJoinInviteDocking_Load(object sender, EventArgs e)
        {
            this.Icon = Cache.AppIcon;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Trimming makes input of only spaces count as empty.
            string id = txtInviteId.Text.Trim();
            if (string.IsNullOrEmpty(id))
            {
                MessageBox.Show("请输入邀请编号", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            TaskLib tLib = new TaskLib();
            ActionResult ar = tLib.InvitorJoinExclusivity(id);
            MessageBox.Show(ar.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // On failure the dialog stays open so the number can be corrected and retried.
            if (ar.IsOK)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
