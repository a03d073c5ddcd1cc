/*
 * Holds one project's pricing, counts, invitation and account details as a plain mutable object.
 * Every value is a string kept in a private field behind a property, with no parsing, validation
 * or conversion.
 */
namespace CardPlatClient.Model
{
    class ExclusivityModel
    {
        /// <summary>
        /// Each field starts as null until its property is set, so readers must handle null for any
        /// value never assigned.
        /// </summary>
        private string _projectId;
        private string _dockingCode;
        private string _itemName;
        /// <summary>
        /// The four price fields are kept as strings; nothing here parses them, so text such as
        /// "12.50", an empty string or a non-number is stored unchanged and callers must convert
        /// and check it.
        /// </summary>
        private string _recvPrice;
        private string _sendPrice;
        private string _businessRecvPrice;
        private string _businessSendPrice;
        private string _projectType;
        /// <summary>
        /// The three count fields are also strings, held without parsing or range checks.
        /// </summary>
        private string _userCount;
        private string _availableCount;
        private string _phoneCount;
        /// <summary>
        /// The setter accepts any value, including null; nothing in this class checks that an
        /// invite Id was supplied.
        /// </summary>
        private string _inviteId;
        private string _inviteRecPrice;
        private string _inviteSendPrice;
        private string _userAccountSeletIon;
        private string _cardDealerUserAccount;
        /// <summary>
        /// Any string other than Y is stored as given; the setter does not limit the value to Y or
        /// N.
        /// </summary>
        private string _publicType; //Y为公用

        /// <summary>
        /// 项目Id
        /// </summary>
        public string ProjectId { get { return _projectId; } set { _projectId = value; } }
        /// <summary>
        /// 码商渠道编码
        /// </summary>
        public string DockingCode { get { return _dockingCode; } set { _dockingCode = value; } }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ItemName { get { return _itemName; } set { _itemName = value; } }
        /// <summary>
        /// 前台接单价格
        /// </summary>
        public string RecvPrice { get { return _recvPrice; } set { _recvPrice = value; } }
        /// <summary>
        /// 前台拍单价格
        /// </summary>
        public string SendPrice { get { return _sendPrice; } set { _sendPrice = value; } }
        /// <summary>
        /// 商家业务接单价格
        /// </summary>
        public string BusinessRecvPrice { get { return _businessRecvPrice; } set { _businessRecvPrice = value; } }
        /// <summary>
        /// 商家业务拍单价格
        /// </summary>
        public string BusinessSendPrice { get { return _businessSendPrice; } set { _businessSendPrice = value; } }
        /// <summary>
        /// 项目类型
        /// </summary>
        public string ProjectType { get { return _projectType; } set { _projectType = value; } }
        /// <summary>
        /// 接单号码数量
        /// </summary>
        public string UserCount { get { return _userCount; } set { _userCount = value; } }
        /// <summary>
        /// 设备数量
        /// </summary>
        public string AvailableCount { get { return _availableCount; } set { _availableCount = value; } }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string PhoneCount { get { return _phoneCount; } set { _phoneCount = value; } }
        /// <summary>
        /// 邀请Id(必填)
        /// </summary>
        public string InviteId { get { return _inviteId; } set { _inviteId = value; } }
        /// <summary>
        /// 邀请前台接单价格
        /// </summary>
        public string InviteRecPrice { get { return _inviteRecPrice; } set { _inviteRecPrice = value; } }
        /// <summary>
        /// 邀请前台拍单价格
        /// </summary>
        public string InviteSendPrice { get { return _inviteSendPrice; } set { _inviteSendPrice = value; } }

        /// <summary>
        /// This value is stored and returned exactly as assigned, with no checks.
        /// </summary>
        public string UserAccountSeletIon { get { return _userAccountSeletIon; } set { _userAccountSeletIon = value; } }

        /// <summary>
        /// This account value is likewise passed through unchanged and is null until set.
        /// </summary>
        public string CardDealerUserAccount { get { return _cardDealerUserAccount; } set { _cardDealerUserAccount = value; } }
        /// <summary>
        /// 是否公开项目(Y/N)
        /// </summary>
        public string PublicType { get { return _publicType; } set { _publicType = value; } }
    }
}
