using System.ComponentModel;
using Newtonsoft.Json;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// 推送通知消息
    /// </summary>
    public class Aps
    {
        /// <summary>
        /// 通知消息,数据传输体，该体系中的字典对应了具体的消息布局
        /// </summary>
        [DisplayName("通知消息")]
        [JsonProperty("alert", NullValueHandling = NullValueHandling.Ignore)]
        public Alert Alert { get; set; }

        /// <summary>
        /// 通知消息类型 值为1时，代表silent notification,表示通过该通道下发的是一个无通知栏消息，但可通过客户端API支持透传消息体
        /// </summary>
        [DisplayName("通知消息类型")]
        [JsonProperty("content-available", NullValueHandling = NullValueHandling.Ignore)]
        public int ContentAvailable { get; set; }

        /// <summary>
        /// 通知消息,用于指定本地通知铃声
        /// </summary>
        [DisplayName("通知消息")]
        [JsonProperty("sound", NullValueHandling = NullValueHandling.Ignore)]
        public string Sound { get; set; }

        /// <summary>
        /// 在客户端通知栏触发特定的action和button显示
        /// </summary>
        [DisplayName("在客户端通知栏触发特定的action和button显示")]
        [JsonProperty("category", NullValueHandling = NullValueHandling.Ignore)]
        public string Category { get; set; }

        /// <summary>
        /// ios的远程通知通过该属性对通知进行分组
        /// </summary>
        [DisplayName("ios的远程通知通过该属性对通知进行分组")]
        [JsonProperty("thread-id", NullValueHandling = NullValueHandling.Ignore)]
        public string ThreadId { get; set; }
    }
}
