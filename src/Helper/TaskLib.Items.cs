/*
 * Wraps the phone API's item queries: keyword search, the user's collected items, send ports for
 * an id, the system announcement and the user's exclusive items. Each method builds a query string
 * from a command plus Cache.User's name and token, passes it to Sign, appends that value as
 * appkey, and sends a GET through an HTTP helper, so Cache.User must already be set. Responses
 * carry a "result" flag and an "items" array, which become model lists or strings inside an
 * ActionResult whose first argument reports success. SearchItem and GetItemCollect pass the body
 * through KaiserHelper.descryptKaiser before parsing it; the other methods read it as received.
 */
using System;
using System.Collections.Generic;
using CardPlatClient.Data;
using CardPlatClient.Model;

namespace CardPlatClient.Helper
{
    partial class TaskLib
    {
        #region 搜索项目
        /// <summary>
        /// 搜索项目
        /// </summary>
        public ActionResult SearchItem(string keyword, string proType)
        {
            //准备操作
            string sSign = Sign("command=" + "SearchItem" + "&account=" + Cache.User.Name + "&sign=" + Cache.User.Token + "&keyword=" + keyword);
            // The signed string holds the raw keyword, while the URL carries the UrlEncoded
            // keyword, so the two differ whenever the keyword has characters that encoding
            // changes.
            HttpItem item = new HttpItem()
            {
                URL = Config.Host + "/Api/APIPhone/Action?command=" + "SearchItem" + "&account=" + Cache.User.Name + "&sign=" + Cache.User.Token + "&keyword=" + System.Web.HttpUtility.UrlEncode(keyword) + "&appkey=" + sSign,
                Method = MethodType.GET,
                Timeout = 10000,
            };

            HttpResult result = null;
            // Makes up to three attempts. The loop stops at the first 200 OK. If the attempts at
            // i=0 and i=1 fail and the one at i=2 also fails, the i >= 2 check returns the
            // connection failure. With a 10000 ms timeout, the worst case is about 30 seconds.
            for (int i = 0; i <= 2; i++)
            {
                result = httphelper.GetHtml(item);
                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    break;
                }
                if (i >= 2)
                {
                    return new ActionResult(false, "服务器连接失败");
                }
            }

            try
            {
                string strHtml = result.Html;
                // The body must be passed through descryptKaiser before it is parsed, because the
                // "result" and "items" lookups below run on the text this call returns.
                strHtml = KaiserHelper.descryptKaiser(strHtml, 9999);

                string result_flag = JsonHelper.GetJsonValue(strHtml, "result");
                // Only the exact string "true" counts as success. Any other value, including a
                // missing flag, is reported as no business found for the keyword.
                if (result_flag != "true")
                {
                    return new ActionResult(false, "查询不到与“" + keyword + "”相关的业务");
                }

                string items = JsonHelper.GetJsonValue(strHtml, "items");

                // A null or empty array skips the loop, so the method still returns success with
                // an empty list.
                List<Dictionary<string, object>> r = JsonHelper.DeserialOjectArray(items);
                List<SmsItemModel> list = new List<SmsItemModel>();
                if (r != null && r.Count != 0)
                {
                    for (int i = 0; i < r.Count; i++)
                    {
                        // Each of these five keys must be present. A missing key or an unparsable
                        // price throws, and the outer catch fails the whole search rather than
                        // skipping the one entry.
                        string proId = r[i]["proId"].ToString();
                        string proName = r[i]["proName"].ToString();
                        string recvPrice = r[i]["recvPrice"].ToString();
                        // Normalises prices to two decimals, for example "3.5" becomes "3.50" and
                        // "2" becomes "2.00".
                        recvPrice = string.Format("{0:0.00}", double.Parse(recvPrice));
                        string sendPrice = r[i]["sendPrice"].ToString();
                        sendPrice = string.Format("{0:0.00}", double.Parse(sendPrice));
                        string proT = r[i]["proType"].ToString();
                        // An empty proType means no filtering. Otherwise only entries whose
                        // proType equals the argument are kept. An entry skipped here was still
                        // parsed first, so a bad price in it still ends the search.
                        if (proType != "")
                        {
                            if (proT != proType)
                            {
                                continue;
                            }
                        }

                        list.Add(new SmsItemModel()
                        {
                            ProId = proId,
                            ProName = proName,
                            RecvPrice = recvPrice,
                            SendPrice = sendPrice,
                            ProType = proT,
                            IsChecked = false
                        });
                    }
                }


                // The data object is a List<SmsItemModel> in server order, with IsChecked cleared
                // on every entry.
                return new ActionResult(true, "查询服务器请求成功", list);
            }
            catch (Exception)
            {
                return new ActionResult(false, "查询信息不匹配");
            }
        }

        #endregion


        #region 查询收藏
        /// <summary>
        /// 查询收藏
        /// </summary>
        public ActionResult GetItemCollect()
        {
            //准备操作
            string sSign = Sign("command=" + "SearchItem" + "&account=" + Cache.User.Name + "&sign=" + Cache.User.Token);
            HttpItem item = new HttpItem()
            {
                URL = Config.Host + "/Api/APIPhone/Action?command=" + "GetItemCollect" + "&account=" + Cache.User.Name + "&sign=" + Cache.User.Token + "&appkey=" + sSign,
                Method = MethodType.GET,
                Timeout = 10000,
            };

            HttpResult result = null;
            // Uses the same three-attempt loop as SearchItem, with a 10000 ms timeout per attempt.
            for (int i = 0; i <= 2; i++)
            {
                result = httphelper.GetHtml(item);
                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    break;
                }
                if (i >= 2)
                {
                    return new ActionResult(false, "服务器连接失败");
                }
            }

            try
            {
                string strHtml = result.Html;
                // The body is decrypted before it is parsed, the same as in SearchItem.
                strHtml = KaiserHelper.descryptKaiser(strHtml, 9999);

                string result_flag = JsonHelper.GetJsonValue(strHtml, "result");
                if (result_flag != "true")
                {
                    return new ActionResult(false, "查询不到收藏的业务");
                }

                string items = JsonHelper.GetJsonValue(strHtml, "items");

                List<SmsItemModel> list = new List<SmsItemModel>();
                List<Dictionary<string, object>> r = JsonHelper.DeserialOjectArray(items);
                if (r != null && r.Count != 0)
                {
                    for (int i = 0; i < r.Count; i++)
                    {
                        // The try is per entry, so an entry with a missing key or a bad number is
                        // dropped and the rest of the list is kept.
                        try
                        {
                            string proId = r[i]["proId"].ToString();
                            string proName = r[i]["proName"].ToString();
                            string recvPrice = r[i]["recvPrice"].ToString();
                            recvPrice = string.Format("{0:0.00}", double.Parse(recvPrice));
                            string sendPrice = r[i]["sendPrice"].ToString();
                            sendPrice = string.Format("{0:0.00}", double.Parse(sendPrice));
                            string proT = r[i]["proType"].ToString();
                            string collectInfo = r[i]["collectInfo"].ToString();
                            // A count present with a null value becomes an empty string. An absent
                            // key still throws and lands in the catch below.
                            string sendCount = r[i]["sendCount"] != null ? r[i]["sendCount"].ToString() : "";
                            string recvCount = r[i]["recvCount"] != null ? r[i]["recvCount"].ToString() : "";

                            int nSendPort = 0, nreceivePort = 0;
                            // Which counts are filled depends on the type. Type "0" sets only
                            // RecvCount, Business_Type.SENDSMS sets only SendCount, and any other
                            // type sets both. An empty count defaults to 1. For example, proT "0"
                            // with an empty recvCount gives RecvCount 1 and SendCount 0.
                            if (proT == "0")//接码
                            {
                                nreceivePort = !string.IsNullOrEmpty(recvCount) ? int.Parse(recvCount) : 1;
                            }
                            else if (proT == Business_Type.SENDSMS)//短信下发
                            {
                                //短信数量
                                nSendPort = !string.IsNullOrEmpty(sendCount) ? int.Parse(sendCount) : 1;

                            }
                            else
                            {

                                //短信数量
                                nSendPort = !string.IsNullOrEmpty(sendCount) ? int.Parse(sendCount) : 1;
                                // An int.Parse failure here, such as "2.5", is caught by the
                                // per-entry catch and drops only this entry.
                                nreceivePort = !string.IsNullOrEmpty(recvCount) ? int.Parse(recvCount) : 1;

                            }

                            list.Add(new SmsItemModel()
                            {
                                ProId = proId,
                                ProName = proName,
                                RecvPrice = recvPrice,
                                SendPrice = sendPrice,
                                ProType = proT,
                                CollectInfo = collectInfo,
                                SendCount = nSendPort,//短信数
                                RecvCount = nreceivePort,//接码数
                            });
                        }
                        catch
                        {
                            continue;
                        }
                    }
                }


                // Returns success even if every entry was dropped; in that case the list is empty.
                return new ActionResult(true, "查询服务器请求成功", list);
            }
            catch (Exception)
            {
                return new ActionResult(false, "查询收藏信息不匹配");
            }
        }
        #endregion


        #region 查询下发端口
        /// <summary>
        /// 查询下发端口
        /// </summary>
        public ActionResult GetItemSendPort(string sid)
        {
            //准备操作
            string sSign = Sign("command=" + "GetPayPort" + "&account=" + Cache.User.Name + "&sign=" + Cache.User.Token + "&sid=" + sid);
            // The sid goes into both the signed string and the URL as given, with no encoding. The
            // timeout is 3000 ms, so three failed attempts take about 9 seconds.
            HttpItem item = new HttpItem()
            {
                URL = Config.Host + "/Api/APIPhone/Action?command=" + "GetPayPort" + "&account=" + Cache.User.Name + "&sign=" + Cache.User.Token + "&sid=" + sid + "&appkey=" + sSign,
                Method = MethodType.GET,
                Timeout = 3000,
            };

            HttpResult result = null;
            for (int i = 0; i <= 2; i++)
            {
                result = httphelper.GetHtml(item);
                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    break;
                }
                if (i >= 2)
                {
                    return new ActionResult(false, "服务器连接失败");
                }
            }

            try
            {
                // Unlike SearchItem and GetItemCollect, this body is parsed directly, with no
                // descryptKaiser step.
                string strHtml = result.Html;
                string result_flag = JsonHelper.GetJsonValue(strHtml, "result");
                string items = JsonHelper.GetJsonValue(strHtml, "items");

                if (result_flag == "true")
                {
                    List<Dictionary<string, object>> r = JsonHelper.DeserialOjectArray(items);
                    List<string> list = new List<string>();
                    // There is no null check here. A null array or an entry without "port" throws,
                    // and the catch returns the mismatch message.
                    for (int i = 0; i < r.Count; i++)
                    {
                        list.Add(r[i]["port"].ToString());
                    }

                    // The data object is a List<string> of port values in server order.
                    return new ActionResult(true, "查询端口开启成功", list);
                }
                else
                {
                    // When the flag is not "true", the "items" text itself becomes the failure
                    // message shown to the caller.
                    return new ActionResult(false, items);
                }


            }
            catch (Exception)
            {
                return new ActionResult(false, "端口查询信息不匹配");
            }
        }
        #endregion

        #region 查询系统公告
        /// <summary>
        /// 查询系统公告
        /// </summary>
        public ActionResult GetPublicNews()
        {
            //准备操作
            string sSign = Sign("command=" + "SearchItem" + "&account=" + Cache.User.Name + "&sign=" + Cache.User.Token);
            HttpItem item = new HttpItem()
            {
                URL = Config.Host + "/Api/APIPhone/Action?command=" + "QueryAnnouncement" + "&account=" + Cache.User.Name + "&sign=" + Cache.User.Token + "&appkey=" + sSign,
                Method = MethodType.GET,
                Timeout = 3000,
            };

            // Makes a single attempt through http, with no retry loop.
            HttpResult result = http.GetHtml(item);
            if (result.StatusCode != System.Net.HttpStatusCode.OK)
            {
                return new ActionResult(false, "服务器连接失败");
            }

            string strHtml = result.Html;
            // A 200 response with an empty body is reported as a failure meaning there are no
            // messages.
            if (string.IsNullOrEmpty(strHtml))
            {
                return new ActionResult(false, "无任何消息");
            }


            // The raw body is returned as the data object without any JSON parsing, so callers
            // receive the whole response string.
            return new ActionResult(true, "查询服务器请求成功", strHtml);

        }

        #endregion

        #region 查询独家业务
        /// <summary>
        /// 查询我的独家
        /// </summary>
        public ActionResult QueryMyExclusivity()
        {
            //准备操作
            string sSign = Sign("command=" + "SearchItem" + "&account=" + Cache.User.Name + "&sign=" + Cache.User.Token);
            HttpItem item = new HttpItem()
            {
                URL = Config.Host + "/Api/APIPhone/Action?command=" + "QueryMyExclusivity" + "&account=" + Cache.User.Name + "&sign=" + Cache.User.Token + "&appkey=" + sSign,
                Method = MethodType.GET,
                Timeout = 10000,
            };

            HttpResult result = null;
            for (int i = 0; i <= 2; i++)
            {
                result = httphelper.GetHtml(item);
                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    break;
                }
                if (i >= 2)
                {
                    return new ActionResult(false, "服务器连接失败");
                }
            }
            try
            {
                // The body is parsed as received; there is no descryptKaiser call.
                string strHtml = result.Html;
                string result_flag = JsonHelper.GetJsonValue(strHtml, "result");
                if (result_flag != "true")
                {
                    return new ActionResult(false, "没有任何独家业务");
                }

                string items = JsonHelper.GetJsonValue(strHtml, "items");

                List<Dictionary<string, object>> r = JsonHelper.DeserialOjectArray(items);
                List<ExclusivityModel> list = new List<ExclusivityModel>();
                if (r != null && r.Count != 0)
                {
                    for (int i = 0; i < r.Count; i++)
                    {
                        // These keys are required, and the four price fields must parse as
                        // doubles. Any failure here fails the whole query through the outer catch,
                        // unlike GetItemCollect's per-entry catch.
                        string ProjectId = r[i]["proId"].ToString();
                        string ProjectType = r[i]["proType"].ToString();
                        string DockingCode = r[i]["DockingCode"].ToString();
                        string ItemName = r[i]["proName"].ToString();
                        string RecvPrice = r[i]["RecvPrice"].ToString();
                        RecvPrice = string.Format("{0:0.00}", double.Parse(RecvPrice));
                        string SendPrice = r[i]["SendPrice"].ToString();
                        SendPrice = string.Format("{0:0.00}", double.Parse(SendPrice));
                        string BusinessRecvPrice = r[i]["BusinessRecvPrice"].ToString();
                        BusinessRecvPrice = string.Format("{0:0.00}", double.Parse(BusinessRecvPrice));
                        string BusinessSendPrice = r[i]["BusinessSendPrice"].ToString();
                        BusinessSendPrice = string.Format("{0:0.00}", double.Parse(BusinessSendPrice));
                        // The count values are kept as the server's strings and are not parsed.
                        string AvailableCount = r[i]["AvailableCount"].ToString();
                        string PhoneCount = r[i]["PhoneCount"].ToString();
                        string UserCount = r[i]["UserCount"].ToString();
                        // For these optional fields, a null value becomes "", and PublicType
                        // becomes "0". The keys themselves must still exist, or the indexer
                        // throws.
                        string InviteId = r[i]["inviteId"] != null ? r[i]["inviteId"].ToString() : "";
                        string InviteRecPrice = r[i]["InviteRecPrice"] != null ? r[i]["InviteRecPrice"].ToString() : "";
                        string InviteSendPrice = r[i]["InviteSendPrice"] != null ? r[i]["InviteSendPrice"].ToString() : "";
                        string CardDealerUserAccount = r[i]["CardDealerUserAccount"] != null ? r[i]["CardDealerUserAccount"].ToString() : "";
                        string UserAccountSeletIon = r[i]["UserAccountSeletIon"] != null ? r[i]["UserAccountSeletIon"].ToString() : "";
                        string PublicType = r[i]["PublicType"] != null ? r[i]["PublicType"].ToString() : "0";

                        list.Add(new ExclusivityModel()
                        {
                            ProjectId = ProjectId,
                            ProjectType = ProjectType,
                            DockingCode = DockingCode,
                            ItemName = ItemName,
                            RecvPrice = RecvPrice,
                            SendPrice = SendPrice,
                            BusinessRecvPrice = BusinessRecvPrice,
                            BusinessSendPrice = BusinessSendPrice,
                            InviteRecPrice = InviteRecPrice,
                            InviteSendPrice = InviteSendPrice,
                            AvailableCount = AvailableCount,
                            PhoneCount = PhoneCount,
                            UserCount = UserCount,
                            InviteId = InviteId,
                            CardDealerUserAccount = CardDealerUserAccount,
                            UserAccountSeletIon = UserAccountSeletIon,
                            PublicType = PublicType,
                        });
                    }
                }


                // The data object is a List<ExclusivityModel> with the prices formatted to two
                // decimals. If the array was null or empty, the list is empty but the call still
                // reports success.
                return new ActionResult(true, "查询服务器请求成功", list);
            }
            catch (Exception)
            {
                // Any parse or lookup failure above ends here, so the caller cannot tell which
                // entry or field caused it.
                return new ActionResult(false, "查询独家信息不匹配");
            }
        }
        #endregion


    }
}
