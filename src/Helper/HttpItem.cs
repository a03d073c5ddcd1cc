/*
 * Holds the request settings read by HttpHelperEx.GetHtml, where a null Method means GET and
 * Timeout is in milliseconds.
 */
namespace CardPlatClient.Helper
{
    /// <summary>
    /// HTTP请求参数
    /// </summary>
    class HttpItem
    {
        public string URL { get; set; }
        public string Method { get; set; }
        public string Postdata { get; set; }
        public int Timeout { get; set; }
    }

    /// <summary>
    /// 请求方式
    /// </summary>
    class MethodType
    {
        public const string GET = "GET";
        public const string POST = "POST";
    }
}
