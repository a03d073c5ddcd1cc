using System.Windows.Forms;

namespace CardPlatClient.Helper
{
    /// <summary>
    /// 按钮控件
    /// </summary>
    class ButtonHelper
    {
        /// <summary>
        /// 设置是否可以用
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="enabled"></param>
        public static void SetEnabled(Button btn, bool enabled)
        {
            // Failures, such as a null or disposed button, are swallowed, and the button stays
            // unchanged. The form marshals the call, since a button in a hidden panel may have no
            // handle yet.
            try
            {
                // Invoke waits until the UI thread applies the change, so background threads may
                // call this.
                (btn.TopLevelControl ?? btn).Invoke((MethodInvoker)(() =>
                {
                    btn.Enabled = enabled;
                }));
            }
            catch
            {
            }
        }
        /// <summary>
        /// 设置是否可以显示
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="visible"></param>
        public static void SetVisible(Button btn, bool visible)
        {
            try
            {
                (btn.TopLevelControl ?? btn).Invoke((MethodInvoker)(() =>
                {
                    btn.Visible = visible;
                }));
            }
            catch
            {
            }
        }
    }
}
