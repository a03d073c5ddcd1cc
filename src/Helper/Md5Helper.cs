/*
 * Hashes a string's UTF-8 bytes with MD5 and returns the 16-byte digest as 32 lowercase hex
 * characters, two per byte through the x2 format; a null input throws.
 */
using System.Security.Cryptography;
using System.Text;

namespace CardPlatClient.Helper
{
    class Md5Helper
    {
        /// <summary>
        /// UTF-8字节的MD5，小写十六进制
        /// </summary>
        public static string Md5(string s)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(s));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
