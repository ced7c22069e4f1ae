using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// 根据cid选择推送目标用户时使用
    /// </summary>
    public class CidAudience
    {
        /// <summary>
        /// 根据cid选择推送目标用户时使用
        /// </summary>
        [DisplayName("根据cid选择推送目标用户时使用")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("cid")]
        public string[] Cid { get; set; }
    }
}
