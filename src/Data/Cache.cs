/*
 * Static fields hold shared client state for the whole process. All are null until assigned,
 * except DefaultTitle.
 */
using System.Drawing;
using CardPlatClient.Helper;
using CardPlatClient.Model;

namespace CardPlatClient.Data
{
    internal class Cache
    {
        //-- 应用程序的icon图标
        public static Icon AppIcon;

        //-- 当前登录的用户信息
        public static UserModel User;

        //-- 获取当前电脑硬盘	   C:的卷标的唯一序列号
        //-- 如果序列号改变则不用登记，如果没有登记则会要登记账号
        public static string PcDeviceCode;

        //-- 我的通道ID
        public static string PassageWayId;

        public static SystemSetModel SystemSet;

        //-- 消息框标题
        public static string DefaultTitle = "提示";
    }
}
