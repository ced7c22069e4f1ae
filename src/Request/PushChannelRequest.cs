/*
 * Per-platform channel content: ios and android are each omitted from the JSON when null, so
 * either one may be set alone.
 */
using System.ComponentModel;
using VelraTro.Model;
using Newtonsoft.Json;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// 推送渠道--消息体
    /// ios:apns推送通道配置
    /// </summary>
    public class PushChannelRequest : IRequest
    {
        /// <summary>
        /// 推送消息内容
        /// </summary>
        [DisplayName("ios通道推送消息内容")]
        [JsonProperty("ios", NullValueHandling = NullValueHandling.Ignore)]
        public Ios Ios { get; set; }

        [DisplayName("android通道推送消息内容")]
        [JsonProperty("android",NullValueHandling = NullValueHandling.Ignore)]
        public Android Android { get; set; }
    }
}
