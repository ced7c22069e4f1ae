/*
 * One filter condition for tag audiences: a key, its value list, and opt_type, a string that says
 * how the values combine (or, and, not, per its display name).
 */
using VelraTro.Getui.Client.Model.Enum;
using Newtonsoft.Json;
using System.ComponentModel;

namespace VelraTro.Getui.Client.Request
{
    public class Tag
    {
        /// <summary>
        /// 查询条件
        /// </summary>
        [DisplayName("查询条件")]
        [JsonProperty("key")]
        public string Key { get; set; }

        /// <summary>
        /// 查询条件值列表
        /// </summary>
        [DisplayName("查询条件值列表")]
        [JsonProperty("values")]
        public string[] Values { get; set; }

        /// <summary>
        /// 交并补操作<see cref="VelraTro.Getui.Client.Model.Enum.Operator.OptType(Operator)"/>
        /// </summary>
        [DisplayName("or(或),and(与),not(非)，values间的交并补操作")]
        [JsonProperty("opt_type")]
        public string OptType { get; set; }
    }
}
