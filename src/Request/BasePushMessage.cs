using System.ComponentModel;
using Newtonsoft.Json;
using VelraTro.Model;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// 推送消息公共体
    /// </summary>
    public class BasePushMessage : IRequest
    {
        /// <summary>
        /// 手机端通知展示时间段，格式为毫秒时间戳段，例如设置在某个时间段内手机端不展示推送，
        /// 详情参考http://docs.getui.com/getui/server/rest_v2/common_args/#_11
        /// </summary>
        [DisplayName("手机端通知展示时间段，格式为毫秒时间戳段")]
        [JsonProperty("duration", NullValueHandling = NullValueHandling.Ignore)]
        public string Duration { get; set; }
    }
}
