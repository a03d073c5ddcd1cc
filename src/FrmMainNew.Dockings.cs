/*
 * Runs the start and stop of the main form's receive work and the screens that manage dockings and
 * their users. Starting work finds a device program, opens its folder's permissions, creates a
 * fresh itemList and a ThreadPoolEx built with 10, then starts four background threads.
 * sendSmsStateFileMethod is one of those threads: it polls a state file and queues each "id,flag"
 * line to upload_ApiSendState through the pool. The docking code picked in listViewMyDocking is
 * kept in listViewDockingUser.Tag, and later handlers read it from there. The column count of
 * listViewDockingUser, set by InitialDockingUserList, decides which column holds the access state
 * and which server call toggles it; every server action uses a new TaskLib and returns an
 * ActionResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CardPlatClient.Helper;
using CardPlatClient.Model;
using System.Threading;
using System.Web.Script.Serialization;
using System.IO;
using System.Security.AccessControl;

namespace CardPlatClient
{
    public partial class FrmMainNew : Form
    {
        #region 写文件操作
        /// <summary>
        /// 获取响应状态文件中的记录，并同步到服务器
        /// </summary>
        private void sendSmsStateFileMethod()
        {
            // The outer try only catches what escapes the inner handler, such as a throw from
            // Delay; however the loop ends, the finally writes the end-of-thread log line once.
            try
            {
                // The loop ends only when IsStop is found true at the start of a pass, so setting
                // IsStop stops the thread after at most one more pass.
                while (true)
                {
                    try
                    {
                        if (IsStop)
                            break;
                        // The path is built from Environment.CurrentDirectory, so the file is
                        // looked up in the process's working directory, not necessarily the
                        // executable's folder.
                        string content = readLocalFile(Environment.CurrentDirectory + "\\SendStateMessageFile.txt");
                        if (!string.IsNullOrEmpty(content))
                        {
                            // Lines are split on CRLF and empty entries are dropped, so blank
                            // lines and a trailing newline produce no entries.
                            string[] contentArr = content.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                            if (contentArr != null && contentArr.Length != 0)
                            {
                                for (int i = 0; i < contentArr.Length; i++)
                                {
                                    // A line must hold exactly two comma-separated fields, e.g.
                                    // "123,s"; lines with no comma or with extra commas are
                                    // skipped without any log. The split array itself becomes the
                                    // pool task's argument.
                                    string[] contentArr_Item = contentArr[i].Split(new char[] { ',' });
                                    if (contentArr_Item.Length == 2)
                                    {
                                        //给线程池添加队列，等待发送状态
                                        pool.AddTaskItem(upload_ApiSendState, contentArr_Item);
                                    }
                                }
                            }
                        }
                    }
                    catch
                    { }
                    finally
                    {
                        // Because the pause sits in finally, it runs after a normal pass, after a
                        // swallowed exception and also on the pass that hits break.
                        Delay(5);
                    }
                }
            }
            catch (Exception ex)
            { }
            finally
            {
                // WriteLog marshals to the UI thread, so this line appears in txtLog even though
                // the thread is ending.
                WriteLog("---消息队列线程已结束---");
            }
        }

        /// <summary>
        /// Pool callback for one state line. Field 0 is sent unchanged; field 1 is compared
        /// case-insensitively, with "s" sent as "1" and anything else as "0". For example "123,S"
        /// sends ("123","1") and "123,f" sends ("123","0"). Any exception, including one from a
        /// failed call, is swallowed, and no log line is written for that item.
        /// </summary>
        private void upload_ApiSendState(object obj)
        { 
            try
            {
                string[] Item_Arr = obj as string[];
                TaskLib taskLib = new TaskLib();
                ActionResult result = taskLib.SendStateReceipt(Item_Arr[0], (Item_Arr[1].ToLower() == "s" ? "1" : "0"));
                WriteLog("回传卡奖通知状态(" + Item_Arr[0] + ")：" + result.Message);
            }
            catch 
            { }
        }
        #endregion

        /// <summary>
        /// Each click creates and shows a new, non-modal settings form, so several can be open at
        /// once.
        /// </summary>
        private void btnSetCardItem_Click(object sender, EventArgs e)
        {
             FrmCardItemSet frm = new FrmCardItemSet();
             frm.Show();
        }

        //开始接码
        private void btnStartWork_Click(object sender, EventArgs e)
        {
            // areaCode is taken from the combo box before detection, so it is updated even if no
            // device is found.
            areaCode = cmbAreaCode.Text;
            string path;
            // isExsitProcess returns the device type and fills cMainHwnd and the program path. On
            // DeviceType.None the method returns before IsStop, the pool or any thread is touched.
            deviceType = isExsitProcess(out cMainHwnd, out path);
            if (deviceType == DeviceType.None)
            {
                MessageBox.Show("未检测到设备程序，请先启动设备程序！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // An empty path skips the step; otherwise the program's containing folder gets a
            // FullControl allow rule for "Everyone".
            if (!string.IsNullOrEmpty(path))
                SetFolderACL(Path.GetDirectoryName(path), "Everyone", FileSystemRights.FullControl, AccessControlType.Allow);

            // IsStop, itemList and pool are reset before any thread starts, so the loops see the
            // new objects from their first pass.
            IsStop = false;
            itemList = new Dictionary<string, ComModel>();
            pool = new ThreadPoolEx(10);

            // Four threads are started here. IsBackground means none of them keeps the process
            // alive after the foreground threads end.
            phoneThrd = new Thread(PhoneFileMethod);
            recThrd = new Thread(receiveSmsFileMethod);
            sendThrd = new Thread(sendSmsFileMethod);
            sendStateThrd = new Thread(sendSmsStateFileMethod);
            foreach (Thread thrd in new Thread[] { phoneThrd, recThrd, sendThrd, sendStateThrd })
            {
                thrd.IsBackground = true;
                thrd.Start();
            }

            // Disabling Start prevents a second click from starting another four threads over the
            // same shared fields.
            btnStartWork.Enabled = false;
            btnStopWork.Enabled = true;
            WriteLog("开始接码，设备：" + deviceType);
        }

        //停止接码
        private void btnStopWork_Click(object sender, EventArgs e)
        {
            // Stop disables its own button at once. StopWork runs on a separate background thread
            // that is handed to FrmLoading.Show, not on the UI thread.
            btnStopWork.Enabled = false;
            Thread thrd = new Thread(StopWork);
            thrd.IsBackground = true;
            FrmLoading.Show(thrd);
        }
         
        /// <summary>
        /// Callable from worker threads. When InvokeRequired is true, the append goes through
        /// Invoke, which blocks the caller until the UI thread has run it. Each entry is the
        /// "HH:mm:ss" time directly followed by the message with no separator, e.g.
        /// "14:05:09---消息队列线程已结束---". Any exception is swallowed.
        /// </summary>
        private void WriteLog(string msg)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Action<string> actionDelegate = delegate(string txt)
                    {
                        this.txtLog.AppendText(DateTime.Now.ToString("HH:mm:ss") + txt+ "\r\n");
                    }; 
                    this.Invoke(actionDelegate, msg);
                }
                else
                {
                    this.txtLog.AppendText(DateTime.Now.ToString("HH:mm:ss") + msg + "\r\n");
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Only the empty-selection case is handled; listViewMyDocking_MouseClick shows these five
        /// menu items again on a right click over a selection.
        /// </summary>
        private void listViewMyDocking_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewMyDocking.SelectedItems.Count == 0)
            {
                设为公开对接ToolStripMenuItem.Visible = false;
                复制对接信息ToolStripMenuItem.Visible = false;
                复制对接码ToolStripMenuItem.Visible = false;
                修改对接ToolStripMenuItem.Visible = false;
                删除对接ToolStripMenuItem.Visible = false;
                return;
            }   
        }

        private void listViewDockingUser_SelectedIndexChanged(object sender, EventArgs e)
        {  
            int flag_Idx = 0;//取得是否允许接入所在的列

            if (listViewDockingUser.SelectedItems.Count == 0)
            {
                btnRemoveDockingUser.Enabled = false;
                return;
            }

            btnRemoveDockingUser.Enabled = true;

            string status = ""; 

            // The six-column layout (type 0 in InitialDockingUserList) keeps the access state in
            // column 5; any other layout is read at column 3.
            flag_Idx = listViewDockingUser.Columns.Count == 6 ? 5 : 3;
            
            status = listViewDockingUser.SelectedItems[0].SubItems[flag_Idx].Text;
            
            // The menu text is set to the opposite of the current state.
            // 允许接入ToolStripMenuItem_Click reads this text to choose the status it sends and the
            // text it writes back.
            if (status.ToString() == "允许接入")
            {
                允许接入ToolStripMenuItem.Text = "禁止接入";
            }
            else
            {
                允许接入ToolStripMenuItem.Text = "允许接入";
            }
        }

        //创建对接
        private void btnCreateDocking_Click(object sender, EventArgs e)
        {
            // The docking list is reloaded only when the create dialog closes with OK.
            FrmCreateDocking frmCreateDocking = new FrmCreateDocking();
            if (frmCreateDocking.ShowDialog() == DialogResult.OK)
                GetMyDockingList();
        }

        //删除对接
        private void btnDelDocking_Click(object sender, EventArgs e)
        {
            if (listViewMyDocking.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择对接！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // FrmSafeAnswer receives the code and DelDockingCode as its callback. Only the first
            // selected row is removed, and only on OK; exceptions here are swallowed.
            try
            {
                string dockingCode = listViewMyDocking.SelectedItems[0].SubItems[0].Text;
                FrmSafeAnswer frm = new FrmSafeAnswer();
                frm.dockingCode = dockingCode;
                frm.DelRunAction = DelDockingCode;
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    listViewMyDocking.Items.Remove(listViewMyDocking.SelectedItems[0]);
                }
            }
            catch
            { }
        }

        //复制对接码
        private void btnCopDockingCode_Click(object sender, EventArgs e)
        {
            try
            {
                if (listViewMyDocking.SelectedItems.Count == 0)
                    return;

                // At least one of the seven column checkboxes must be ticked, otherwise nothing is
                // copied.
                if (chkDockingCode.Checked == false &&
                    chkItemName.Checked == false &&
                    chkItemRecPrice.Checked == false &&
                    chkItemSendPrice.Checked == false &&
                    chkBusiRecPrice.Checked == false && 
                    chkBusiSendPrice.Checked == false &&
                    chkBusiState.Checked == false)
                {
                    MessageBox.Show("请选择要复制的内容！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                StringBuilder sb = new StringBuilder();

                // Each selected row becomes one line. Ticked columns are added in fixed column
                // order 0–6, whatever order they were ticked in.
                for (int k = 0; k < listViewMyDocking.SelectedItems.Count; k++)
                {
                    string dockingData = "";

                    if (chkDockingCode.Checked)
                        dockingData += listViewMyDocking.SelectedItems[k].SubItems[0].Text + "******";
                    if (chkItemName.Checked)
                        dockingData += listViewMyDocking.SelectedItems[k].SubItems[1].Text + "******";
                    if (chkItemRecPrice.Checked)
                        dockingData += listViewMyDocking.SelectedItems[k].SubItems[2].Text + "******";
                    if (chkItemSendPrice.Checked)
                        dockingData += listViewMyDocking.SelectedItems[k].SubItems[3].Text + "******";
                    if (chkBusiRecPrice.Checked)
                        dockingData += listViewMyDocking.SelectedItems[k].SubItems[4].Text + "******";
                    if (chkBusiSendPrice.Checked)
                        dockingData += listViewMyDocking.SelectedItems[k].SubItems[5].Text + "******";
                    if (chkBusiState.Checked)
                        dockingData += listViewMyDocking.SelectedItems[k].SubItems[6].Text + "******";

                    // Trim removes the trailing "******". With code and name ticked, a row becomes
                    // "C01******Card A".
                    sb.Append(dockingData.Trim(new char[] { ' ', '*' }));
                    // Every row line, including the last, ends with CRLF.
                    sb.Append("\r\n");
                }
                sb.Append("");

                Clipboard.SetText(sb.ToString());

                MessageBox.Show("复制成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "复制错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //刷新我的对接
        private void btnFresh_Click(object sender, EventArgs e)
        {
            GetMyDockingList();
        }

        //邀请对接
        private void btnInviteElseCard_Click(object sender, EventArgs e)
        { 
            // The invite menu opens at the mouse position rather than at the button.
            contextMenuInvite.Show(Cursor.Position);
        }

        //创建邀请对接
        private void 创建邀请对接ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewMyDocking.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择对接！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // Only the first selected row is used; the code and name are trimmed before they
                // go to the invite dialog.
                string dockingCode = listViewMyDocking.SelectedItems[0].SubItems[0].Text.Trim();
                string itemName = listViewMyDocking.SelectedItems[0].SubItems[1].Text.Trim();
               
                FrmCreateInviteDocking frmCreateAgency = new FrmCreateInviteDocking(dockingCode, itemName);
                frmCreateAgency.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "查询错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //加入邀请对接
        private void 加入邀请对接ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmJoinInviteDocking frmJoinAgency = new FrmJoinInviteDocking();
            frmJoinAgency.ShowDialog();
        }

        //查看对接用户列表 
        private void LoadDockingUserList(string dockingCode)
        {
            // Old rows are cleared on the UI thread first; QueryDockingUsers then runs on a
            // background thread, with the docking code captured by the lambda.
            listViewDockingUser.Items.Clear();
            Thread thread = new Thread(() => QueryDockingUsers(dockingCode));
            thread.IsBackground = true;
            FrmLoading.Show(thread);
        }

        /// <summary>
        /// Rebuilds only the columns, not the rows, and always on the UI thread: a call from a
        /// worker thread re-invokes itself with the same type through Invoke. Type 0 gives six
        /// columns and any other value gives five; other handlers tell the two layouts apart only
        /// by that count.
        /// </summary>
        private void InitialDockingUserList(int type)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Action<int> actionDelegate = delegate(int x)
                    {
                        InitialDockingUserList(x);
                    };
                    this.Invoke(actionDelegate, type);
                }
                else
                {
                    listViewDockingUser.Columns.Clear();
                    if (type == 0)
                    {
                        listViewDockingUser.Columns.Add("类型", 60);
                        listViewDockingUser.Columns.Add("名称", 120);
                        listViewDockingUser.Columns.Add("联系方式", 80);
                        listViewDockingUser.Columns.Add("是否补充流程", 80);
                        listViewDockingUser.Columns.Add("审核时间", 160);
                        listViewDockingUser.Columns.Add("禁止/允许接入", 110);
                    }
                    else
                    {
                        listViewDockingUser.Columns.Add("类型", 60);
                        listViewDockingUser.Columns.Add("角色名称", 120);
                        listViewDockingUser.Columns.Add("账号", 160);
                        listViewDockingUser.Columns.Add("角色类型", 110);
                        listViewDockingUser.Columns.Add("外部接口是否可用", 130);
                    }
                }
            }
            catch
            { }
        }

        //退出对接
        private ActionResult DelDockingCode(string dockingCode, string safeQuestionId, string safeAnswer)
        {
            TaskLib taskLib = new TaskLib();
            // The fourth argument is the part of the code before the first '-': "A12-0007" gives
            // "A12", and a code with no '-' is passed whole. FrmSafeAnswer calls this method
            // through DelRunAction.
            ActionResult actionResult = taskLib.DelExclusivity(dockingCode, safeQuestionId, safeAnswer, dockingCode.Split(new char[] { '-' })[0]);
            return actionResult;
        }

        //禁止/允许接入
        private void 允许接入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewDockingUser.SelectedItems.Count == 0)
            {
                return;
            }
            // The docking code comes from listViewDockingUser.Tag, which is set when a docking row
            // is left-clicked; a null Tag throws here, and the message box below reports it. Menu
            // text "允许接入" sends status "0", and the other text sends "1".
            try
            { 
                //对接码
                string dockingCode = listViewDockingUser.Tag.ToString();
                //用户名
                string userName = listViewDockingUser.SelectedItems[0].SubItems[1].Text;
                //是否可以接入
                string status = 允许接入ToolStripMenuItem.Text == "允许接入" ? "0" : "1";
                
                TaskLib taskLib = new TaskLib();

                //代理对接
                if (listViewDockingUser.Columns.Count == 6)
                {
                    ActionResult result = taskLib.AgreeForbidInviteCardBusiness(dockingCode, userName, status);
                    if (!result.IsOK)
                    {
                        MessageBox.Show(result.Message, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    listViewDockingUser.SelectedItems[0].SubItems[5].Text = 允许接入ToolStripMenuItem.Text;
                }
                else
                {
                    ActionResult result = taskLib.AgreeForbidUserExclusivity(dockingCode, userName, status);
                    if (!result.IsOK)
                    {
                        MessageBox.Show(result.Message, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    listViewDockingUser.SelectedItems[0].SubItems[3].Text = 允许接入ToolStripMenuItem.Text;
                }         
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "出错啦", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //移除禁止
        private void btnRemoveDockingUser_Click(object sender, EventArgs e)
        {
            try
            {
                if (listViewDockingUser.SelectedItems.Count == 0)
                {
                    MessageBox.Show("请从列表选中要移除的记录", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // A null Tag throws here and is shown in the error box. The row is removed only
                // when FrmSafeAnswer closes with OK.
                string dockingCode = listViewDockingUser.Tag.ToString();
                string invitedUserName = listViewDockingUser.SelectedItems[0].SubItems[1].Text.Trim();

                FrmSafeAnswer frm = new FrmSafeAnswer();
                frm.dockingCode = dockingCode; 
                frm.invitedUserName = invitedUserName;
                frm.DelRemoveAction = RemoveInvitedBusiness;
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    listViewDockingUser.Items.Remove(listViewDockingUser.SelectedItems[0]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        //移除商户
        private ActionResult RemoveInvitedBusiness(string dockingCode, string invitedUserName, string safeQuestionId, string safeAnswer)
        {
            // FrmSafeAnswer calls this method through DelRemoveAction, using the answers the user
            // entered.
            TaskLib taskLib = new TaskLib();
            ActionResult actionResult = taskLib.RemoveInviteCardBusiness(dockingCode, invitedUserName, safeQuestionId, safeAnswer);
            return actionResult;
        }


        //刷新用户列表
        private void btnFreshDockingUser_Click(object sender, EventArgs e)
        {
            // Nothing happens until a docking has been picked and its code stored in Tag.
            if (listViewDockingUser.Tag != null)
            {
                LoadDockingUserList(listViewDockingUser.Tag.ToString());
            }
        }

        //查看对接用户列表
        private void btnShowUser_Click(object sender, EventArgs e)
        {
            if (listViewDockingUser.Tag == null)
            {
                return;
            }
            string dockingCode = listViewDockingUser.Tag.ToString();
            // Unlike LoadDockingUserList, this path runs QueryExclusivityUsers for the same stored
            // code.
            ShowUserList(dockingCode);
        }

        //查看对接用户列表
        private void ShowUserList(string dockingCode)
        {
            listViewDockingUser.Items.Clear();
            // Shows the receiving users of the docking, without looking for merchants first.
            Thread thread = new Thread(() => QueryExclusivityUsers(dockingCode));
            thread.IsBackground = true;
            FrmLoading.Show(thread);
        }

        /// <summary>
        /// On a right click with a selection, the row's Tag picks the first menu item's text: "1"
        /// gives "修改专享对接" and anything else gives "修改指定对接". The five items are shown with a
        /// selection and hidden without one. Any other button stores the first selected row's code
        /// in listViewDockingUser.Tag and loads its users; with no selection it hides the user
        /// panel and disables Delete and Copy.
        /// </summary>
        private void listViewMyDocking_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (listViewMyDocking.SelectedItems.Count != 0)
                {
                    string type = listViewMyDocking.SelectedItems[0].Tag.ToString();
                    if (type == "1")
                    {
                        设为公开对接ToolStripMenuItem.Text = "修改专享对接";
                    }
                    else
                    {
                        设为公开对接ToolStripMenuItem.Text = "修改指定对接";
                    }
                    
                    设为公开对接ToolStripMenuItem.Visible = true;
                    复制对接码ToolStripMenuItem.Visible = true;
                    复制对接信息ToolStripMenuItem.Visible = true;
                    修改对接ToolStripMenuItem.Visible = true;
                    删除对接ToolStripMenuItem.Visible = true;

                    return;
                }
                else
                {
                    设为公开对接ToolStripMenuItem.Visible = false;
                    复制对接信息ToolStripMenuItem.Visible = false;
                    复制对接码ToolStripMenuItem.Visible = false;
                    修改对接ToolStripMenuItem.Visible = false;
                    删除对接ToolStripMenuItem.Visible = false;
                    return;
                }
            }
            else
            {
                if (listViewMyDocking.SelectedItems.Count != 0)
                {
                    string dockingCode = listViewMyDocking.SelectedItems[0].SubItems[0].Text.Trim();
                    listViewDockingUser.Tag = dockingCode;
                    LoadDockingUserList(dockingCode);
                }
                else
                {
                    panelUserDocking.Visible = false;
                    btnDelDocking.Enabled = false;
                    btnCopDockingCode.Enabled = false;
                }
            }
        }

        //设置为公开对接
        private void 设为公开对接ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The row Tag decides the direction. With "1", after confirmation the code calls
            // UpdateExclusivityType(code, "", "0") and sets the Tag to "0" on success. Otherwise
            // it opens FrmPublicExcusivitySet with a description built from columns 4 and 5, e.g.
            // "可刷时间：" + column 4 + "    可刷金额：" + column 5.
            if (listViewMyDocking.SelectedItems.Count != 0)
            {
                try
                {
                    //对接码
                    string dockingCode = listViewMyDocking.SelectedItems[0].SubItems[0].Text;
                    //对接说明
                    string itemName = listViewMyDocking.SelectedItems[0].SubItems[1].Text;
                    //当前对接类型，0=专享，1=公开
                    string curType = listViewMyDocking.SelectedItems[0].Tag.ToString();

                    if (curType == "1")
                    {
                        if (MessageBox.Show("确认变更 " + dockingCode + " 为专享对接？", "信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                            return;
                        //设为专享
                        TaskLib taskLib = new TaskLib();
                        ActionResult result = taskLib.UpdateExclusivityType(dockingCode, "", "0");
                        if (result.IsOK)
                        {
                            listViewMyDocking.SelectedItems[0].Tag = "0";
                            MessageBox.Show(dockingCode + " 已变更为专享对接。"); 
                        }
                        else
                            MessageBox.Show(result.Message, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        //取得可刷卡时间和可刷卡金额
                        string BilTimeAndMoney = listViewMyDocking.SelectedItems[0].SubItems[4].Text;
                        string BilNumber = listViewMyDocking.SelectedItems[0].SubItems[5].Text;

                        FrmPublicExcusivitySet frm = new FrmPublicExcusivitySet(dockingCode, itemName, "可刷时间："+ BilTimeAndMoney + "    可刷金额："+ BilNumber);

                        // The Tag is set to "1" only when the dialog returns OK and it also
                        // reports SetOK, so cancelling or a failed setting leaves the row
                        // unchanged.
                        if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK
                            && frm.SetOK)
                        {
                            listViewMyDocking.SelectedItems[0].Tag ="1";
                            MessageBox.Show(dockingCode + " 已变更为指定对接。");
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "出错啦", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            return;
        } 
    }
}
