/*
 * Holds the vendor-channel content that Android serializes under ups: a NotificationOption with
 * vendor-specific options, and a transmission string of at most 3072 characters. Either one is
 * omitted from the JSON when null.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace VelraTro.Getui.Client.Request
{
    public class Ups
    {
        /// <summary>
        /// 通知消息内容
        /// </summary>
        [DisplayName("通知消息内容")]
        [JsonProperty("notification", NullValueHandling = NullValueHandling.Ignore)]
        public NotificationOption Notification { get; set; }

        /// <summary>
        /// 透传消息内容
        /// </summary>
        [DisplayName("透传消息内容")]
        [JsonProperty("transmission", NullValueHandling = NullValueHandling.Ignore)]
        [StringLength(3072, ErrorMessage = "{0}长度不能超过{1}个字符")]
        public string Transmission { get; set; }
    }
}
