/*
 * Sends one HTTP request described by an HttpItem and returns an HttpResult. A normal response and
 * an HTTP error response, such as 404 or 500, are read the same way into status, headers and a
 * UTF-8 body. Only when no response arrives at all does the status stay at its default, with the
 * exception message placed in Html.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace CardPlatClient.Helper
{
    /// <summary>
    /// HTTP请求
    /// </summary>
    class HttpHelperEx
    {
        /// <summary>
        /// 发送请求，返回内容和状态码；无响应时状态码为0，Html为错误信息
        /// </summary>
        public HttpResult GetHtml(HttpItem item)
        {
            HttpResult result = new HttpResult();
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(item.URL);
                // A null method defaults to GET. The timeout, in milliseconds, applies both to
                // getting a response and to each read or write on the streams.
                request.Method = item.Method ?? MethodType.GET;
                request.Timeout = item.Timeout;
                request.ReadWriteTimeout = item.Timeout;
                if (request.Method == MethodType.POST)
                {
                    // The body is sent as UTF-8 form data; a null Postdata becomes an empty body
                    // with length 0.
                    byte[] data = Encoding.UTF8.GetBytes(item.Postdata ?? "");
                    request.ContentType = "application/x-www-form-urlencoded";
                    request.ContentLength = data.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    ReadResponse(response, result);
                }
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                // Non-2xx statuses arrive as a WebException; reading its attached response keeps
                // the server's status and body instead of discarding them.
                using (HttpWebResponse response = (HttpWebResponse)ex.Response)
                {
                    ReadResponse(response, result);
                }
            }
            catch (Exception ex)
            {
                result.Html = ex.Message;
            }
            return result;
        }

        private static void ReadResponse(HttpWebResponse response, HttpResult result)
        {
            result.StatusCode = response.StatusCode;
            result.StatusDescription = response.StatusDescription;
            result.Header = response.Headers;
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                result.Html = reader.ReadToEnd();
            }
        }
    }
}
