/*
 * Push settings serialized with Newtonsoft.Json, where every field left null is dropped from the
 * JSON; the batch sends in ToSingleClient set only Ttl.
 */
using VelraTro.Model;
using Newtonsoft.Json;
using System.ComponentModel;

namespace VelraTro.Getui.Client.Request
{
    public class SettingRequest : IRequest
    {
        /// <summary>
        /// An unset field is null and left out of the JSON.
        /// </summary>
        [DisplayName("消息离线时间设置"), JsonProperty("ttl", NullValueHandling = NullValueHandling.Ignore)]
        public int? Ttl { get; set; }

        /// <summary>
        /// A null strategy leaves out the whole object; a set one nests StrategyRequest, which in
        /// turn leaves out its own unset channels.
        /// </summary>
        [DisplayName("厂商通道策略"), JsonProperty("strategy", NullValueHandling = NullValueHandling.Ignore)]
        public StrategyRequest Strategy { get; set; }

        [DisplayName("定速推送"), JsonProperty("speed", NullValueHandling = NullValueHandling.Ignore)]
        public int? Speed { get; set; }

        [DisplayName("定时推送时间"), JsonProperty("schedule_time", NullValueHandling = NullValueHandling.Ignore)]
        public int? ScheduleTime { get; set; }
    }
}
