using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using VelraTro.Model;
using Newtonsoft.Json;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// 批量设置推送消息请求
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class BatchRequest<T> : IRequest
    {
        /// <summary>
        /// 是否异步推送
        /// </summary>
        [DisplayName("是否异步推送")]
        [JsonProperty("is_async")]
        public bool IsAsync { get; set; }

        /// <summary>
        /// 消息内容
        /// </summary>
        [DisplayName("消息内容")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("msg_list")]
        public IEnumerable<T> MsgList { get; set; }
    }
}
