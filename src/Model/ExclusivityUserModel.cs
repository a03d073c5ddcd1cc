/*
 * Carries one downstream receiving user returned by the exclusivity user query. Each property only
 * reads or writes its backing field with no checks, so null and any other string are stored as
 * given.
 */
namespace CardPlatClient.Model
{
    /// <summary>
    /// 查询后端接收用户
    /// </summary>
    internal class ExclusivityUserModel
    {
        private string _lowerUser;
        private string _availableCount;
        private string _phoneCount;
        private string _remarks;
        private string _lowerType;
        private string _userAccountSeletIon;

        /// <summary>
        /// 后端账号
        /// </summary>
        public string LowerUser
        {
            get { return _lowerUser; }

            set { _lowerUser = value; }
        }

        /// <summary>
        /// 可用卡数量
        /// </summary>
        public string AvailableCount
        {
            get { return _availableCount; }

            set { _availableCount = value; }
        }

        /// <summary>
        /// 号码数量
        /// </summary>
        public string PhoneCount
        {
            get { return _phoneCount; }

            set { _phoneCount = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks
        {
            get { return _remarks; }

            set { _remarks = value; }
        }

        /// <summary>
        /// 用户类型 0：卡商 1：锁定对接的会员
        /// </summary>
        public string LowerType
        {
            // Kept as a string, so nothing limits it to the listed type codes. The user list shows
            // it exactly as received.
            get { return _lowerType; }

            set { _lowerType = value; }
        }

        /// <summary>
        /// 已选择的用户
        /// </summary>
        public string UserAccountSeletIon
        {
            // The list view checks this for null or empty. If it has a value, the count column
            // also shows PhoneCount. If not, only AvailableCount appears.
            get { return _userAccountSeletIon; }

            set { _userAccountSeletIon = value; }
        }
    }
}
