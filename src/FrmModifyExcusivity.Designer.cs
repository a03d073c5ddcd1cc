namespace CardPlatClient
{
    partial class FrmModifyExcusivity
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.txtSafeAnswer = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbSafeQuestion = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRecPrice = new System.Windows.Forms.Label();
            this.numpdRecPrice = new System.Windows.Forms.NumericUpDown();
            this.lblSendPrice = new System.Windows.Forms.Label();
            this.numpdSendPrice = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numpdRecPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numpdSendPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(185, 121);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消(&N)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(95, 121);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 25);
            this.btnConfirm.TabIndex = 10;
            this.btnConfirm.Text = "确定(&Y)";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // txtSafeAnswer
            // 
            this.txtSafeAnswer.Location = new System.Drawing.Point(95, 45);
            this.txtSafeAnswer.Name = "txtSafeAnswer";
            this.txtSafeAnswer.Size = new System.Drawing.Size(237, 21);
            this.txtSafeAnswer.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "安全答案：";
            // 
            // cmbSafeQuestion
            // 
            this.cmbSafeQuestion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSafeQuestion.FormattingEnabled = true;
            this.cmbSafeQuestion.Location = new System.Drawing.Point(95, 12);
            this.cmbSafeQuestion.Name = "cmbSafeQuestion";
            this.cmbSafeQuestion.Size = new System.Drawing.Size(237, 20);
            this.cmbSafeQuestion.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "安全问题：";
            // 
            // lblRecPrice
            // 
            this.lblRecPrice.AutoSize = true;
            this.lblRecPrice.Location = new System.Drawing.Point(24, 86);
            this.lblRecPrice.Name = "lblRecPrice";
            this.lblRecPrice.Size = new System.Drawing.Size(65, 12);
            this.lblRecPrice.TabIndex = 11;
            this.lblRecPrice.Text = "收单单价：";
            // 
            // numpdRecPrice
            // 
            this.numpdRecPrice.DecimalPlaces = 2;
            this.numpdRecPrice.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numpdRecPrice.Location = new System.Drawing.Point(95, 82);
            this.numpdRecPrice.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numpdRecPrice.Name = "numpdRecPrice";
            this.numpdRecPrice.Size = new System.Drawing.Size(75, 21);
            this.numpdRecPrice.TabIndex = 12;
            this.numpdRecPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSendPrice
            // 
            this.lblSendPrice.AutoSize = true;
            this.lblSendPrice.Location = new System.Drawing.Point(183, 86);
            this.lblSendPrice.Name = "lblSendPrice";
            this.lblSendPrice.Size = new System.Drawing.Size(65, 12);
            this.lblSendPrice.TabIndex = 11;
            this.lblSendPrice.Text = "送卡单价：";
            // 
            // numpdSendPrice
            // 
            this.numpdSendPrice.DecimalPlaces = 2;
            this.numpdSendPrice.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numpdSendPrice.Location = new System.Drawing.Point(254, 82);
            this.numpdSendPrice.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numpdSendPrice.Name = "numpdSendPrice";
            this.numpdSendPrice.Size = new System.Drawing.Size(78, 21);
            this.numpdSendPrice.TabIndex = 12;
            this.numpdSendPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // FrmModifyExcusivity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(353, 164);
            this.Controls.Add(this.numpdSendPrice);
            this.Controls.Add(this.lblSendPrice);
            this.Controls.Add(this.numpdRecPrice);
            this.Controls.Add(this.lblRecPrice);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.txtSafeAnswer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbSafeQuestion);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmModifyExcusivity";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改密码";
            this.Load += new System.EventHandler(this.FrmModifyExcusivity_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numpdRecPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numpdSendPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.TextBox txtSafeAnswer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbSafeQuestion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblRecPrice;
        private System.Windows.Forms.NumericUpDown numpdRecPrice;
        private System.Windows.Forms.Label lblSendPrice;
        private System.Windows.Forms.NumericUpDown numpdSendPrice;


    }
}
