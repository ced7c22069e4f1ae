using VelraTro.Getui.Client.Model;
using VelraTro.Model;
using Newtonsoft.Json;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// Only the non-null notification variant is written to JSON.
    /// </summary>
    public class PushChannelImpl : IRequest
    {
        /// <summary>
        /// ios:NotificationTxt类型推送必须返回此
        /// </summary>
        [JsonProperty("notification", NullValueHandling = NullValueHandling.Ignore)]
        public NotificationTxtIosImpl Notification { get; set; }

        /// <summary>
        /// IOS:NotificationImg类型推送必须返回此
        /// </summary>
        [JsonProperty("notification_img", NullValueHandling = NullValueHandling.Ignore)]
        public NotificationImgIOSImpl NotificationImg { get; set; }

        /// <summary>
        /// IOS:NotificationImgAndStart类型推送必须返回此
        /// </summary>
        [JsonProperty("notification_img_start", NullValueHandling = NullValueHandling.Ignore)]
        public NotificationImgAndStartIOSImpl NotificationImgAndStart { get; set; }
    }
}
