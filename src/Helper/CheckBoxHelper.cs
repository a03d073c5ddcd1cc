/*
 * Sets a CheckBox's Checked state from any thread by running the assignment on the thread that
 * owns the control's handle.
 */
using System.Windows.Forms;

namespace CardPlatClient.Helper
{
    class CheckBoxHelper
    {
        /// <summary>
        /// 跨线程设置checkbox
        /// </summary>
        /// <param name="chkbox"></param>
        /// <param name="isChecked">是否选中</param>
        public static void SetChecked(CheckBox chkbox, bool isChecked)
        {
            try
            {
                // Invoke waits until the UI thread has applied the value before returning.
                chkbox.Invoke(new MethodInvoker(delegate ()
                {
                    chkbox.Checked = isChecked;
                }));
            }
            catch
            {
            }
        }
    }
}
