/*
 * Fetches the signed-in user's project list and auto-check setting from the configured host, and
 * posts changes to both. Every method builds a request from the cached user name and token plus
 * its own parameters, signs that same string with Sign, sends it through httphelper.GetHtml and
 * makes up to three attempts while the status is not OK. The full and checked list responses are
 * decompressed and scanned with one regex. The paged variant decodes the body with KaiserHelper
 * before reading JSON, and the update and query calls read plain JSON result and msg fields. Each
 * outcome is wrapped in an ActionResult whose first argument tells callers whether to trust the
 * data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CardPlatClient.Model;

namespace CardPlatClient.Helper
{
    internal partial class TaskLib
    {
        /// <summary>
        /// Returns all projects split into three lists by the sixth field of each record: type "0",
        /// then Business_Type.SENDSMS, then type "2", in that order inside the ActionResult.
        /// Records of any other type are dropped.
        /// </summary>
        private ActionResult GetProjectListEx()
        {
            // The signed string is the query without the sign parameter itself, so it must stay in
            // step with the URL built below; adding a parameter to one and not the other changes
            // the signature.
            string sSign = Sign("token" + CardPlatClient.Data.Cache.User.Name + "&token=" + CardPlatClient.Data.Cache.User.Token);
            HttpItem httpitem = new HttpItem();
            httpitem.URL = CardPlatClient.Data.Config.Host + "?m=GetProjectList&token=" + CardPlatClient.Data.Cache.User.Name + "&token=" + CardPlatClient.Data.Cache.User.Token + "&sign=" + sSign;
            httpitem.Method = MethodType.GET;
            httpitem.Timeout = 10000;

            // Attempts made at errcount 0 and 1 retry, and a failure at errcount 2 returns the
            // error, so at most three requests are sent.
            int errcount = 0;
        REPEAT:
            HttpResult httpResult = httphelper.GetHtml(httpitem);
            if (httpResult.StatusCode != System.Net.HttpStatusCode.OK)
            {
                if (errcount < 2)
                {
                    errcount++;
                    goto REPEAT;   //如果有错就重复2次，再失败就返回错误信息
                }
                else
                {
                    return new ActionResult(false, "网络连接错误");
                }
            }
            try
            {
                // This check runs on the raw response, before Decompress, and the retry here
                // counts toward errcount too.
                if (httpResult.Html.Contains("发生异常"))
                {
                    if (errcount < 2)
                    {
                        errcount++;
                        goto REPEAT;
                    }
                    return new ActionResult(false, "网络连接错误");
                }
                // Only a response without the error text reaches decompression; a Decompress
                // failure throws into the catch below and ends as a parse error with no retry.
                string html = httpResult.Html;

                html = Decompress(html); //解压

                List<SmsItemModel> dOutputList = new List<SmsItemModel>();
                List<SmsItemModel> qOutputList = new List<SmsItemModel>();
                List<SmsItemModel> yOutputList = new List<SmsItemModel>();

                // Turns the alternate separator into the one the pattern below expects, so a
                // single pattern handles both forms.
                html = html.Replace("@#@", "|#|");

                // Matches records like :[["12|#|Name|#|1.5|#|0.3|#|1|#|0|rest]], giving id 12,
                // name Name, receive price 1.5, send price 0.3, checked marker 1 and type 0.
                // Groups 5 and 6 each take at most one character, and the lazy groups stop at the
                // first delimiter and at the first ]].
                var chk_regex = @":\[\[""(\d+)\|#\|(.*?)\|#\|([\.\d]+)\|#\|([\.\d]+)\|#\|(.?)\|#\|(.?)\|.*?]]";

                // Singleline lets the name and trailing parts of a record cross line breaks.
                MatchCollection mlist = Regex.Matches(html, chk_regex, RegexOptions.Singleline);
                if (mlist != null && mlist.Count != 0)
                {
                    for (int i = 0; i < mlist.Count; i++)
                    {
                        string ProId = mlist[i].Groups[1].Value;
                        string ProName = mlist[i].Groups[2].Value;
                        string RecvPrice = mlist[i].Groups[3].Value;
                        // Prices are normalised to two decimals, so 1.5 becomes 1.50. A captured
                        // value such as "." that Double.Parse rejects throws, and the catch then
                        // discards every list already built.
                        RecvPrice = string.Format("{0:0.00}", Double.Parse(RecvPrice));
                        string SendPrice = mlist[i].Groups[4].Value;
                        SendPrice = string.Format("{0:0.00}", Double.Parse(SendPrice));

                        string ProType = mlist[i].Groups[6].Value;

                        // An empty fifth field means unchecked; any single character there, such
                        // as 1, sets IsChecked.
                        string isChecked = (mlist[i].Groups[5].Value != null ? mlist[i].Groups[5].Value : "");
                        if (ProType == "0")
                        {
                            dOutputList.Add(new SmsItemModel() { ProId = ProId, ProName = ProName, RecvPrice = RecvPrice, SendPrice = SendPrice, ProType = ProType, IsChecked = !string.IsNullOrEmpty(isChecked) });
                        }
                        else if (ProType == Business_Type.SENDSMS)
                        {
                            qOutputList.Add(new SmsItemModel() { ProId = ProId, ProName = ProName, RecvPrice = RecvPrice, SendPrice = SendPrice, ProType = ProType, IsChecked = !string.IsNullOrEmpty(isChecked) });
                        }
                        else if (ProType == "2")
                        {
                            yOutputList.Add(new SmsItemModel() { ProId = ProId, ProName = ProName, RecvPrice = RecvPrice, SendPrice = SendPrice, ProType = ProType, IsChecked = !string.IsNullOrEmpty(isChecked) });
                        }
                    }
                }
                // When nothing matched, three empty lists are still returned as a success.
                return new ActionResult(true, "操作成功", dOutputList, qOutputList, yOutputList);
            }
            catch (Exception e)
            {
                // Any exception during parsing yields the same fixed failure message, without the
                // exception text.
                return new ActionResult(false, "解析数据出错");
            }
        }

        /// <summary>
        /// Public entry for the checked list of one type; it uses the unpaged regex variant, so no
        /// page count comes back from here.
        /// </summary>
        public ActionResult GetAllCheckedProjectList(string proType)
        {
            ActionResult actionResult = GetCheckedProjectListEx(proType);
            return actionResult;
        }


        /// <summary>
        /// Asks for page pageNum with dataNum rows and reports the server's page count through
        /// totalPageNum.
        /// </summary>
        private ActionResult GetCheckedProjectList(string proType, string pageNum, string dataNum, out string totalPageNum)
        {
            // Assigned first so the out value is defined on every exit, including network and
            // parse failures, where callers see "0".
            totalPageNum = "0";

            string sSign = Sign("token" + CardPlatClient.Data.Cache.User.Name + "&token=" + CardPlatClient.Data.Cache.User.Token + "&page=" + pageNum + "&dataNum=" + dataNum);
            HttpItem httpitem = new HttpItem();
            // checked=1 goes only into the URL, while page and dataNum appear in both the signed
            // string and the URL in the same order.
            httpitem.URL = CardPlatClient.Data.Config.Host + "?m=GetProjectList&checked=1&token=" + CardPlatClient.Data.Cache.User.Name + "&token=" + CardPlatClient.Data.Cache.User.Token + "&page=" + pageNum + "&dataNum=" + dataNum + "&sign=" + sSign;
            httpitem.Method = MethodType.GET;
            httpitem.Timeout = 10000;

            int errcount = 0;
        REPEAT:
            HttpResult httpResult = httphelper.GetHtml(httpitem);
            if (httpResult.StatusCode != System.Net.HttpStatusCode.OK)
            {
                if (errcount < 2)
                {
                    errcount++;
                    goto REPEAT;   //如果有错就重复2次，再失败就返回错误信息
                }
                else
                {
                    return new ActionResult(false, "网络连接错误");
                }
            }
            try
            {
                string jsonstr = httpResult.Html;

                // The decoded text, not the raw body, is what every JSON read below uses; its
                // result field must equal the text true.
                string str = KaiserHelper.descryptKaiser(jsonstr, 9999);    //使用凯撒密钥为 9999 来解密

                string resultinfo = JsonHelper.GetJsonValue(str, "result");
                if (resultinfo != "true")
                {
                    return new ActionResult(false, "获取已选项目列表报错，请稍候再试");
                }


                List<SmsItemModel> outputList = new List<SmsItemModel>();
                string datalist = JsonHelper.GetJsonValue(str, "msg");
                // The page count and the item array both come from the msg value, and the page
                // count is passed back as the server sent it, as a string.
                totalPageNum = JsonHelper.GetJsonValue(datalist, "totalpagenum");
                var dlist = JsonHelper.DeserialOjectArray(datalist);
                if (dlist != null && dlist.Count != 0)
                {
                    for (int i = 0; i < dlist.Count; i++)
                    {
                        // Each item must carry proid, proname, price, sendprice and ProType keys;
                        // a missing key or an unparseable price throws, and the whole page becomes
                        // a parse failure.
                        string ProId = dlist[i]["proid"].ToString();
                        string ProName = dlist[i]["proname"].ToString();
                        string RecvPrice = dlist[i]["price"].ToString();
                        RecvPrice = string.Format("{0:0.00}", Double.Parse(RecvPrice));
                        string SendPrice = dlist[i]["sendprice"].ToString();
                        SendPrice = string.Format("{0:0.00}", Double.Parse(SendPrice));
                        string ProType = dlist[i]["ProType"].ToString();
                        // Items of other types are skipped, so a page can return fewer entries
                        // than were requested.
                        if (ProType == proType)
                        {
                            outputList.Add(new SmsItemModel() { ProId = ProId, ProName = ProName, RecvPrice = RecvPrice, SendPrice = SendPrice, ProType = ProType, IsChecked = true });
                        }
                    }
                }
                return new ActionResult(true, "操作成功", outputList);
            }
            catch (Exception e)
            {
                return new ActionResult(false, "解析数据出错");
            }
        }


        /// <summary>
        /// Same request and parsing as GetProjectListEx with checked=1 added, but keeps only
        /// records whose sixth field equals proType and returns them as a single list.
        /// </summary>
        private ActionResult GetCheckedProjectListEx(string proType)
        {
            string sSign = Sign("token" + CardPlatClient.Data.Cache.User.Name + "&token=" + CardPlatClient.Data.Cache.User.Token);
            HttpItem httpitem = new HttpItem();
            httpitem.URL = CardPlatClient.Data.Config.Host + "?m=GetProjectList&checked=1&token=" + CardPlatClient.Data.Cache.User.Name + "&token=" + CardPlatClient.Data.Cache.User.Token + "&sign=" + sSign;
            httpitem.Method = MethodType.GET;
            httpitem.Timeout = 10000;

            int errcount = 0;
        REPEAT:
            HttpResult httpResult = httphelper.GetHtml(httpitem);
            if (httpResult.StatusCode != System.Net.HttpStatusCode.OK)
            {
                if (errcount < 2)
                {
                    errcount++;
                    goto REPEAT;   //如果有错就重复2次，再失败就返回错误信息
                }
                else
                {
                    return new ActionResult(false, "网络连接错误");
                }
            }
            try
            {
                // This check shares errcount with the status retry above, so both kinds of failure
                // together still allow three requests at most.
                if (httpResult.Html.Contains("发生异常"))
                {
                    if (errcount < 2)
                    {
                        errcount++;
                        goto REPEAT;
                    }
                    return new ActionResult(false, "网络连接错误");
                }
                string html = httpResult.Html;

                html = Decompress(html); //解压

                List<SmsItemModel> outputList = new List<SmsItemModel>();

                html = html.Replace("@#@", "|#|");

                var chk_regex = @":\[\[""(\d+)\|#\|(.*?)\|#\|([\.\d]+)\|#\|([\.\d]+)\|#\|(.?)\|#\|(.?)\|.*?]]";

                MatchCollection mlist = Regex.Matches(html, chk_regex, RegexOptions.Singleline);
                if (mlist != null && mlist.Count != 0)
                {
                    for (int i = 0; i < mlist.Count; i++)
                    {
                        string ProId = mlist[i].Groups[1].Value;
                        string ProName = mlist[i].Groups[2].Value;
                        string RecvPrice = mlist[i].Groups[3].Value;
                        RecvPrice = string.Format("{0:0.00}", Double.Parse(RecvPrice));
                        string SendPrice = mlist[i].Groups[4].Value;
                        SendPrice = string.Format("{0:0.00}", Double.Parse(SendPrice));
                        string ProType = mlist[i].Groups[6].Value;
                        string isChecked = (mlist[i].Groups[5].Value != null ? mlist[i].Groups[5].Value : "");
                        // Exact string comparison, so "0" and " 0" differ. Every kept entry is
                        // marked checked whatever its fifth field holds.
                        if (ProType == proType)
                        {
                            outputList.Add(new SmsItemModel() { ProId = ProId, ProName = ProName, RecvPrice = RecvPrice, SendPrice = SendPrice, ProType = ProType, IsChecked = true });
                        }
                    }
                }
                return new ActionResult(true, "操作成功", outputList);
            }
            catch (Exception e)
            {
                return new ActionResult(false, "解析数据出错");
            }
        }


        /// <summary>
        /// Posts projectIdS as given to the server's check-state update; the string is not split or
        /// validated here.
        /// </summary>
        public ActionResult CheckOrUnCheckItemList(string projectIdS)
        {
            string sSign = Sign("token" + CardPlatClient.Data.Cache.User.Name + "&token=" + CardPlatClient.Data.Cache.User.Token + "&projectids=" + projectIdS);
            HttpItem httpitem = new HttpItem();
            httpitem.URL = CardPlatClient.Data.Config.Host + "?m=UpdateProjectListCheckState";
            // The body repeats the signed string followed by its sign, so the two must change
            // together.
            httpitem.Postdata = "token" + CardPlatClient.Data.Cache.User.Name + "&token=" + CardPlatClient.Data.Cache.User.Token + "&projectids=" + projectIdS + "&sign=" + sSign;
            httpitem.Method = MethodType.POST;
            httpitem.Timeout = 10000;

            int errcount = 0;
        REPEAT:
            HttpResult httpResult = httphelper.GetHtml(httpitem);
            if (httpResult.StatusCode != System.Net.HttpStatusCode.OK)
            {
                if (errcount < 2)
                {
                    errcount++;
                    goto REPEAT;   //如果有错就重复2次，再失败就返回错误信息
                }
                else
                {
                    return new ActionResult(false, "网络连接错误");
                }
            }
            try
            {
                string jsonstr = httpResult.Html;
                // The body is read as plain JSON, with no decompression or decoding, unlike the
                // list calls.
                string resultinfo = JsonHelper.GetJsonValue(jsonstr, "result");
                if (resultinfo != "true")
                {
                    // On a refusal the server's msg text becomes the error message shown to the
                    // caller.
                    return new ActionResult(false, JsonHelper.GetJsonValue(jsonstr, "msg"));
                }
                return new ActionResult(true, "操作成功");
            }
            catch (Exception e)
            {
                // Unlike the list calls, exceptions here surface their own message.
                return new ActionResult(false, e.Message);
            }
        }


        /// <summary>
        /// Reads whether automatic checking is on and returns it as a bool in the ActionResult
        /// data.
        /// </summary>
        public ActionResult QueryAutoCheckItemState()
        {
            string sSign = Sign("token" + CardPlatClient.Data.Cache.User.Name + "&token=" + CardPlatClient.Data.Cache.User.Token);
            HttpItem httpitem = new HttpItem();
            httpitem.URL = CardPlatClient.Data.Config.Host + "?m=QueryAutoCheckState&token=" + CardPlatClient.Data.Cache.User.Name + "&token=" + CardPlatClient.Data.Cache.User.Token + "&sign=" + sSign;
            httpitem.Method = MethodType.GET;
            httpitem.Timeout = 10000;

            int errcount = 0;
        REPEAT:
            HttpResult httpResult = httphelper.GetHtml(httpitem);
            if (httpResult.StatusCode != System.Net.HttpStatusCode.OK)
            {
                if (errcount < 2)
                {
                    errcount++;
                    goto REPEAT;   //如果有错就重复2次，再失败就返回错误信息
                }
                else
                {
                    return new ActionResult(false, "网络连接错误");
                }
            }
            try
            {
                string jsonstr = httpResult.Html;
                string resultinfo = JsonHelper.GetJsonValue(jsonstr, "result");
                if (resultinfo != "true")
                {
                    return new ActionResult(false, JsonHelper.GetJsonValue(jsonstr, "msg"));
                }
                // Only a msg of exactly "1" gives true; any other value, including "0" or empty,
                // gives false while still reporting success.
                return new ActionResult(true, "获取成功", JsonHelper.GetJsonValue(jsonstr, "msg") == "1" ? true : false);
            }
            catch (Exception e)
            {
                return new ActionResult(false, e.Message);
            }
        }


        /// <summary>
        /// Posts state unchanged as both a signed value and a body field; no check of its value is
        /// done here.
        /// </summary>
        public ActionResult UpdateAutoCheckItemState(string state)
        {
            string sSign = Sign("token" + CardPlatClient.Data.Cache.User.Name + "&token=" + CardPlatClient.Data.Cache.User.Token + "&state=" + state);
            HttpItem httpitem = new HttpItem();
            httpitem.URL = CardPlatClient.Data.Config.Host + "?m=UpdateAutoCheckState";
            httpitem.Postdata = "token" + CardPlatClient.Data.Cache.User.Name + "&token=" + CardPlatClient.Data.Cache.User.Token + "&state=" + state + "&sign=" + sSign;
            httpitem.Method = MethodType.POST;
            httpitem.Timeout = 10000;

            int errcount = 0;
        REPEAT:
            HttpResult httpResult = httphelper.GetHtml(httpitem);
            if (httpResult.StatusCode != System.Net.HttpStatusCode.OK)
            {
                if (errcount < 2)
                {
                    errcount++;
                    goto REPEAT;   //如果有错就重复2次，再失败就返回错误信息
                }
                else
                {
                    return new ActionResult(false, "网络连接错误");
                }
            }
            try
            {
                string jsonstr = httpResult.Html;
                string resultinfo = JsonHelper.GetJsonValue(jsonstr, "result");
                if (resultinfo != "true")
                {
                    // A refusal returns the server's msg text, so the caller sees the reason given
                    // by the host.
                    return new ActionResult(false, JsonHelper.GetJsonValue(jsonstr, "msg"));
                }
                // Success carries no data, only the fixed message.
                return new ActionResult(true, "操作成功");
            }
            catch (Exception e)
            {
                return new ActionResult(false, e.Message);
            }
        }

    }
}
