/*
 * A fixed-size dialog asks the user to pick a security question and type its answer, then passes
 * both to a caller-supplied delegate. On load, a background thread fills the question list through
 * TaskLib and ComboBoxHelper. On confirm, DelRunAction takes precedence over DelRemoveAction.
 * Before confirming, the caller sets one of the two delegates, plus dockingCode and, on the remove
 * path, invitedUserName. The dialog returns OK only when the delegate's result reports success;
 * the cancel button returns Cancel.
 */
namespace CardPlatClient
{
    public class FrmSafeAnswer : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Called with dockingCode, the selected question's value and the trimmed answer. The
        /// ActionResult's Message is shown to the user, and its IsOK decides whether the dialog
        /// returns OK.
        /// </summary>
        public global::System.Func<global::System.String, global::System.String, global::System.String, global::CardPlatClient.Model.ActionResult> DelRunAction;
        /// <summary>
        /// Used only when DelRunAction is null. It receives, in order, dockingCode,
        /// invitedUserName, the question value and the trimmed answer.
        /// </summary>
        public global::System.Func<global::System.String, global::System.String, global::System.String, global::System.String, global::CardPlatClient.Model.ActionResult> DelRemoveAction;
        /// <summary>
        /// Passed as the first argument to whichever delegate runs, so it must be set before the
        /// user confirms.
        /// </summary>
        public global::System.String dockingCode;
        /// <summary>
        /// Used only on the DelRemoveAction path, as that delegate's second argument.
        /// </summary>
        public global::System.String invitedUserName;
        private global::System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.Label label1;
        private global::System.Windows.Forms.ComboBox cmbSafeQuestion;
        private global::System.Windows.Forms.Label label2;
        private global::System.Windows.Forms.TextBox txtSafeAnswer;
        private global::System.Windows.Forms.Button btnConfirm;
        private global::System.Windows.Forms.Button btnCancel;
        public FrmSafeAnswer() { components = null; InitializeComponent(); }
        /// <summary>
        /// Loads the questions on a separate thread so the form can appear before the list arrives.
        /// IsBackground means that thread will not keep the process alive after the application's
        /// other threads end.
        /// </summary>
        private void FrmSafeAnswer_Load(object sender, global::System.EventArgs e) { Icon = global::CardPlatClient.Data.Cache.AppIcon; global::System.Threading.Thread loadThread = new global::System.Threading.Thread(new global::System.Threading.ThreadStart(LoadSafeQuestions)); loadThread.IsBackground = true; loadThread.Start(); }
        /// <summary>
        /// Checks run in order: with no question selected nothing happens; a blank or
        /// whitespace-only answer shows a message and stops. Otherwise the trimmed answer is passed
        /// on. The result starts as a failure, so if neither delegate is set the user sees that
        /// failure message and the dialog stays open. The selected item must be a
        /// ComboBoxItemModel, or the cast throws.
        /// </summary>
        private void btnConfirm_Click(object sender, global::System.EventArgs e) { if (cmbSafeQuestion.SelectedIndex < 0) { } else if (global::System.String.IsNullOrEmpty(txtSafeAnswer.Text.Trim())) { global::System.Windows.Forms.MessageBox.Show(global::StringTable.Get(15262), global::StringTable.Get(6934), global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Asterisk); } else { global::System.String questionId = ((global::CardPlatClient.Model.ComboBoxItemModel)cmbSafeQuestion.SelectedItem).Value.ToString(); global::CardPlatClient.Model.ActionResult result = new global::CardPlatClient.Model.ActionResult(false, global::StringTable.Get(30736)); if (DelRunAction != null) { result = DelRunAction(dockingCode, questionId, txtSafeAnswer.Text.Trim()); } else if (DelRemoveAction != null) { result = DelRemoveAction(dockingCode, invitedUserName, questionId, txtSafeAnswer.Text.Trim()); } global::System.Windows.Forms.MessageBox.Show(result.Message, global::StringTable.Get(6934), global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Asterisk); if (result.IsOK) { DialogResult = global::System.Windows.Forms.DialogResult.OK; } } }
        /// <summary>
        /// Setting DialogResult ends a modal ShowDialog call and tells the caller the dialog was
        /// cancelled.
        /// </summary>
        private void btnCancel_Click(object sender, global::System.EventArgs e) { DialogResult = global::System.Windows.Forms.DialogResult.Cancel; }
        protected override void Dispose(bool disposing) { if ((disposing && (components != null))) { components.Dispose(); } base.Dispose(disposing); }
        /// <summary>
        /// The question list uses DropDownList style, so only loaded questions can be chosen and no
        /// free text can be typed. Label and button texts come from StringTable by key.
        /// </summary>
        private void InitializeComponent() { label1 = new global::System.Windows.Forms.Label(); cmbSafeQuestion = new global::System.Windows.Forms.ComboBox(); label2 = new global::System.Windows.Forms.Label(); txtSafeAnswer = new global::System.Windows.Forms.TextBox(); btnConfirm = new global::System.Windows.Forms.Button(); btnCancel = new global::System.Windows.Forms.Button(); SuspendLayout(); label1.AutoSize = true; label1.Location = new global::System.Drawing.Point(16, 19); label1.Name = "label1"; label1.Size = new global::System.Drawing.Size(65, 12); label1.TabIndex = 0; label1.Text = global::StringTable.Get(15814); cmbSafeQuestion.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList; cmbSafeQuestion.FormattingEnabled = true; cmbSafeQuestion.Location = new global::System.Drawing.Point(87, 15); cmbSafeQuestion.Name = "cmbSafeQuestion"; cmbSafeQuestion.Size = new global::System.Drawing.Size(237, 20); cmbSafeQuestion.TabIndex = 1; label2.AutoSize = true; label2.Location = new global::System.Drawing.Point(17, 52); label2.Name = "label2"; label2.Size = new global::System.Drawing.Size(65, 12); label2.TabIndex = 2; label2.Text = global::StringTable.Get(3512); txtSafeAnswer.Location = new global::System.Drawing.Point(87, 48); txtSafeAnswer.Name = "txtSafeAnswer"; txtSafeAnswer.Size = new global::System.Drawing.Size(237, 21); txtSafeAnswer.TabIndex = 3; btnConfirm.Location = new global::System.Drawing.Point(88, 86); btnConfirm.Name = "btnConfirm"; btnConfirm.Size = new global::System.Drawing.Size(75, 25); btnConfirm.TabIndex = 4; btnConfirm.Text = global::StringTable.Get(15740); btnConfirm.UseVisualStyleBackColor = true; btnConfirm.Click += new global::System.EventHandler(btnConfirm_Click); btnCancel.Location = new global::System.Drawing.Point(178, 86); btnCancel.Name = "btnCancel"; btnCancel.Size = new global::System.Drawing.Size(75, 25); btnCancel.TabIndex = 4; btnCancel.Text = global::StringTable.Get(13582); btnCancel.UseVisualStyleBackColor = true; btnCancel.Click += new global::System.EventHandler(btnCancel_Click); AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f); AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font; ClientSize = new global::System.Drawing.Size(341, 136); Controls.Add(btnCancel); Controls.Add(btnConfirm); Controls.Add(txtSafeAnswer); Controls.Add(label2); Controls.Add(cmbSafeQuestion); Controls.Add(label1); FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle; MaximizeBox = false; MinimizeBox = false; Name = "FrmSafeAnswer"; StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen; Text = global::StringTable.Get(30774); Load += new global::System.EventHandler(FrmSafeAnswer_Load); ResumeLayout(false); PerformLayout(); }
        /// <summary>
        /// Reads the question collection and adds every entry to the combo box. Any exception from
        /// reading or adding is swallowed, leaving the list as it stood; if it stays empty, confirm
        /// does nothing.
        /// </summary>
        private void LoadSafeQuestions() { try { global::CardPlatClient.Helper.TaskLib taskLib = new global::CardPlatClient.Helper.TaskLib(); global::System.Collections.Generic.List<global::CardPlatClient.Model.ComboBoxItemModel> questions = taskLib.ReadSafeQuestionCollect(); global::CardPlatClient.Helper.ComboBoxHelper.AddRange(cmbSafeQuestion, questions.ToArray()); } catch { } }
    }
}
