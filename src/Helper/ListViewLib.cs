/*
 * Keeps a ListView and the ListData list of rows in step, running changes through Run on the
 * control's UI thread so worker threads can call them. In virtual mode the control holds no items:
 * it knows only VirtualListSize and asks for row i through RetrieveVirtualItem, which returns
 * ListData[i]. Otherwise rows are also added to Items. ListView must be set before IsVirtualMode,
 * and IsVirtualMode before IsCheckBox, because each setter reads what the previous one set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CardPlatClient.Helper
{
    /// <summary>
    /// 列表控件封装：行数据保存在 ListData 中，可在工作线程中调用，支持虚拟模式和复选框
    /// </summary>
    class ListViewLib
    {
        private ListView listView;
        private bool isVirtualMode;

        public List<ListViewItem> ListData = new List<ListViewItem>();

        public ListView ListView
        {
            get { return listView; }
            set { listView = value; }
        }

        /// <summary>
        /// 虚拟模式：行通过 RetrieveVirtualItem 从 ListData 取出
        /// </summary>
        public bool IsVirtualMode
        {
            set
            {
                isVirtualMode = value;
                listView.VirtualMode = value;
                // The handler is added on every true assignment and never removed. It indexes
                // ListData directly, so VirtualListSize must not exceed ListData.Count.
                if (value)
                    listView.RetrieveVirtualItem += (s, e) => e.Item = ListData[e.ItemIndex];
            }
        }

        /// <summary>
        /// 显示复选框；虚拟模式下点击复选框切换该行的选中状态
        /// </summary>
        public bool IsCheckBox
        {
            set
            {
                listView.CheckBoxes = value;
                // In virtual mode, a click on a row's check-box image is handled here; it flips
                // that row's Checked flag in ListData.
                if (value && isVirtualMode)
                {
                    listView.MouseClick += (s, e) =>
                    {
                        ListViewHitTestInfo hit = listView.HitTest(e.Location);
                        if (hit.Item != null && hit.Location == ListViewHitTestLocations.StateImage)
                            SetRowChecked(hit.Item.Index, !GetRowCheckState(hit.Item.Index));
                    };
                }
            }
        }

        public int ItemCount
        {
            get { return ListData.Count; }
        }

        private void Run(Action action)
        {
            try
            {
                // A control inside a hidden panel may have no handle yet; its form marshals the call.
                Control owner = listView.TopLevelControl ?? listView;
                // Calls from the UI thread run inline, while other threads block until the UI
                // thread has run the action; any exception, including one from the action itself,
                // is swallowed.
                if (owner.InvokeRequired)
                    owner.Invoke(action);
                else
                    action();
            }
            catch
            {
            }
        }

        public void DeleteAllRowItem()
        {
            Run(() =>
            {
                ListData.Clear();
                if (isVirtualMode)
                    listView.VirtualListSize = 0;
                else
                    listView.Items.Clear();
            });
        }

        public void AddRowCollection(IEnumerable<ListViewItem> items)
        {
            Run(() =>
            {
                // The items are copied once so the same rows go into ListData and, when not
                // virtual, into Items. In virtual mode, growing VirtualListSize and invalidating
                // makes the view fetch the new rows.
                List<ListViewItem> rows = new List<ListViewItem>(items);
                ListData.AddRange(rows);
                if (isVirtualMode)
                {
                    listView.VirtualListSize = ListData.Count;
                    listView.Invalidate();
                }
                else
                    listView.Items.AddRange(rows.ToArray());
            });
        }

        public void SetRowChecked(int index, bool isChecked)
        {
            Run(() =>
            {
                ListData[index].Checked = isChecked;
                if (isVirtualMode)
                    listView.RedrawItems(index, index, false);
            });
        }

        public bool GetRowCheckState(int index)
        {
            // Reads ListData without marshalling; the index must lie within ListData.
            return ListData[index].Checked;
        }

        public void UpdateListViewItem(int column, string text, ListViewItem item)
        {
            Run(() =>
            {
                item.SubItems[column].Text = text;
                if (isVirtualMode)
                    listView.Invalidate();
            });
        }
    }
}
