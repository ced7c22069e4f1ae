/*
 * Describes one media attachment for the iOS multimedia list: its URL, resource type and a
 * wifi-only flag.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using VelraTro.Getui.Client.Enum;
using VelraTro.Model;
using Newtonsoft.Json;

namespace VelraTro.Getui.Client.Request
{
    public class Multimedia
    {
        /// <summary>
        /// 多媒体资源地址,内容体中net开头的资源地址会按照多媒体资源进行下载,其他资源会按照通知栏大图进行下载
        /// </summary>
        [DisplayName("多媒体资源地址")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("url")]
        public string Url { get; set; }

        /// <summary>
        /// Only Type is serialized, and it is this enum cast to int. An int is never null, so the
        /// Required check on Type always passes and type is always written.
        /// </summary>
        [DisplayName("资源类型")]
        [JsonIgnore]
        public MultimediaType TypeEnum { get; set; }

        /// <summary>
        /// 资源类型 （默认1图片)1:图片 2:音频 3:视频
        /// </summary>
        [DisplayName("资源类型")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("type")]
        public int Type => (int) this.TypeEnum;

        /// <summary>
        /// 是否只在wifi环境下加载
        /// </summary>
        [DisplayName("是否只在wifi环境下加载")]
        [JsonProperty("only_wifi")]
        public bool OnlyWifi { get; set; }
    }
}
