/*
 * Holds one record's four fields as strings exactly as given, including the amount, so no date or
 * number parsing happens here.
 */
namespace CardPlatClient.Model
{
    /// <summary>
    /// 交易记录
    /// </summary>
    class DetailRecordModel
    {
        public string Date { get; set; }
        public string UseType { get; set; }
        public string Money { get; set; }
        public string ProjectName { get; set; }

        public DetailRecordModel(string date, string useType, string money, string projectName)
        {
            Date = date;
            UseType = useType;
            Money = money;
            ProjectName = projectName;
        }
    }
}
