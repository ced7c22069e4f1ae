using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// 为用户自定义标签，根据fast_custom_tag选择推送用户时使用
    /// </summary>
    public class FastCustomTagAudience
    {
        /// <summary>
        /// 为用户自定义标签，根据fast_custom_tag选择推送用户时使用
        /// </summary>
        [DisplayName("为用户自定义标签，根据fast_custom_tag选择推送用户时使用")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("fast_custom_tag")]
        public string FastCustomTag { get; set; }
    }
}
