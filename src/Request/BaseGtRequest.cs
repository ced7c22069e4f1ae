/*
 * Generic body shared by push requests, with TPushMessage choosing the message shape. request_id
 * and push_message are marked required, while settings and push_channel are left out of the JSON
 * when null. The Required and DisplayName attributes serve data-annotation validation, where {0}
 * in each error message is replaced by the display name.
 */
using VelraTro.Model;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Getui.Client.Request
{
    public class BaseGtRequest<TPushMessage> : IRequest
    {
        /// <summary>
        /// 请求唯一标识号
        /// </summary>
        [DisplayName("请求唯一标识号")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("request_id")]
        public virtual string RequestId { get; set; }

        /// <summary>
        /// 推送条件设置
        /// </summary>
        [DisplayName("推送条件设置")]
        [JsonProperty("settings", NullValueHandling = NullValueHandling.Ignore)]
        public virtual SettingRequest Setting { get; set; }

        /// <summary>
        /// 个推推送消息参数
        /// </summary>
        [DisplayName("个推推送消息参数")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("push_message")]
        public virtual TPushMessage PushMessage { get; set; }

        /// <summary>
        /// 厂商推送消息参数
        /// </summary>
        [DisplayName("厂商推送消息参数")]
        [JsonProperty("push_channel", NullValueHandling = NullValueHandling.Ignore)]
        public virtual PushChannelRequest PushChannel { get; set; }
    }
}
