/*
 * Per-channel delivery strategy for a push. Each channel pairs a Strategy enum property, which the
 * serializer ignores, with a read-only int? property that the serializer writes. The int is null
 * while the enum stays at 0, so unset channels vanish from the JSON. Set channels carry the enum's
 * number.
 */
using VelraTro.Getui.Client.Enum;
using Newtonsoft.Json;
using System.ComponentModel;

namespace VelraTro.Getui.Client.Request
{
    public class StrategyRequest
    {
        /// <summary>
        /// Set this enum to choose the strategy; Default below is the form that is serialized.
        /// </summary>
        [DisplayName("厂商下发策略选择"), JsonIgnore]
        public Strategy DefaultEnum { get; set; }
        /// <summary>
        /// Computed from DefaultEnum. An unset enum (0, which no Strategy member defines) is left
        /// out of the JSON.
        /// </summary>
        [DisplayName("厂商下发策略选择"), JsonProperty("default", NullValueHandling = NullValueHandling.Ignore)]
        public int? Default => DefaultEnum == 0 ? null : (int)DefaultEnum;

        [DisplayName("ios通道策略"), JsonIgnore]
        public Strategy IosEnum { get; set; }
        /// <summary>
        /// Example: IosEnum = Strategy.GTCHANNE serializes as "ios": 3, while an untouched IosEnum
        /// leaves the key out.
        /// </summary>
        [DisplayName("ios通道策略"), JsonProperty("ios", NullValueHandling = NullValueHandling.Ignore)]
        public int? Ios => IosEnum == 0 ? null : (int)IosEnum;

        [DisplayName("st通道策略"), JsonIgnore]
        public Strategy StEnum { get; set; }
        [DisplayName("st通道策略"), JsonProperty("st", NullValueHandling = NullValueHandling.Ignore)]
        public int? St => StEnum == 0 ? null : (int)StEnum;

        [DisplayName("hw通道策略"), JsonIgnore]
        public Strategy HwEnum { get; set; }
        /// <summary>
        /// Only 0 is filtered, so a value cast into HwEnum that no member defines, such as 7, goes
        /// out unchanged as "hw": 7.
        /// </summary>
        [DisplayName("hw通道策略"), JsonProperty("hw", NullValueHandling = NullValueHandling.Ignore)]
        public int? Hw => HwEnum == 0 ? null : (int)HwEnum;

        [DisplayName("xm通道策略"), JsonIgnore]
        public Strategy XmEnum { get; set; }
        [DisplayName("xm通道策略"), JsonProperty("xm", NullValueHandling = NullValueHandling.Ignore)]
        public int? Xm => XmEnum == 0 ? null : (int)XmEnum;

        [DisplayName("vv通道策略"), JsonIgnore]
        public Strategy VvEnum { get; set; }
        [DisplayName("vv通道策略"), JsonProperty("vv", NullValueHandling = NullValueHandling.Ignore)]
        public int? Vv => VvEnum == 0 ? null : (int)VvEnum;

        [DisplayName("mz通道策略"), JsonIgnore]
        public Strategy MzEnum { get; set; }
        [DisplayName("mz通道策略"), JsonProperty("mz", NullValueHandling = NullValueHandling.Ignore)]
        public int? Mz => MzEnum == 0 ? null : (int)MzEnum;

        [DisplayName("op通道策略"), JsonIgnore]
        public Strategy OpEnum { get; set; }
        /// <summary>
        /// Each channel's JSON key comes from its JsonProperty name, not from the property name.
        /// </summary>
        [DisplayName("op通道策略"), JsonProperty("op", NullValueHandling = NullValueHandling.Ignore)]
        public int? Op => OpEnum == 0 ? null : (int)OpEnum;
    }
}
