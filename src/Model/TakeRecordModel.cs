namespace CardPlatClient.Model
{
    /// <summary>
    /// 取卡记录
    /// </summary>
    class TakeRecordModel
    {
        /// <summary>
        /// All values are kept as strings as received, so Money must be converted before comparing
        /// or summing. The constructor assigns through the properties, so any setter logic runs at
        /// construction too.
        /// </summary>
        private string _money;
        private string _state;
        private string _date;
        private string _remark;

        /// <summary>
        /// 港币
        /// </summary>
        public string Money
        {
            get { return _money; }

            set { _money = value; }
        }

        /// <summary>
        /// 卡状态
        /// </summary>
        public string State
        {
            get { return _state; }

            set { _state = value; }
        }

        /// <summary>
        /// 领卡时间
        /// </summary>
        public string Date
        {
            get { return _date; }

            set { _date = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }

            set { _remark = value; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="money"></param>
        /// <param name="state"></param>
        /// <param name="date"></param>
        /// <param name="remark"></param>
        public TakeRecordModel(string money, string state, string date, string remark)
        {
            Money = money;
            State = state;
            Date = date;
            Remark = remark;
        }
    }
}
