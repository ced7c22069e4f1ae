/*
 * Maps a reply's "taskid" field to the Taskid property.
 */
using VelraTro.Model;
using Newtonsoft.Json;
using System.ComponentModel;

namespace VelraTro.Getui.Client.Response
{
    public class TaskResponse : IResponse
    {
        /// <summary>
        /// 任务编号
        /// </summary>
        [DisplayName("任务编号")]
        [JsonProperty("taskid")]

        public string Taskid { get; set; }
    }
}
