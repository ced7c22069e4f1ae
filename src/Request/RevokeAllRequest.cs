using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// 群推（所有用户）撤回消息体
    /// </summary>
    public class RevokeAllRequest : BaseGtRequest<RevokeRequest>
    {
        /// <summary>
        /// 推送目标用户
        /// </summary>
        [DisplayName("推送目标用户")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("audience")]
        public string Audience => "all";
    }
}
