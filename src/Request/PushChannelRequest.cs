using VelraTro.Getui.Client.Model;
using Newtonsoft.Json;
using System.ComponentModel;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// 推送渠道--消息体
    /// ios:apns推送通道配置
    /// </summary>
    public class PushChannelRequest
    {
        /// <summary>
        /// ios:NotificationTxt类型推送必须返回此cid
        /// </summary>
        [DisplayName("ios:NotificationTxt类型推送必须返回此cid")]
        [JsonProperty("ios", NullValueHandling = NullValueHandling.Ignore)]
        public OsPayload<PushChannelImpl> Ios { get; set; }

        /// <summary>
        /// Android:http 安卓平台 push_channel参数
        /// </summary>
        [DisplayName("Android:http 安卓平台 push_channel参数")]
        [JsonProperty("android", NullValueHandling = NullValueHandling.Ignore)]
        public OsPayload<AndroidPayload> Android { get; set; }
    }
}
