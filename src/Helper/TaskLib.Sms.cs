using CardPlatClient.Data;
using CardPlatClient.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace CardPlatClient.Helper
{
    partial class TaskLib
    {
        /// <summary>
        /// 查询发送的短信
        /// </summary>
        /// <returns></returns>
        public ActionResult ScanTask(string passagewayNO)
        {
            // appId goes only into the signed text, not the query string. The signature travels in
            // the data parameter.
            string signOrdata = Sign($"appId={Config.AppId}&username={Cache.User.Name}&token={Cache.User.Token}&port={passagewayNO}");

            // The 3000 ms timeout is the shortest used here, against 10000 ms for the other calls.
            var httpitem = new HttpItem()
            {
                URL = Config.Host + "/dock/get_send?username=" + Cache.User.Name + "&token=" + Cache.User.Token + "&port=" + passagewayNO + "&data=" + signOrdata,
                Method = MethodType.GET,
                Timeout = 3000
            };


            HttpResult result;

            // Up to three attempts (i = 0, 1, 2). Only a non-OK HTTP status leads to another
            // attempt. Any OK response returns at once, even when the body reports failure or
            // fails to parse.
            for (int i = 0; i <= 2; i++)
            {
                result = httphelper.GetHtml(httpitem);

                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    try
                    {
                        string html = result.Html;

                        //取出结果，转成次对象
                        string status = JsonHelper.GetJsonValue(html, "status");
                        // Any status other than "1" returns the server's msg text as the failure
                        // message.
                        if (status != "1")
                            return new ActionResult(false, JsonHelper.GetJsonValue(html, "msg"));


                        var msg = JsonHelper.GetJsonValue(html, "msg");
                        List<Dictionary<string, object>> batchs = JsonHelper.DeserialOjectArray(msg);
                        List<SendTaskModel> actionResults = new List<SendTaskModel>();
                        // A null or empty msg array still succeeds, with an empty task list.
                        if (batchs != null && batchs.Count != 0)
                            for (int j = 0; j < batchs.Count; j++)
                            {
                                string id = batchs[j]["id"].ToString();
                                string phone = batchs[j]["phone"] != null ? batchs[j]["phone"].ToString() : "";
                                string sendContext = batchs[j]["content"] != null ? batchs[j]["content"].ToString() : "";
                                string sendPort = batchs[j]["port_code"] != null ? batchs[j]["port_code"].ToString() : "";
                                string ProjectType = batchs[j]["alias"] != null ? batchs[j]["alias"].ToString() : "";

                                // A task is kept only when alias, content and port_code are all
                                // non-empty. Phone may be empty, and such tasks are still
                                // returned.
                                if (ProjectType != "" && !string.IsNullOrEmpty(sendContext) && !string.IsNullOrEmpty(sendPort))
                                {
                                    actionResults.Add(new SendTaskModel()
                                    {
                                        Id = id,
                                        Phone = phone,
                                        SendContext = sendContext,
                                        SendPort = sendPort,
                                        ProjectType = ProjectType
                                    });
                                }
                            }

                        return new ActionResult(true, "执行成功", actionResults);

                    }
                    catch (Exception e)
                    {
                        return new ActionResult(false, e.Message);
                    }
                }
            }

            // Reached only after all three attempts got a non-OK HTTP status.
            return new ActionResult(false, "服务器响应失败，请稍后再重试");


        }


        /// <summary>
        /// 上传短信内容到Web服务器
        /// </summary>
        /// <param name="Context"></param>
        /// <returns></returns>
        public ActionResult UploadSmsContent(string Context)
        {
            // The content is signed in its raw form, while the query string carries it URL-encoded
            // as UTF-8.
            string signOrdata = Sign($"appId={Config.AppId}&username={Cache.User.Name}&token={Cache.User.Token}&content={Context}");

            var httpitem = new HttpItem()
            {
                URL = Config.Host + "/dock/recv_sms?username=" + Cache.User.Name + "&token=" + Cache.User.Token + "&content=" + System.Web.HttpUtility.UrlEncode(Context, Encoding.UTF8) + "&data=" + signOrdata,
                Method = MethodType.GET,
                Timeout = 10000
            };


            HttpResult result;

            // Same three-attempt rule as ScanTask: only a non-OK HTTP status is retried.
            for (int i = 0; i <= 2; i++)
            {
                result = httphelper.GetHtml(httpitem);

                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    try
                    {
                        string html = result.Html;

                        //取出结果，转成次对象
                        string status = JsonHelper.GetJsonValue(html, "status");
                        if (status != "1")
                            return new ActionResult(false, JsonHelper.GetJsonValue(html, "msg"));

                        return new ActionResult(true, "执行成功");

                    }
                    catch (Exception e)
                    {
                        return new ActionResult(false, e.Message);
                    }
                }
            }

            return new ActionResult(false, "服务器响应失败，请稍后再重试");


        }


        /// <summary>
        /// 服务器回执短信状态
        /// </summary>
        /// <param name="id"></param>
        /// <param name="sendPort"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public ActionResult UpdateSendSmsState(string id,string sendPort,string state)
        {
            // The id is signed and sent under the name batch_id, and the port under port. The
            // signed fields follow the same order as the query string.
            string signOrdata = Sign($"appId={Config.AppId}&username={Cache.User.Name}&token={Cache.User.Token}&batch_id={id}&port={sendPort}&state={state}");

            var httpitem = new HttpItem()
            {
                URL = Config.Host + "/dock/update_send?username=" + Cache.User.Name + "&token=" + Cache.User.Token + "&batch_id=" + id + "&port=" + sendPort + "&state=" + state + "&data=" + signOrdata,
                Method = MethodType.GET,
                Timeout = 3000
            };


            HttpResult result;

            // Same three-attempt rule as ScanTask.
            for (int i = 0; i <= 2; i++)
            {
                result = httphelper.GetHtml(httpitem);

                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    try
                    {
                        string html = result.Html;

                        //取出结果，转成次对象
                        string status = JsonHelper.GetJsonValue(html, "status");
                        if (status != "1")
                            return new ActionResult(false, JsonHelper.GetJsonValue(html, "msg"));

                        return new ActionResult(true, "执行成功");

                    }
                    catch (Exception e)
                    {
                        return new ActionResult(false, e.Message);
                    }
                }
            }

            return new ActionResult(false, "服务器响应失败，请稍后再重试");


        }



        /// <summary>
        /// 服务器回执短信状态
        /// </summary>
        /// <param name="id"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public ActionResult SendStateReceipt(string id,string state)
        {
            // Unlike UpdateSendSmsState, this call carries no port, only batch_id and state.
            string signOrdata = Sign($"appId={Config.AppId}&username={Cache.User.Name}&token={Cache.User.Token}&batch_id={id}&state={state}");

            var httpitem = new HttpItem()
            {
                URL = Config.Host + "/dock/port_ack?username=" + Cache.User.Name + "&token=" + Cache.User.Token + "&batch_id=" + id + "&state=" + state+ "&data=" + signOrdata,
                Method = MethodType.GET,
                Timeout = 10000
            };


            HttpResult result;

            // Same three-attempt rule as ScanTask.
            for (int i = 0; i <= 2; i++)
            {
                result = httphelper.GetHtml(httpitem);

                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    try
                    {
                        string html = result.Html;

                        //取出结果，转成次对象
                        string status = JsonHelper.GetJsonValue(html, "status");
                        if (status != "1")
                            return new ActionResult(false, JsonHelper.GetJsonValue(html, "msg"));

                        return new ActionResult(true, "执行成功");

                    }
                    catch (Exception e)
                    {
                        return new ActionResult(false, e.Message);
                    }
                }
            }

            return new ActionResult(false, "服务器响应失败，请稍后再重试");


        }

        /// <summary>
        /// 通过百度搜索接口获取手机号信息
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public ActionResult SelPhoneInfoByBaidu(string phone)
        {

            // No signature here. This is a plain public search page, so nothing from Config or
            // Cache is sent.
            var httpitem = new HttpItem()
            {
                URL = "https://www.baidu.com/s?wd=" + phone,
                Method = MethodType.GET,
                Timeout = 10000
            };


            HttpResult result;

            for (int i = 0; i <= 2; i++)
            {
                result = httphelper.GetHtml(httpitem);

                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    try
                    {
                        string html = result.Html;

                        // The fields sit inside HTML-escaped JSON in the page, so quotes are
                        // matched as &quot;. Province and area accept CJK characters, the middle
                        // dot and digits.
                        string province = RegexHelper.GetSingleMatchGroupValue(html, "&quot;province&quot;:&quot;([\u4e00-\u9fa5·0-9]+)&quot;", 1);
                        string area = RegexHelper.GetSingleMatchGroupValue(html, "&quot;area&quot;:&quot;([\u4e00-\u9fa5·0-9]+)&quot;", 1);
                        // The operator pattern also allows ASCII letters.
                        string operators = RegexHelper.GetSingleMatchGroupValue(html, "&quot;type&quot;:&quot;([\u4e00-\u9fa5·0-9a-zA-Z]+)&quot;", 1);
                        // Province and area are both required. A missing operator does not fail
                        // the lookup.
                        if (string.IsNullOrEmpty(province) || string.IsNullOrEmpty(area))
                            return new ActionResult(false, "获取手机信息为空");

                        // Checked in this order. For example, text containing "移动" becomes
                        // PhoneAttribute.YD, and anything unmatched becomes an empty string.
                        if (operators.Contains("移动"))
                            operators = PhoneAttribute.YD;
                        else if (operators.Contains("联通"))
                            operators = PhoneAttribute.LT;
                        else if (operators.Contains("电信"))
                            operators = PhoneAttribute.DX;
                        else
                            operators = "";
                        // Payload order is province, area, operator. Callers read them by
                        // position.
                        return new ActionResult(true, "执行成功", province, area, operators);

                    }
                    catch (Exception e)
                    {
                        return new ActionResult(false, e.Message);
                    }
                }
            }

            return new ActionResult(false, "服务器响应失败，请稍后再重试");


        }

        /// <summary>
        /// 通过淘宝搜索接口获取手机号信息
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public ActionResult SelPhoneInfoByTaobao(string phone)
        {

            var httpitem = new HttpItem()
            {
                URL = "https://tcc.taobao.com/cc/json/mobile_tel_segment.htm?tel=" + phone,
                Method = MethodType.GET,
                Timeout = 10000
            };


            HttpResult result;

            for (int i = 0; i <= 2; i++)
            {
                result = httphelper.GetHtml(httpitem);

                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    try
                    {
                        string html = result.Html;

                        // This page returns single-quoted fields, so the patterns capture what
                        // lies between the quotes.
                        string province = RegexHelper.GetSingleMatchValue(html, "province:\\s*'([^']*)'", 1);
                        string operators = RegexHelper.GetSingleMatchValue(html, "catName:\\s*'([^']*)'", 1);
                        // Only province is required here. The operator maps as in
                        // SelPhoneInfoByBaidu.
                        if (string.IsNullOrEmpty(province))
                            return new ActionResult(false, "获取手机信息为空");

                        if (operators.Contains("移动"))
                            operators = PhoneAttribute.YD;
                        else if (operators.Contains("联通"))
                            operators = PhoneAttribute.LT;
                        else if (operators.Contains("电信"))
                            operators = PhoneAttribute.DX;
                        else
                            operators = "";
                        // This source yields no area, so an empty string fills the area slot to
                        // keep the same payload positions as SelPhoneInfoByBaidu.
                        return new ActionResult(true, "执行成功", province, "", operators);

                    }
                    catch (Exception e)
                    {
                        return new ActionResult(false, e.Message);
                    }
                }
            }

            return new ActionResult(false, "服务器响应失败，请稍后再重试");


        }

        /// <summary>
        /// 查询短信记录
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public ActionResult GetSmsRecord(int page)
        {
            // The page size 11 appears both in the signed text and in the query string, so the two
            // must be changed together.
            string signOrdata = Sign($"appId={Config.AppId}&username={Cache.User.Name}&token={Cache.User.Token}&page={page}&size=11");

            var httpitem = new HttpItem()
            {
                URL = Config.Host + "/dash/records?username=" + Cache.User.Name + "&token=" + Cache.User.Token + "&page=" + page + "&" + "size=11&data=" + signOrdata,
                Method = MethodType.GET,
                Timeout = 10000
            };


            HttpResult result;

            for (int i = 0; i <= 2; i++)
            {
                result = httphelper.GetHtml(httpitem);

                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    try
                    {
                        string html = result.Html;
                        // This body goes through KaiserHelper.descryptKaiser with 9999 before any
                        // JSON field is read. The other calls here parse the body as received.
                        html = KaiserHelper.descryptKaiser(html, 9999);
                        //取出结果，转成次对象
                        string status = JsonHelper.GetJsonValue(html, "status");
                        // Unlike the other calls, any non-"1" status reports "获取数据为空" instead of
                        // the server's msg.
                        if (status != "1")
                            return new ActionResult(false, "获取数据为空");

                        var msg = JsonHelper.GetJsonValue(html, "msg");
                        // size is read from inside msg, next to records, and is returned to the
                        // caller as a string.
                        var size = JsonHelper.GetJsonValue(msg, "size");
                        var records = JsonHelper.GetJsonValue(msg, "records");
                        List<Dictionary<string, object>> batchs = JsonHelper.DeserialOjectArray(records);
                        List<SmsRecordModel> record = new List<SmsRecordModel>();
                        // Every record must carry batch_id, phone, port_write_time and content. An
                        // exception while reading them fails the whole page.
                        if (batchs != null && batchs.Count != 0)
                            for (int j = 0; j < batchs.Count; j++)
                            {
                                string id = batchs[j]["batch_id"].ToString();
                                string phone = batchs[j]["phone"].ToString();
                                string sendtime = batchs[j]["port_write_time"].ToString();
                                string content = batchs[j]["content"].ToString();
                                

                                record.Add(new SmsRecordModel(id, phone, content, sendtime));

                            }
                        int length = 0;
                        int.TryParse(size,out length);
                        // Payload order is the record list, then size.
                        return new ActionResult(true, "执行成功", record, size);

                    }
                    catch (Exception)
                    {
                        // Any parse failure here yields one fixed message, and the exception text
                        // is not passed on.
                        return new ActionResult(false, "获取数据报错");
                    }
                }
            }

            return new ActionResult(false, "服务器响应失败，请稍后再重试");


        }
    }
}
