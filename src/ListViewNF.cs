/*
 * A ListView that paints through an off-screen buffer, drawing background and foreground in a
 * single WM_PAINT pass.
 */
using System.Windows.Forms;

namespace CardPlatClient
{
    /// <summary>
    /// 双缓冲ListView，避免刷新时闪烁
    /// </summary>
    public class ListViewNF : ListView
    {
        public ListViewNF()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            UpdateStyles();
        }
    }
}
