/*
 * Talks to the platform backend at Config.Host: each method builds an HttpItem, sends it through
 * an HTTP helper field and turns the reply into an ActionResult, a list or a string. Login has to
 * run before GetProjectList, because Login fills Cache.User and GetProjectList signs and addresses
 * its request with that user's name and token. Login, Register and GetProjectList add a sign value
 * from Sign, computed over the plain parameter string. JSON replies are read key by key with
 * JsonHelper, and the safe-question page is read with regexes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Text.RegularExpressions;
using CardPlatClient.Data;
using CardPlatClient.Model;
using System.Web;

namespace CardPlatClient.Helper
{
    partial class TaskLib
    {
        public ActionResult Login(string name, string pwd)
        {
            // The sign covers the unencoded name and password, while the body below URL-encodes
            // only the password.
            string signStr = this.Sign("name=" + name + "&pwd=" + pwd);
            HttpItem item = new HttpItem()
            {
                URL = Config.Host + "Users/Login/",
                Method = MethodType.POST,
                Postdata = "name=" + name + "&pwd=" + HttpUtility.UrlEncode(pwd, System.Text.Encoding.UTF8) + "&sign=" + signStr,
                Timeout = 2000
            };
            HttpResult result = http.GetHtml(item);
            // A non-200 status gives the fixed login-failed text, not any server message.
            if (result.StatusCode != HttpStatusCode.OK) return new ActionResult(false, Info.LoginFailed);
            string rshtml = result.Html;
            //验证结果
            string error = JsonHelper.GetJsonValue(rshtml, "error");
            string msg = JsonHelper.GetJsonValue(rshtml, "msg");
            // Any error code other than "0", including an empty one from a reply that isn't JSON,
            // fails with the server's msg as the text.
            if (error != "0") return new ActionResult(false, msg);
            try
            {
                //取出用户信息
                string[] userinfo = msg.Split('|');

                UserModel userModel = new UserModel();
                userModel.Name = name;
                // For a field like {Token:abc, replacing '{' gives "Token:abc, and splitting on
                // ':' keeps index 1, "abc". Only the text between the first and second colon is
                // kept.
                userModel.Token = userinfo[0].Replace("{", "\"").Split(':')[1];
                userModel.Balance = userinfo[1].Replace("{", "\"").Split(':')[1];
                // The literal "BusinessType": prefix is removed and the rest is trimmed.
                userModel.BusinessType = userinfo[2].Replace("\"BusinessType\":", "").Trim();

                // Parsing with the current culture normalises the balance, so "12.50" becomes
                // "12.5". A non-numeric balance throws into the catch.
                userModel.Balance = string.Format("{0}", Double.Parse(userModel.Balance));

                // Cache.User is replaced only after every field has parsed. On any exception the
                // previous user stays in place.
                Cache.User = userModel;
                return new ActionResult(true, Info.LoginSucceed);
            }
            catch (Exception ex)
            {
                // The exception message becomes the failure text shown to the caller.
                return new ActionResult(false, ex.Message);
            }
        }

        /// <summary>
        /// Returns null on a non-200 status, on an error span other than "0", or when no question
        /// links match. Otherwise it returns one item per link.
        /// </summary>
        public List<ComboBoxItemModel> ReadSafeQuestionCollect()
        {
            HttpItem item = new HttpItem()
            {
                URL = Config.Host + "Safe/SafeQuestion/",
                Method = MethodType.GET,
                Timeout = 3000
            };
            HttpResult result = http.GetHtml(item);
            if (result.StatusCode != HttpStatusCode.OK) return null;
            string rshtml = result.Html;
            // The error code comes from the text of the span with id "error". Group 1 is the
            // digits.
            string error = RegexHelper.GetSingleMatchGroupValue(rshtml, @"(?is)<span id=""error"">(\d+)</span>",1);
            if (error != "0") return null;
            // Each link gives a safeid from its query string and the question text between the
            // tags.
            MatchCollection matchCollection = RegexHelper.GetMultiMatch(rshtml, @"<a\shref=""/B_Safe_SafeQuestion\.html\?safeid=(?<safeid>[^""]*)"">\s*(?<safe>[^<]*)\s*</a>");
            if (matchCollection == null || matchCollection.Count == 0) return null;

            List<ComboBoxItemModel> list = new List<ComboBoxItemModel>();

            for (int i = 0; i < matchCollection.Count; i++)
			{
                try
                {
                    // With no unnamed groups, .NET numbers safeid as group 1 and safe as group 2.
                    // The item therefore gets the question text first and the id second.
                    list.Add(new ComboBoxItemModel(matchCollection[i].Groups[2].Value, matchCollection[i].Groups[1].Value));
                }
                catch
                {

                }
			}

            return list;
        }

        public ActionResult Register(string usertype, string name, string pwd, string qq, string mail, string safeid, string answer, string alipayname, string alipayaccount)
        {
            // The sign covers all nine fields in this order, unencoded. The body encodes only
            // name, password, Alipay name and answer.
            string signStr = this.Sign("name=" + name + "&pwd=" + pwd + "&type=" + usertype + "&alipayname=" + alipayname + "&alipayaccount=" + alipayaccount + "&qq=" + qq + "&safeid=" + safeid + "&safeanswer=" + answer + "&mail=" + mail);
            HttpItem item = new HttpItem()
            {
                URL = Config.Host + "Users/Register/",
                Method = MethodType.POST,
                Postdata = "name=" + HttpUtility.UrlEncode(name, System.Text.Encoding.UTF8) + "&pwd=" + HttpUtility.UrlEncode(pwd, System.Text.Encoding.UTF8) + "&type=" + usertype + "&alipayname=" + HttpUtility.UrlEncode(alipayname, System.Text.Encoding.UTF8) + "&alipayaccount=" + alipayaccount + "&qq=" + qq + "&safeid=" + safeid + "&safeanswer=" + HttpUtility.UrlEncode(answer, System.Text.Encoding.UTF8) + "&mail=" + mail + "&sign=" + signStr,
                Timeout = 3000
            };
            HttpResult result = http.GetHtml(item);
            if (result.StatusCode != HttpStatusCode.OK) return new ActionResult(false, Info.RegFailed);
            string rshtml = result.Html;
            //验证结果
            string error = JsonHelper.GetJsonValue(rshtml, "error");
            string msg = JsonHelper.GetJsonValue(rshtml, "msg");
            if (error != "0") return new ActionResult(false, msg);
            // On success the server's msg is passed back as the result text.
            return new ActionResult(true, msg);
        }

        public ActionResult GetAllProjectList()
        {
            // Delegates to GetProjectListEx, not to the paged GetProjectList below.
            return GetProjectListEx();
        }

        /// <summary>
        /// Needs Cache.User set by Login. totalPageNum starts at "0", so every failure path reports
        /// zero pages.
        /// </summary>
        private ActionResult GetProjectList(string pageNum, string dataNum, out string totalPageNum)
        {
            totalPageNum = "0";
            
            // The signed string repeats the four query values in the same order they appear in the
            // URL.
            string signStr = this.Sign("user=" + Cache.User.Name + "&token=" + Cache.User.Token + "&page=" + pageNum + "&num=" + dataNum);
            HttpItem item = new HttpItem()
            {
                URL = Config.Host + @"ForC/ProList/?user=" + Cache.User.Name + "&token=" + Cache.User.Token + "&page=" + pageNum + "&num=" + dataNum + "&sign=" + signStr,
                Method = MethodType.GET,
                Timeout = 30000
            };
            // i counts retries. A non-200 status or a body containing "get-info-file" retries up
            // to twice with the same item. That is three attempts in all: i goes 0→1, then 1→2,
            // and the third failure returns the error.
            int i = 0;
            while (true)
            {
                // This request goes through httphelper, not the http field used by the other
                // methods.
                HttpResult result = httphelper.GetHtml(item);
                if (result.StatusCode != HttpStatusCode.OK)
                {
                    if (i < 2)
                    {
                        i++;
                        continue;
                    }
                    return new ActionResult(false, "后台服务器或网络异常！请稍后重试。");
                }
                else
                {
                    try
                    {
                        if (result.Html.Contains("get-info-file"))
                        {
                            if (i < 2)
                            {
                                i++;
                                continue;
                            }
                            return new ActionResult(false, "后台服务器或网络异常！请稍后重试。");
                        }

                        string rshtml = result.Html;
                        // The body is decoded with KaiserHelper before any JSON is read.
                        rshtml = KaiserHelper.descryptKaiser(rshtml, 9999);
                        string error = JsonHelper.GetJsonValue(rshtml, "error");
                        if (error != "0")
                        {
                            // A non-"0" error is reported as a network error, without the server's
                            // message.
                            return new ActionResult(false, Info.NetWorkError);
                        }
                        List<SmsItemModel> listConsume = new List<SmsItemModel>();
                        List<SmsItemModel> listRefund = new List<SmsItemModel>();
                        List<SmsItemModel> listOther = new List<SmsItemModel>();
                        string ret = JsonHelper.GetJsonValue(rshtml, "msg");

                        // total sits inside the msg object, next to data.
                        totalPageNum = JsonHelper.GetJsonValue(ret, "total");

                        // data holds three arrays keyed by category name. Each array is pulled out
                        // and parsed on its own.
                        string consume = JsonHelper.GetJsonValue(JsonHelper.GetJsonValue(ret, "data"), "1_消费类项目");
                        string refund = JsonHelper.GetJsonValue(JsonHelper.GetJsonValue(ret, "data"), "2_下发类项目");
                        string other = JsonHelper.GetJsonValue(JsonHelper.GetJsonValue(ret, "data"), "3_其他类项目");

                        // A missing or empty category leaves its list empty rather than failing.
                        List<Dictionary<string, object>> list = JsonHelper.DeserialOjectArray(consume);
                        if (list != null && list.Count > 0)
                        {
                            #region consume
                            for (int j = 0; j < list.Count; j++)
                            {
                                // A missing key or unparsable price throws into the catch, which
                                // discards the whole page.
                                string id = list[j]["id"].ToString();
                                string name = list[j]["name"].ToString();
                                string consumePrice = list[j]["consumePrice"].ToString();
                                consumePrice = string.Format("{0}", Double.Parse(consumePrice));
                                string refundPrice = list[j]["refundPrice"].ToString();
                                refundPrice = string.Format("{0}", Double.Parse(refundPrice));
                                string type = list[j]["type"].ToString();
                                // IsChecked is true whenever the value is non-null and its string
                                // is non-empty, so "0" or "false" also count as checked.
                                string isChecked = list[j]["isChecked"] == null ? "" : list[j]["isChecked"].ToString();

                                // consumePrice goes to RecvPrice and refundPrice to SendPrice.
                                listConsume.Add(new SmsItemModel() { ProId = id, ProName = name, RecvPrice = consumePrice, SendPrice = refundPrice, ProType = type, IsChecked = !string.IsNullOrEmpty(isChecked) });
                            }
                            #endregion
                        }

                        list = JsonHelper.DeserialOjectArray(refund);
                        if (list != null && list.Count > 0)
                        {
                            #region refund
                            for (int j = 0; j < list.Count; j++)
                            {
                                string id = list[j]["id"].ToString();
                                string name = list[j]["name"].ToString();
                                string consumePrice = list[j]["consumePrice"].ToString();
                                consumePrice = string.Format("{0}", Double.Parse(consumePrice));
                                string refundPrice = list[j]["refundPrice"].ToString();
                                refundPrice = string.Format("{0}", Double.Parse(refundPrice));
                                string type = list[j]["type"].ToString();
                                string isChecked = list[j]["isChecked"] == null ? "" : list[j]["isChecked"].ToString();

                                listRefund.Add(new SmsItemModel() { ProId = id, ProName = name, RecvPrice = consumePrice, SendPrice = refundPrice, ProType = type, IsChecked = !string.IsNullOrEmpty(isChecked) });

                            }
                            #endregion
                        }

                        list = JsonHelper.DeserialOjectArray(other);
                        if (list != null && list.Count > 0)
                        {
                            #region other
                            for (int j = 0; j < list.Count; j++)
                            {
                                string id = list[j]["id"].ToString();
                                string name = list[j]["name"].ToString();
                                string consumePrice = list[j]["consumePrice"].ToString();
                                consumePrice = string.Format("{0}", Double.Parse(consumePrice));
                                string refundPrice = list[j]["refundPrice"].ToString();
                                refundPrice = string.Format("{0}", Double.Parse(refundPrice));
                                string type = list[j]["type"].ToString();
                                string isChecked = list[j]["isChecked"] == null ? "" : list[j]["isChecked"].ToString();

                                listOther.Add(new SmsItemModel() { ProId = id, ProName = name, RecvPrice = consumePrice, SendPrice = refundPrice, ProType = type, IsChecked = !string.IsNullOrEmpty(isChecked) });

                            }
                            #endregion
                        }

                        // The lists are passed as refund, consume, other, which is not the order
                        // they were parsed in.
                        return new ActionResult(true, Info.GetDataSucceed, listRefund, listConsume, listOther);
                    }
                    catch (Exception)
                    {
                        // Any parse exception returns at once, without the retries used for
                        // transport failures.
                        return new ActionResult(false, Info.ReadDataFailed);
                    }
                }
            }
        }

        #region Common
        /// <summary>
        /// 解压Base64编码的GZip数据
        /// </summary>
        /// <param name="compressedString">要解压的字符</param>
        /// <returns>返回解压后的字符</returns>
        public string Decompress(string compressedString)
        {
            // The input is Base64 text of GZip data. The output is the decompressed bytes read as
            // GB2312.
            try
            {
                System.IO.MemoryStream vData = new System.IO.MemoryStream(Convert.FromBase64String(compressedString.Trim()));
                // leaveOpen is true, so vData is closed separately below.
                System.IO.Compression.GZipStream gZipStream = new System.IO.Compression.GZipStream(vData, System.IO.Compression.CompressionMode.Decompress, true);
                System.IO.MemoryStream tempMStream = new System.IO.MemoryStream();
                int bufsize = 256;
                byte[] buffer = new byte[bufsize];
                int read = 0;
                // The data is read in 256-byte chunks until Read returns 0.
                read = gZipStream.Read(buffer, 0, bufsize);
                while (read > 0)
                {
                    tempMStream.Write(buffer, 0, read);
                    read = gZipStream.Read(buffer, 0, bufsize);
                }
                string s = Encoding.GetEncoding("GB2312").GetString(tempMStream.ToArray());
                gZipStream.Close();
                vData.Close();
                tempMStream.Close();
                return s;
            }
            catch (Exception)
            {
                // Bad Base64, corrupt GZip or an unavailable encoding all return "", the same
                // result as an empty payload.
                return "";
            }
        }
        #endregion
    }
}
