using VelraTro.Model;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// 	 安卓平台 push_channel参数
    /// </summary>
    public class AndroidPayload : IRequest
    {
        /// <summary>
        /// Left out of the JSON when null, so the android block can be sent empty.
        /// </summary>
        [JsonProperty("ups", NullValueHandling = NullValueHandling.Ignore)]
        public UpsRequest<AndroidImpl> Ups { get; set; }
    }

    /// <summary>
    /// 	 安卓平台 ups 参数
    /// </summary>
    public class AndroidImpl : IRequest
    {
        /// <summary>
        /// 必需参数
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("options", NullValueHandling = NullValueHandling.Ignore)]
        public AndroidOptions Options { get; set; }

        /// <summary>
        /// Notification and Transmission are both omitted when null, so set only the one the push
        /// type needs.
        /// </summary>
        [JsonProperty("notification", NullValueHandling = NullValueHandling.Ignore)]
        public NotificationImpl Notification { get; set; }

        [JsonProperty("transmission", NullValueHandling = NullValueHandling.Ignore)]
        public string Transmission { get; set; }
    }

    /// <summary>
    /// 	 安卓平台 ups.options 参数
    /// </summary>
    public class AndroidOptions
    {
        /// <summary>
        /// Each option key is written with the exact uppercase name given. A null option is
        /// omitted.
        /// </summary>
        [JsonProperty("HW", NullValueHandling = NullValueHandling.Ignore)]
        public OptionImpl HW { get; set; }

        [JsonProperty("OP", NullValueHandling = NullValueHandling.Ignore)]
        public OptionImpl OP { get; set; }

        [JsonProperty("XM", NullValueHandling = NullValueHandling.Ignore)]
        public OptionImpl XM { get; set; }

        [JsonProperty("VV", NullValueHandling = NullValueHandling.Ignore)]
        public OptionImpl VV { get; set; }

        [JsonProperty("HO", NullValueHandling = NullValueHandling.Ignore)]
        public OptionImpl HO { get; set; }    }
}
