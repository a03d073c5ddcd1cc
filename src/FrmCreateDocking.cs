/*
 * Dialog for creating a docking entry. On load, a background thread fetches the user's collected
 * projects through TaskLib.GetItemCollect and fills the project list via Invoke. Confirm sends the
 * chosen project id, price and face value to TaskLib.CreateExclusivity and closes with OK on
 * success. The only thing the two steps share is the combo box, so confirm will not proceed until
 * an item is selected.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using CardPlatClient.Data;
using CardPlatClient.Helper;
using CardPlatClient.Model;

namespace CardPlatClient
{
    public partial class FrmCreateDocking : Form
    {
        public FrmCreateDocking()
        {
            InitializeComponent();
        }

        private void FrmCreateDocking_Load(object sender, EventArgs e)
        {
            this.Icon = Cache.AppIcon;
            // Loading runs off the UI thread so the form appears at once; IsBackground lets the
            // process exit even if the request is still pending.
            Thread tdFrmLoad = new Thread(LoadItemCollect);
            tdFrmLoad.IsBackground = true;
            tdFrmLoad.Start();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the list is still loading or when it came back empty.
            if (cmbProject.SelectedIndex < 0)
            {
                MessageBox.Show("请选择对接项目", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Every item is a ComboBoxItemModel built in LoadItemCollect, with the project name as
            // text and ProId as value, so the cast holds.
            string projectId = ((ComboBoxItemModel)cmbProject.SelectedItem).Value.ToString();
            // Price and face value may be zero; the designer caps both at 10000 with two decimals.
            string money = numpdPrice.Value.ToString();
            string famoney = numpdFaMoney.Value.ToString();

            TaskLib tLib = new TaskLib();
            ActionResult ar = tLib.CreateExclusivity(projectId, money, famoney);
            MessageBox.Show(ar.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            if (ar.IsOK)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #region 线程执行的方法
        /// <summary>
        /// 读取收藏的项目
        /// </summary>
        private void LoadItemCollect()
        {
            try
            {
                TaskLib tLib = new TaskLib();
                ActionResult ar = tLib.GetItemCollect();
                List<ComboBoxItemModel> items = new List<ComboBoxItemModel>();
                if (ar.IsOK)
                {
                    // When IsOK, ExtraInfo is cast to a List of SmsItemModel; if it is anything
                    // else the cast throws, the catch below swallows it, and the combo box stays
                    // empty with no message.
                    foreach (SmsItemModel model in (List<SmsItemModel>)ar.ExtraInfo)
                    {
                        items.Add(new ComboBoxItemModel(model.ProName, model.ProId));
                    }
                }
                // Controls may only be touched on the UI thread, so the results are marshalled
                // back with Invoke; if the form was closed meanwhile, Invoke throws and the catch
                // ends the thread.
                this.Invoke(new Action(() =>
                {
                    cmbProject.Items.AddRange(items.ToArray());
                    if (cmbProject.Items.Count > 0)
                    {
                        cmbProject.SelectedIndex = 0;
                    }
                    else
                    {
                        // An empty list means either no collected projects or a failed request;
                        // the server's message is shown only for the failure.
                        MessageBox.Show(ar.IsOK ? "没有收藏的项目" : ar.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }));
            }
            catch { }
        }
        #endregion
    }
}
