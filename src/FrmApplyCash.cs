/*
 * Modal withdrawal dialog: takes an amount, sends it through TaskLib.ApplyCash on the UI thread,
 * shows the server's message and closes with OK only when the call succeeds.
 */
using System;
using System.Windows.Forms;
using CardPlatClient.Data;
using CardPlatClient.Helper;
using CardPlatClient.Model;

namespace CardPlatClient
{
    public partial class FrmApplyCash : Form
    {
        public FrmApplyCash()
        {
            InitializeComponent();
        }

        private void FrmApplyCash_Load(object sender, EventArgs e)
        {
            this.Icon = Cache.AppIcon;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Zero is the control's default, so this rejects an untouched field; the designer caps
            // the amount at 1000000 with two decimals.
            if (numpdMoney.Value <= 0)
            {
                MessageBox.Show("请输入提现金额", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string money = numpdMoney.Value.ToString();

            TaskLib tLib = new TaskLib();
            ActionResult ar = tLib.ApplyCash(money);
            MessageBox.Show(ar.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // On failure DialogResult stays unset, so the dialog stays open for another attempt.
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
