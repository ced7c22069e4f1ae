using System.ComponentModel;
using Newtonsoft.Json;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// ios系统端展示推送可包括多个属性，以下属性可能随着ios系统版本升级而向后扩展
    /// 更多请参见https://developer.apple.com/library/content/documentation/NetworkingInternet/Conceptual/RemoteNotificationsPG/PayloadKeyReference.html
    /// ios10之前的key支持：title、body、title-loc-key、title-loc-args、action-loc-key、loc-key、loc-args、launch-image
    /// ios10之后的key支持：title、subtitle、body、launch-image、title-loc-key、title-loc-args、subtitle-loc-key、subtitle-loc-args、loc-key 、loc-args
    /// </summary>
    public class Alert
    {
        /// <summary>
        /// 通知消息标题，如果没有单独设置这个属性则显示应用程序名称
        /// </summary>
        [DisplayName("通知消息标题")]
        [JsonProperty("title", NullValueHandling = NullValueHandling.Ignore)]
        public string Title { get; set; }

        /// <summary>
        /// 通知消息内容
        /// </summary>
        [DisplayName("通知消息内容")]
        [JsonProperty("body", NullValueHandling = NullValueHandling.Ignore)]
        public string Body { get; set; }

        /// <summary>
        /// 指定执行按钮所使用的Localizable.strings，仅支持ios8.2以上版本
        /// </summary>
        [DisplayName("指定执行按钮所使用的Localizable.strings")]
        [JsonProperty("action-loc-key", NullValueHandling = NullValueHandling.Ignore)]
        public string ActionIocKey { get; set; }

        /// <summary>
        /// 指定Localizable.strings文件中相应的key,以此来完成多语言支持
        /// </summary>
        [DisplayName("指定Localizable.strings文件中相应的key")]
        [JsonProperty("loc-key", NullValueHandling = NullValueHandling.Ignore)]
        public string IocKey { get; set; }

        /// <summary>
        /// 如果loc-key中使用了占位符，则在loc-args中指定各参数
        /// </summary>
        [DisplayName("如果loc-key中使用了占位符，则在loc-args中指定各参数")]
        [JsonProperty("loc-args", NullValueHandling = NullValueHandling.Ignore)]
        public string[] IocArgs { get; set; }

        /// <summary>
        /// 指定启动界面图片名
        /// </summary>
        [DisplayName("指定启动界面图片名")]
        [JsonProperty("launch-image", NullValueHandling = NullValueHandling.Ignore)]
        public string IaunchImage { get; set; }

        /// <summary>
        /// 对于标题,指定执行按钮所使用的Localizable.strings,仅支持IOS8.2以上版本
        /// </summary>
        [DisplayName("对于标题指定执行按钮所使用的Localizable.strings")]
        [JsonProperty("title-loc-key", NullValueHandling = NullValueHandling.Ignore)]
        public string TitleIocKey { get; set; }

        /// <summary>
        /// 对于标题,如果loc-key中使用的占位符，则在loc-args中指定各参数
        /// </summary>
        [DisplayName("对于标题,如果loc-key中使用的占位符，则在loc-args中指定各参数")]
        [JsonProperty("title-loc-args", NullValueHandling = NullValueHandling.Ignore)]
        public string[] TitleIocArgs { get; set; }

        /// <summary>
        /// 通知子标题
        /// </summary>
        [DisplayName("通知子标题")]
        [JsonProperty("subtitle", NullValueHandling = NullValueHandling.Ignore)]
        public string Subtitle { get; set; }

        /// <summary>
        /// 当前本地化文件中的子标题字符串的关键字
        /// </summary>
        [DisplayName("当前本地化文件中的子标题字符串的关键字")]
        [JsonProperty("subtitle-loc-key", NullValueHandling = NullValueHandling.Ignore)]
        public string SubtitleIocKey { get; set; }

        /// <summary>
        /// 当前本地化子标题内容中需要置换的变量参数
        /// </summary>
        [DisplayName("当前本地化子标题内容中需要置换的变量参数")]
        [JsonProperty("subtitle-loc-args", NullValueHandling = NullValueHandling.Ignore)]
        public string[] SubtitleIocArgs { get; set; }
    }
}
