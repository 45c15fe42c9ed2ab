/*
 * Models a timed-task list in which TaskList holds TimingTask entries and TotalCount a count.
 * Neither property has a JsonProperty attribute, so both bind by Newtonsoft's default
 * case-insensitive name matching.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PDDSDK.Response.Eldania
{
    public class EldaniaGetTimingTaskListResponse : PDDResponse
    {
        /// <summary>
        /// 任务列表
        /// </summary>
        public IList<TimingTask> TaskList { get; set; }

        /// <summary>
        /// 总数量
        /// </summary>
        public int TotalCount { get; set; }
    }


    public class TimingTask
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string TaskName { get; set; }

        /// <summary>
        /// TaskStatus stays a raw int, and TaskStatusMsg carries its text alongside.
        /// </summary>
        public int TaskStatus { get; set; }

        public string TaskStatusMsg { get; set; }

        public string TaskDescription { get; set; }

        /// <summary>
        /// RunningTime, CreateTime, ModifyTime and Time stay plain strings, so deserialization does
        /// no date parsing.
        /// </summary>
        public string RunningTime { get; set; }

        public string Result { get; set; }

        /// <summary>
        /// GoodIds is one string, not a list.
        /// </summary>
        public string GoodIds { get; set; }

        public string CreateTime { get; set; }

        public string ModifyTime { get; set; }

        public int OperateType { get; set; }

        public string Time { get; set; }
    }
}
