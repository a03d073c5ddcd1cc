/*
 * Text-only holder for one SMS task waiting to be sent; every field, ResultState included, stays
 * null until something sets it.
 */
namespace CardPlatClient.Model
{
    /// <summary>
    /// 待发送的短信任务
    /// </summary>
    class SendTaskModel
    {
        public string Id { get; set; }
        public string Phone { get; set; }
        public string SendContext { get; set; }
        public string SendPort { get; set; }
        public string ProjectType { get; set; }
        public string ResultState { get; set; }
    }
}
