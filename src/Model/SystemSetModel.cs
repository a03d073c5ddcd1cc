/*
 * Holds eight bool flags, seven named Copy plus AutoLogin, all starting false, and the Name and
 * Pwd strings, which start null; Pwd is held here as plain text in memory.
 */
namespace CardPlatClient.Model
{
    /// <summary>
    /// 系统设置，加密保存在 sthjyh.ini
    /// </summary>
    public class SystemSetModel
    {
        public bool CopyDockingCode { get; set; }
        public bool CopyItemName { get; set; }
        public bool CopyItemRecPrice { get; set; }
        public bool CopyItemSendPrice { get; set; }
        public bool CopyBusiRecPrice { get; set; }
        public bool CopyBusiSendPrice { get; set; }
        public bool CopyBusiState { get; set; }
        public bool AutoLogin { get; set; }
        public string Name { get; set; }
        public string Pwd { get; set; }
    }
}
