using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace VelraTro.Getui.Client.Request
{
    /// <summary>
    /// One vendor-specific extension entry. Key and Value are both required. Value is typed object
    /// so it can carry a string, a number or a bool, and it is written with whatever JSON type it
    /// holds. Constraint is optional and is omitted when null.
    /// </summary>
    public class Options
    {
        /// <summary>
        /// 扩展内容对应厂商通道设置如
        /// none 不设置 华为  
        /// 符合中国版Android Q 自分类的需要 vivo 
        /// 额外关闭3级弹窗 oppo 
        /// 需要点亮锁屏 小米
        /// 降低1级展示优先级 魅族
        /// </summary>
        [DisplayName("扩展内容对应厂商通道设置如")]
        [JsonProperty("constraint", NullValueHandling = NullValueHandling.Ignore)]
        public string Constraint { get; set; }

        /// <summary>
        /// 厂商内容扩展字段,单个厂商特有字段
        /// key 如下
        /// 华为:channel # 华为分类需要支持的特定参数 
        /// vivo:classification # vivo分类需要支持的特定参数  
        /// 不开启3级弹窗 ,oppo#oppo不开启3级弹窗需要支持的特定参数 
        /// 小米:vibrate # 打开锁屏 #小米额外点亮锁屏需要支持的特定参数 
        /// (long, quiet) 
        /// 魅族:notifyLevel # 魅族继承原有通知栏权重配置需要支持的特定参数值
        /// </summary>
        [DisplayName("厂商内容扩展字段,单个厂商特有字段")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("key", NullValueHandling = NullValueHandling.Ignore)]
        public string Key { get; set; }

        /// <summary>
        /// 厂商内容扩展字段,单个厂商特有字段
        /// key 如下
        /// 华为:"3"# 华为分类需要支持的特定参数 "OA"
        /// vivo:4 # vivo分类需要支持的特定参数 15
        /// 不开启3级弹窗 ,1# oppo不开启3级弹窗需要支持的特定参数 
        /// 小米:true # 打开锁屏  # 小米额外点亮锁屏需要支持的特定参数 
        /// (5,1280,1,2)
        /// 魅族：1 # 魅族继承原有通知栏权重配置需要支持的特定参数值
        /// </summary>
        [DisplayName("厂商内容扩展字段,单个厂商特有字段")]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty("value", NullValueHandling = NullValueHandling.Ignore)]
        public object Value { get; set; }
    }
}
