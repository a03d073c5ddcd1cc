/*
 * Adds combo box items from any thread by invoking through the owning form, or through the box
 * itself when it has no parent; any failure is silently dropped.
 */
using System.Windows.Forms;

namespace CardPlatClient.Helper
{
    class ComboBoxHelper
    {
        /// <summary>
        /// 跨线程添加选项
        /// </summary>
        public static void AddRange(ComboBox cmb, object[] items)
        {
            try
            {
                (cmb.TopLevelControl ?? cmb).Invoke((MethodInvoker)(() =>
                {
                    cmb.Items.AddRange(items);
                }));
            }
            catch
            {
            }
        }
    }
}
