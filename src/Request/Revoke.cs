using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// 撤回消息案例
    /// </summary>
    public class Revoke
    {
        /// <summary>
        /// 需要撤回的taskId，参考：http://getui.at/HMO7OQ
        /// </summary>
        [DisplayName("需要撤回的taskId")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("old_task_id")]
        public string OldTaskId { get; set; }

        /// <summary>
        /// 在没有找到对应的taskId，是否把对应appId下所有的通知都撤回
        /// </summary>
        [DisplayName("在没有找到对应的taskId，是否把对应appId下所有的通知都撤回")]
        [JsonProperty("force", NullValueHandling = NullValueHandling.Ignore)]
        public bool Force { get; set; } = false;
    }
}
