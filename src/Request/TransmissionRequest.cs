using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// 透传消息公共体
    /// </summary>
    public class TransmissionRequest : BasePushMessage
    {
        /// <summary>
        /// 透传消息内容
        /// </summary>
        [DisplayName("纯透传消息内容")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("transmission")]
        [StringLength(3072, ErrorMessage = "{0}长度不能超过{1}个字符")]
        public string Transmission { get; set; }
    }
}
