using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// 获取指定条件下的标签地址，暂时只支持城市地区的地址标签。
    /// </summary>
    public class TagAudience
    {
        /// <summary>
        /// 群推接口的用户筛选条件
        /// </summary>
        [DisplayName("群推接口的用户筛选条件")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("tag")]
        public IEnumerable<Tag> Tags { get; set; }
    }
}
