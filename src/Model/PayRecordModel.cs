/*
 * One recharge record whose constructor fills all four text fields in the order date, trade
 * number, pay type, money; the setters stay public afterwards.
 */
namespace CardPlatClient.Model
{
    /// <summary>
    /// 充值记录
    /// </summary>
    class PayRecordModel
    {
        public string Date { get; set; }
        public string TradeNo { get; set; }
        public string PayType { get; set; }
        public string Money { get; set; }

        public PayRecordModel(string date, string tradeNo, string payType, string money)
        {
            Date = date;
            TradeNo = tradeNo;
            PayType = payType;
            Money = money;
        }
    }
}
