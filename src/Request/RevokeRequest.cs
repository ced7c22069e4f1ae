/*
 * Carries the required Revoke details under the key revoke, plus the inherited duration. Every
 * Revoke*Request class uses it as its message body and adds only its own audience.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace VelraTro.Getui.Client.Request
{
    public class RevokeRequest : BasePushMessage
    {
        /// <summary>
        /// （仅wifi下支持）在线和离线消息均可撤回相应API参考：http://docs.getui.com/getui/server/rest_v2/push/#taskid
        /// </summary>
        [DisplayName("撤回消息时使用")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("revoke")]
        public Revoke Revoke { get; set; }
    }
}
