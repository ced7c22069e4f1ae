/*
 * Holds the notification fields shared by Notification and NotificationOption, serialized with
 * Newtonsoft.Json. Title and Body are required and length-limited through data annotations. The
 * click action is set as an enum and written out only in its text form. Optional fields marked
 * NullValueHandling.Ignore are left out of the JSON when null.
 */
using VelraTro.Getui.Client.Enum;
using VelraTro.Model;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// NotifyId is an int, which is never null, so notify_id is always written, and it is written
    /// as 0 when left unset.
    /// </summary>
    public class BaseNotification : IRequest
    {
        /// <summary>
        /// 通知消息标题
        /// </summary>
        [DisplayName("通知消息标题")]
        [Required(ErrorMessage = "{0}不能为空")]
        [StringLength(50, ErrorMessage = "{0}长度不能超过{1}个字符")]
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 通知消息内容
        /// </summary>
        [DisplayName("通知消息内容")]
        [Required(ErrorMessage = "{0}不能为空")]
        [StringLength(256, ErrorMessage = "{0}长度不能超过{1}个字符")]
        [JsonProperty("body")]
        public string Body { get; set; }

        /// <summary>
        /// 点击通知后续动作，目前支持以下后续动作:
        /// "intent"：打开应用内特定页面
        /// url：打开网页地址
        /// payload：自定义消息内容启动应用
        /// "none"：纯通知，无后续动作
        /// </summary>
        [DisplayName("点击通知后续动作")]
        [JsonProperty("click_type", NullValueHandling = NullValueHandling.Ignore)]
        [Required(ErrorMessage = "{0}不能为空")]
        public string ClickType => EnumHelper.GetIntValueList<ClickType>().FirstOrDefault(m => m.Value == (int)this.ClickTypeEnum)?.Text;

        /// <summary>
        /// Set this rather than ClickType, since this property is JsonIgnore. The ClickType getter
        /// finds the EnumHelper entry whose Value equals this enum cast to int and returns that
        /// entry's Text. If no entry matches, ClickType is null, so click_type is dropped from the
        /// JSON and the Required check on ClickType fails.
        /// </summary>
        [DisplayName("点击通知后续动作")]
        [JsonIgnore]
        public ClickType ClickTypeEnum { get; set; }

        /// <summary>
        /// 点击通知后续动作为“打开应用内特定页面”的时必填
        /// </summary>
        [DisplayName("点击通知打开应用特定页面")]
        [JsonProperty("intent", NullValueHandling = NullValueHandling.Ignore)]
        [StringLength(2048, ErrorMessage = "{0}长度不能超过{1}个字符")]
        public string Intent { get; set; }

        /// <summary>
        /// 点击通知后续动作为“打开网页地址”时必填
        /// </summary>
        [DisplayName("点击通知打开链接")]
        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        [StringLength(1024, ErrorMessage = "{0}长度不能超过{1}个字符")]
        public string Url { get; set; }

        /// <summary>
        /// 点击通知后续动作为“自定义消息内容启动应用”时必填
        /// </summary>
        [DisplayName("点击通知加自定义消息")]
        [JsonProperty("payload", NullValueHandling = NullValueHandling.Ignore)]
        [StringLength(3072, ErrorMessage = "{0}长度不能超过{1}个字符")]
        public string Payload { get; set; }

        /// <summary>
        /// 通知唯一标记，android专用
        /// 覆盖任务时会使用到该字段
        /// </summary>
        [DisplayName("覆盖任务时会使用到该字段")]
        [JsonProperty("notify_id", NullValueHandling = NullValueHandling.Ignore)]
        public int NotifyId { get; set; }
    }
}
