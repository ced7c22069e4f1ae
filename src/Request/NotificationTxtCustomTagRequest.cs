using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// 群推（通过用户标签）长文本通知消息请求
    /// </summary>
    public class NotificationTxtCustomTagRequest : BaseGtRequest<NotificationRequest<NotificationText>>
    {
        /// <summary>
        /// 推送目标用户
        /// </summary>
        [DisplayName("推送目标用户")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("audience")]
        public FastCustomTagAudience Audience { get; set; }
    }
}
