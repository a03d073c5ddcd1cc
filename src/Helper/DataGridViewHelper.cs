/*
 * Lets code on any thread add, fill, update, remove and clear rows of one DataGridView. Each
 * method marshals its work onto the grid's thread with Control.Invoke, which waits until the work
 * finishes. The grid's handle must exist before these calls. Adding, deleting and clearing also
 * take one private lock. Exceptions inside the marshalled work are caught and dropped, so failures
 * are silent. Only the string-array AddRow reports a failure, and it does so by returning null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CardPlatClient.Helper
{ 
    /// <summary>
    /// datagridview辅助类
    /// </summary>
    class DataGridViewHelper
    {
        /// <summary>
        /// Lock shared by both AddRow overloads, DelRow and Clear; UpdateCellValue does not take
        /// it.
        /// </summary>
        private object oLock;
        /// <summary>
        /// The grid that every method works on; it is public and is set only by the constructor.
        /// </summary>
        public System.Windows.Forms.DataGridView dataGridView;
        public DataGridViewHelper(System.Windows.Forms.DataGridView dgv)
        {
            oLock = new object();
            this.dataGridView = dgv;
        }

        /// <summary>
        /// 添加数据到dgv中
        /// </summary>
        public void AddRow(System.Windows.Forms.DataGridViewRow row)
        {
            // Because Invoke is synchronous, the row is in the grid by the time this method
            // returns, unless Add threw.
            this.dataGridView.Invoke((MethodInvoker)delegate
            {
                lock (oLock)
                {
                    try
                    {
                        this.dataGridView.Rows.Add(row);
                    }
                    catch { }
                }
            });
        }

        /// <summary>
        /// 添加数据到dgv中
        /// </summary>
        public System.Windows.Forms.DataGridViewRow AddRow(string[] data)
        {
            // Runs on the grid's thread. It adds an empty row, then replaces each cell whose index
            // has a value in data with a new cell of that column's type. Columns of any other cell
            // type keep their default cell.
            Func<string[], DataGridViewRow> action = (x) =>
                        {
                            lock (this.oLock)
                            {
                                int newRowIndex = 0;
                                try
                                {
                                    // Rows.Add() with no arguments appends one empty row and
                                    // returns its index.
                                    newRowIndex = this.dataGridView.Rows.Add();
                                    // If data has more entries than the grid has columns,
                                    // Columns[i] throws. The catch then returns null, but the
                                    // partly filled row stays in the grid.
                                    for (int i = 0; i < data.Length; i++)
                                    {
                                        // 判断cell类型
                                        if (this.dataGridView.Columns[i].CellType == typeof(DataGridViewTextBoxCell))
                                        {
                                            this.dataGridView.Rows[newRowIndex].Cells[i]
                                                = new DataGridViewTextBoxCell { Value = data[i] };
                                        }
                                        else if (this.dataGridView.Columns[i].CellType == typeof(DataGridViewLinkCell))
                                        {
                                            this.dataGridView.Rows[newRowIndex].Cells[i]
                                                = new DataGridViewLinkCell { Value = data[i] };
                                        }
                                        else if (this.dataGridView.Columns[i].CellType == typeof(DataGridViewComboBoxCell))
                                        {
                                            // Comma-separated text becomes the choices, e.g. "a,b"
                                            // gives the items "a" and "b".
                                            DataGridViewComboBoxCell comboBoxCell = new DataGridViewComboBoxCell();
                                            comboBoxCell.Items.AddRange(data[i].Split(','));
                                            this.dataGridView.Rows[newRowIndex].Cells[i] = comboBoxCell;
                                        }
                                    }
                                    // The row is fetched by index again so that the caller gets
                                    // the row with the replaced cells.
                                    return this.dataGridView.Rows[newRowIndex];
                                }
                                catch { return null; }
                            }
                        };
            // Invoke passes data to the delegate and returns its result as object, so it is cast
            // back to a row here. A null result stays null.
            var newRow = (DataGridViewRow)this.dataGridView.Invoke(action, new object[] { data });
            return newRow;
        }

        /// <summary>
        /// 更新显示数据
        /// </summary>
        public void UpdateCellValue(System.Windows.Forms.DataGridViewRow row, int column, string value)
        {
            this.dataGridView.Invoke((MethodInvoker)delegate
            {
                try
                {
                    // A null row or an out-of-range column index throws, and the catch drops it.
                    row.Cells[column].Value = value;
                }
                catch { }

            });
        }

        /// <summary>
        /// 从dgv中删除数据
        /// </summary>
        public void DelRow(System.Windows.Forms.DataGridViewRow row)
        {
            this.dataGridView.Invoke((MethodInvoker)delegate
            {
                lock (oLock)
                {
                    try
                    {
                        // Removing a row that is no longer in the grid throws, and the catch drops
                        // it.
                        this.dataGridView.Rows.Remove(row);
                    }
                    catch { }
                }
            });
        }

        public void Clear()
        {
            this.dataGridView.Invoke((MethodInvoker)delegate
            {
                lock (oLock)
                {
                    try
                    {
                        // Removes every row at once.
                        this.dataGridView.Rows.Clear();
                    }
                    catch { }
                }
            });
        }
    }
}
