/*
 * Notification display levels numbered 0 to 4, each described by whether sound, vibration,
 * lock-screen display and notification-bar display apply.
 */
using System.ComponentModel;

namespace VelraTro.Getui.Client.Enum
{
    public enum ChannelLevel
    {
        [Description("无声音，无振动，不显示")]
        ALLNO = 0,

        [Description("无声音，无振动，锁屏不显示，通知栏中被折叠显示，导航栏无logo")]
        FOLD = 1,

        [Description("无声音，无振动，锁屏和通知栏中都显示，通知不唤醒屏幕")]
        LOCKORNOTICE = 2,

        [Description("有声音，无振动，锁屏和通知栏中都显示，通知唤醒屏幕")]
        VOICE = 3,

        [Description("有声音，有振动，亮屏下通知悬浮展示，锁屏通知以默认形式展示且唤醒屏幕")]
        ALLVIEW = 4
    }
}
