/*
 * Delivery strategies numbered 1 to 4; StrategyRequest treats the unset value 0 as absent and
 * leaves it out of the JSON.
 */
using System.ComponentModel;

namespace VelraTro.Getui.Client.Enum
{
    public enum Strategy
    {
        [Description("表示该消息在用户在线时推送个推通道，用户离线时推送厂商通道")]
        ALLCHANNE = 1,

        [Description("表示该消息只通过厂商通道策略下发，不考虑用户是否在线")]
        CSCHANNE = 2,

        [Description("表示该消息只通过个推通道下发，不考虑用户是否在线")]
        GTCHANNE = 3,

        [Description("表示该消息优先从厂商通道下发，若消息内容在厂商通道代发失败后会从个推通道下发")]
        FIRSTCSCHANNE = 4
    }
}
