/*
 * Extends BaseNotification with Android display settings: icon name or URL, channel id and name,
 * channel importance, ring name and badge change. The string fields carry length limits for
 * DataAnnotations validation, and null fields are left out of the JSON. NotificationImage adds a
 * big picture to this class and NotificationText adds a long text.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using VelraTro.Getui.Client.Enum;
using VelraTro.Model;
using Newtonsoft.Json;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// ChannelLevelEnum is JsonIgnore. The serialized channel_level is ChannelLevel, which is just
    /// the enum cast to int, so a member with underlying value 4 is written as 4. It matches the 0
    /// to 5 scale in the comments only if the enum's values follow that scale. Because ChannelLevel
    /// and BadgeAddNum are ints, NullValueHandling.Ignore never drops them: channel_level and
    /// badge_add_num are always sent, as 0 when unset. Per its own comment, a badge_add_num of 0
    /// leaves the badge unchanged.
    /// </summary>
    public class Notification : BaseNotification
    {
        /// <summary>
        /// 通知的图标名称,包含后缀名（需要在客户端开发时嵌入），如“push.png”
        /// </summary>
        [DisplayName("通知的图标名称")]
        [JsonProperty("logo", NullValueHandling = NullValueHandling.Ignore)]
        [StringLength(64, ErrorMessage = "{0}长度不能超过{1}个字符")]
        public string Logo { get; set; }

        /// <summary>
        /// 通知图标URL地址
        /// </summary>
        [DisplayName("通知图标URL地址")]
        [JsonProperty("logo_url", NullValueHandling = NullValueHandling.Ignore)]
        [StringLength(256, ErrorMessage = "{0}长度不能超过{1}个字符")]
        public string LogoUrl { get; set; }

        /// <summary>
        /// 通知渠道id，设置应用维度唯一
        /// </summary>
        [DisplayName("通知渠道id")]
        [JsonProperty("channel_id", NullValueHandling = NullValueHandling.Ignore)]
        [StringLength(64, ErrorMessage = "{0}长度不能超过{1}个字符")]
        public string ChannelId { get; set; }

        /// <summary>
        /// 通知渠道名称
        /// </summary>
        [DisplayName("通知渠道名称")]
        [JsonProperty("channel_name", NullValueHandling = NullValueHandling.Ignore)]
        [StringLength(64, ErrorMessage = "{0}长度不能超过{1}个字符")]
        public string ChannelName { get; set; }

        /// <summary>
        /// 设置通知渠道重要性，设置厂商重要性，后续展示行为根据厂商自定义适配，（2.1.6.0及以上版本）
        /// 0 LEVEL_NONE:阻止此渠道上显示任何通知。即，如果将此值设置后，将阻止其他渠道的消息显示为传订消息
        /// 1 LEVEL_MIN:从状态栏中隐藏，从最近的任务中隐藏，不发出声音，没有振动或视觉中断
        /// 2 LEVEL_LOW:在低优先级上显示此渠道上发送的所有通知；但不对其显示Notification。这些通知不发出声音、振动或视觉中断，但会在状态栏中显示。
        /// 3 LEVEL_DEFAULT:显示此渠道，但不会以任何方式侵入用户，所有的通知都会显示下状态栏
        /// 4 LEVEL_HIGH:显示此渠道，允许发送全屏高优先级通知消息，让用户知道该应用受到支持，状态栏上有图标，用户应该在弹出面板内部看到它们。
        /// 5 LEVEL_MAX: 如果应用处于前台，则可以显示任何消息。该应用将启动活动，短暂的接收焦点，然后返回它之前的活动。该应用处于前台，因此可以听起来并振动。
        /// </summary>
        [DisplayName("设置通知渠道重要性")]
        [JsonIgnore]
        public ChannelLevel ChannelLevelEnum { get; set; }

        /// <summary>
        /// 设置通知渠道重要性，设置厂商重要性，后续展示行为根据厂商自定义适配，（2.1.6.0及以上版本）
        /// 0 LEVEL_NONE:阻止此渠道上显示任何通知。即，如果将此值设置后，将阻止其他渠道的消息显示为传订消息
        /// 1 LEVEL_MIN:从状态栏中隐藏，从最近的任务中隐藏，不发出声音，没有振动或视觉中断
        /// 2 LEVEL_LOW:在低优先级上显示此渠道上发送的所有通知；但不对其显示Notification。这些通知不发出声音、振动或视觉中断，但会在状态栏中显示。
        /// 3 LEVEL_DEFAULT:显示此渠道，但不会以任何方式侵入用户，所有的通知都会显示下状态栏
        /// 4 LEVEL_HIGH:显示此渠道，允许发送全屏高优先级通知消息，让用户知道该应用受到支持，状态栏上有图标，用户应该在弹出面板内部看到它们。
        /// 5 LEVEL_MAX: 如果应用处于前台，则可以显示任何消息。该应用将启动活动，短暂的接收焦点，然后返回它之前的活动。该应用处于前台，因此可以听起来并振动。
        /// </summary>
        [DisplayName("设置通知渠道重要性")]
        [JsonProperty("channel_level", NullValueHandling = NullValueHandling.Ignore)]
        public int ChannelLevel => (int) this.ChannelLevelEnum;

        /// <summary>
        /// 自定义铃声设置，文件及后缀名默认放到assets/raw下（2.1.6.0及以上版本）
        /// </summary>
        [DisplayName("自定义铃声")]
        [JsonProperty("ring_name", NullValueHandling = NullValueHandling.Ignore)]
        public string RingName { get; set; }

        /// <summary>
        /// 角标，设为0时，不改变数字。
        /// 设为1时，角标数字+1，设为其他时，角标数字=所设值
        /// </summary>
        [DisplayName("角标")]
        [JsonProperty("badge_add_num", NullValueHandling = NullValueHandling.Ignore)]
        public int BadgeAddNum { get; set; }
    }
}
