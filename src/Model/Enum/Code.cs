/*
 * Response codes from the push service, each with a Chinese description; ToSingleClient acts only
 * on TOKENFAIL and returns the data for every other code.
 */
using System.ComponentModel;

namespace VelraTro.Getui.Client.Model.Enum
{
    public enum Code
    {
        [Description("成功")] SUCCESS = 0,

        [Description("失败")] FAIL = 1,

        /// <summary>
        /// The implicit value follows FAIL, so SERVICEING is 2.
        /// </summary>
        [Description("服务正在启动")] SERVICEING,

        [Description("域名错误")] DOMAINFAIL = 301,

        [Description("url错误")] URLFAIL = 404,

        [Description("方法不支持")] METHODFAIL = 405,

        [Description("token错误/失效")] TOKENFAIL = 10001,

        /// <summary>
        /// Implicit numbering continues from TOKENFAIL: BLACKLIST is 10002 and TOKENOVERRUN 10003.
        /// </summary>
        [Description("appId或ip在黑名单中")] BLACKLIST,

        [Description("每分钟鉴权频率超限")] TOKENOVERRUN,

        [Description("参数不合法")] PARAMFAIL = 20001,

        [Description("定时任务已经执行，无法删除")] TIMEDTASKSING = 22001,

        /// <summary>
        /// TASKSFAIL is 22002, one past TIMEDTASKSING.
        /// </summary>
        [Description("任务无效或定时任务时间不合法")] TASKSFAIL,

        [Description("操作tag失败")] TAGFAIL = 23001,

        [Description("没有推送fast_custom_tag的权限")] FASTCUSTOMTAGPOWER = 30000,

        /// <summary>
        /// From here the members count up from 30000, so CUSTOMTAGPOWER is 30001 and PUSHTAGOVERRUN
        /// 30016; inserting or reordering a member changes the number of every member after it.
        /// </summary>
        [Description("没有修改和删除custom_tag的权限")] CUSTOMTAGPOWER,

        [Description("没有推送定时任务的权限")] TIMEDTASKSPOWER,

        [Description("app/tag 接口无权限，或tag无效")] APPORTAGPOWER,

        [Description("tag每日推送总数超限(VIP用户可根据应用特殊配置)")] TAGGTOVERRUN,

        [Description("tag长度超限(tag长度<32)")] TAGLENOVERRUN,

        [Description("fast_custom_tag次数超过每日推送总数限制(VIP用户可根据应用特殊配置)")] FASTCUSTOMTAGOVERRUN,

        [Description("app/all推送，推送次数超过每日推送总数限制，每日最多推送100次")] APPORALLOVERRUN,

        [Description("list推送次数超过每日推送总数限制，每日最多推送2000000次")] LISTOVERRUN,

        [Description("推送次数超过每日推送总数限制")] GTOVERRUN,

        [Description("app/tag 推送次数超过每日推送总数限制，每日最多推送100次，和接口app/all共享限制")] APPORTAGOVERRUN,

        [Description("设置tag次数超过每日次数限制")] TAGOVERRUN,

        [Description("修改和删除tag 超过每分钟频率限制，每分钟最多操作5次")] UORDTAGOVERRUN,

        [Description("推送fast_custom_tag频率超过每分钟频率限制(VIP用户可根据应用特殊配置)")] FASTCUSTOMTAGGTOVERRUN,

        [Description("app 推送 频率超过每分钟频率限制，每分钟最多操作5次")] APPGTOVERRUN,

        [Description("list推送 频率超过每分钟频率限制")] LISTGTOVERRUN,

        [Description("push/tag tag个数超过限制")] PUSHTAGOVERRUN
    }
}
