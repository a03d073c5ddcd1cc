/*
 * Carries an operation's outcome back to forms: IsOK decides the follow-up and Message is shown to
 * the user, as FrmRegister does. The three ExtraInfo slots hold untyped extra data that callers
 * must cast.
 */
namespace CardPlatClient.Model
{
    /// <summary>
    /// 操作结果：是否成功、提示消息和附加数据
    /// </summary>
    public class ActionResult
    {
        public bool IsOK { get; set; }
        public string Message { get; set; }
        public object ExtraInfo { get; set; }
        public object ExtraInfo2 { get; set; }
        public object ExtraInfo3 { get; set; }

        public ActionResult(bool isOK, string message, object extraInfo = null, object extraInfo2 = null, object extraInfo3 = null)
        {
            IsOK = isOK;
            Message = message;
            ExtraInfo = extraInfo;
            ExtraInfo2 = extraInfo2;
            ExtraInfo3 = extraInfo3;
        }
    }
}
