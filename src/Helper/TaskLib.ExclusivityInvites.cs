/*
 * Wraps the server's docking-business endpoints for exclusive pricing and invitations: updating a
 * price, listing the businesses a docking code can use, creating, accepting and removing invites,
 * and agreeing to or lifting an invite ban. Each method builds a key=value string from the cached
 * user name and token plus its own fields and passes it to Sign. It then sends the same fields in
 * the same order, with sign appended, through the shared httphelper. Up to three attempts are
 * made; the first reply with status 200 ends the loop, and its JSON code field decides the
 * ActionResult. Cache.User is read before any request and outside every try block, so it has to be
 * set before these methods are called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography;
using CardPlatClient.Data;
using System.Web;
using CardPlatClient.Model;
using CardPlatClient.Helper;

namespace CardPlatClient.Helper
{
    internal partial class TaskLib
    {
        /// <summary>
        /// Posts a new price pair for one exclusive business entry, identified by dockingCode and
        /// Id. On success only a confirmation message comes back, with no payload.
        /// </summary>
        public  ActionResult UpdateExclusivityPrice(string dockingCode, string Id, string answer, string money, string faMoney)
        {
            // The signed string holds the raw field values in exactly the key order used by the
            // body below. answer is signed as typed but URL-encoded in the body; the other fields
            // are placed in both strings unchanged.
            string sign = Sign(@"username=" + Cache.User.Name + "&" +
                            @"token=" + Cache.User.Token + "&" +
                            @"dockingCode=" + dockingCode + "&" +
                            @"Id=" + Id + "&" +
                            @"answer=" + answer + "&" +
                            @"money=" + money + "&" +
                            @"faMoney=" + faMoney);
            // The request object is built once and reused unchanged by every retry, so each
            // attempt sends the identical signed body.
            HttpItem item = new HttpItem()
            {
                URL = Config.Host + @"/v1/docking-business/ded/update-price",
                Postdata = @"username=" + Cache.User.Name + "&" +
                            @"token=" + Cache.User.Token + "&" +
                            @"dockingCode=" + dockingCode + "&" +
                            @"Id=" + Id + "&" +
                            @"answer=" + HttpUtility.UrlEncode(answer) + "&" +
                            @"money=" + money + "&" +
                            @"faMoney=" + faMoney + "&" +
                            @"sign=" + sign,
                Method = MethodType.POST,
                Timeout = 3000
            };
            // Three attempts, for i = 0, 1 and 2. Only a non-200 status leads to another try; a
            // 200 reply returns on the first pass, whatever its JSON says.
            for (int i = 0; i <= 2; i++)
            {
                HttpResult httpResult = httphelper.GetHtml(item);
                if (httpResult.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    try
                    {
                        string jsonRes = httpResult.Html;
                        // The server signals success with code "0"; any other code value is
                        // treated as a rejection.
                        string code = JsonHelper.GetJsonValue(jsonRes, @"code");
                        if (code != @"0")
                        {
                            // On rejection the data field holds the server's explanation, and it
                            // becomes the result message.
                            return new CardPlatClient.Model.ActionResult(false, JsonHelper.GetJsonValue(jsonRes, @"data"));
                        }
                        return new CardPlatClient.Model.ActionResult(true, "修改成功");
                    }
                    catch (Exception ex)
                    {
                        // A parsing error is reported as a failure carrying the exception text,
                        // and the request is not retried.
                        return new CardPlatClient.Model.ActionResult(false, ex.Message);
                    }
                }
            }
            // Reached only after all three attempts returned a status other than 200.
            return new CardPlatClient.Model.ActionResult(false, "无法连接到服务器");
        }
        /// <summary>
        /// 查询对接人可以对接的业务
        /// </summary>
        public  ActionResult QueryExclusivityInviteCode(string dockingCode)
        {
            // The GET uses the same signing scheme: the query string repeats the signed fields in
            // the same order and appends sign. Unlike the POST bodies, no value here is
            // URL-encoded.
            string sign = Sign(@"username=" + Cache.User.Name + "&" +
                            @"token=" + Cache.User.Token + "&" +
                            @"dockingCode=" + dockingCode);
            HttpItem item = new HttpItem()
            {
                URL = Config.Host + @"/v1/docking-business?username=" + Cache.User.Name + "&" +
                            @"token=" + Cache.User.Token + "&" +
                            @"dockingCode=" + dockingCode + "&" +
                            @"sign=" + sign,
                Method = MethodType.GET,
                Timeout = 3000
            };
            // Same retry rule as the price update: a non-200 status tries again, and a 200 reply
            // is final.
            for (int i = 0; i <= 2; i++)
            {
                HttpResult httpResult = httphelper.GetHtml(item);
                if (httpResult.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    try
                    {
                        string jsonRes = httpResult.Html;
                        string code = JsonHelper.GetJsonValue(jsonRes, @"code");
                        if (code != @"0")
                        {
                            return new CardPlatClient.Model.ActionResult(false, JsonHelper.GetJsonValue(jsonRes, @"data"));
                        }
                        string data = JsonHelper.GetJsonValue(jsonRes, @"data");
                        // data is a JSON array, and each element becomes a dictionary keyed by the
                        // server's field names. A null or empty array leaves the list empty, and
                        // the call still reports success.
                        List<Dictionary<string, object>> dic = JsonHelper.DeserialOjectArray(data);
                        List<ExclusivityBusinessModel> exclusivityModel = new List<ExclusivityBusinessModel>();
                        if (dic != null && dic.Count != 0)
                        {
                            for (int j = 0; j < dic.Count; j++)
                            {
                                // The null check covers only a null value. If the key is absent,
                                // the indexer throws, and the catch turns that into a failed
                                // result. The same holds for the unguarded keys below, where a
                                // null value also throws on ToString.
                                string userAccount = dic[j]["ProjectName"] != null ? dic[j]["ProjectName"].ToString() : "";
                                // The local names are crossed: sendPrice reads RecPrice and
                                // recPrice reads SendPrice. The initializer assigns them back
                                // crosswise, so each model property ends up holding the server
                                // field of the same name.
                                string sendPrice = dic[j]["RecPrice"].ToString();
                                // Prices are rounded to two decimals, e.g. "12.5" becomes "12.50"
                                // and "3.456" becomes "3.46". A non-numeric value throws, which
                                // fails the whole query rather than skipping the one row.
                                sendPrice = string.Format(@"{0:F2}", double.Parse(sendPrice));
                                string recPrice = dic[j]["SendPrice"].ToString();
                                recPrice = string.Format(@"{0:F2}", double.Parse(recPrice));
                                string phoneCount = dic[j]["PhoneCount"].ToString();
                                string phoneLogCount = dic[j]["PhoneLogCount"].ToString();
                                string dockingType = dic[j]["ProjectType"].ToString();
                                // A ProjectType of "1" is shown as 普通 (ordinary). Every other
                                // value, including an empty one, is shown as 独占 (exclusive).
                                if (dockingType == "1")
                                {
                                    dockingType = @"普通";
                                }
                                else
                                {
                                    dockingType = @"独占";
                                }
                                //邀约卡的业务标识
                                string projectSelectTionId = dic[j]["ProjectSelectTionId"] != null ? dic[j]["ProjectSelectTionId"].ToString() : "";
                                // The model keeps every value as display text, already formatted,
                                // so the list can be bound directly without further conversion.
                                ExclusivityBusinessModel model = new ExclusivityBusinessModel
                                {
                                    UserAccount = userAccount,
                                    DockingType = dockingType,
                                    RecPrice = sendPrice,
                                    SendPrice = recPrice,
                                    PhoneCount = phoneCount,
                                    PhoneLogCount = phoneLogCount,
                                    ProjectSelectTionId = projectSelectTionId
                                };
                                exclusivityModel.Add(model);
                            }
                        }
                        // The built list travels as the result's payload; callers read it from
                        // there, not from the message.
                        return new CardPlatClient.Model.ActionResult(true, @"查询成功", exclusivityModel);
                    }
                    catch (Exception ex)
                    {
                        return new CardPlatClient.Model.ActionResult(false, ex.Message);
                    }
                }
            }
            return new CardPlatClient.Model.ActionResult(false, "无法连接到服务器");
        }

        /// <summary>
        /// 创建邀约
        /// </summary>
        public  ActionResult CreateInvitor(string dockingCode,string invitedUserName, string money, string famoney)
        {
            // As in the price update, the signed string must list the posted fields in the same
            // key order. The invited user name is URL-encoded in the body and signed as typed.
            string sign = Sign(@"username=" + Cache.User.Name + "&" +
                            "token=" + Cache.User.Token + "&" +
                            @"dockingCode=" + dockingCode + "&" +
                            "invitedUserName=" + invitedUserName + "&" +
                            "money=" + money + "&" +
                            "faMoney=" + famoney);
            // The body lists the fields in the same order as the signed string. Only
            // invitedUserName is encoded, explicitly as UTF-8, while money and famoney are sent as
            // passed in.
            HttpItem item = new HttpItem()
            {
                URL = Config.Host + @"/v1/docking-business/invite/create",
                Postdata = @"username=" + Cache.User.Name + "&" +
                            "token=" + Cache.User.Token + "&" +
                            @"dockingCode=" + dockingCode+"&"+
                            "invitedUserName=" + HttpUtility.UrlEncode(invitedUserName, System.Text.Encoding.UTF8) + "&" +
                             "money=" + money + "&" +
                             "faMoney=" + famoney + "&" +
                             "sign=" + sign,

                Method = MethodType.POST,
                Timeout = 3000
            };
            // Three attempts in total; only a non-200 status causes a retry.
            for (int i = 0; i <= 2; i++)
            {
                HttpResult httpResult = httphelper.GetHtml(item);
                if (httpResult.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    try
                    {
                        string jsonRes = httpResult.Html;
                        string code = JsonHelper.GetJsonValue(jsonRes, @"code");
                        if (code != @"0")
                        {
                            return new CardPlatClient.Model.ActionResult(false, JsonHelper.GetJsonValue(jsonRes, @"data"));
                        }
                        string data = JsonHelper.GetJsonValue(jsonRes, @"data");
                        // On success, data is put into the confirmation message and is also
                        // returned as the payload.
                        return new CardPlatClient.Model.ActionResult(true, "用户" + data + "的邀约申请已发送!", data);
                    }
                    catch (Exception ex)
                    {
                        return new CardPlatClient.Model.ActionResult(false, ex.Message);
                    }
                }
            }
            return new CardPlatClient.Model.ActionResult(false, "无法连接到服务器");
        }
        /// <summary>
        /// 接受邀约
        /// </summary>
        public  ActionResult InvitorJoinExclusivity(string id)
        {
            // Accepting needs only the invite id besides the user's credentials; no docking code
            // is signed or sent.
            string sign = Sign(@"username=" + Cache.User.Name + "&" +
                            "token=" + Cache.User.Token + "&" +
                            @"id=" + id);
            // The body mirrors the signed string, id included, with sign appended last.
            HttpItem item = new HttpItem()
            {
                URL = Config.Host + @"/v1/docking-business/invite/agree",
                Postdata = @"username=" + Cache.User.Name + "&" +
                            "token=" + Cache.User.Token + "&" +
                            @"id=" + id + "&" +
                            "sign=" + sign,
                Method = MethodType.POST,
                Timeout = 3000
            };
            // Same three-attempt loop; any 200 reply ends it.
            for (int i = 0; i <= 2; i++)
            {
                HttpResult httpResult = httphelper.GetHtml(item);
                if (httpResult.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    try
                    {
                        string jsonRes = httpResult.Html;
                        string code = JsonHelper.GetJsonValue(jsonRes, @"code");
                        if (code != @"0")
                        {
                            return new CardPlatClient.Model.ActionResult(false, JsonHelper.GetJsonValue(jsonRes, @"data"));
                        }
                        // Success carries no payload; only the fixed confirmation text is
                        // returned.
                        return new CardPlatClient.Model.ActionResult(true, "加入独占成功");
                    }
                    catch (Exception ex)
                    {
                        return new CardPlatClient.Model.ActionResult(false, ex.Message);
                    }
                }
            }
            return new CardPlatClient.Model.ActionResult(false, "无法连接到服务器");
        }

        /// <summary>
        /// 删除邀约
        /// </summary>
        public  ActionResult RemoveInviteCardBusiness(string dockingCode, string invitedUserName, string id, string answer)
        {
            // The signed order is dockingCode, invitedUserName, id, answer. The body follows that
            // order, URL-encoding invitedUserName and answer in the body while their raw values
            // are signed.
            string sign = Sign(@"username=" + Cache.User.Name + "&" +
                            "token=" + Cache.User.Token + "&" +
                            @"dockingCode=" + dockingCode + "&" +
                            "invitedUserName=" + invitedUserName + "&" +
                            @"id=" + id + "&" +
                            "answer=" + answer);
            // This call posts to the ded path like the price update, not the invite path used for
            // creating and accepting invites.
            HttpItem item = new HttpItem()
            {
                URL = Config.Host + @"/v1/docking-business/ded/remove-invited",
                Postdata = @"username=" + Cache.User.Name + "&" +
                            "token=" + Cache.User.Token + "&" +
                            @"dockingCode=" + dockingCode + "&" +
                            "invitedUserName=" + HttpUtility.UrlEncode(invitedUserName) + "&" +
                            @"id=" + id + "&" +
                            "answer=" + HttpUtility.UrlEncode(answer) + "&" +
                            "sign=" + sign,
                Method = MethodType.POST,
                Timeout = 3000
            };
            // Same retry rule: only a non-200 status tries again.
            for (int i = 0; i <= 2; i++)
            {
                HttpResult httpResult = httphelper.GetHtml(item);
                if (httpResult.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    try
                    {
                        string jsonRes = httpResult.Html;
                        string code = JsonHelper.GetJsonValue(jsonRes, @"code");
                        if (code != @"0")
                        {
                            return new CardPlatClient.Model.ActionResult(false, JsonHelper.GetJsonValue(jsonRes, @"data"));
                        }
                        // Success carries no payload; only the fixed confirmation text is
                        // returned.
                        return new CardPlatClient.Model.ActionResult(true, "删除邀约成功");
                    }
                    catch (Exception ex)
                    {
                        return new CardPlatClient.Model.ActionResult(false, ex.Message);
                    }
                }
            }
            return new CardPlatClient.Model.ActionResult(false, "无法连接到服务器");
        }

        /// <summary>
        /// 同意独占客户禁止邀约
        /// </summary>
        public  ActionResult AgreeForbidInviteCardBusiness(string dockingCode, string invitedUserName, string type)
        {
            // type is signed and sent unchecked, and it also chooses the confirmation text below.
            string sign = Sign(@"username=" + Cache.User.Name + "&" +
                            "token=" + Cache.User.Token + "&" +
                            @"dockingCode=" + dockingCode + "&" +
                            "invitedUserName=" + invitedUserName + "&" +
                            @"type=" + type);
            // invitedUserName is URL-encoded in the body but signed raw, as in the removal call.
            HttpItem item = new HttpItem()
            {
                URL = Config.Host + @"/v1/docking-business/ded/forbid/agree",
                Postdata = @"username=" + Cache.User.Name + "&" +
                            "token=" + Cache.User.Token + "&" +
                            @"dockingCode=" + dockingCode + "&" +
                            "invitedUserName=" + HttpUtility.UrlEncode(invitedUserName) + "&" +
                            @"type=" + type + "&"+
                            @"sign=" + sign,
                Method = MethodType.POST,
                Timeout = 3000
            };
            // Three attempts; any 200 reply returns at once.
            for (int i = 0; i <= 2; i++)
            {
                HttpResult httpResult = httphelper.GetHtml(item);
                if (httpResult.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    try
                    {
                        string jsonRes = httpResult.Html;
                        string code = JsonHelper.GetJsonValue(jsonRes, @"code");
                        if (code != @"0")
                        {
                            return new CardPlatClient.Model.ActionResult(false, JsonHelper.GetJsonValue(jsonRes, @"data"));
                        }
                        // A type of "1" reports the ban as agreed; any other value reports it as
                        // lifted for this customer.
                        return new CardPlatClient.Model.ActionResult(true, type == @"1" ? "已同意禁止邀约" : "已取消该客户禁止邀约");
                    }
                    catch (Exception ex)
                    {
                        return new CardPlatClient.Model.ActionResult(false, ex.Message);
                    }
                }
            }
            // Reached only when none of the three attempts returned status 200.
            return new CardPlatClient.Model.ActionResult(false, "无法连接到服务器");
        }
    }
}
