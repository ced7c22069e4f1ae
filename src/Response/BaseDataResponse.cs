/*
 * Adds a typed "data" payload to the code and message that BaseResponse carries.
 */
using Newtonsoft.Json;
using System.ComponentModel;

namespace VelraTro.Getui.Client.Response
{
    public class BaseDataResponse<Tout> : BaseResponse
    {
        /// <summary>
        /// 返回数据实体
        /// </summary>
        [DisplayName("返回数据实体")]
        [JsonProperty("data")]
        public Tout Data { get; set; }
    }
}
