/*
 * Holds the code and msg fields common to every reply. ResponseCode keeps the raw integer, and
 * Code casts it to the Code enum and is excluded from JSON, so a number with no enum member still
 * casts without error.
 */
using VelraTro.Model;
using Newtonsoft.Json;
using System.ComponentModel;
using Code = VelraTro.Getui.Client.Model.Enum.Code;

namespace VelraTro.Getui.Client.Response
{
    public class BaseResponse : IResponse
    {
        /// <summary>
        /// 成功或失败code码
        /// </summary>
        [DisplayName("成功或失败code码")]
        [JsonProperty("code")]
        public int ResponseCode { get; set; }

        /// <summary>
        /// 成功或失败code码
        /// </summary>
        [DisplayName("成功或失败code码")]
        [JsonIgnore]
        public Code Code => (Code)ResponseCode;

        /// <summary>
        /// 失败时返回此说明
        /// </summary>
        [DisplayName("失败时返回此说明")]
        [JsonProperty("msg")]
        public string Msg { get; set; }

    }
}
