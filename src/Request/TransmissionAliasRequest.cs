using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// 单推(通过别名)透传消息体
    /// </summary>
    public class TransmissionAliasRequest : BaseGtRequest<TransmissionRequest>
    {
        /// <summary>
        /// 推送目标用户
        /// </summary>
        [DisplayName("推送目标用户")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("audience")]
        public AliasAudience Audience { get; set; }
    }
}
