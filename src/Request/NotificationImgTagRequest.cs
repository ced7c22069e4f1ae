using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// 群推（通过标签）图片通知消息请求
    /// </summary>
    public class NotificationImgTagRequest : BaseGtRequest<NotificationRequest<NotificationImage>>
    {
        /// <summary>
        /// 推送目标用户
        /// </summary>
        [DisplayName("推送目标用户")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("audience")]
        public TagAudience Audience { get; set; }
    }
}
