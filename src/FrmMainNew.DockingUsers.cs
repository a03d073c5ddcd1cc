/*
 * Fills the docking-user panel for a docking code. QueryDockingUsers first asks TaskLib for
 * exclusive merchants. If that query fails or returns none, it falls back to
 * ShowExclusivityUserList. QueryExclusivityUsers calls that fallback directly. Both entry points
 * hide the panel on failure, an empty result or an exception, and call FrmLoading.Kill(this) in a
 * finally block.
 */
using CardPlatClient.Helper;
using CardPlatClient.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CardPlatClient
{
    public partial class FrmMainNew : Form
    {
        /// <summary>
        /// 按对接码查询排他对接的商户，无商户时查询接收用户
        /// </summary>
        /// <param name="dockingCode"></param>
        private void QueryDockingUsers(string dockingCode)
        {
            // The outer finally closes the loading form on every path, including the early return
            // after merchants are shown and any exception swallowed below.
            try
            {
                try
                {
                    TaskLib libTask = new TaskLib();
                    // An IsOK result is expected to carry a List<ExclusivityBusinessModel> in
                    // ExtraInfo. A different type makes the cast throw, and the catch hides the
                    // panel as a failed query does.
                    ActionResult result = libTask.QueryExclusivityInviteCode(dockingCode);
                    if (result.IsOK)
                    {
                        // The cast throws when ExtraInfo is null or a different type, and the
                        // catch then hides the panel.
                        List<ExclusivityBusinessModel> businessLst = (List<ExclusivityBusinessModel>)result.ExtraInfo;
                        if (businessLst.Count != 0)
                        {
                            List<ListViewItem> itemLst = new List<ListViewItem>();
                            foreach (ExclusivityBusinessModel business in businessLst)
                            {
                                // Rows whose ProjectSelectTionId is null or empty get a blank
                                // count column. Otherwise the column joins PhoneCount and
                                // PhoneLogCount.
                                string countText = string.IsNullOrEmpty(business.ProjectSelectTionId)
                                    ? ""
                                    : "" + business.PhoneCount + "" + business.PhoneLogCount;
                                // The row number is taken before Add, so it is 1-based: the first
                                // row gets 1 and the third gets 3.
                                itemLst.Add(new ListViewItem(new string[]
                                {
                                    (itemLst.Count + 1).ToString(),
                                    business.UserAccount,
                                    business.RecPrice,
                                    business.SendPrice,
                                    countText,
                                    business.DockingType
                                }));
                            }

                            // Mode 0 goes with these six-value merchant rows.
                            // ShowExclusivityUserList passes 1 for its five-value rows, and the
                            // list is reset before rows are added.
                            InitialDockingUserList(0);
                            LabelHelper.SetText(labelUserDockingInfo, string.Concat(dockingCode, "", businessLst.Count, ""));
                            userdockLsv.AddRowCollection(itemLst);
                            PanelHelper.SetVisible(panelUserDocking, true);
                            ButtonHelper.SetVisible(btnRemoveDockingUser, true);
                            // The remove button is shown but disabled, so it cannot be used until
                            // something else enables it.
                            ButtonHelper.SetEnabled(btnRemoveDockingUser, false);
                            ButtonHelper.SetVisible(btnShowUser, true);
                            // Returning here skips the fallback query for receiving users.
                            return;
                        }
                    }

                    //-- 没有对接商户，则查询接收用户
                    if (!ShowExclusivityUserList(libTask, dockingCode))
                        PanelHelper.SetVisible(panelUserDocking, false);
                }
                catch
                {
                    PanelHelper.SetVisible(panelUserDocking, false);
                }
            }
            finally
            {
                FrmLoading.Kill(this);
            }
        }

        /// <summary>
        /// 按对接码查询后端接收用户
        /// </summary>
        /// <param name="dockingCode"></param>
        private void QueryExclusivityUsers(string dockingCode)
        {
            try
            {
                try
                {
                    TaskLib libTask = new TaskLib();
                    if (!ShowExclusivityUserList(libTask, dockingCode))
                        PanelHelper.SetVisible(panelUserDocking, false);
                }
                catch
                {
                    PanelHelper.SetVisible(panelUserDocking, false);
                }
            }
            finally
            {
                FrmLoading.Kill(this);
            }
        }

        /// <summary>
        /// 查询并显示接收用户列表，没有数据则返回false
        /// </summary>
        /// <param name="libTask"></param>
        /// <param name="dockingCode"></param>
        /// <returns></returns>
        private bool ShowExclusivityUserList(TaskLib libTask, string dockingCode)
        {
            // The second argument is the part of the code before the first '-': "AB-12" gives
            // "AB", and a code with no '-' is passed whole. A null dockingCode throws here, and
            // the callers' catch blocks handle it.
            ActionResult result = libTask.QueryExclusivityUserList(dockingCode, dockingCode.Split('-')[0]);
            if (!result.IsOK)
                return false;

            // As in the merchant query, a wrong ExtraInfo type throws, and the caller's catch
            // hides the panel.
            List<ExclusivityUserModel> userLst = (List<ExclusivityUserModel>)result.ExtraInfo;
            if (userLst.Count == 0)
                return false;

            List<ListViewItem> itemLst = new List<ListViewItem>();
            foreach (ExclusivityUserModel user in userLst)
            {
                // When UserAccountSeletIon is empty, the column shows AvailableCount alone.
                // Otherwise it shows PhoneCount followed by AvailableCount.
                string countText = string.IsNullOrEmpty(user.UserAccountSeletIon)
                    ? user.AvailableCount
                    : "" + user.PhoneCount + "" + user.AvailableCount;
                itemLst.Add(new ListViewItem(new string[]
                {
                    (itemLst.Count + 1).ToString(),
                    user.LowerUser,
                    countText,
                    user.LowerType,
                    user.Remarks
                }));
            }

            InitialDockingUserList(1);
            LabelHelper.SetText(labelUserDockingInfo, string.Concat(dockingCode, ""));
            userdockLsv.AddRowCollection(itemLst);
            PanelHelper.SetVisible(panelUserDocking, true);
            // The receiving-user view hides the remove and show-user buttons that the merchant
            // view displays.
            ButtonHelper.SetVisible(btnRemoveDockingUser, false);
            ButtonHelper.SetVisible(btnShowUser, false);
            return true;
        }
    }
}
