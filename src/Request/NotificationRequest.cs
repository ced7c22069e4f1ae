/*
 * Wraps a notification of type TNotification under the key notification, with duration inherited
 * from BasePushMessage. The request classes use NotificationImage or NotificationText here.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace VelraTro.Getui.Client.Request
{
    public class NotificationRequest<TNotification> : BasePushMessage
    {
        /// <summary>
        /// 通知消息内容
        /// </summary>
        [DisplayName("通知消息内容")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("notification")]
        public TNotification Notification { get; set; }
    }
}
