/*
 * A plain holder tying a ListViewItem to two integer counters, with no behaviour of its own.
 */
using System.Windows.Forms;

namespace CardPlatClient.Model
{
    /// <summary>
    /// 号码列表中的一行：列表项、收到的短信数和行号
    /// </summary>
    class ComModel
    {
        public ListViewItem LsvItem { get; set; }
        public int Num { get; set; }
        public int Row { get; set; }
    }
}
