/*
 * Parses JSON with JavaScriptSerializer in two ways: a single object queried by key, and an array
 * of objects.
 */
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace CardPlatClient.Helper
{
    /// <summary>
    /// JSON解析
    /// </summary>
    class JsonHelper
    {
        private static JavaScriptSerializer NewSerializer()
        {
            // Raising MaxJsonLength to int.MaxValue stops the serializer from rejecting large
            // payloads.
            return new JavaScriptSerializer() { MaxJsonLength = int.MaxValue };
        }

        /// <summary>
        /// 取出key对应的值：字符串原样返回，其它值返回其JSON文本，没有则返回空字符串
        /// </summary>
        public static string GetJsonValue(string json, string key)
        {
            try
            {
                JavaScriptSerializer serializer = NewSerializer();
                Dictionary<string, object> dict = serializer.DeserializeObject(json) as Dictionary<string, object>;
                object value;
                if (dict == null || !dict.TryGetValue(key, out value) || value == null)
                    return "";
                string text = value as string;
                // For {"a":"x","b":5}, key a gives x and key b gives 5, and a nested object comes
                // back as its JSON text; any parse error also yields an empty string.
                return text ?? serializer.Serialize(value);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 解析JSON对象数组，空字符串返回null
        /// </summary>
        public static List<Dictionary<string, object>> DeserialOjectArray(string json)
        {
            if (string.IsNullOrEmpty(json))
                return null;
            // Unlike GetJsonValue, this throws on malformed JSON.
            return NewSerializer().Deserialize<List<Dictionary<string, object>>>(json);
        }
    }
}
