/*
 * Sets a label's text from any thread by invoking on its top-level form, or on the label when it
 * has no parent; errors are dropped.
 */
using System.Windows.Forms;

namespace CardPlatClient.Helper
{
    class LabelHelper
    {
        /// <summary>
        /// 跨线程设置文本
        /// </summary>
        public static void SetText(Label lbl, string text)
        {
            try
            {
                (lbl.TopLevelControl ?? lbl).Invoke((MethodInvoker)(() =>
                {
                    lbl.Text = text;
                }));
            }
            catch
            {
            }
        }
    }
}
