using System.ComponentModel;

namespace VelraTro.Getui.Client.Enum
{
    /// <summary>
    /// The Description text is the wire value for each click action. Members have no explicit
    /// numbers, so reordering them changes their ints.
    /// </summary>
    public enum ClickType
    {
        /// <summary>
        /// 打开 APP 内特定页面
        /// </summary>
        [Description("intent")] INTENT,

        /// <summary>
        /// 打开网页地址。
        /// </summary>
        [Description("url")] URL,

        /// <summary>
        /// 透传消息设置，对于通知， 点击动作为启动应用并传透传数据。
        /// </summary>
        [Description("payload")] PAYLOAD,

        /// <summary>
        /// 自定义打开应用内特定页面，仅 Android3.2.0 及以上版本支持。
        /// </summary>
        [Description("payload_custom")] PAYLOADCUSTOM,

        /// <summary>
        /// 打开应用首页。
        /// </summary>
        [Description("startapp")] STARTAPP,

        /// <summary>
        /// 纯通知，无后续动作。
        /// </summary>
        [Description("none")] NONE
    }
}
