/*
 * Plain holder for one docked merchant; its prices and phone counts are kept as strings, not
 * numbers, and nothing here checks them.
 */
namespace CardPlatClient.Model
{
    /// <summary>
    /// 对接的商户
    /// </summary>
    class ExclusivityBusinessModel
    {
        public string UserAccount { get; set; }
        public string DockingType { get; set; }
        public string RecPrice { get; set; }
        public string SendPrice { get; set; }
        public string PhoneCount { get; set; }
        public string PhoneLogCount { get; set; }
        public string ProjectSelectTionId { get; set; }
    }
}
