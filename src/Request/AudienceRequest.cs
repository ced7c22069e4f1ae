using VelraTro.Model;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// 推送目标用户，可选择多个条件筛选结果，条件为且的关系
    /// </summary>
    public class AudienceRequest : IRequest
    {
        /// <summary>
        /// 群推接口的用户筛选条件
        /// </summary>
        [DisplayName("群推接口的用户筛选条件")]
        [JsonProperty("tag", NullValueHandling = NullValueHandling.Ignore)]
        public TagAudience TagAudience { get; set; }

        /// <summary>
        /// 根据别名选择推送目标用户时使用
        /// </summary>
        [DisplayName("根据别名选择推送目标用户时使用")]
        [JsonProperty("alias", NullValueHandling = NullValueHandling.Ignore)]
        public AliasAudience AliasAudience { get; set; }

        /// <summary>
        /// 根据cid选择推送目标用户时使用
        /// </summary>
        [DisplayName("根据cid选择推送目标用户时使用")]
        [JsonProperty("cid", NullValueHandling = NullValueHandling.Ignore)]
        public CidAudience CidAudience { get; set; }

        /// <summary>
        /// 为用户自定义标签，根据fast_custom_tag选择推送用户时使用
        /// </summary>
        [DisplayName("为用户自定义标签，根据fast_custom_tag选择推送用户时使用")]
        [JsonProperty("fast_custom_tag", NullValueHandling = NullValueHandling.Ignore)]
        public FastCustomTagAudience FastCustomTagAudience { get; set; }
    }
}
