/*
 * iOS push kinds; with no explicit values, NOTIFY is 0 and VOIP 1.
 */
using System.ComponentModel;

namespace VelraTro.Getui.Client.Enum
{
    public enum IosType
    {
        [Description("notify")]
        NOTIFY,

        [Description("voip")]
        VOIP
    }
}
