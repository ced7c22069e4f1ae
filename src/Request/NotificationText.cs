using System.ComponentModel;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// 长文本通知消息
    /// </summary>
    public class NotificationText : Notification
    {
        /// <summary>
        /// 长文本消息内容
        /// </summary>
        [DisplayName("长文本消息内容")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("big_text")]
        [StringLength(512, ErrorMessage = "{0}长度不能超过{1}个字符")]
        public string BigText { get; set; }
    }
}
