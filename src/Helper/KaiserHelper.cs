/*
 * Reverses a shift cipher on ASCII letters and digits, keeping case and leaving every other
 * character unchanged.
 */
using System.Text;

namespace CardPlatClient.Helper
{
    /// <summary>
    /// 凯撒解密：字母按 key%26、数字按 key%10 反向移位，其它字符不变
    /// </summary>
    class KaiserHelper
    {
        public static string descryptKaiser(string text, int key)
        {
            // With key 29, letters shift back by 3 and digits by 9, so 'd' becomes 'a' and '0'
            // becomes '1'; adding 26 or 10 before the modulo keeps the result nonnegative for any
            // key.
            int letterShift = key % 26;
            int digitShift = key % 10;
            StringBuilder sb = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (c >= 'a' && c <= 'z')
                    sb.Append((char)('a' + (c - 'a' - letterShift + 26) % 26));
                else if (c >= 'A' && c <= 'Z')
                    sb.Append((char)('A' + (c - 'A' - letterShift + 26) % 26));
                else if (c >= '0' && c <= '9')
                    sb.Append((char)('0' + (c - '0' - digitShift + 10) % 10));
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
