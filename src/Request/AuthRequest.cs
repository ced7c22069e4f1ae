/*
 * Body of the auth call: appkey, timestamp and sign. GetAccessToken fills sign with the SHA-256
 * hex of appkey, timestamp and master secret joined in that order, and the same timestamp string
 * goes into both fields.
 */
using VelraTro.Model;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Getui.Client.Request
{
    public class AuthRequest : IRequest
    {
        /// <summary>
        /// 签名
        /// </summary>
        [DisplayName("签名")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("sign")]
        public string Sign { get; set; }

        /// <summary>
        /// 时间戳
        /// </summary>
        [DisplayName("时间戳")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("timestamp")]
        public string TimeStamp { get; set; }

        /// <summary>
        /// appkey
        /// </summary>
        [DisplayName("appkey")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("appkey")]
        public string AppKey { get; set; }
    }
}
