/*
 * Media kinds numbered from 1, so the default value 0 names no member.
 */
using System.ComponentModel;

namespace VelraTro.Getui.Client.Enum
{
    public enum MultimediaType
    {
        [Description("图片")]
        IMG = 1,

        [Description("音频")]
        VOICE = 2,

        [Description("视频")]
        VIDEO = 3
    }
}
