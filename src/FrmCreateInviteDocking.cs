/*
 * Dialog that collects a card account, a price and a face value for the docking code and project
 * name passed by the caller. It shows the project name read-only. Confirm sends the inputs to
 * TaskLib.CreateInvitor. On success the result's ExtraInfo text is copied to the clipboard. The
 * result message is shown either way and the dialog returns OK, while Cancel returns Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CardPlatClient.Data;
using CardPlatClient.Helper;
using CardPlatClient.Model;

namespace CardPlatClient
{
    public class FrmCreateInviteDocking : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox txtProjectName;
        private Label label2;
        private TextBox txtCardBusinessAccount;
        private Label label3;
        private Button btnConfirm;
        private Button btnCancel;
        private Label label4;
        private Label label5;
        private NumericUpDown numpdPrice;
        private NumericUpDown numpdFaMoney;
        private Label label6;
        private Label label7;

        /// <summary>
        /// Set once by the constructor and passed unchanged to CreateInvitor.
        /// </summary>
        private string dockingCode = "";
        public FrmCreateInviteDocking(string dockCode, string projectName)
        {
            InitializeComponent();
            dockingCode = dockCode;
            this.txtProjectName.Text = projectName;

            Control.CheckForIllegalCrossThreadCalls = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtProjectName = new TextBox();
            this.label2 = new Label();
            this.txtCardBusinessAccount = new TextBox();
            this.label3 = new Label();
            this.btnConfirm = new Button();
            this.btnCancel = new Button();
            this.label4 = new Label();
            this.label5 = new Label();
            this.numpdPrice = new NumericUpDown();
            this.numpdFaMoney = new NumericUpDown();
            this.label6 = new Label();
            this.label7 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.numpdPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numpdFaMoney)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(32, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "项目名称：";
            // 
            // txtProjectName
            // 
            this.txtProjectName.Location = new Point(103, 12);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.ReadOnly = true;
            this.txtProjectName.Size = new Size(237, 21);
            this.txtProjectName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 48);
            this.label2.Name = "label2";
            this.label2.Size = new Size(89, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "卡客账户：";
            // 
            // txtCardBusinessAccount
            // 
            this.txtCardBusinessAccount.Location = new Point(103, 44);
            this.txtCardBusinessAccount.Name = "txtCardBusinessAccount";
            this.txtCardBusinessAccount.Size = new Size(237, 21);
            this.txtCardBusinessAccount.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(32, 197);
            this.label3.Name = "label3";
            this.label3.Size = new Size(161, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "成功后结果将复制到剪贴板";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new Point(127, 145);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(86, 31);
            this.btnConfirm.TabIndex = 4;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(229, 145);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(86, 31);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(32, 81);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "价格：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(32, 113);
            this.label5.Name = "label5";
            this.label5.Size = new Size(65, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "面值：";
            // 
            // numpdPrice
            // 
            this.numpdPrice.DecimalPlaces = 2;
            this.numpdPrice.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numpdPrice.Location = new Point(103, 77);
            this.numpdPrice.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numpdPrice.Name = "numpdPrice";
            this.numpdPrice.Size = new Size(90, 21);
            this.numpdPrice.TabIndex = 1;
            this.numpdPrice.TextAlign = HorizontalAlignment.Center;
            // 
            // numpdFaMoney
            // 
            this.numpdFaMoney.DecimalPlaces = 2;
            this.numpdFaMoney.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numpdFaMoney.Location = new Point(103, 109);
            this.numpdFaMoney.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numpdFaMoney.Name = "numpdFaMoney";
            this.numpdFaMoney.Size = new Size(90, 21);
            this.numpdFaMoney.TabIndex = 2;
            this.numpdFaMoney.TextAlign = HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(199, 81);
            this.label6.Name = "label6";
            this.label6.Size = new Size(17, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "元";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(196, 113);
            this.label7.Name = "label7";
            this.label7.Size = new Size(17, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "元";
            // 
            // FrmCreateInviteDocking
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(365, 229);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numpdFaMoney);
            this.Controls.Add(this.numpdPrice);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCardBusinessAccount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtProjectName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCreateInviteDocking";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "创建对接邀请";
            this.Load += new EventHandler(this.FrmCreateInviteDocking_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numpdPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numpdFaMoney)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FrmCreateInviteDocking_Load(object sender, EventArgs e)
        {
            Icon = Cache.AppIcon;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // An account of only spaces counts as empty; the dialog stays open and nothing is
            // sent.
            if (string.IsNullOrEmpty(this.txtCardBusinessAccount.Text.Trim()))
            {
                MessageBox.Show("请输入卡客账户", Cache.DefaultTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Both values come from spinners limited to 0 through 10000 with two decimal places,
            // and are sent as text.
            var price = this.numpdPrice.Value.ToString();
            var faceMoney = this.numpdFaMoney.Value.ToString();
            var taskLib = new TaskLib();
            ActionResult ar = taskLib.CreateInvitor(dockingCode, this.txtCardBusinessAccount.Text.Trim(), price, faceMoney);
            if (ar.IsOK)
            {
                Clipboard.SetText(ar.ExtraInfo.ToString());
            }
            MessageBox.Show(ar.Message, Cache.DefaultTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Setting DialogResult closes a modally shown form, so the dialog closes whether or
            // not the creation succeeded.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes a modally shown dialog with Cancel, without sending anything.
            DialogResult = DialogResult.Cancel;
        }
    }
}
