/*
 * Reads the Host and AppId entries from appSettings into static fields once, when the class is
 * first used; a missing key leaves the field null.
 */
using System.Configuration;

namespace CardPlatClient.Data
{
    /// <summary>
    /// App.config 中的设置
    /// </summary>
    internal class Config
    {
        //-- 服务器地址，以 / 结尾
        public static string Host = ConfigurationManager.AppSettings["Host"];

        public static string AppId = ConfigurationManager.AppSettings["AppId"];
    }
}
