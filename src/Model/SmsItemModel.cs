/*
 * Describes one project; its prices and type are text, while IsChecked and the send and receive
 * counts are typed values that start as false and zero.
 */
namespace CardPlatClient.Model
{
    /// <summary>
    /// 项目
    /// </summary>
    class SmsItemModel
    {
        public string ProId { get; set; }
        public string ProName { get; set; }
        public string RecvPrice { get; set; }
        public string SendPrice { get; set; }
        public string ProType { get; set; }
        public string CollectInfo { get; set; }
        public bool IsChecked { get; set; }
        public int SendCount { get; set; }
        public int RecvCount { get; set; }
    }
}
