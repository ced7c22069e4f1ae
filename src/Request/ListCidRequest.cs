using System.ComponentModel;
using Newtonsoft.Json;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// 批量推送消息请求
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ListCidRequest<T> : BatchRequest<T>
    {
        /// <summary>
        /// 推送条件设置
        /// </summary>
        [DisplayName("推送条件设置")]
        [JsonProperty("settings", NullValueHandling = NullValueHandling.Ignore)]
        public SettingRequest Settings { get; set; }

        /// <summary>
        /// 请求唯一标识号
        /// </summary>
        [DisplayName("请求唯一标识号")]
        [JsonProperty("request_id")]
        public int RequestId { get; set; }

        /// <summary>
        /// 任务组名
        /// </summary>
        [DisplayName("任务组名")]
        [JsonProperty("group_name", NullValueHandling = NullValueHandling.Ignore)]
        public string TaskGroupName { get; set; }
    }
}
