using System;
using System.Text.RegularExpressions;

namespace CardPlatClient.Helper
{
    /// <summary>
    /// 正则表达式帮助类
    /// </summary>
    class RegexHelper
    {
        /// <summary>
        /// 获取字符串匹配成功的单个子串,没有匹配则返回NULL
        /// </summary>
        /// <param name="input">需要匹配的字符串</param>
        /// <param name="pattern">匹配的正则表达式</param>
        /// <param name="index">下标</param>
        /// <returns></returns>
        public static string GetSingleMatchValue(string input, string pattern, int index)
        {
            // Singleline lets '.' match newlines too, so a pattern can span lines. The whole match
            // is returned, and a null input throws.
            Match m = Regex.Match(input, pattern, RegexOptions.Singleline);
            string val = (m.Success) ? m.Value : null;
            return val;
        }

        /// <summary>
        /// 获取字符串匹配成功的单个子串，没有匹配则返回NULL，适合出现多组正则的情况，通过下标选择不同的组，实例：<a href="http://ip138.com/ips138.asp?ip=(?&lt;IP&gt;.*?)" target="_blank">本机IP:(?<IP>.*?)</a>，通过获取IP组，获取本地IP
        /// </summary>
        /// <param name="input"></param>
        /// <param name="pattern"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static string GetSingleMatchGroupValue(string input, string pattern, int index)
        {
            Match m = Regex.Match(input, pattern, RegexOptions.Singleline);
            // Groups[0] is the whole match. Named groups are numbered after the unnamed ones, so a
            // named group is easier to reach through GetSingleMatch. Null is returned when nothing
            // matches.
            string val = (m.Success) ? ((m.Groups.Count <= index) ? null : m.Groups[index].Value) : null;
            return val;
        }

        /// <summary>
        /// 获取单个子串对象
        /// </summary>
        /// <param name="input"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public static Match GetSingleMatch(string input, string pattern)
        {
            // The Match is returned even when nothing matched, so callers must check Success.
            Match m = Regex.Match(input, pattern, RegexOptions.Singleline);
            return m;
        }

        /// <summary>
        /// 获取多子串对象
        /// </summary>
        /// <param name="input"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public static MatchCollection GetMultiMatch(string input, string pattern)
        {
            // Unlike the other helpers this uses Multiline: '^' and '$' match at every line and
            // '.' stops at newlines. No match gives an empty collection, not null.
            MatchCollection m = Regex.Matches(input, pattern, RegexOptions.Multiline);
            return m;
        }
    }
}
