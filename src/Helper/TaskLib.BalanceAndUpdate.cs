/*
 * Fetches the current user's balance and the latest app update details from the server at
 * Config.Host, and wraps each outcome in a Model.ActionResult. Both calls send a request through
 * the shared httphelper and read "retcode" and "retmsg" from the JSON reply, where "0" means
 * success. The balance request signs the user's name and token with Sign before sending them. A
 * successful balance read is stored in the shared Cache.User, which must already hold a name and
 * token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using CardPlatClient.Data;

namespace CardPlatClient.Helper
{
    partial class TaskLib
    {
        public static HttpHelperEx http = new HttpHelperEx();

        HttpHelperEx httphelper = new HttpHelperEx();

        /// <summary>
        /// On success "retmsg" carries the balance as a number rather than text, and it is parsed
        /// and stored as a formatted string on Cache.User.Balance.
        /// </summary>
        public Model.ActionResult GetSummary()
        {
            // The signature covers exactly the fields posted below, so any field added to Postdata
            // must also be added here or the server's check will differ.
            string param = this.Sign("usrname=" + CardPlatClient.Data.Cache.User.Name + "&token=" + CardPlatClient.Data.Cache.User.Token);
            HttpItem item = new HttpItem()
            {
                URL = Config.Host + "usr/user/balance/query",
                Method = MethodType.POST,
                Postdata = "usrname=" + CardPlatClient.Data.Cache.User.Name + "&token=" + CardPlatClient.Data.Cache.User.Token + "&sign=" + param,
                Timeout = 3000
            };
            var result = httphelper.GetHtml(item);
            if (result.StatusCode != HttpStatusCode.OK)
            {
                return new Model.ActionResult(false, Message.MESSAGE_NET_FAILED);
            }
            else
            {
                string html = result.Html;
                string code = JsonHelper.GetJsonValue(html, "retcode");
                string message = JsonHelper.GetJsonValue(html, "retmsg");
                if (code != "0")
                {
                    return new Model.ActionResult(false, message);
                }
                else
                {
                    try
                    {
                        // A non-numeric "retmsg" makes double.Parse throw, and that exception's
                        // message is returned instead of the success message.
                        CardPlatClient.Data.Cache.User.Balance = string.Format("用户本期余额(元)：{0}", double.Parse(message));
                        return new Model.ActionResult(true, Message.MESSAGE_SUCCESS);
                    }
                    catch (Exception ex)
                    {
                        return new Model.ActionResult(false, ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Needs no user data or signature, so it can run before login.
        /// </summary>
        public Model.ActionResult GetAppUpdate()
        {
            HttpItem item = new HttpItem()
            {
                URL = Config.Host + "appstore/queryAppUpdate",
                Method = MethodType.GET,
                Timeout = 3000
            };
            var result = httphelper.GetHtml(item);
            if (result.StatusCode != HttpStatusCode.OK)
            {
                return new Model.ActionResult(false, Message.MESSAGE_NET_FAILED);
            }
            else
            {
                string html = result.Html;
                string code = JsonHelper.GetJsonValue(html, "retcode");
                string message = JsonHelper.GetJsonValue(html, "retmsg");
                if (code != "0")
                {
                    return new Model.ActionResult(false, message);
                }
                else
                {
                    try
                    {
                        // On success "retmsg" is itself a JSON text holding "versionname" and
                        // "appurl", which are returned as the extra ActionResult values.
                        string versionname = JsonHelper.GetJsonValue(message, "versionname");
                        string appnewurl = JsonHelper.GetJsonValue(message, "appurl");
                        return new Model.ActionResult(true, Message.MESSAGE_SUCCESS, versionname, appnewurl);
                    }
                    catch (Exception ex)
                    {
                        return new Model.ActionResult(false, ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the MD5 request signature: the pairs with non-empty values are sorted by key in
        /// ordinal order, joined as "k=v&amp;", and a fixed key entry is appended. For example,
        /// "usrname=a&amp;token=b" hashes "token=b&amp;usrname=a&amp;key=…".
        /// </summary>
        private string Sign(string param)
        {
            string[] querypair = param.Split('&');
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            for (int i = 0; i < querypair.Length; i++)
            {
                try
                {
                    // A pair without '=' makes tempnow[1] throw, and a repeated key makes Add
                    // throw. The empty catch drops that pair, so only the first occurrence of a
                    // key is signed.
                    var tempnow = querypair[i].Split('=');
                    if (!string.IsNullOrEmpty(tempnow[1]))
                    {
                        dictionary.Add(tempnow[0], tempnow[1]);
                    }
                }
                catch
                {

                }
            }
            var keystr = dictionary.Keys.ToArray();
            // Ordinal comparison keeps the order culture-independent, so the hashed string stays
            // the same on every machine.
            Array.Sort(keystr, string.CompareOrdinal);
            StringBuilder sb = new StringBuilder();
            foreach (var item in keystr)
            {
                sb.Append(item + "=" + dictionary[item] + "&");
            }
            sb.Append("key=YOUR_SIGN_KEY");
            string md5 = Md5Helper.Md5(sb.ToString());
            return md5;
        }
    }
}
