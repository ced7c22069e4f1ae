/*
 * Builds the iOS section of a push: the push type, an aps block with the alert, sound and grouping
 * settings, badge, payload, multimedia list and collapse id, each left out of the JSON when null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VelraTro.Getui.Client.Enum;
using VelraTro.Model;
using Newtonsoft.Json;
using System.Linq;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// Multimedias is serialized as an array under the singular key multimedia, and each element is
    /// a Multimedia with its own required url.
    /// </summary>
    public class Ios
    {
        /// <summary>
        /// 设置IOS推送类型
        /// "none" （默认）
        /// none类型支持所有IOS版本的推送，但统计消息需集成客户端SDK
        /// "wechat"  通过微信中转ios推送消息的悬浮窗
        /// </summary>
        [DisplayName("推送类型")]
        [JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
        public string Type => EnumHelper.GetIntValueList<IosType>().FirstOrDefault(m => m.Value == (int)this.IosTypeEnum)?.Text;

        /// <summary>
        /// Set this rather than Type, since this property is JsonIgnore. Type returns the Text of
        /// the EnumHelper entry whose Value equals this enum as an int. When no entry matches, Type
        /// is null and type is omitted.
        /// </summary>
        [DisplayName("推送类型")]
        [JsonIgnore]
        public IosType IosTypeEnum { get; set; }

        /// <summary>
        /// 推送通知消息内容
        /// </summary>
        [DisplayName("推送通知消息内容")]
        [JsonProperty("aps", NullValueHandling = NullValueHandling.Ignore)]
        public Aps Aps { get; set; }

        /// <summary>
        /// icon上显示的数字
        /// </summary>
        [DisplayName("icon上显示的数字")]
        [JsonProperty("auto_badge", NullValueHandling = NullValueHandling.Ignore)]
        public string AutoBadge { get; set; }

        /// <summary>
        /// 增加自定义的数据
        /// </summary>
        [DisplayName("增加自定义的数据")]
        [JsonProperty("payload", NullValueHandling = NullValueHandling.Ignore)]
        public string Payload { get; set; }

        /// <summary>
        /// 多媒体设置
        /// </summary>
        [DisplayName("多媒体设置")]
        [JsonProperty("multimedia", NullValueHandling = NullValueHandling.Ignore)]
        public IEnumerable<Multimedia> Multimedias { get; set; }

        /// <summary>
        /// 使用相同的apns-collapse-id可以覆盖之前的消息
        /// </summary>
        [DisplayName("使用相同的apns-collapse-id可以覆盖之前的消息")]
        [JsonProperty("apns-collapse-id", NullValueHandling = NullValueHandling.Ignore)]
        public string ApnsCollapseId { get; set; }
    }
}
