/*
 * Adds a required big image URL of at most 1024 characters to Notification. It is the
 * TNotification of every NotificationImg*Request class.
 */
using System.ComponentModel;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Getui.Client.Request
{
    public class NotificationImage : Notification
    {
        /// <summary>
        /// 大图的URL地址
        /// </summary>
        [DisplayName("大图的URL地址")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("big_image")]
        [StringLength(1024, ErrorMessage = "{0}长度不能超过{1}个字符")]
        public string BigImage { get; set; }
    }
}
