/*
 * Collects shared message text and codes used across the client: Info and Message hold Chinese
 * prompts, and the other classes hold numeric codes kept as strings.
 */
namespace CardPlatClient.Helper
{
    /// <summary>
    /// 提示信息
    /// </summary>
    class Info
    {
        /// <summary>
        /// These are static fields rather than const, so any code can reassign them at run time.
        /// </summary>
        public static string LoginFailed = "登录失败，请检查网络后重试";
        public static string LoginSucceed = "登录成功";
        public static string RegFailed = "注册失败，请检查网络后重试";
        public static string NetWorkError = "网络连接错误";
        public static string GetDataSucceed = "获取数据成功";
        public static string ReadDataFailed = "读取数据失败";
    }

    class Message
    {
        public static string MESSAGE_NET_FAILED = "网络连接失败，请稍后重试";
        public static string MESSAGE_SUCCESS = "操作成功";
    }

    /// <summary>
    /// 项目类型
    /// </summary>
    class Business_Type
    {
        //-- 短信下发
        public const string SENDSMS = "1";
    }

    /// <summary>
    /// 运营商
    /// </summary>
    class PhoneAttribute
    {
        public const string YD = "1";
        public const string LT = "2";
        public const string DX = "3";
    }
}
