/*
 * Wraps several server endpoints for the signed-in user: exclusivity approval, a business-project
 * check state, and adding, deleting and refreshing phones. Every method follows the same path. It
 * builds a parameter string from Cache.User's name and token plus its own arguments and passes it
 * to Sign. It sends the request to Config.Host plus the endpoint name through httphelper, retries
 * on a non-OK status, then reads stateCode from the JSON reply. A stateCode of "101" becomes a
 * successful ActionResult, and any other value returns the server's message as a failure.
 * Cache.User must be set before any call, because it is read outside each try block and a null
 * there would throw to the caller.
 */
using System;
using CardPlatClient.Data;
using CardPlatClient.Model;

namespace CardPlatClient.Helper
{
    partial class TaskLib
    {
        /// <summary>
        /// Posts an approval or application for the given docking code and account, and the type
        /// value only changes which success message comes back.
        /// </summary>
        public ActionResult AgreeForbidUserExclusivity(String dockingCode, String myUserAccount, String type)
        {
            // The signed string uses myUserAccount as given, while the body URL-encodes it, so the
            // signature covers the raw values. Keep keys, order and raw values here in step with
            // the Postdata pairs.
            var sign = Sign("user_name=" + Cache.User.Name + "&token=" + Cache.User.Token + "&dockingCode=" + dockingCode + "&myUserAccount=" + myUserAccount + "&type=" + type);
            HttpItem item;
            var httpitem = new HttpItem()
            {
                URL = Config.Host + "AgreeForbidUserExclusivity",
                Postdata = "user_name=" + Cache.User.Name + "&token=" + Cache.User.Token + "&dockingCode=" + dockingCode + "&myUserAccount=" + System.Web.HttpUtility.UrlEncode(myUserAccount) + "&type=" + type + "&sign=" + sign,
                Method = MethodType.POST,
                Timeout = 3000
            };
            item = httpitem;

            HttpResult result = null;

            // Up to three attempts (i = 0, 1, 2) with no pause between them, stopping at the first
            // OK. The loop always runs at least once, so result is assigned before the check
            // below.
            for (var i = 0; i <= 2; i++)
            {
                result = httphelper.GetHtml(item);
                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    break;
                }
            }
            // After three non-OK replies the caller only gets the fixed connection-failure text.
            // The actual status code is not passed on.
            if (result.StatusCode != System.Net.HttpStatusCode.OK)
            {
                return new CardPlatClient.Model.ActionResult(false, "连接服务器失败");
            }

            // Only reply parsing sits inside the try. Exceptions from Sign or GetHtml above are
            // not caught here.
            try
            {
                string resultJson = result.Html;

                string stateCode = JsonHelper.GetJsonValue(resultJson, "stateCode");
                // Any stateCode other than the string "101" is treated as failure, and the
                // server's own message becomes the error text.
                if (stateCode != "101")
                {
                    return new CardPlatClient.Model.ActionResult(false, JsonHelper.GetJsonValue(resultJson, "message"));
                }
                else
                {
                    // With type "1" the caller gets an application-submitted message. Any other
                    // type gets a plain approval message.
                    return new CardPlatClient.Model.ActionResult(true, type == "1" ? "申请不商业审核成功，待商管接口人审核" : "审批成功");
                }
            }
            catch (Exception ex)
            {
                return new CardPlatClient.Model.ActionResult(false, ex.Message);
            }
        }

        /// <summary>
        /// Reads the current check state for the user and, on success, hands back the reply's
        /// message field as the third ActionResult value.
        /// </summary>
        public ActionResult QueryBusinessProjectCheckState()
        {
            var sign = Sign("user_name=" + Cache.User.Name + "&token=" + Cache.User.Token);
            HttpItem item;
            var httpitem = new HttpItem()
            {
                URL = Config.Host + "QueryBusinessProjectCheckState?user_name=" + Cache.User.Name + "&token=" + Cache.User.Token + "&sign=" + sign,
                Method = MethodType.GET,
                Timeout = 3000
            };
            item = httpitem;

            HttpResult result = null;

            for (var i = 0; i <= 2; i++)
            {
                result = httphelper.GetHtml(item);
                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    break;
                }
            }
            if (result.StatusCode != System.Net.HttpStatusCode.OK)
            {
                return new CardPlatClient.Model.ActionResult(false, "连接服务器失败");
            }

            try
            {
                string resultJson = result.Html;

                string stateCode = JsonHelper.GetJsonValue(resultJson, "stateCode");
                if (stateCode != "101")
                {
                    return new CardPlatClient.Model.ActionResult(false, JsonHelper.GetJsonValue(resultJson, "message"));
                }
                else
                {
                    // Here the message field is the payload, so it is returned as data next to a
                    // fixed success text rather than used as the message.
                    return new CardPlatClient.Model.ActionResult(true, "成功", JsonHelper.GetJsonValue(resultJson, "message"));
                }
            }
            catch (Exception ex)
            {
                return new CardPlatClient.Model.ActionResult(false, ex.Message);
            }
        }

        /// <summary>
        /// Sets the check state to the given value, using the same GET, query-string and signing
        /// layout as QueryBusinessProjectCheckState.
        /// </summary>
        public ActionResult UpdateBusinessProjectCheckState(String state)
        {
            // state is signed and sent unencoded, so a value with '&' or '=' would split into
            // extra query pairs.
            var sign = Sign("user_name=" + Cache.User.Name + "&token=" + Cache.User.Token + "&state=" + state);
            HttpItem item;
            var httpitem = new HttpItem()
            {
                URL = Config.Host + "UpdateBusinessProjectCheckState?user_name=" + Cache.User.Name + "&token=" + Cache.User.Token + "&state=" + state + "&sign=" + sign,
                Method = MethodType.GET,
                Timeout = 3000
            };
            item = httpitem;

            HttpResult result = null;

            for (var i = 0; i <= 2; i++)
            {
                result = httphelper.GetHtml(item);
                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    break;
                }
            }
            if (result.StatusCode != System.Net.HttpStatusCode.OK)
            {
                return new CardPlatClient.Model.ActionResult(false, "连接服务器失败");
            }

            try
            {
                string resultJson = result.Html;

                string stateCode = JsonHelper.GetJsonValue(resultJson, "stateCode");
                if (stateCode != "101")
                {
                    return new CardPlatClient.Model.ActionResult(false, JsonHelper.GetJsonValue(resultJson, "message"));
                }
                else
                {
                    return new CardPlatClient.Model.ActionResult(true, "成功");
                }
            }
            catch (Exception ex)
            {
                return new CardPlatClient.Model.ActionResult(false, ex.Message);
            }
        }

        /// <summary>
        /// Registers phone data under a channel number and area code. It gets a longer timeout and
        /// one more attempt than the other calls.
        /// </summary>
        public ActionResult AddPhone(String phone_Type, String passagewayNO, String areaCode, String phoneCommData)
        {
            // areaCode and phoneCommData are signed raw but URL-encoded in the body, whereas
            // phone_Type and passagewayNO go into the body unencoded.
            var sign = Sign("user_name=" + Cache.User.Name + "&token=" + Cache.User.Token + "&phone_Type=" + phone_Type + "&passagewayNO=" + passagewayNO + "&areaCode=" + areaCode + "&phoneCommData=" + phoneCommData);
            HttpItem item;
            var httpitem = new HttpItem()
            {
                URL = Config.Host + "AddPhone",
                Postdata = "user_name=" + Cache.User.Name + "&token=" + Cache.User.Token + "&phone_Type=" + phone_Type + "&passagewayNO=" + passagewayNO + "&areaCode=" + System.Web.HttpUtility.UrlEncode(areaCode) + "&phoneCommData=" + System.Web.HttpUtility.UrlEncode(phoneCommData) + "&sign=" + sign,
                Method = MethodType.POST,
                Timeout = 10000
            };
            item = httpitem;

            HttpResult result = null;

            // i runs 0 to 3, so this makes up to four attempts. In the worst case the caller waits
            // four full timeouts of 10000 each before the failure result.
            for (var i = 0; i <= 3; i++)
            {
                result = httphelper.GetHtml(item);
                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    break;
                }
            }
            if (result.StatusCode != System.Net.HttpStatusCode.OK)
            {
                return new CardPlatClient.Model.ActionResult(false, "连接服务器失败");
            }

            try
            {
                string resultJson = result.Html;

                string stateCode = JsonHelper.GetJsonValue(resultJson, "stateCode");
                // Success carries only a fixed text; no identifier for the added phone is read
                // from the reply.
                if (stateCode != "101")
                {
                    return new CardPlatClient.Model.ActionResult(false, JsonHelper.GetJsonValue(resultJson, "message"));
                }
                else
                {
                    return new CardPlatClient.Model.ActionResult(true, "成功");
                }
            }
            catch (Exception ex)
            {
                return new CardPlatClient.Model.ActionResult(false, ex.Message);
            }
        }

        /// <summary>
        /// Deletes a single phone. The phone value is placed in both the signed string and the body
        /// without encoding.
        /// </summary>
        public ActionResult DeletePhone(String phone)
        {
            var sign = Sign("user_name=" + Cache.User.Name + "&token=" + Cache.User.Token + "&phone=" + phone);
            HttpItem item;
            var httpitem = new HttpItem()
            {
                URL = Config.Host + "DeletePhone",
                Postdata = "user_name=" + Cache.User.Name + "&token=" + Cache.User.Token + "&phone=" + phone + "&sign=" + sign,
                Method = MethodType.POST,
                Timeout = 3000
            };
            item = httpitem;

            HttpResult result = null;

            // Same three-attempt retry as the other 3000-timeout calls. A failing server costs up
            // to three timeouts before returning.
            for (var i = 0; i <= 2; i++)
            {
                result = httphelper.GetHtml(item);
                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    break;
                }
            }
            if (result.StatusCode != System.Net.HttpStatusCode.OK)
            {
                return new CardPlatClient.Model.ActionResult(false, "连接服务器失败");
            }

            try
            {
                string resultJson = result.Html;

                string stateCode = JsonHelper.GetJsonValue(resultJson, "stateCode");
                if (stateCode != "101")
                {
                    return new CardPlatClient.Model.ActionResult(false, JsonHelper.GetJsonValue(resultJson, "message"));
                }
                else
                {
                    return new CardPlatClient.Model.ActionResult(true, "成功");
                }
            }
            catch (Exception ex)
            {
                return new CardPlatClient.Model.ActionResult(false, ex.Message);
            }
        }

        /// <summary>
        /// Deletes all phones under one passagewayNO, signed over name, token and that number in
        /// the same order as the body.
        /// </summary>
        public ActionResult DeleteAllPhone(String passagewayNO)
        {
            var sign = Sign("user_name=" + Cache.User.Name + "&token=" + Cache.User.Token + "&passagewayNO=" + passagewayNO);
            HttpItem item;
            var httpitem = new HttpItem()
            {
                URL = Config.Host + "DeleteAllPhone",
                Postdata = "user_name=" + Cache.User.Name + "&token=" + Cache.User.Token + "&passagewayNO=" + passagewayNO + "&sign=" + sign,
                Method = MethodType.POST,
                Timeout = 3000
            };
            item = httpitem;

            HttpResult result = null;

            // Three attempts at most, breaking on the first OK status.
            for (var i = 0; i <= 2; i++)
            {
                result = httphelper.GetHtml(item);
                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    break;
                }
            }
            if (result.StatusCode != System.Net.HttpStatusCode.OK)
            {
                return new CardPlatClient.Model.ActionResult(false, "连接服务器失败");
            }

            try
            {
                string resultJson = result.Html;

                string stateCode = JsonHelper.GetJsonValue(resultJson, "stateCode");
                // A non-"101" reply means the server refused the bulk delete, and its message is
                // returned unchanged.
                if (stateCode != "101")
                {
                    return new CardPlatClient.Model.ActionResult(false, JsonHelper.GetJsonValue(resultJson, "message"));
                }
                else
                {
                    return new CardPlatClient.Model.ActionResult(true, "成功");
                }
            }
            catch (Exception ex)
            {
                return new CardPlatClient.Model.ActionResult(false, ex.Message);
            }
        }

        /// <summary>
        /// Refreshes phone timing for one passagewayNO. It uses the longer 10000 timeout like
        /// AddPhone but keeps the three-attempt loop.
        /// </summary>
        public ActionResult FreshPhoneTime(String passagewayNO)
        {
            var sign = Sign("user_name=" + Cache.User.Name + "&token=" + Cache.User.Token + "&passagewayNO=" + passagewayNO);
            HttpItem item;
            var httpitem = new HttpItem()
            {
                URL = Config.Host + "FreshPhoneTime",
                Postdata = "user_name=" + Cache.User.Name + "&token=" + Cache.User.Token + "&passagewayNO=" + passagewayNO + "&sign=" + sign,
                Method = MethodType.POST,
                Timeout = 10000
            };
            item = httpitem;

            HttpResult result = null;

            // Worst case is three attempts of 10000 each before the connection-failure result.
            for (var i = 0; i <= 2; i++)
            {
                result = httphelper.GetHtml(item);
                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    break;
                }
            }
            if (result.StatusCode != System.Net.HttpStatusCode.OK)
            {
                return new CardPlatClient.Model.ActionResult(false, "连接服务器失败");
            }

            try
            {
                string resultJson = result.Html;

                string stateCode = JsonHelper.GetJsonValue(resultJson, "stateCode");
                // The success path carries no data; the caller only learns whether stateCode was
                // "101".
                if (stateCode != "101")
                {
                    return new CardPlatClient.Model.ActionResult(false, JsonHelper.GetJsonValue(resultJson, "message"));
                }
                else
                {
                    return new CardPlatClient.Model.ActionResult(true, "成功");
                }
            }
            catch (Exception ex)
            {
                return new CardPlatClient.Model.ActionResult(false, ex.Message);
            }
        }
    }
}
