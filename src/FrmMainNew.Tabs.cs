/*
 * Runs the client's main window. On load it binds list wrappers to the list views, restores the
 * copy and auto-login options from Cache.SystemSet, starts the balance monitor thread and fills
 * the area-code list. The static Show entry point first displays any public news, then hides the
 * login form and reuses a single main form instance. Closing the window hides it to the tray; only
 * the tray exit item ends the process. Tab and button handlers load docking lists and record pages
 * on background threads behind FrmLoading, swap the record list's columns per record type, and
 * change the password or security question through TaskLib.
 */
using System;
using System.Collections;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using CardPlatClient.Model;
using CardPlatClient.Data;
using CardPlatClient.Helper;
using System.Collections.Generic;
using CardPlatClient.MyControls;

namespace CardPlatClient
{
    public partial class FrmMainNew : Form
    {
        public FrmMainNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: Cache.User and Cache.PcDeviceCode must already be set by the login
        /// step, because PassageWayId is built from them. For example, user name u1 and device code
        /// D9 give "u1:D9", the same text Show puts in the status bar.
        /// </summary>
        private void FrmMainNew_Load(object sender, EventArgs e)
        {
            foreach (TabPage page in tabControl1.TabPages)
            {
                page.BackColor = SystemColors.Control;
            }

            Cache.AppIcon = this.Icon;
            Cache.PassageWayId = Cache.User.Name +":"+Cache.PcDeviceCode;

            // Each ListViewLib wraps one list view so that row clearing and filling go through the
            // wrapper. Only the phone list runs in virtual mode.
            detailLsv = new ListViewLib(); detailLsv.ListView = lsvDetail;
            mydockLsv = new ListViewLib(); mydockLsv.ListView = listViewMyDocking;
            userdockLsv = new ListViewLib(); userdockLsv.ListView = listViewDockingUser;
            phontLsv = new ListViewLib(); phontLsv.ListView = listViewPhone; phontLsv.IsVirtualMode = true;

            panelUserDocking.Visible = false;
            btnStopWork.Enabled = false;

            if (Cache.SystemSet != null)
            {
                // If reading any option throws, the checkboxes already assigned keep their new
                // values and the rest keep their designer defaults. The form still loads.
                try
                {
                    chkDockingCode.Checked = Cache.SystemSet.CopyDockingCode;
                    chkItemName.Checked = Cache.SystemSet.CopyItemName;
                    chkItemRecPrice.Checked = Cache.SystemSet.CopyItemRecPrice;
                    chkItemSendPrice.Checked = Cache.SystemSet.CopyItemSendPrice;
                    chkBusiRecPrice.Checked = Cache.SystemSet.CopyBusiRecPrice;
                    chkBusiSendPrice.Checked = Cache.SystemSet.CopyBusiSendPrice;
                    chkBusiState.Checked = Cache.SystemSet.CopyBusiState;
                    chkAutoLogin.Checked = Cache.SystemSet.AutoLogin;
                }
                catch
                {
                }
            }

            // The balance monitor starts before the area codes and record type are filled, so it
            // runs even if those steps fail.
            HeartDump();
            ReadAreaCode();
            cmbRecordType.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the area-code combo from a comma-separated resource string and selects the first
        /// entry. An empty resource still yields one empty item, because Split returns a single
        /// empty string. Any exception leaves the combo as it was.
        /// </summary>
        private void ReadAreaCode()
        { 
            try 
            {
                string content = Properties.Resources.区号_国家;
                string[] list = content.Split(',');
                cmbAreaCode.Items.AddRange(list);
                cmbAreaCode.SelectedIndex = 0;   
            }
            catch
            {
            }
        }

        /// <summary>
        /// Static entry point called with the login form. The news dialog is modal, so the main
        /// form only appears after the user closes it. The form instance is kept in a static field
        /// and created again only when it is missing or disposed. The status-bar texts are
        /// refreshed on every call, so a reused form shows the current user and balance.
        /// </summary>
        public static void Show(Form frm)
        {
            ShowNewsForm();

            // The login form is kept so that a successful password change can bring it back
            // through loginForm.ShowEx.
            loginForm = (FrmLogin)frm;
            loginForm.Hide();

            if (mainForm == null || mainForm.IsDisposed)
            {
                mainForm = new FrmMainNew();
            }

            mainForm.tslPassageWay.Text = "设备编号（定制加工需电话20300000000洽谈）: " + Cache.User.Name + ":" + Cache.PcDeviceCode;
            mainForm.tslBalance.Text = "账户额度：" + Cache.User.Balance;
            mainForm.Show();
            mainForm.Activate();
        }

        /// <summary>
        /// Shows the public news only when the request reports IsOK, passing ExtraInfo as text.
        /// Failures and exceptions are silently skipped, so login continues without news.
        /// </summary>
        private static void ShowNewsForm()
        {
            try
            {
                TaskLib tLib = new TaskLib();
                ActionResult res = tLib.GetPublicNews();
                if (res.IsOK)
                {
                    FrmNews frm = new FrmNews(res.ExtraInfo.ToString());
                    frm.ShowDialog();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts MonitorBalance on its own thread. The thread keeps no reference, so nothing here
        /// can stop or join it later.
        /// </summary>
        private void HeartDump()
        {
            Thread thrd = new Thread(MonitorBalance);
            // As a background thread, MonitorBalance never keeps the process alive once the foreground
            // threads end.
            thrd.IsBackground = true;
            thrd.Start();
        }

        /// <summary>
        /// Restores the window from the tray icon. Unlike the restore menu item, this leaves the
        /// tray icon visible.
        /// </summary>
        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.Activate();
        }

        /// <summary>
        /// Hides the window without setting notifyIcon1.Visible. The tray icon is shown only by
        /// FrmMainNew_FormClosing.
        /// </summary>
        private void 最小化到托盘ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            this.Hide();
        }

        /// <summary>
        /// Acts only when the window is minimized. A hidden but normal window is left alone.
        /// </summary>
        private void 还原ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Show();
                this.WindowState = FormWindowState.Normal;
                this.Activate();
                notifyIcon1.Visible = false;
            }
        }

        private void 退出ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("确认退出？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // FormClosing cancels the user's close, so quitting uses Environment.Exit,
                    // which ends the process without closing the form.
                    Environment.Exit(0);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Exceptions while hiding are swallowed. If one is thrown before e.Cancel is set, the
        /// close goes ahead.
        /// </summary>
        private void FrmMainNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Windows logoff or shutdown closes the window; other close requests hide it.
                if (e.CloseReason == CloseReason.WindowsShutDown)
                    return;
                WindowState = FormWindowState.Minimized;
                notifyIcon1.Visible = true;
                this.Hide();
                // Every other close request is cancelled and turned into hiding to the tray.
                // The process ends only through the tray exit item.
                e.Cancel = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Tabs 0 and 1 are matched by index and the security tab by its caption, so renaming that
        /// tab stops its labels from being filled. Any BusinessType other than "仓库" is shown as
        /// "商户".
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedIndex == 0)
                {
                }
                else if (tabControl1.SelectedIndex == 1)
                {
                    //当处于对接池界面时，获取自己的对接池列表
                    GetMyDockingList();
                }
                else if (tabControl1.SelectedTab.Text == "安全中心")
                {
                    lblUserName.Text = Cache.User.Name;
                    lblUserType.Text = Cache.User.BusinessType == "仓库" ? "仓库" : "商户";
                    lblBalance.Text = Cache.User.Balance;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clears the rows and hides the user-docking panel on the UI thread. It then hands an
        /// unstarted background thread to FrmLoading.Show.
        /// </summary>
        private void GetMyDockingList()
        {
            // LoadMyDockingList calls back here from its worker thread after an auto-check.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(GetMyDockingList));
                return;
            }
            mydockLsv.DeleteAllRowItem();
            panelUserDocking.Visible = false;

            Thread thrd = new Thread(LoadMyDockingList);
            thrd.IsBackground = true;
            FrmLoading.Show(thrd);
        }

        /// <summary>
        /// Maps the record-type combo to a column layout and a loader. Index 0 uses layout 0 with
        /// paging, 1 uses layout 2, 2 uses layout 1 with paging, and 3 uses layout 3. Any other
        /// index only clears the list.
        /// </summary>
        private void btnSelRecord_Click(object sender, EventArgs e)
        {
            if (cmbRecordType.SelectedIndex == -1)
            {
                MessageBox.Show("请选择功能！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.lsvDetail.Items.Clear();
            TaskLib tLib = new TaskLib();
            if (cmbRecordType.SelectedIndex == 0)
            {
                InitialLsvDetail(0);

                //加载交易记录
                this.pageControlDetail.DelLoadDataByPage = new Action<int>(GetDetailRecord);
                // The page loader delegate is set before UpdatePage(1) and Initial, so the pager
                // calls the right query for the chosen record type.
                this.pageControlDetail.UpdatePage(1);
                this.pageControlDetail.Initial();
            }
            else if (cmbRecordType.SelectedIndex == 1)
            {
                InitialLsvDetail(2);
                //获取充值记录
                GetTakeRecord();
            }
            else if (cmbRecordType.SelectedIndex == 2)
            {
                InitialLsvDetail(1);
                //加载短信记录
                this.pageControlDetail.DelLoadDataByPage = new Action<int>(GetSmsRecord);
                this.pageControlDetail.UpdatePage(1);
                this.pageControlDetail.Initial();
            }
            else if (cmbRecordType.SelectedIndex == 3)
            {
                InitialLsvDetail(3);
                //获取充值记录
                GetPayRecord();
            }
        }

        /// <summary>
        /// Clear removes both rows and columns, so the new headers never mix with a previous
        /// layout. Every layout has five columns, and any type other than 0, 1 or 2 gets the
        /// payment layout.
        /// </summary>
        private void InitialLsvDetail(int type)
        {
            this.lsvDetail.Clear();
            List<ColumnHeader> chList = new List<ColumnHeader>();
            if (type == 0)
            {
                ColumnHeader ch1 = new ColumnHeader(); ch1.Text = "订单编号"; ch1.Width = 80;
                ColumnHeader ch2 = new ColumnHeader(); ch2.Text = "账户额度"; ch2.Width = 80;
                ColumnHeader ch3 = new ColumnHeader(); ch3.Text = "明细"; ch3.Width = 240;
                ColumnHeader ch4 = new ColumnHeader(); ch4.Text = "状态"; ch4.Width = 70;
                ColumnHeader ch5 = new ColumnHeader(); ch5.Text = "日期时间"; ch5.Width = 130;

                chList.Add(ch1);
                chList.Add(ch2);
                chList.Add(ch3);
                chList.Add(ch4);
                chList.Add(ch5);
            }
            else if (type == 1)
            {
                ColumnHeader ch1 = new ColumnHeader(); ch1.Text = "订单编号"; ch1.Width = 80;
                ColumnHeader ch2 = new ColumnHeader(); ch2.Text = "明细"; ch2.Width = 200;
                ColumnHeader ch3 = new ColumnHeader(); ch3.Text = "类别"; ch3.Width = 110;
                ColumnHeader ch4 = new ColumnHeader(); ch4.Text = "积分变更"; ch4.Width = 240;
                ColumnHeader ch5 = new ColumnHeader(); ch5.Text = "日期时间"; ch5.Width = 130;

                chList.Add(ch1);
                chList.Add(ch2);
                chList.Add(ch3);
                chList.Add(ch4);
                chList.Add(ch5);
            }
            else if (type == 2)
            {
                ColumnHeader ch1 = new ColumnHeader(); ch1.Text = "订单编号"; ch1.Width = 80;
                ColumnHeader ch2 = new ColumnHeader(); ch2.Text = "状态"; ch2.Width = 70;
                ColumnHeader ch3 = new ColumnHeader(); ch3.Text = "账户额度"; ch3.Width = 80;
                ColumnHeader ch4 = new ColumnHeader(); ch4.Text = "日期时间"; ch4.Width = 130;
                ColumnHeader ch5 = new ColumnHeader(); ch5.Text = "账号"; ch5.Width = 200;

                chList.Add(ch1);
                chList.Add(ch2);
                chList.Add(ch3);
                chList.Add(ch4);
                chList.Add(ch5);
            }
            else
            {
                ColumnHeader ch1 = new ColumnHeader(); ch1.Text = "订单编号"; ch1.Width = 80;
                ColumnHeader ch2 = new ColumnHeader(); ch2.Text = "状态"; ch2.Width = 70;
                ColumnHeader ch3 = new ColumnHeader(); ch3.Text = "支付方式"; ch3.Width = 130;
                ColumnHeader ch4 = new ColumnHeader(); ch4.Text = "日期时间"; ch4.Width = 130;
                ColumnHeader ch5 = new ColumnHeader(); ch5.Text = "订单交易金额"; ch5.Width = 140;

                chList.Add(ch1);
                chList.Add(ch2);
                chList.Add(ch3);
                chList.Add(ch4);
                chList.Add(ch5);
            }

            this.lsvDetail.Columns.AddRange(chList.ToArray());
        }

        private void GetDetailRecord(int page)
        {
            // The query object carries the page number and owner form into the worker thread. Its
            // Load method serves as the ThreadStart, so the page value is fixed when the request
            // starts.
            LoadRecords(new DetailRecordQuery { owner = this, page = page }.Load);
        }

        private void GetSmsRecord(int page)
        {
            LoadRecords(new SmsRecordQuery { owner = this, page = page }.Load);
        }

        private void GetTakeRecord()
        {
            // Take and pay records are loaded in one call without a pager. Their loaders take no
            // page argument.
            LoadRecords(LoadTakeRecord);
        }

        private void GetPayRecord()
        {
            LoadRecords(LoadPayRecord);
        }

        /// <summary>
        /// Empties the record list and runs the loader on a thread behind the loading window.
        /// </summary>
        private void LoadRecords(ThreadStart load)
        {
            detailLsv.DeleteAllRowItem();
            Thread thrd = new Thread(load);
            thrd.IsBackground = true;
            FrmLoading.Show(thrd);
        }

        private void cmbRecordType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The checks run in order and stop at the first failure. Every check uses trimmed text,
        /// and the trimmed values are what go to the server. The request runs on the UI thread, so
        /// the window waits for the reply.
        /// </summary>
        private void btnModifyPwd_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtOldPwd.Text.Trim()))
            {
                MessageBox.Show("请输入原密码！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (String.IsNullOrEmpty(txtNewPwd.Text.Trim()))
            {
                MessageBox.Show("请输入新密码！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (txtOldPwd.Text.Trim().Length < 5)
            {
                MessageBox.Show("原密码不能少于5位数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (txtConfirmPwd.Text.Trim() != txtNewPwd.Text.Trim())
            {
                MessageBox.Show("新密码与确认密码不一致！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string oldPwd = txtOldPwd.Text.Trim();
            string newPwd = txtNewPwd.Text.Trim();

            // The button is re-enabled in the finally block, so it comes back even if the request
            // throws.
            btnModifyPwd.Enabled = false;
            try
            {
                try
                {
                    //修改密码
                    TaskLib tLib = new TaskLib();
                    ActionResult res = tLib.ModifyPwd(oldPwd, newPwd);
                    // After a successful change the new password is written to the saved
                    // configuration. The main form is then hidden and the login form shown.
                    if (res.IsOK)
                    {
                        //保存新密码到本地
                        Cache.SystemSet.Pwd = newPwd;
                        Program.SaveConfig();
                        //显示登录界面
                        this.Hide();
                        loginForm.ShowEx();
                    }
                    // The server message is shown whether or not the change succeeded, and all
                    // three fields are cleared in both cases.
                    MessageBox.Show(res.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    TextBoxHelper.Clear(txtOldPwd);
                    TextBoxHelper.Clear(txtNewPwd);
                    TextBoxHelper.Clear(txtConfirmPwd);
                }
                catch
                {

                }
            }
            finally
            {
                ButtonHelper.SetEnabled(btnModifyPwd, true);
            }
        }

        /// <summary>
        /// SelectedIndex &lt;= 0 rejects both no selection (-1) and the placeholder item at index
        /// 0. The placeholder is inserted by tabControlSafeCenter_SelectedIndexChanged.
        /// </summary>
        private void btnModifyMibao_Click(object sender, EventArgs e)
        {
            if (cmbOldMibaoQ.SelectedIndex <= 0)
            {
                MessageBox.Show("请选择原密码安全问题！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (String.IsNullOrEmpty(txtOldMibaoA.Text.Trim()))
            {
                MessageBox.Show("原安全问题答案！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (cmbNewMibaoQ.SelectedIndex <= 0)
            {
                MessageBox.Show("选择新安全问题！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (String.IsNullOrEmpty(txtNewMibaoA.Text.Trim()))
            {
                MessageBox.Show("给出新答案！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The question ids and answers are read on the UI thread and captured by the thread
            // delegate, so ModifyMibao does not read the controls itself.
            ComboBoxItemModel oldMibaoQ = (ComboBoxItemModel)cmbOldMibaoQ.SelectedItem;
            ComboBoxItemModel newMibaoQ = (ComboBoxItemModel)cmbNewMibaoQ.SelectedItem;

            string id = oldMibaoQ.Value.ToString();
            string answer = txtOldMibaoA.Text.Trim();
            string newid = newMibaoQ.Value.ToString();
            string newanswer = txtNewMibaoA.Text.Trim();

            // This handler does not re-enable the button. It stays disabled unless ModifyMibao
            // turns it back on.
            btnModifyMibao.Enabled = false;

            Thread thrd = new Thread(delegate()
            {
                ModifyMibao(id, answer, newid, newanswer);
            });
            thrd.IsBackground = true;
            thrd.Start();
        }

        private void tabControlSafeCenter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The questions load only the first time the second tab is opened with an empty combo.
            // If the request returns null or an empty list, both combos stay empty and the next
            // visit tries again.
            if (tabControlSafeCenter.SelectedIndex == 1)
            {
                if (cmbOldMibaoQ.Items.Count == 0)
                {
                    TaskLib tLib = new TaskLib();
                    List<ComboBoxItemModel> qList = tLib.ReadSafeQuestionCollect();
                    if (qList != null && qList.Count > 0)
                    {
                        cmbOldMibaoQ.Items.Clear();
                        cmbNewMibaoQ.Items.Clear();

                        // The placeholder has a null value, which is why validation treats index 0
                        // as no choice. Both combos get the same item objects.
                        qList.Insert(0, new ComboBoxItemModel("请选择答案", null));
                        cmbOldMibaoQ.Items.AddRange(qList.ToArray());
                        cmbNewMibaoQ.Items.AddRange(qList.ToArray());

                        cmbOldMibaoQ.SelectedIndex = 0;
                        cmbNewMibaoQ.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the cash application dialog modally. The main form waits until it closes.
        /// </summary>
        private void btnApplyMoney_Click(object sender, EventArgs e)
        {
            FrmApplyCash frm = new FrmApplyCash();
            frm.ShowDialog();
        }
    }
}
