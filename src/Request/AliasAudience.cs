using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// 根据别名选择推送目标用户时使用
    /// </summary>
    public class AliasAudience
    {
        /// <summary>
        /// 根据别名选择推送目标用户时使用
        /// </summary>
        [DisplayName("根据别名选择推送目标用户时使用")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("alias")]
        public string[] Alias { get; set; }
    }
}
