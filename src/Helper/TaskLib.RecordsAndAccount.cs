/*
 * Wraps the account's record and settings endpoints on the server (detail, take and pay record
 * lists, password and security-question changes, cash requests) as methods that each return an
 * ActionResult. Every method follows the same path. It builds a Sign value over a query string
 * made from the shared Cache.User name and token, sends it through the shared httphelper, and
 * retries until it gets HTTP 200 or has failed three times. It then reads the JSON reply's ErrMsg
 * field and, for lists, turns the Data array into model objects. Cache.User must already hold a
 * name and token, because every request is built from them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CardPlatClient.Data;
using System.Security.Cryptography;
using CardPlatClient.Model;
using System.Web;

namespace CardPlatClient.Helper
{
    partial class TaskLib
    {
        /// <summary>
        /// Fetches one page of detail records and returns them along with the page count the server
        /// reports; page is sent as pageindex both in the signed text and in the URL.
        /// </summary>
        public ActionResult GetDetailRecord(int page)
        {
            // The signature is computed over plain concatenated values, without URL encoding, and
            // is appended to the query as Sign.
            string sign = Sign("Username=" + Cache.User.Name + "&Token=" + Cache.User.Token + "&pageindex=" + page + "&Source=");
            HttpItem http = new HttpItem()
            {
                URL = Config.Host + "api/TakeOut.ashx?UserName=" + Cache.User.Name + "&Token=" + Cache.User.Token + "&pageindex=" + page + "&Sign=" + sign,
                Method = "GET",
                Timeout = 10000
            };
            // errIndex counts failed attempts: a first non-200 reply raises it to 1 and a second
            // to 2, so the third non-200 reply returns the network-error result, for at most three
            // requests in all.
            int errIndex = 0;
            HttpResult httpResult;
            while (true)
            {
                httpResult = httphelper.GetHtml(http);
                if (httpResult.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    break;
                }
                else
                {
                    if (errIndex >= 2)
                    {
                        return new ActionResult(false, "网络异常，请检查网络是否正常后再试一次");
                    }
                    errIndex++;
                }
            }
            // Any exception during parsing, such as a missing key in a record dictionary or a null
            // value hit by ToString, is caught below and reported as the data-parse error.
            try
            {
                string decryptResult = httpResult.Html;
                // Only this method passes the body through KaiserHelper.descryptKaiser before
                // reading JSON; the other methods here parse the raw body.
                decryptResult = KaiserHelper.descryptKaiser(decryptResult,9999);
                string err = JsonHelper.GetJsonValue(decryptResult, "ErrMsg");
                // Any ErrMsg other than the success marker, including a missing field, turns into
                // a generic server-error result; the server's own Data text is not shown here.
                if (err != "成功")
                {
                    return new ActionResult(false, "未知服务端错误，请退出软件重试");
                }
                string data = JsonHelper.GetJsonValue(decryptResult, "Data");
                // Count and List are nested inside the Data object, not at the top level of the
                // reply.
                string pageCount = JsonHelper.GetJsonValue(data, "Count");
                string records = JsonHelper.GetJsonValue(data, "List");
                List<Dictionary<string, object>> recordsArray = JsonHelper.DeserialOjectArray(records);
                List<DetailRecordModel> recordList = new List<DetailRecordModel>();
                // A null or empty array skips the loop, so the result still succeeds, with an
                // empty list.
                if (recordsArray != null && recordsArray.Count != 0)
                {
                    for (int i = 0; i < recordsArray.Count; i++)
                    {
                        string time = recordsArray[i]["CreateTime"].ToString();
                        string remark = recordsArray[i]["Remarks"].ToString();
                        // Maps the status code to a display label: "0" becomes the pending-review
                        // label, "1" the approved label, and any other value, "2" included,
                        // becomes the generic "other" label.
                        switch (remark)
                        {
                            case "0":
                                remark = "待审核";
                                break;
                            case "1":
                                remark = "审核通过";
                                break;
                            default:
                                remark = "其它";
                                break;
                        }
                        string cashMoney = recordsArray[i]["Money"].ToString();
                        string useMoney = recordsArray[i]["CurUse"].ToString();
                        recordList.Add(new DetailRecordModel(time, remark, cashMoney, useMoney));
                    }
                }
                int pageNumber = 0;
                // If Count is missing or not numeric, TryParse leaves pageNumber at 0; for example
                // "5" gives 5 and "abc" gives 0.
                int.TryParse(pageCount, out pageNumber);
                return new ActionResult(true, "获取记录成功", recordList, pageNumber);
            }
            catch (Exception ex)
            {
                return new ActionResult(false, "数据解析错误");
            }
        }

        /// <summary>
        /// Fetches the account's take records in one unpaged request and returns the list without a
        /// page count.
        /// </summary>
        public ActionResult GetTakeRecord()
        {
            string sign = Sign("Username=" + Cache.User.Name + "&Token=" + Cache.User.Token);
            HttpItem http = new HttpItem()
            {
                URL = Config.Host + "api/TakeRecord.ashx?UserName=" + Cache.User.Name + "&Token=" + Cache.User.Token + "&Sign=" + sign,
                Method = "GET",
                Timeout = 10000
            };
            int errIndex = 0;
            HttpResult httpResult;
            while (true)
            {
                httpResult = httphelper.GetHtml(http);
                if (httpResult.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    break;
                }
                else
                {
                    if (errIndex >= 2)
                    {
                        return new ActionResult(false, "网络异常，请检查网络是否正常后再试一次");
                    }
                    errIndex++;
                }
            }
            try
            {
                string decryptResult = httpResult.Html;
                // Unlike GetDetailRecord, the body is parsed as-is, and the record array is Data
                // itself, not a nested List field.
                string err = JsonHelper.GetJsonValue(decryptResult, "ErrMsg");
                if (err != "成功")
                {
                    return new ActionResult(false, "未知服务端错误，请退出软件重试");
                }
                string records = JsonHelper.GetJsonValue(decryptResult, "Data");
                List<Dictionary<string, object>> recordsArray = JsonHelper.DeserialOjectArray(records);
                List<TakeRecordModel> recordList = new List<TakeRecordModel>();
                if (recordsArray != null && recordsArray.Count != 0)
                {
                    for (int i = 0; i < recordsArray.Count; i++)
                    {
                        string time = recordsArray[i]["CreateTime"].ToString();
                        string remark = recordsArray[i]["Remarks"].ToString();
                        switch (remark)
                        {
                            case "0":
                                remark = "待审核";
                                break;
                            case "1":
                                remark = "审核通过";
                                break;
                            default:
                                remark = "其它";
                                break;
                        }
                        string bank = recordsArray[i]["Bank"].ToString();
                        string remittanceinfo = "";
                        // RemittanceInfo may be null and then stays an empty string, but the key
                        // must still be present or the indexer throws and the whole call fails to
                        // parse.
                        if (recordsArray[i]["RemittanceInfo"] != null)
                        {
                            remittanceinfo = recordsArray[i]["RemittanceInfo"].ToString();
                        }
                        recordList.Add(new TakeRecordModel(time, remark, bank, remittanceinfo));
                    }
                }
                return new ActionResult(true, "获取记录成功", recordList);
            }
            catch (Exception ex)
            {
                return new ActionResult(false, "数据解析错误");
            }
        }

        /// <summary>
        /// Fetches the pay records in one unpaged request, mapping each item's CreateTime, OrderID,
        /// AppName and Money straight to strings with no status translation.
        /// </summary>
        public ActionResult GetPayRecord()
        {
            string sign = Sign("Username=" + Cache.User.Name + "&Token=" + Cache.User.Token);
            HttpItem http = new HttpItem()
            {
                URL = Config.Host + "api/PayRecord.ashx?UserName=" + Cache.User.Name + "&Token=" + Cache.User.Token + "&Sign=" + sign,
                Method = "GET",
                Timeout = 10000
            };
            int errIndex = 0;
            HttpResult httpResult;
            while (true)
            {
                httpResult = httphelper.GetHtml(http);
                if (httpResult.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    break;
                }
                else
                {
                    if (errIndex >= 2)
                    {
                        return new ActionResult(false, "网络异常，请检查网络是否正常后再试一次");
                    }
                    errIndex++;
                }
            }
            try
            {
                string decryptResult = httpResult.Html;
                string err = JsonHelper.GetJsonValue(decryptResult, "ErrMsg");
                if (err != "成功")
                {
                    return new ActionResult(false, "未知服务端错误，请退出软件重试");
                }
                string records = JsonHelper.GetJsonValue(decryptResult, "Data");
                List<Dictionary<string, object>> recordsArray = JsonHelper.DeserialOjectArray(records);
                List<PayRecordModel> recordList = new List<PayRecordModel>();
                if (recordsArray != null && recordsArray.Count != 0)
                {
                    for (int i = 0; i < recordsArray.Count; i++)
                    {
                        // All four keys must exist with non-null values; one bad record makes the
                        // whole call return the parse error rather than a partial list.
                        string time = recordsArray[i]["CreateTime"].ToString();
                        string orderid = recordsArray[i]["OrderID"].ToString();
                        string appname = recordsArray[i]["AppName"].ToString();
                        string money = recordsArray[i]["Money"].ToString();
                        recordList.Add(new PayRecordModel(time, orderid, appname, money));
                    }
                }
                return new ActionResult(true, "获取记录成功", recordList);
            }
            catch (Exception ex)
            {
                return new ActionResult(false, "数据解析错误");
            }
        }

        /// <summary>
        /// Changes the login password through a POST. On rejection, the server's Data text becomes
        /// the message returned to the caller.
        /// </summary>
        public ActionResult ModifyPwd(string oldPwd, string newPwd)
        {
            // The signature covers the raw passwords, while the posted copies are URL-encoded as
            // UTF-8, so characters such as & or = in a password do not split the form body.
            string sign = Sign("Username=" + Cache.User.Name + "&Token=" + Cache.User.Token + "&passwd=" + oldPwd + "&newpasswd=" + newPwd);
              HttpItem http = new HttpItem()
            {
                URL = Config.Host + "api/ResetPassword.ashx",
                Method = "POST",
                Postdata = "Username=" + Cache.User.Name + "&Token=" + Cache.User.Token + "&passwd=" + HttpUtility.UrlEncode(oldPwd, Encoding.UTF8) + "&newpasswd=" + HttpUtility.UrlEncode(newPwd, Encoding.UTF8) + "&Sign=" + sign,
                Timeout = 5000
            };
            
            // Same retry rule as the GET methods, at most three attempts, but each POST attempt
            // has a 5000 ms timeout instead of 10000.
            int errIndex = 0;
            HttpResult httpResult;
            while (true)
            {
                httpResult = httphelper.GetHtml(http);
                if (httpResult.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    break;
                }
                else
                {
                    if (errIndex >= 2)
                    {
                        return new ActionResult(false, "网络异常，请检查网络是否正常后再试一次");
                    }
                    errIndex++;
                }
            }
            try
            {
                string decryptResult = httpResult.Html;
                string err = JsonHelper.GetJsonValue(decryptResult, "ErrMsg");
                if (err != "成功")
                {
                    return new ActionResult(false, JsonHelper.GetJsonValue(decryptResult, "Data"));
                }
                return new ActionResult(true, "密码修改成功");
            }
            catch (Exception ex)
            {
                // Here, and in the two methods after this one, the exception text itself is
                // returned as the message instead of a fixed parse-error string.
                return new ActionResult(false, ex.Message);
            }
        }

        /// <summary>
        /// Replaces the security question and answer. id and newid are sent as the current and new
        /// question identifiers, while answer and newanswer are the texts checked and stored by the
        /// server.
        /// </summary>
        public ActionResult ModifySafePwd(string id, string answer, string newid, string newanswer)
        {
            string sign = Sign("Username=" + Cache.User.Name + "&Token=" + Cache.User.Token + "&safequestion=" + id + "&safeanswer=" + answer + "&newsafequestion=" + newid + "&newsafeanswer=" + newanswer);
            // Only the answers are URL-encoded in the body; the question identifiers and the
            // signed text are sent raw.
            HttpItem http = new HttpItem()
            {
                URL = Config.Host + "api/ResetSafeQ.ashx",
                Postdata = "Username=" + Cache.User.Name + "&Token=" + Cache.User.Token + "&safequestion=" + id + "&safeanswer=" + HttpUtility.UrlEncode(answer, Encoding.UTF8) + "&newsafequestion=" + newid + "&newsafeanswer=" + HttpUtility.UrlEncode(newanswer, Encoding.UTF8)+ "&Sign=" + sign,
                Method = "POST",
                Timeout = 5000
            };
            int errIndex = 0;
            HttpResult httpResult;
            while (true)
            {
                httpResult = httphelper.GetHtml(http);
                if (httpResult.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    break;
                }
                else
                {
                    if (errIndex >= 2)
                    {
                        return new ActionResult(false, "网络异常，请检查网络是否正常后再试一次");
                    }
                    errIndex++;
                }
            }
            try
            {
                string decryptResult = httpResult.Html;
                string err = JsonHelper.GetJsonValue(decryptResult, "ErrMsg");
                if (err != "成功")
                {
                    return new ActionResult(false, JsonHelper.GetJsonValue(decryptResult, "Data"));
                }
                return new ActionResult(true, "问题修改成功");
            }
            catch (Exception ex)
            {
                return new ActionResult(false, ex.Message);
            }
        }

        /// <summary>
        /// Submits a cash request for the given amount. money is signed and posted as the caller
        /// passed it, without encoding or validation here.
        /// </summary>
        public ActionResult ApplyCash(string money)
        {
            string sign = Sign("Username=" + Cache.User.Name + "&Token=" + Cache.User.Token + "&money=" + money);
            HttpItem http = new HttpItem()
            {
                URL = Config.Host + "api/TakeCash.ashx",
                Postdata = "Username=" + Cache.User.Name + "&Token=" + Cache.User.Token + "&money=" + money + "&Sign=" + sign,
                Method = "POST",
                Timeout = 5000
            };
            int errIndex = 0;
            HttpResult httpResult;
            while (true)
            {
                httpResult = httphelper.GetHtml(http);
                if (httpResult.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    break;
                }
                else
                {
                    if (errIndex >= 2)
                    {
                        return new ActionResult(false, "网络异常，请检查网络是否正常后再试一次");
                    }
                    errIndex++;
                }
            }
            try
            {
                string decryptResult = httpResult.Html;
                string err = JsonHelper.GetJsonValue(decryptResult, "ErrMsg");
                if (err != "成功")
                {
                    return new ActionResult(false, JsonHelper.GetJsonValue(decryptResult, "Data"));
                }
                // On success the message is also the server's Data text, so callers get whatever
                // confirmation the server wrote rather than a fixed string.
                return new ActionResult(true, JsonHelper.GetJsonValue(decryptResult, "Data"));
            }
            catch (Exception ex)
            {
                return new ActionResult(false, ex.Message);
            }
        }
    }
}
