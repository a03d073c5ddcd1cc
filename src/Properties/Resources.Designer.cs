namespace CardPlatClient.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// 强类型资源类，读取 Resources.resx 中的字符串
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("CardPlatClient.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// RSA私钥（XML），解密 sthjyh.ini
        /// </summary>
        internal static string privateKey
        {
            get { return ResourceManager.GetString("privateKey", Culture); }
        }

        /// <summary>
        /// RSA公钥（XML），加密 sthjyh.ini
        /// </summary>
        internal static string publicKey
        {
            get { return ResourceManager.GetString("publicKey", Culture); }
        }

        /// <summary>
        /// 区号列表，逗号分隔
        /// </summary>
        internal static string 区号_国家
        {
            get { return ResourceManager.GetString("区号_国家", Culture); }
        }
    }
}
