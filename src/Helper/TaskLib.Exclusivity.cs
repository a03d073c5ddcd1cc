/*
 * Each public method here makes one signed request to a path under Data.Config.Host, using the
 * cached user name and token, and returns an ActionResult. All of them share the same pattern:
 * build a signature with Sign, send the request through httphelper with up to three attempts, then
 * read the reply's "oper" field, where "1" means success. They differ only in the parameters they
 * send, the timeout and how they unpack the reply; the two query methods also return parsed data
 * with the result.
 */
using CardPlatClient.Model;
using System;
using System.Collections.Generic;
using System.Net;

namespace CardPlatClient.Helper
{
    internal partial class TaskLib
    {
        /// <summary>
        /// 自动审核项目
        /// </summary>
        /// <returns></returns>
        public ActionResult AutoCheckItem(string projectIds)
        {
            // The signature is built from the same name=value pairs, in the same order, as the
            // body that follows, but without the sign pair itself; projectIds is passed through
            // unencoded in both.
            var sign = Sign("username=" + Data.Cache.User.Name + "&token=" + Data.Cache.User.Token + "&projectIds=" + projectIds);
            HttpItem item = new HttpItem() { URL = Data.Config.Host + "user_userList.html", Postdata = "username=" + Data.Cache.User.Name + "&token=" + Data.Cache.User.Token + "&projectIds=" + projectIds + "&sign=" + sign, Method = MethodType.POST, Timeout = 3000 };
            // tryType counts failed attempts: the loop stops at the first HTTP 200 or after three
            // tries, with no pause between them, so a dead host costs three full timeouts.
            var tryType = 0;
            HttpResult result;
            do
            {
                result = httphelper.GetHtml(item);
                if (result.StatusCode == HttpStatusCode.OK)
                    break;
                tryType++;
            } while (tryType < 3);

            // Any final non-OK status, whatever its real code, is reported with the same fixed
            // network message.
            if (result.StatusCode != HttpStatusCode.OK)
                return new ActionResult(false, "502:网络不可用。");
            try
            {
                string json = result.Html;
                // oper is compared as a string, so any other value, or a missing one, falls into
                // the failure branch, and the server's own "message" text is handed back to the
                // caller.
                string oper = JsonHelper.GetJsonValue(json, "oper");
                if (oper != "1")
                    return new ActionResult(false, JsonHelper.GetJsonValue(json, "message"));
                return new ActionResult(true, "自动审核成功！");
            }
            catch (Exception ex)
            {
                // Only parsing errors can land here, because the network call happens before the
                // try block; the exception text becomes the failure message.
                return new ActionResult(false, ex.Message);
            }

        }


        /// <summary>
        /// 查询专属上级
        /// </summary>
        /// <returns></returns>
        public ActionResult QueryExclusivityUserList(string dockingCode, string projectId)
        {
            var sign = Sign("username=" + Data.Cache.User.Name + "&token=" + Data.Cache.User.Token + "&dockingCode=" + dockingCode + "&projectId=" + projectId);
            // GET request with the parameters in the query string; it gets a timeout value of
            // 10000 where the other calls use 3000.
            HttpItem item = new HttpItem() { URL = Data.Config.Host + "query/exclusivity/userList?username=" + Data.Cache.User.Name + "&token=" + Data.Cache.User.Token + "&dockingCode=" + dockingCode + "&projectId=" + projectId + "&sign=" + sign, Method = MethodType.GET, Timeout = 10000 };
            var tryType = 0;
            HttpResult result;
            do
            {
                result = httphelper.GetHtml(item);
                if (result.StatusCode == HttpStatusCode.OK)
                    break;
                tryType++;
            } while (tryType < 3);

            if (result.StatusCode != HttpStatusCode.OK)
                return new ActionResult(false, "502:网络不可用。");

            try
            {
                string json = result.Html;
                //先判断项目是否匹配
                string oper = JsonHelper.GetJsonValue(json, "oper");
                if (oper != "1")
                {
                    // Unlike the other methods, this one drops the server's message and builds its
                    // own text from dockingCode.
                    return new ActionResult(false, "项目编号" + dockingCode + "不匹配或没有有效的权限。");
                }
                // Here "message" holds a JSON array of user records, not text, and is deserialized
                // into one dictionary per record.
                string jsonArr = JsonHelper.GetJsonValue(json, "message");
                List<Dictionary<string, object>> carList = JsonHelper.DeserialOjectArray(jsonArr);
                List<ExclusivityUserModel> lstResult = new List<ExclusivityUserModel>(); ;
                // A null or empty array is not an error: the method still reports success with an
                // empty list.
                if (carList != null && carList.Count > 0)
                {
                    for (int i = 0; i < carList.Count; i++)
                    {
                        // UserName, Status, FUserTypeName and balance are read with the dictionary
                        // indexer and then ToString, so a missing key or a null value throws and
                        // ends in the generic failure branch below.
                        string appUser = carList[i]["UserName"].ToString();
                        string status = carList[i]["Status"].ToString();
                        string LowerType; //禁用启用属性
                        // Only the exact string "1" maps to 启用; every other status, such as "0" or
                        // "2", shows as 禁用.
                        if (status == "1")
                        {
                            LowerType = "启用";
                        }
                        else
                        {
                            LowerType = "禁用";
                        }
                        string phoneCount = carList[i]["FUserTypeName"].ToString();
                        string availableCount = carList[i]["balance"].ToString();
                        string Remarks;  //批注
                        // type and account may be null and then become empty strings, but the key
                        // itself must still exist or the indexer throws.
                        if (carList[i]["type"] != null)
                        {
                            Remarks = carList[i]["type"].ToString();
                        }
                        else
                        {
                            Remarks = "";
                        }
                        string UserAccountSeletIon;//账号体系
                        if (carList[i]["account"] != null)
                        {
                            UserAccountSeletIon = carList[i]["account"].ToString();
                        }
                        else
                        {
                            UserAccountSeletIon = "";
                        }

                        // Server fields map to model properties by position, not by name:
                        // FUserTypeName goes to PhoneCount and balance to AvailableCount.
                        lstResult.Add(new ExclusivityUserModel { LowerUser = appUser, UserAccountSeletIon = UserAccountSeletIon, PhoneCount = phoneCount, AvailableCount = availableCount, Remarks = Remarks, LowerType = LowerType });

                    }
                }
                return new ActionResult(true, "查询成功！", lstResult);
            }
            catch (Exception)
            {
                // Every exception, including a malformed record, collapses into this one fixed
                // message, and the exception itself is discarded.
                return new ActionResult(false, "查询失败！可能是云端路线出错或密码错误。");
            }
        }



        /// <summary>
        /// 创建专属上级
        /// </summary>
        /// <returns></returns>
        public ActionResult CreateExclusivity(string projectId, string money, string famoney)
        {
            var sign = Sign("username=" + Data.Cache.User.Name + "&token=" + Data.Cache.User.Token + "&projectId=" + projectId + "&money=" + money + "&famoney=" + famoney);
            // money and famoney are sent as given: this method neither parses nor checks them.
            HttpItem item = new HttpItem() { URL = Data.Config.Host + "modify/exclusivity/addAppUser", Postdata = "username=" + Data.Cache.User.Name + "&token=" + Data.Cache.User.Token + "&projectId=" + projectId + "&money=" + money + "&famoney=" + famoney + "&sign=" + sign, Method = MethodType.POST, Timeout = 3000 };
            var tryType = 0;
            HttpResult result;
            do
            {
                result = httphelper.GetHtml(item);
                if (result.StatusCode == HttpStatusCode.OK)
                    break;
                tryType++;
            } while (tryType < 3);

            if (result.StatusCode != HttpStatusCode.OK)
                return new ActionResult(false, "502:网络不可用。");
            try
            {
                string json = result.Html;
                string oper = JsonHelper.GetJsonValue(json, "oper");
                if (oper != "1")
                    return new ActionResult(false, JsonHelper.GetJsonValue(json, "message"));
                return new ActionResult(true, "开通专属上级成功！");
            }
            catch (Exception ex)
            {
                return new ActionResult(false, ex.Message);
            }

        }


        /// <summary>
        /// 删除专属上级
        /// </summary>
        /// <returns></returns>
        public ActionResult DelExclusivity(string dockingCode, string Id, string answer, string projectId)
        {
            // The key names in the signed string are lower-case "id" and "answer", matching the
            // body, while the signature uses the raw answer text.
            var sign = Sign("username=" + Data.Cache.User.Name + "&token=" + Data.Cache.User.Token + "&dockingCode=" + dockingCode + "&id=" + Id + "&answer=" + answer + "&projectId=" + projectId);
            // Only answer is URL-encoded in the body, so a value such as "a&b" travels as "a%26b"
            // while the signature above covers "a&b"; the other values go in as given.
            HttpItem item = new HttpItem() { URL = Data.Config.Host + "modify/exclusivity/delAppUser", Postdata = "username=" + Data.Cache.User.Name + "&token=" + Data.Cache.User.Token + "&dockingCode=" + dockingCode + "&id=" + Id + "&answer=" + System.Web.HttpUtility.UrlEncode(answer) + "&projectId=" + projectId + "&sign=" + sign, Method = MethodType.POST, Timeout = 3000 };
            var tryType = 0;
            HttpResult result;
            do
            {
                result = httphelper.GetHtml(item);
                if (result.StatusCode == HttpStatusCode.OK)
                    break;
                tryType++;
            } while (tryType < 3);

            if (result.StatusCode != HttpStatusCode.OK)
                return new ActionResult(false, "502:网络不可用。");
            try
            {
                string json = result.Html;
                // On success the method builds its own confirmation text; the server's message is
                // only shown on failure.
                string oper = JsonHelper.GetJsonValue(json, "oper");
                if (oper != "1")
                    return new ActionResult(false, JsonHelper.GetJsonValue(json, "message"));
                return new ActionResult(true, "删除专属上级成功！");
            }
            catch (Exception ex)
            {
                return new ActionResult(false, ex.Message);
            }

        }

        /// <summary>
        /// 查询专属批注
        /// </summary>
        /// <returns></returns>
        public ActionResult QueryExclusivityInfo(string dockingCode)
        {
            var sign = Sign("username=" + Data.Cache.User.Name + "&token=" + Data.Cache.User.Token + "&dockingCode=" + dockingCode);
            // Read-only GET request whose only query parameter besides the credentials and
            // signature is dockingCode.
            HttpItem item = new HttpItem() { URL = Data.Config.Host + "query/exclusivity/type?username=" + Data.Cache.User.Name + "&token=" + Data.Cache.User.Token + "&dockingCode=" + dockingCode + "&sign=" + sign, Method = MethodType.GET, Timeout = 3000 };
            var tryType = 0;
            HttpResult result;
            do
            {
                result = httphelper.GetHtml(item);
                if (result.StatusCode == HttpStatusCode.OK)
                    break;
                tryType++;
            } while (tryType < 3);

            if (result.StatusCode != HttpStatusCode.OK)
                return new ActionResult(false, "502:网络不可用。");

            try
            {
                string json = result.Html;
                string oper = JsonHelper.GetJsonValue(json, "oper");
                if (oper != "1")
                    return new ActionResult(false, JsonHelper.GetJsonValue(json, "message"));
                // On success "message" holds a nested JSON object, and "type" is read from inside
                // it rather than from the top level.
                string data = JsonHelper.GetJsonValue(json, "message");
                var type = JsonHelper.GetJsonValue(data, "type");
                // The extracted type string is returned as the result's data for the caller to
                // display or compare.
                return new ActionResult(true, "查询成功！", type);
            }
            catch (Exception ex)
            {
                return new ActionResult(false, ex.Message);
            }

        }



        /// <summary>
        /// 变更批注类型
        /// </summary>
        /// <returns></returns>
        public ActionResult UpdateExclusivityType(string dockingCode, string Remarks, string type)
        {
            // The signature uses the raw Remarks text under the key "remarks", while the body
            // below sends that text URL-encoded; type is not encoded.
            var sign = Sign("username=" + Data.Cache.User.Name + "&token=" + Data.Cache.User.Token + "&dockingCode=" + dockingCode + "&remarks=" + Remarks + "&type=" + type);
            HttpItem item = new HttpItem() { URL = Data.Config.Host + "modify/exclusivity/type", Postdata = "username=" + Data.Cache.User.Name + "&token=" + Data.Cache.User.Token + "&dockingCode=" + dockingCode + "&remarks=" + System.Web.HttpUtility.UrlEncode(Remarks) + "&type=" + type + "&sign=" + sign, Method = MethodType.POST, Timeout = 3000 };
            var tryType = 0;
            HttpResult result;
            do
            {
                result = httphelper.GetHtml(item);
                if (result.StatusCode == HttpStatusCode.OK)
                    break;
                tryType++;
            } while (tryType < 3);

            if (result.StatusCode != HttpStatusCode.OK)
                return new ActionResult(false, "502:网络不可用。");
            try
            {
                string json = result.Html;
                string oper = JsonHelper.GetJsonValue(json, "oper");
                // A failure here returns the server's message unchanged, so any error wording
                // comes from the server rather than from this method.
                if (oper != "1")
                    return new ActionResult(false, JsonHelper.GetJsonValue(json, "message"));
                return new ActionResult(true, "修改批注成功！");
            }
            catch (Exception ex)
            {
                return new ActionResult(false, ex.Message);
            }

        }
    }
}
