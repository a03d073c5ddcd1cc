/*
 * Handles the context-menu actions on the docking list, saves the copy and auto-login settings,
 * polls the account balance, loads the docking, withdrawal, recharge, detail and SMS records into
 * list views, stops the work threads and releases lines, and changes the security question. Each
 * loader calls one TaskLib query, casts ExtraInfo to a typed model list, turns every record into a
 * ListViewItem and passes the batch to a list view's AddRowCollection. FrmLoading.Kill runs on
 * each loader path to close the loading form. Shared state lives in Cache (SystemSet, User,
 * PassageWayId) and in the form's fields StopAll, IsStop, offline, authLock, pool and the worker
 * threads.
 */
namespace CardPlatClient
{
    using CardPlatClient.Data;
    using CardPlatClient.Helper;
    using CardPlatClient.Model;
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.Drawing.Drawing2D;
    using System.IO.Ports;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FrmMainNew : Form
    {
        #region 复制对接码
        /// <summary>
        /// Copies the first column of every selected row to the clipboard, with CRLF after each
        /// value. For example, selected rows "A1" and "B2" give "A1\r\nB2\r\n". With nothing
        /// selected it does nothing and shows no message. Any exception, such as a clipboard
        /// failure, appears in an error box.
        /// </summary>
        private void 复制对接码ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (this.listViewMyDocking.SelectedItems.Count != 0)
                {
                    StringBuilder ss = new StringBuilder();
                    for (int i = 0; i < this.listViewMyDocking.SelectedItems.Count; i++)
                    {
                        ss.Append(this.listViewMyDocking.SelectedItems[i].SubItems[0].Text + "\r\n");
                    }
                    ss.Append("");
                    Clipboard.SetText(ss.ToString());
                    System.Windows.Forms.MessageBox.Show("复制成功");
                }
            }
            catch (Exception exception)
            {
                System.Windows.Forms.MessageBox.Show(exception.Message, "系统异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Menu entry that delegates to btnCopDockingCode_Click, so the menu and the button share
        /// one behaviour.
        /// </summary>
        private void 复制对接码ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btnCopDockingCode_Click(sender, e);
        }
        #endregion

        #region 创建对接
        /// <summary>
        /// Delegates to btnCreateDocking_Click.
        /// </summary>
        private void 创建对接ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btnCreateDocking_Click(sender, e);
        }
        #endregion

        #region 修改对接
        /// <summary>
        /// Works on the first selected row only. It passes column 0 as the docking code, columns 4
        /// and 5 as the receive and send prices, and column 9 as the item name to
        /// FrmModifyExcusivity.
        /// </summary>
        private void 修改对接ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listViewMyDocking.SelectedItems.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("请选择要修改的对接", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                try
                {
                    // A row with fewer than ten subitems throws here. The empty catch then
                    // swallows it, so the dialog never opens and no message appears.
                    string dockingCode = this.listViewMyDocking.SelectedItems[0].SubItems[0].Text;
                    string recPrice = this.listViewMyDocking.SelectedItems[0].SubItems[4].Text;
                    string sendPrice = this.listViewMyDocking.SelectedItems[0].SubItems[5].Text;
                    string itemName = this.listViewMyDocking.SelectedItems[0].SubItems[9].Text;
                    FrmModifyExcusivity frm = new FrmModifyExcusivity(dockingCode, recPrice, sendPrice,itemName);
                    // Only an OK result writes the dialog's two prices back into columns 4 and 5
                    // of that row; the list is not reloaded from the server.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        this.listViewMyDocking.SelectedItems[0].SubItems[4].Text = frm.recPrice;
                        this.listViewMyDocking.SelectedItems[0].SubItems[5].Text = frm.sendPrice;

                    }
                }
                catch
                {
                }
            }
        }
        #endregion

        #region 删除对接
        /// <summary>
        /// Delegates to btnDelDocking_Click.
        /// </summary>
        private void 删除对接ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btnDelDocking_Click(sender, e);
        }
        #endregion

        #region 用户端显示
        /// <summary>
        /// Shows the user list for the docking code in column 0 of the first selected row. With no
        /// selection nothing happens.
        /// </summary>
        private void 用户端显示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listViewMyDocking.SelectedItems.Count != 0)
            {
                this.ShowUserList(this.listViewMyDocking.SelectedItems[0].SubItems[0].Text);
            }
        }
        #endregion

        #region 刷新
        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.GetMyDockingList();
        }
        #endregion

        #region 更新设置
        /// <summary>
        /// Copies every checkbox into Cache.SystemSet and then persists it with Program.SaveConfig.
        /// Any exception is swallowed, so on failure neither the success box nor an error appears.
        /// </summary>
        private void btnSaveSet_Click(object sender, EventArgs e)
        {
            try
            {
                // A freshly created model keeps its default values for every setting not assigned
                // below, and those defaults are saved too.
                if (Cache.SystemSet == null)
                {
                    Cache.SystemSet = new SystemSetModel();
                }
                Cache.SystemSet.CopyDockingCode = chkDockingCode.Checked;
                Cache.SystemSet.CopyItemName = chkItemName.Checked;
                Cache.SystemSet.CopyItemRecPrice = chkItemRecPrice.Checked;
                Cache.SystemSet.CopyItemSendPrice = chkItemSendPrice.Checked;
                Cache.SystemSet.CopyBusiRecPrice = chkBusiRecPrice.Checked;
                Cache.SystemSet.CopyBusiSendPrice = chkBusiSendPrice.Checked;
                Cache.SystemSet.CopyBusiState = chkBusiState.Checked;

                Cache.SystemSet.AutoLogin = chkAutoLogin.Checked;
                Program.SaveConfig();
                System.Windows.Forms.MessageBox.Show("设置修改成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch
            {
            }
        }
        #endregion

        #region 后台监视线程
        /// <summary>
        /// Loops until StopAll is true, calling GetSummary and pushing Cache.User.Balance into the
        /// status-bar label and the balance label. The loop blocks its caller the whole time.
        /// </summary>
        private void MonitorBalance()
        {
            TaskLib lib = new TaskLib();
            while (true)
            {
                try
                {
                    if (StopAll)
                    {
                        break;
                    }
                    // The labels show Cache.User.Balance, not a value read from result. The result
                    // only decides whether the UI is touched.
                    ActionResult result = lib.GetSummary();
                    if (result.IsOK)
                    {
                        // Invoke runs the label update on the form's UI thread. If the form is
                        // already disposed, Invoke throws and the catch swallows it.
                        this.Invoke((MethodInvoker)delegate
                        {
                            tslBalance.Text = "余额：" + Cache.User.Balance;
                            lblBalance.Text = Cache.User.Balance;
                        });
                    }

                }
                catch (Exception)
                {
                }
                finally
                {
                    // The sleep sits in finally, so failures are retried every 3 seconds instead
                    // of spinning. The break also passes through finally, so exiting after StopAll
                    // still waits 3 seconds.
                    Thread.Sleep(3000);
                }
            }

        }
        #endregion

        #region 获取我的对接列表
        /// <summary>
        /// Builds one row per exclusivity record, in two layouts chosen by InviteId. ProjectIds of
        /// records showing a plain available count go into a comma list. If that list is not empty,
        /// the user is asked whether to run AutoCheckItem on it. On success the list is reloaded
        /// through GetMyDockingList.
        /// </summary>
        private void LoadMyDockingList()
        {
            try
            {
                TaskLib lib = new TaskLib();
                ActionResult result = lib.QueryMyExclusivity();
                if (result.IsOK)
                {
                    StringBuilder ss = new StringBuilder();
                    List<ListViewItem> li = new List<ListViewItem>();
                    // The cast expects ExtraInfo to hold a List<ExclusivityModel>. A null list
                    // throws at data.Count, the catch swallows it, and the view is left unchanged.
                    List<ExclusivityModel> data = (List<ExclusivityModel>)result.ExtraInfo;
                    if (data.Count > 0)
                    {
                        for (int i = 0; i < data.Count; i++)
                        {
                            // An empty InviteId marks the user's own docking, which shows both the
                            // item prices and the business prices. Otherwise the row is an invited
                            // docking that shows "--" for its own prices and the invite prices
                            // instead.
                            if (string.IsNullOrEmpty(data[i].InviteId))
                            {
                                string count = "";
                                // With no UserAccountSeletIon, only AvailableCount is shown and
                                // the ProjectId is queued for the configuration check. Otherwise
                                // both counts are shown, so PhoneCount 10 and AvailableCount 7
                                // give "共:10可用：7".
                                if (string.IsNullOrEmpty(data[i].UserAccountSeletIon))
                                {
                                    count = data[i].AvailableCount;
                                    ss.Append(data[i].ProjectId + ",");
                                }
                                else
                                {
                                    count = "共:" + data[i].PhoneCount + "可用：" + data[i].AvailableCount;
                                }
                                // Column order is docking code, item name, receive price, send
                                // price, business receive price, business send price, count,
                                // user-count text, state and project type. That makes ten columns,
                                // with ProjectType at index 9. Tag carries PublicType.
                                ListViewItem item = new ListViewItem(new string[] {
                            data[i].DockingCode, data[i].ItemName,data[i].RecvPrice,data[i].SendPrice,
                            data[i].BusinessRecvPrice,data[i].BusinessSendPrice,count,"用户端数量"+data[i].UserCount +"接码中",
                            "对接中",data[i].ProjectType});
                                item.Tag = data[i].PublicType;
                                li.Add(item);
                            }
                            else
                            {
                                string count = "";
                                // Same count rule as above, but keyed on CardDealerUserAccount for
                                // invited dockings.
                                if (string.IsNullOrEmpty(data[i].CardDealerUserAccount))
                                {
                                    count = data[i].AvailableCount;
                                    ss.Append(data[i].ProjectId + ",");
                                }
                                else
                                {
                                    count = "共:" + data[i].PhoneCount + "可用：" + data[i].AvailableCount;
                                }
                                ListViewItem item = new ListViewItem(new string[] {
                            data[i].DockingCode, data[i].ItemName,"--","--",
                            data[i].InviteRecPrice,data[i].InviteSendPrice,count,"--",
                            "好友邀请的对接",data[i].ProjectType});
                                item.Tag = data[i].PublicType;
                                li.Add(item);
                            }
                        }
                        mydockLsv.AddRowCollection(li);
                        // Trim drops the trailing comma, so ProjectIds 12 and 15 give "12,15," and
                        // then "12,15". The string is empty when every record had an account set,
                        // and then no prompt is shown.
                        string rr = ss.ToString().Trim(new char[] { ',' });
                        //检查项目配置
                        if (!string.IsNullOrEmpty(rr))
                        {
                            if (MessageBox.Show("是否根据本地匹配自动检查项目配置", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                result = lib.AutoCheckItem(rr);
                                if (result.IsOK == false)
                                {
                                    // The loading form is closed before the message box so the box
                                    // is not shown alongside it.
                                    FrmLoading.Kill(this);
                                    System.Windows.Forms.MessageBox.Show(result.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    //重新加载
                                    GetMyDockingList();
                                }
                            }

                        }
                    }
                }
                else
                {
                    FrmLoading.Kill(this);
                    System.Windows.Forms.MessageBox.Show(result.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch
            {
            }
            finally
            {
                // Runs on every path, including after a message box or a swallowed exception.
                FrmLoading.Kill(this);
            }
        }
        #endregion

        #region 取款记录
        /// <summary>
        /// Fills detailLsv with one numbered row per withdrawal record, showing Money, State, Date
        /// and Remark. A null or empty list shows a "no records" message instead.
        /// </summary>
        private void LoadTakeRecord()
        {
            try
            {
                TaskLib lib = new TaskLib();
                ActionResult result = lib.GetTakeRecord();
                if (result.IsOK)
                {
                    List<TakeRecordModel> data = (List<TakeRecordModel>)result.ExtraInfo;
                    if ((data != null) && (data.Count != 0))
                    {
                        List<ListViewItem> li = new List<ListViewItem>();
                        for (int i = 0; i < data.Count; i++)
                        {
                            // li.Count + 1 equals i + 1 because exactly one item is added per
                            // pass, so numbering starts at "1".
                            ListViewItem item = new ListViewItem(new string[] { 
                        (li.Count + 1).ToString(), data[i].Money, data[i].State, data[i].Date, data[i].Remark
                     });
                            li.Add(item);
                        }
                        this.detailLsv.AddRowCollection(li);
                    }
                    else
                    {
                        FrmLoading.Kill(this);
                        System.Windows.Forms.MessageBox.Show("无取款记录记录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    FrmLoading.Kill(this);
                    System.Windows.Forms.MessageBox.Show(result.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception) { }
            finally
            {
                FrmLoading.Kill(this);
            }
        }
        #endregion

        #region 充值记录
        /// <summary>
        /// Same shape as LoadTakeRecord, with the columns Money, Date, TradeNo and PayType. A null
        /// or empty list shows its own message.
        /// </summary>
        private void LoadPayRecord()
        {
            try
            {
                TaskLib lib = new TaskLib();
                ActionResult result = lib.GetPayRecord();
                if (result.IsOK)
                {
                    List<PayRecordModel> data = (List<PayRecordModel>)result.ExtraInfo;
                    if ((data == null) || (data.Count == 0))
                    {
                        FrmLoading.Kill(this);
                        System.Windows.Forms.MessageBox.Show("暂无充值记录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        List<ListViewItem> li = new List<ListViewItem>();
                        for (int i = 0; i < data.Count; i++)
                        {
                            ListViewItem item = new ListViewItem(new string[] { 
                        (li.Count + 1).ToString(), data[i].Money, data[i].Date, data[i].TradeNo, data[i].PayType
                     });
                            li.Add(item);
                        }
                        this.detailLsv.AddRowCollection(li);
                    }
                }
                else
                {
                    FrmLoading.Kill(this);
                    System.Windows.Forms.MessageBox.Show(result.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception) { }
            finally
            {
                FrmLoading.Kill(this);
            }
        }
        #endregion

        #region 收回线路
        /// <summary>
        /// Stops the receiving work. It sets authLock and IsStop, aborts the five worker threads,
        /// closes pool, then asks the server to delete all phones on Cache.PassageWayId. offline
        /// becomes true only when that deletion succeeds.
        /// </summary>
        private void StopWork()
        {
            try
            {
                // authLock is set and IsStop raised before the aborts. A worker waiting on the
                // lock or checking the flag is therefore released first.
                authLock.Set();
                IsStop = true;
                try
                {
                    // Each Abort has its own try, so a null field or a failure on one thread does
                    // not skip the aborts of the rest.
                    monitorThrd.Abort();
                }
                catch { }
                try
                {
                    phoneThrd.Abort();
                }
                catch { }
                try
                {
                    recThrd.Abort();
                }
                catch { }
                try
                {
                    sendThrd.Abort();
                }
                catch { }
                try
                {
                    sendStateThrd.Abort();
                }
                catch { }
                // The pool is closed only after the threads that could still use it have been
                // aborted.
                pool.Close();
                WriteLog("窗口已关闭");
                //收回线路
                ActionResult result = new TaskLib().DeleteAllPhone(Cache.PassageWayId);
                if (result.IsOK)
                {
                    offline = true;
                    WriteLog("删除线路成功");
                }
                else
                {
                    WriteLog("删除线路失败 " + result.Message);
                }
                FrmLoading.Kill(this);
            }
            catch { }
            finally
            {
                // Runs on every path. The start button is re-enabled and "停止接码成功" is logged even
                // when the deletion failed or an exception was swallowed.
                ButtonHelper.SetEnabled(btnStartWork, true);
                ButtonHelper.SetEnabled(btnStopWork, false);
                WriteLog("停止接码成功");
            }

        }
        #endregion

        #region 详单查询
        /// <summary>
        /// Query object for one page of detail records. owner and page must be set before Load.
        /// </summary>
        private sealed class DetailRecordQuery
        {
            public FrmMainNew owner;
            public int page;

            public void Load()
            {
                try
                {
                    TaskLib lib = new TaskLib();
                    ActionResult result = lib.GetDetailRecord(page);
                    if (result.IsOK)
                    {
                        // The pager gets the page and the total from ExtraInfo2 before the data is
                        // checked, so an empty page still updates it. A null or non-numeric
                        // ExtraInfo2 throws, the catch swallows it, and no rows are added.
                        owner.pageControlDetail.UpdatePage(page, int.Parse(result.ExtraInfo2.ToString()));
                        List<DetailRecordModel> data = (List<DetailRecordModel>)result.ExtraInfo;
                        if ((data == null) || (data.Count == 0))
                        {
                            FrmLoading.Kill(this.owner);
                            MessageBox.Show("无详单记录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            List<ListViewItem> li = new List<ListViewItem>();
                            for (int i = 0; i < data.Count; i++)
                            {
                                // li is new on each Load, so numbering restarts at "1" on every
                                // page, page 2 included.
                                ListViewItem item = new ListViewItem(new string[] { 
                            (li.Count + 1).ToString(), data[i].UseType, data[i].ProjectName, data[i].Money, data[i].Date
                         });
                                li.Add(item);
                            }
                            this.owner.detailLsv.AddRowCollection(li);
                        }
                    }
                    else
                    {
                        FrmLoading.Kill(this.owner);
                        MessageBox.Show(result.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception) { }
                finally
                {
                    FrmLoading.Kill(this.owner);
                }
            }
        }

        /// <summary>
        /// Same flow as DetailRecordQuery, but over SMS records. Each row shows ProjectName, Phone,
        /// SmsContent and CreateDate, and the query uses the same pageControlDetail and detailLsv.
        /// </summary>
        private sealed class SmsRecordQuery
        {
            public FrmMainNew owner;
            public int page;

            public void Load()
            {
                try
                {
                    TaskLib lib = new TaskLib();
                    ActionResult result = lib.GetSmsRecord(page);
                    if (result.IsOK)
                    {
                        this.owner.pageControlDetail.UpdatePage(page, int.Parse(result.ExtraInfo2.ToString()));
                        List<SmsRecordModel> data = (List<SmsRecordModel>)result.ExtraInfo;
                        if ((data == null) || (data.Count == 0))
                        {
                            FrmLoading.Kill(this.owner);
                            MessageBox.Show("无短信查询记录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            List<ListViewItem> li = new List<ListViewItem>();
                            for (int i = 0; i < data.Count; i++)
                            {
                                ListViewItem item = new ListViewItem(new string[] { 
                            (li.Count + 1).ToString(), data[i].ProjectName, data[i].Phone, data[i].SmsContent, data[i].CreateDate
                         });
                                li.Add(item);
                            }
                            this.owner.detailLsv.AddRowCollection(li);
                        }
                    }
                    else
                    {
                        FrmLoading.Kill(this.owner);
                        MessageBox.Show(result.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception) { }
                finally
                {
                    FrmLoading.Kill(this.owner);
                }
            }
        }
        #endregion

        #region 修改密保
        /// <summary>
        /// Wraps the old and new question ids and answers in a ModifyMibaoTask and runs it
        /// synchronously on the calling thread.
        /// </summary>
        private void ModifyMibao(string id, string answer, string newid, string newanswer)
        {
            new ModifyMibaoTask { owner = this, id = id, answer = answer, newid = newid, newanswer = newanswer }.Run();
        }

        /// <summary>
        /// Carries one security-question change to ModifySafePwd and reports the outcome.
        /// </summary>
        private sealed class ModifyMibaoTask
        {
            public string id;
            public string answer;
            public string newid;
            public string newanswer;
            public FrmMainNew owner;

            public void Run()
            {
                try
                {
                    TaskLib lib = new TaskLib();
                    ActionResult result = lib.ModifySafePwd(id, answer, newid, newanswer);
                    // The server message is shown and both answer boxes are cleared whatever
                    // result.IsOK is.
                    MessageBox.Show(result.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    TextBoxHelper.Clear(this.owner.txtOldMibaoA);
                    TextBoxHelper.Clear(this.owner.txtNewMibaoA);
                }
                catch
                {
                }
                finally
                {
                    // btnModifyMibao is re-enabled on every path, including when ModifySafePwd
                    // throws.
                    ButtonHelper.SetEnabled(this.owner.btnModifyMibao, true);
                }
            }
        }
        #endregion

        #region 复制对接码
        private sealed partial class CopyDockingCodeState
        {
            /// <summary>
            /// Holds the form and a docking code together; no other members are declared here.
            /// </summary>
            public FrmMainNew owner;
            public string dockingCode;
        }
        #endregion

        #region 手机监控

        /// <summary>
        /// Predicate that is true for every task whose ProjectType is not exactly "自有闪速". A null
        /// ProjectType also gives true, since the string != comparison is ordinal and
        /// case-sensitive.
        /// </summary>
        private static bool IsNotOwnFlashPhone(SendTaskModel x)
        {
            bool e = x.ProjectType != "自有闪速";
            return e;
        }
        #endregion

        #region 闪速状态

        /// <summary>
        /// Same test as IsNotOwnFlashPhone, so both give the same answer for any given task.
        /// </summary>
        private static bool IsNotOwnFlashState(SendTaskModel x)
        {
            bool e = x.ProjectType != "自有闪速";
            return e;
        }
        #endregion
    }
}
