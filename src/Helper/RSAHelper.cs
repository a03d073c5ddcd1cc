/*
 * Wraps RSACryptoServiceProvider to create 2048-bit key pairs as XML strings and to encrypt or
 * decrypt text with PKCS#1 v1.5 padding, carrying ciphertext as Base64. The overloads that take a
 * key string split data into blocks, so payloads longer than one RSA block work. The
 * single-argument overloads use the machine's default key container and handle one block only.
 * Text becomes bytes through the instance's encoding, so both sides must use the same encoding for
 * a round trip to restore the original string.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace CardPlatClient.Helper
{
    class RSAHelper
    {
        #region 字段
        private Encoding _encoding;
        private string _publicKey;
        private string _privateKey;
        #endregion

        #region 属性
        public Encoding encoding
        {
            get { return _encoding; }
            set { _encoding = value; }
        }
        public string PublicKey
        {
            get { return _publicKey; }
            set { _publicKey = value; }
        }
        public string PrivateKey
        {
            get { return _privateKey; }
            set { _privateKey = value; }
        }
        #endregion


        /// <summary>
        /// Each access builds a fresh instance, so an encoding set through this property does not
        /// carry over to the next access.
        /// </summary>
        public static RSAHelper RSA
        {
            get { return new RSAHelper(); }
        }

        #region 构造
        public RSAHelper()
        {
            // Encrypt and Decrypt both convert text through this encoding, so a change must be
            // made on both sides together.
            encoding = Encoding.Default;
        }
        #endregion

        #region 创建公钥和私钥
        public void CreateKeys(out string PrivateKey, out string PublicKey)
        {
            try
            {
                
                RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider(2048);
                // Passing true includes the private parameters, while false yields only the public
                // modulus and exponent.
                PrivateKey = rsaProvider.ToXmlString(true);
                PublicKey = rsaProvider.ToXmlString(false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 加密
        /// <summary>
        /// 使用公钥加密
        /// </summary>
        /// <param name="publicKey">公钥</param>
        /// <param name="data">待加密数据</param>
        public string Encrypt(string publicKey, string data)
        {
            try
            {
                RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider();
                // Importing the key replaces the provider's generated key, so KeySize below
                // reflects the imported key.
                rsaProvider.FromXmlString(publicKey);
                byte[] byteArray = encoding.GetBytes(data);
                // PKCS#1 v1.5 padding takes 11 bytes per block, so a 2048-bit key allows 256 - 11
                // = 245 plaintext bytes per block.
                int MaxBlockSize = rsaProvider.KeySize / 8 - 11;    //加密块最大长度限制

                byte[] buffer = new byte[MaxBlockSize];
                using (System.IO.MemoryStream msInput = new System.IO.MemoryStream(byteArray))
                {
                    using (System.IO.MemoryStream msOutput = new System.IO.MemoryStream())
                    {
                        while (true)
                        {
                            // Example: with a 2048-bit key, 600 bytes are read as blocks of 245,
                            // 245 and 110 bytes. Each block encrypts to 256 bytes, giving 768
                            // bytes, or 1024 Base64 characters. Empty input yields an empty
                            // string.
                            int readLen = msInput.Read(buffer, 0, MaxBlockSize);
                            if (readLen <= 0)
                            {
                                break;
                            }
                            // The last block may be shorter than the buffer, so only the bytes
                            // actually read are copied.
                            byte[] temp = new byte[readLen];
                            Array.Copy(buffer, 0, temp, 0, readLen);
                            byte[] encrypData = rsaProvider.Encrypt(temp, false);
                            msOutput.Write(encrypData, 0, encrypData.Length);
                        }
                        return Convert.ToBase64String(msOutput.ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 使用默认密钥容器加密
        /// </summary>
        /// <param name="data">待加密数据</param>
        public string Encrypt(string data)
        {
            byte[] DataToEncrypt = encoding.GetBytes(data);
            // Uses the key held in the default container rather than a supplied key, so
            // Decrypt(string) must use that same container to reverse it. The input must fit in
            // one block, since there is no chunking.
            RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider(new CspParameters { Flags = CspProviderFlags.UseDefaultKeyContainer });
            byte[] output = rsaProvider.Encrypt(DataToEncrypt, false);
            string result = Convert.ToBase64String(output);
            return result;
        }
        #endregion

        #region 解密
        /// <summary>
        /// 使用私钥解密
        /// </summary>
        /// <param name="privateKey">私钥</param>
        /// <param name="data">待解密数据</param>
        public string Decrypt(string privateKey, string data)
        {
            try
            {
                RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider();
                rsaProvider.FromXmlString(privateKey);
                byte[] byteArray = Convert.FromBase64String(data);
                // Every ciphertext block is exactly the key size in bytes, which is 256 for 2048
                // bits, so input is read in steps of that size. The 768 bytes from the Encrypt
                // example decrypt as three blocks.
                int MaxBlockSize = rsaProvider.KeySize / 8;    //解密块最大长度限制

                byte[] buffer = new byte[MaxBlockSize];
                using (System.IO.MemoryStream msInput = new System.IO.MemoryStream(byteArray))
                {
                    using (System.IO.MemoryStream msOutput = new System.IO.MemoryStream())
                    {
                        while (true)
                        {
                            int readLen = msInput.Read(buffer, 0, MaxBlockSize);
                            if (readLen <= 0)
                            {
                                break;
                            }
                            byte[] temp = new byte[readLen];
                            Array.Copy(buffer, 0, temp, 0, readLen);
                            byte[] rawBytes = rsaProvider.Decrypt(temp, false);
                            msOutput.Write(rawBytes, 0, rawBytes.Length);
                        }
                        // Blocks are joined before decoding, so a multibyte character split across
                        // blocks is rebuilt intact.
                        return encoding.GetString(msOutput.ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 使用默认密钥容器解密
        /// </summary>
        /// <param name="data">待解密数据</param>
        public string Decrypt(string data)
        {
            try
            {
                RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider(new CspParameters { Flags = CspProviderFlags.UseDefaultKeyContainer });
                byte[] output = rsaProvider.Decrypt(Convert.FromBase64String(data), false);
                string result = encoding.GetString(output);
                return result;
            }
            catch (Exception)
            {
                // Any failure, including bad Base64 or a mismatched key, returns an empty string
                // instead of throwing, unlike the key-string overload.
                return string.Empty;
            }
        }
        #endregion
    }
}
