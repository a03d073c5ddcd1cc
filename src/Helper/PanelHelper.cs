/*
 * Shows or hides a panel from any thread by invoking through its owning form, or through the panel
 * itself when it has no parent; failures are ignored silently.
 */
using System.Windows.Forms;

namespace CardPlatClient.Helper
{
    class PanelHelper
    {
        /// <summary>
        /// 跨线程设置是否显示
        /// </summary>
        public static void SetVisible(Panel panel, bool visible)
        {
            try
            {
                (panel.TopLevelControl ?? panel).Invoke((MethodInvoker)(() =>
                {
                    panel.Visible = visible;
                }));
            }
            catch
            {
            }
        }
    }
}
