/*
 * Clears a text box from any thread, blocking until the top-level form, or the box itself, has run
 * the clear; any exception is swallowed.
 */
using System.Windows.Forms;

namespace CardPlatClient.Helper
{
    class TextBoxHelper
    {
        /// <summary>
        /// 跨线程清空文本框
        /// </summary>
        public static void Clear(TextBox txt)
        {
            try
            {
                (txt.TopLevelControl ?? txt).Invoke((MethodInvoker)(() =>
                {
                    txt.Clear();
                }));
            }
            catch
            {
            }
        }
    }
}
