using VelraTro.Getui.Client.Enum;
using VelraTro.Model;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// Android channel options. Ups is serialized under the JSON name "ups", which the service reads
    /// as push_channel.android.ups.
    /// </summary>
    public class Android
    {
        /// <summary>
        /// 多媒体资源地址
        /// 内容体中net开头的资源地址会按照多媒体资源进行下载，其他资源会按照通知栏大图进行下载
        /// </summary>
        [DisplayName("多媒体资源地址")]
        [JsonProperty("ups", NullValueHandling = NullValueHandling.Ignore)]
        public Ups Ups { get; set; }
    }
}
