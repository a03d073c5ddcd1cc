/*
 * Lets the user choose which projects to sell from three checkbox lists: upstream receive items,
 * send items, and items that support both. Each list is wrapped by a ListViewLib in virtual mode.
 * On load, one background thread reads the auto-check flag, and a posted call then loads all three
 * lists on another thread run under FrmLoading. Each tab has the same handlers: check all, flip
 * all, a filter that snapshots the rows into an array and restores them, and a keyword search. The
 * tabs differ only in the category code "0", "1" or "2" and in the price column.
 * checkedProjectList is filled by LoadItemList and read by the searches. Confirm joins the IDs of
 * every checked row in all three lists, sends them to TaskLib, then closes the form.
 */
using CardPlatClient.Helper;
using CardPlatClient.Model;
using CardPlatClient.Data;
using System;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;

namespace CardPlatClient
{
    public partial class FrmCardItemSet : Form
    {
        /// <summary>
        /// Wrappers over the three designer list views, one per tab. They are only created in
        /// FrmCardItemSet_Load, so every handler that touches them relies on Load having run first.
        /// </summary>
        ListViewLib lsvRec;
        ListViewLib lsvSend;
        ListViewLib lsvRecSend;
        //服务器支持的项目ID列表
        List<string> checkedProjectList = new List<string>();
        /// <summary>
        /// Per-tab snapshots taken when that tab's "only checked" filter is turned on and restored
        /// when it is turned off. Each stays null until a non-empty list is first snapshotted. If
        /// the list is empty at a later snapshot, the field is not reassigned, so the older
        /// snapshot is what gets restored.
        /// </summary>
        ListViewItem[] recArray;
        ListViewItem[] sendArray;
        ListViewItem[] recsendArray;
        public FrmCardItemSet()
        {
            InitializeComponent();
        }

        private void FrmCardItemSet_Load(object sender, EventArgs e)
        {
            // The shared application icon comes from Cache rather than from the designer.
            this.Icon = Cache.AppIcon;

            // Each wrapper is bound to its ListView and set to virtual mode with checkboxes before
            // any rows are added. All later reads and writes of rows go through these wrappers,
            // not the ListView controls directly.
            lsvRec = new ListViewLib();
            lsvRec.ListView = listViewRec;
            lsvRec.IsVirtualMode = true;
            lsvRec.IsCheckBox = true;

            lsvSend = new ListViewLib();
            lsvSend.ListView = listViewSend;
            lsvSend.IsVirtualMode = true;
            lsvSend.IsCheckBox = true;

            lsvRecSend = new ListViewLib();
            lsvRecSend.ListView = listViewRec_Send;
            lsvRecSend.IsVirtualMode = true;
            lsvRecSend.IsCheckBox = true;

            // The auto-check query runs on its own thread and is not awaited. The list load is
            // posted with BeginInvoke, so it runs on the UI thread after this Load handler has
            // returned.
            QueryCheckState();
            this.BeginInvoke(new MethodInvoker(delegate()
            {
                this.LoadItemList();
            }));
        }

        //查询自动更新项目状态值
        private void QueryCheckState()
        {
            // Reads the stored auto-check state off the UI thread, so the form shows without
            // waiting on the request. CheckBoxHelper.SetChecked is used to update the box from
            // this worker thread. If the result is not OK, nothing changes and the box keeps its
            // designer default of unchecked.
            Thread t = new Thread(new ThreadStart(delegate()
            {
                TaskLib Helper = new TaskLib();
                ActionResult result = Helper.QueryAutoCheckItemState();
                if (result.IsOK)
                {
                    // ExtraInfo is cast straight to bool, so a result marked OK must carry a boxed
                    // bool here.
                    bool checkstat = (bool)result.ExtraInfo;
                    CheckBoxHelper.SetChecked(this.chkAutoCheckNewItem, checkstat);
                }
            }));
            // As a background thread it does not keep the process alive if the form and
            // application close before the query returns.
            t.IsBackground =true;
            t.Start();
        }

        //加载项目列表
        private void LoadItemList()
        {
            // All three lists and the shared checked-ID list are cleared on the UI thread before
            // the worker starts, so a refresh replaces the rows rather than appending to them.
            lsvRec.DeleteAllRowItem();
            lsvSend.DeleteAllRowItem();
            lsvRecSend.DeleteAllRowItem();

            checkedProjectList.Clear();

            // The worker is run through FrmLoading, and every exit path reaches FrmLoading.Kill.
            // The failure branch calls it explicitly before its message box, and the finally block
            // calls it again. Any exception outside the per-item try blocks is swallowed, leaving
            // whatever tabs were already filled.
            Thread t = new Thread(new ThreadStart(delegate()
            {
                try
                {
                    TaskLib Helper = new TaskLib();
                    ActionResult result = Helper.GetAllProjectList();
                    if (!result.IsOK)
                    {
                        FrmLoading.Kill(this);
                        MessageBox.Show(result.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // A single request returns all three categories. ExtraInfo holds receive
                    // items, ExtraInfo2 send items, and ExtraInfo3 items that support both; each
                    // list fills one tab.
                    List<SmsItemModel> recItemResult = (List<SmsItemModel>)result.ExtraInfo;
                    List<SmsItemModel> sendItemResult = (List<SmsItemModel>)result.ExtraInfo2;
                    List<SmsItemModel> recsendItemResult = (List<SmsItemModel>)result.ExtraInfo3;

                    // One List is reused for all three tabs and cleared after each tab's rows are
                    // handed to its wrapper.
                    List<ListViewItem> list = new List<ListViewItem>();
                    for (int i = 0; i < recItemResult.Count; i++)
                    {
                        // The per-item try lets one bad entry be skipped without losing the rest
                        // of the tab. Each row's checked state comes from the server's IsChecked.
                        // Every checked ID is recorded in checkedProjectList, which the search
                        // handlers later use to decide which results to mark.
                        try
                        {
                            // Sub-item order is ID, name, price, type label, matching the four
                            // designer columns. btnConfirm_Click reads sub-item 0 as the project
                            // ID.
                            ListViewItem item = new ListViewItem(new string[]{ recItemResult[i].ProId,recItemResult[i].ProName,recItemResult[i].RecvPrice,"上游平台" });
                            item.Checked = recItemResult[i].IsChecked;
                            if (item.Checked)
                            {
                                checkedProjectList.Add(recItemResult[i].ProId);
                            }
                            list.Add(item);
                        }
                        catch {continue;}
                    }

                    // AddRowCollection is only called with at least one row, so an empty category
                    // leaves its list as cleared above.
                    if (list.Count > 0)
                    {
                        lsvRec.AddRowCollection(list);
                    }
                    list.Clear();

                    for (int i = 0; i < sendItemResult.Count; i++)
                    {
                        try
                        {
                            // Same row shape as the receive tab, except the price column takes
                            // SendPrice instead of RecvPrice.
                            ListViewItem item = new ListViewItem(new string[]{ sendItemResult[i].ProId, sendItemResult[i].ProName, sendItemResult[i].SendPrice, "接收短信平台" });
                            item.Checked = sendItemResult[i].IsChecked;
                            if (item.Checked)
                            {
                                checkedProjectList.Add(sendItemResult[i].ProId);
                            }
                            list.Add(item);
                        }
                        catch { continue; }
                    }

                    if (list.Count > 0)
                    {
                        lsvSend.AddRowCollection(list);
                    }
                    list.Clear();

                    for (int i = 0; i < recsendItemResult.Count; i++)
                    {
                        try
                        {
                            // The price column joins both prices with "+". For example, RecvPrice
                            // "0.5" and SendPrice "1.2" give "0.5+1.2".
                            ListViewItem item = new ListViewItem(new string[] { recsendItemResult[i].ProId, recsendItemResult[i].ProName, recsendItemResult[i].RecvPrice+"+"+recsendItemResult[i].SendPrice, "同时支持平台" });
                            item.Checked = recsendItemResult[i].IsChecked;
                            if (item.Checked)
                            {
                                checkedProjectList.Add(recsendItemResult[i].ProId);
                            }
                            list.Add(item);
                        }
                        catch { continue; }
                    }

                    if (list.Count > 0)
                    {
                        lsvRecSend.AddRowCollection(list);
                    }
                    list.Clear();
                }
                catch(Exception) 
                {
                }
                finally { FrmLoading.Kill(this); }
            }));
            t.IsBackground = true;
            // The thread is handed to FrmLoading.Show instead of being started here.
            FrmLoading.Show(t);
        }

        /// <summary>
        /// Checks each row by index through the wrapper. The swallowed exception means a failure
        /// partway leaves the earlier rows checked.
        /// </summary>
        private void btnRecCheckAll_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < lsvRec.ItemCount; i++)
                {
                    lsvRec.SetRowChecked(i, true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Flips every row by reading its state and setting the opposite. For example, rows
        /// [checked, unchecked, checked] become [unchecked, checked, unchecked].
        /// </summary>
        private void btnRecUnCheckAll_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < lsvRec.ItemCount; i++)
                {
                    bool ischecked = lsvRec.GetRowCheckState(i);
                    lsvRec.SetRowChecked(i, !ischecked);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turning the filter on snapshots the current rows into recArray, clears the list, and
        /// loads only the items the server reports as checked for category "0". Turning it off
        /// discards whatever is shown and puts back a copy of the snapshot.
        /// </summary>
        private void chkOnlyShowRecCheckItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkOnlyShowRecCheckItem.Checked)
                {
                    if (lsvRec.ItemCount != 0)
                    {
                        recArray = new ListViewItem[lsvRec.ItemCount];
                        // The copy must happen before DeleteAllRowItem, since clearing first would
                        // leave nothing to snapshot. The array is sized by ItemCount so CopyTo
                        // fills it exactly.
                        lsvRec.ListData.CopyTo(recArray);
                    }
                    lsvRec.DeleteAllRowItem();
                    Thread t = new Thread(new ThreadStart(delegate()
                    {
                        try
                        {
                            //刷新列表
                            TaskLib Helper = new TaskLib();
                            // "0" is the code this tab also passes to SearchItem. The send tab
                            // uses "1" and the combined tab uses "2".
                            ActionResult result = Helper.GetAllCheckedProjectList("0");
                            if (result.IsOK)
                            {
                                List<SmsItemModel> recItemResult = (List<SmsItemModel>)result.ExtraInfo;
                                // With no checked items on the server, the list stays empty and
                                // the loading form is closed before the prompt is shown.
                                if (recItemResult.Count == 0)
                                {
                                    FrmLoading.Kill(this);
                                    MessageBox.Show("请先从上游获取项目列表，然后再选择");
                                    return;
                                }

                                List<ListViewItem> list = new List<ListViewItem>();
                                for (int i = 0; i < recItemResult.Count; i++)
                                {
                                    ListViewItem item = new ListViewItem(new string[] { recItemResult[i].ProId, recItemResult[i].ProName, recItemResult[i].RecvPrice, "上游平台" });
                                    // Every row is marked checked because only checked items were
                                    // requested.
                                    item.Checked = true;
                                    list.Add(item);
                                }
                                lsvRec.AddRowCollection(list);
                            }

                        }
                        catch
                        {
                        }
                        finally { FrmLoading.Kill(this); }
                    }));
                    t.IsBackground = true;
                    FrmLoading.Show(t);
                }
                else
                {
                    lsvRec.DeleteAllRowItem();
                    if (recArray != null)
                    {
                        // Clone gives the wrapper a new array, so the stored snapshot array itself
                        // is never handed over. It is a shallow copy, so the ListViewItem objects
                        // are the same instances.
                        lsvRec.AddRowCollection((ListViewItem[])recArray.Clone());
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// A blank or whitespace-only keyword only shows a prompt and sends no request. Otherwise
        /// the list is cleared and category "0" is searched on a worker thread. Check marks come
        /// from checkedProjectList, which reflects the last LoadItemList, not checks made since.
        /// For example, with checkedProjectList ["A"] and results A and B: with the filter off, A
        /// is checked and B unchecked; with it on, only A is shown.
        /// </summary>
        private void btnRecSearch_Click(object sender, EventArgs e)
        {
            // The keyword is read on the UI thread before the worker starts, so the worker never
            // touches the TextBox.
            string keyword = txtRecItemKeyword.Text.Trim();
            if (string.IsNullOrEmpty(keyword))
            {
                MessageBox.Show("请输入关键字", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                lsvRec.DeleteAllRowItem();
                Thread t = new Thread(new ThreadStart(delegate()
                {
                    try
                    {
                        TaskLib Helper = new TaskLib();
                        ActionResult result = Helper.SearchItem(keyword, "0");
                        // On failure the loading form is closed before the message, and the list
                        // stays cleared.
                        if (!result.IsOK)
                        {
                            FrmLoading.Kill(this);
                            MessageBox.Show(result.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        List<SmsItemModel> recItemResult = (List<SmsItemModel>)result.ExtraInfo;
                        if (recItemResult.Count != 0)
                        {
                            List<ListViewItem> list = new List<ListViewItem>();
                            for (int i = 0; i < recItemResult.Count; i++)
                            {
                                if (this.chkOnlyShowRecCheckItem.Checked
                                    && !checkedProjectList.Contains(recItemResult[i].ProId))
                                {
                                    continue;
                                }

                                ListViewItem item = new ListViewItem(new string[] { recItemResult[i].ProId, recItemResult[i].ProName, recItemResult[i].RecvPrice, "上游平台" });
                                item.Checked = checkedProjectList.Contains(recItemResult[i].ProId);
                                list.Add(item);
                            }
                            lsvRec.AddRowCollection(list);
                        }

                    }
                    catch (Exception)
                    {

                    }
                    finally { FrmLoading.Kill(this); }
                }));
                t.IsBackground = true;
                FrmLoading.Show(t);
            }
        }

        /// <summary>
        /// Same as the receive tab's check-all, applied to the send list.
        /// </summary>
        private void btnSendCheckAll_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < lsvSend.ItemCount; i++)
                {
                    lsvSend.SetRowChecked(i, true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Flips each send row, checked to unchecked and unchecked to checked.
        /// </summary>
        private void btnSendUnCheckAll_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < lsvSend.ItemCount; i++)
                {
                    bool ischecked = lsvSend.GetRowCheckState(i);
                    lsvSend.SetRowChecked(i, !ischecked);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same snapshot-and-restore filter as the receive tab, using sendArray and category "1".
        /// </summary>
        private void chkOnlyShowSendCheckItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkOnlyShowSendCheckItem.Checked)
                {
                    if (lsvSend.ItemCount != 0)
                    {
                        sendArray = new ListViewItem[lsvSend.ItemCount];
                        lsvSend.ListData.CopyTo(sendArray);
                    }
                    lsvSend.DeleteAllRowItem();
                    Thread t = new Thread(new ThreadStart(delegate()
                    {
                        try
                        {
                            //刷新列表
                            TaskLib Helper = new TaskLib();
                            // "1" matches the code passed to SearchItem on this tab.
                            ActionResult result = Helper.GetAllCheckedProjectList("1");
                            if (result.IsOK)
                            {
                                List<SmsItemModel> smsItemResult = (List<SmsItemModel>)result.ExtraInfo;
                                if (smsItemResult.Count == 0)
                                {
                                    FrmLoading.Kill(this);
                                    MessageBox.Show("请先从上游获取项目列表，然后再选择");
                                    return;
                                }

                                List<ListViewItem> list = new List<ListViewItem>();
                                for (int i = 0; i < smsItemResult.Count; i++)
                                {
                                    ListViewItem item = new ListViewItem(new string[] { smsItemResult[i].ProId, smsItemResult[i].ProName, smsItemResult[i].SendPrice, "接收短信平台" });
                                    item.Checked = true;
                                    list.Add(item);
                                }
                                lsvSend.AddRowCollection(list);
                            }

                        }
                        catch
                        {
                        }
                        finally { FrmLoading.Kill(this); }
                    }));
                    t.IsBackground = true;
                    FrmLoading.Show(t);
                }
                else
                {
                    lsvSend.DeleteAllRowItem();
                    if (sendArray != null)
                    {
                        // Restores a shallow copy of the snapshot, as on the receive tab.
                        lsvSend.AddRowCollection((ListViewItem[])sendArray.Clone());
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Same search flow as the receive tab, with category "1" and SendPrice in the price
        /// column. Results not in checkedProjectList are dropped only while this tab's filter is
        /// on.
        /// </summary>
        private void btnSendSearch_Click(object sender, EventArgs e)
        {
            string keyword = txtSendItemKeyword.Text.Trim();
            if (string.IsNullOrEmpty(keyword))
            {
                MessageBox.Show("请输入关键字", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                lsvSend.DeleteAllRowItem();
                Thread t = new Thread(new ThreadStart(delegate()
                {
                    try
                    {
                        TaskLib Helper = new TaskLib();
                        ActionResult result = Helper.SearchItem(keyword, "1");
                        if (!result.IsOK)
                        {
                            FrmLoading.Kill(this);
                            MessageBox.Show(result.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        List<SmsItemModel> sendItemResult = (List<SmsItemModel>)result.ExtraInfo;
                        if (sendItemResult.Count != 0)
                        {
                            List<ListViewItem> list = new List<ListViewItem>();
                            for (int i = 0; i < sendItemResult.Count; i++)
                            {
                                if (this.chkOnlyShowSendCheckItem.Checked
                                    && !checkedProjectList.Contains(sendItemResult[i].ProId))
                                {
                                    continue;
                                }

                                ListViewItem item = new ListViewItem(new string[] { sendItemResult[i].ProId, sendItemResult[i].ProName, sendItemResult[i].SendPrice, "接收短信平台" });
                                item.Checked = checkedProjectList.Contains(sendItemResult[i].ProId);
                                list.Add(item);
                            }
                            lsvSend.AddRowCollection(list);
                        }

                    }
                    catch (Exception)
                    {

                    }
                    finally { FrmLoading.Kill(this); }
                }));
                t.IsBackground = true;
                FrmLoading.Show(t);
            }
        }

        /// <summary>
        /// Same check-all pattern, applied to the combined list.
        /// </summary>
        private void btnRecSendCheckAll_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < lsvRecSend.ItemCount; i++)
                {
                    lsvRecSend.SetRowChecked(i, true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Flips each row of the combined list.
        /// </summary>
        private void btnRecSendUnCheckAll_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < lsvRecSend.ItemCount; i++)
                {
                    bool ischecked = lsvRecSend.GetRowCheckState(i);
                    lsvRecSend.SetRowChecked(i, !ischecked);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same snapshot-and-restore filter, using recsendArray and category "2". Rows show the
        /// joined "receive+send" price.
        /// </summary>
        private void chkOnlyShowRecSendCheckItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkOnlyShowRecSendCheckItem.Checked)
                {
                    if (lsvRecSend.ItemCount != 0)
                    {
                        recsendArray = new ListViewItem[lsvRecSend.ItemCount];
                        lsvRecSend.ListData.CopyTo(recsendArray);
                    }
                    lsvRecSend.DeleteAllRowItem();
                    Thread t = new Thread(new ThreadStart(delegate()
                    {
                        try
                        {
                            //刷新列表
                            TaskLib Helper = new TaskLib();
                            ActionResult result = Helper.GetAllCheckedProjectList("2");
                            if (result.IsOK)
                            {
                                List<SmsItemModel> smsItemResult = (List<SmsItemModel>)result.ExtraInfo;
                                if (smsItemResult.Count == 0)
                                {
                                    FrmLoading.Kill(this);
                                    MessageBox.Show("请先从上游获取项目列表，然后再选择");
                                    return;
                                }

                                List<ListViewItem> list = new List<ListViewItem>();
                                for (int i = 0; i < smsItemResult.Count; i++)
                                {
                                    // The same "+" join as LoadItemList, so restored and filtered
                                    // rows show prices in one format.
                                    ListViewItem item = new ListViewItem(new string[] { smsItemResult[i].ProId, smsItemResult[i].ProName, smsItemResult[i].RecvPrice + "+" + smsItemResult[i].SendPrice, "同时支持平台" });
                                    item.Checked = true;
                                    list.Add(item);
                                }
                                lsvRecSend.AddRowCollection(list);
                            }

                        }
                        catch
                        {
                        }
                        finally { FrmLoading.Kill(this); }
                    }));
                    t.IsBackground = true;
                    FrmLoading.Show(t);
                }
                else
                {
                    lsvRecSend.DeleteAllRowItem();
                    if (recsendArray != null)
                    {
                        lsvRecSend.AddRowCollection((ListViewItem[])recsendArray.Clone());
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Same search flow, with category "2" and the joined price column.
        /// </summary>
        private void btnRecSendSearch_Click(object sender, EventArgs e)
        {
            string keyword = txtRecSendItemKeyword.Text.Trim();
            if (string.IsNullOrEmpty(keyword))
            {
                MessageBox.Show("请输入关键字", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                lsvRecSend.DeleteAllRowItem();
                Thread t = new Thread(new ThreadStart(delegate()
                {
                    try
                    {
                        TaskLib Helper = new TaskLib();
                        ActionResult result = Helper.SearchItem(keyword, "2");
                        if (!result.IsOK)
                        {
                            FrmLoading.Kill(this);
                            MessageBox.Show(result.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        List<SmsItemModel> recsendItemResult = (List<SmsItemModel>)result.ExtraInfo;
                        if (recsendItemResult.Count != 0)
                        {
                            List<ListViewItem> list = new List<ListViewItem>();
                            for (int i = 0; i < recsendItemResult.Count; i++)
                            {
                                if (this.chkOnlyShowRecSendCheckItem.Checked
                                    && !checkedProjectList.Contains(recsendItemResult[i].ProId))
                                {
                                    continue;
                                }

                                ListViewItem item = new ListViewItem(new string[] { recsendItemResult[i].ProId, recsendItemResult[i].ProName, recsendItemResult[i].RecvPrice + "+" + recsendItemResult[i].SendPrice, "同时支持平台" });
                                item.Checked = checkedProjectList.Contains(recsendItemResult[i].ProId);
                                list.Add(item);
                            }
                            lsvRecSend.AddRowCollection(list);
                        }

                    }
                    catch (Exception)
                    {

                    }
                    finally { FrmLoading.Kill(this); }
                }));
                t.IsBackground = true;
                FrmLoading.Show(t);
            }
        }

        /// <summary>
        /// Reloads all three tabs and rebuilds checkedProjectList. The snapshot arrays and the
        /// filter checkboxes are left as they are.
        /// </summary>
        private void btnFresh_Click(object sender, EventArgs e)
        {
            LoadItemList();
        }

        /// <summary>
        /// The new state is captured on the UI thread and sent as "1" or "0". If the update fails,
        /// the box is set back to the opposite of what was captured, so it matches the state that
        /// was in place before.
        /// </summary>
        private void chkAutoCheckNewItem_CheckedChanged(object sender, EventArgs e)
        {
            bool ischecked = chkAutoCheckNewItem.Checked;
            Thread t = new Thread(new ThreadStart(delegate()
            {
                TaskLib Helper = new TaskLib();
                ActionResult result = Helper.UpdateAutoCheckItemState(ischecked ? "1" : "0");
                if (!result.IsOK)
                {
                    CheckBoxHelper.SetChecked(this.chkAutoCheckNewItem, !ischecked);
                    return;
                }
            }));
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Collects the ID from sub-item 0 of every checked row in all three lists. For example,
        /// receive row A checked, send row B checked and no combined rows give "A,B," before
        /// trimming. Only rows currently shown count, so a tab showing search or filtered results
        /// contributes just those rows.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            Thread t = new Thread(new ThreadStart(delegate()
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < lsvRec.ItemCount; i++)
                    {
                        if (lsvRec.ListData[i].Checked)
                        {
                            sb.Append(lsvRec.ListData[i].SubItems[0].Text + ",");
                        }
                    }

                    for (int i = 0; i < lsvSend.ItemCount; i++)
                    {
                        if (lsvSend.ListData[i].Checked)
                        {
                            sb.Append(lsvSend.ListData[i].SubItems[0].Text + ",");
                        }
                    }

                    for (int i = 0; i < lsvRecSend.ItemCount; i++)
                    {
                        if (lsvRecSend.ListData[i].Checked)
                        {
                            sb.Append(lsvRecSend.ListData[i].SubItems[0].Text + ",");
                        }
                    }

                    // Trim removes the trailing comma left by the last ID, so "A,B," becomes
                    // "A,B". If nothing is checked, the string is empty and is still sent.
                    string ids = sb.ToString().Trim(',');
                    TaskLib Helper = new TaskLib();
                    ActionResult result = Helper.CheckOrUnCheckItemList(ids);
                    // A failed save shows the message and returns, but the finally block still
                    // runs, so the form closes whether the save worked or not. A thrown exception
                    // is swallowed and also ends in the form closing.
                    if (!result.IsOK)
                    {
                        MessageBox.Show(result.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                catch (Exception)
                {

                }
                finally
                {
                    // Close is marshalled to the UI thread with Invoke because this code runs on
                    // the worker. Any error while closing is ignored.
                    try
                    {
                        FrmLoading.Kill(this);
                        this.Invoke(new MethodInvoker(delegate()
                        {
                            this.Close();
                        }));

                    }
                    catch { }
                }
            }));
            t.IsBackground = true;
            FrmLoading.Show(t);
        }

        /// <summary>
        /// Closes without sending anything, so check changes made in the lists are not saved.
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form only when it was opened with ShowDialog; the
            // main window opens it with Show, so Close closes it.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
