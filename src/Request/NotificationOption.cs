using System.Collections.Generic;
using System.ComponentModel;
using VelraTro.Getui.Client.Enum;
using VelraTro.Model;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// 厂商通知消息
    /// </summary>
    public class NotificationOption : BaseNotification
    {
        /// <summary>
        /// 第三方厂商通知扩展内容
        /// </summary>
        [DisplayName("第三方厂商通知扩展内容")]
        [JsonProperty("options", NullValueHandling = NullValueHandling.Ignore)]
        public IEnumerable<Options> Options { get; set; }
    }
}
