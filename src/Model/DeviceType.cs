/*
 * Enum of device program kinds; None comes first, so it is the default value zero.
 */
namespace CardPlatClient.Model
{
    /// <summary>
    /// 设备程序类型
    /// </summary>
    enum DeviceType
    {
        None,
        DingMoka,
        Coolka,
        Xishuashua,
        NewCoolka
    }
}
