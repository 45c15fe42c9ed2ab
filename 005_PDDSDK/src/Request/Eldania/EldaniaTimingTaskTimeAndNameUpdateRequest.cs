using Newtonsoft.Json;
using PDDSDK.Response.Eldania;
using System.Collections.Generic;

namespace PDDSDK.Request.Eldania
{
    /// <summary>
    /// Request for "pdd.eldania.timing.task.time.and.name.update". Every property is sent on each
    /// call, so an unset number goes out as 0 and an unset string as null.
    /// </summary>
    public class EldaniaTimingTaskTimeAndNameUpdateRequest : IPDDRequest<EldaniaTimingTaskTimeAndNameUpdateResponse>
    {


        //<summary>
        // Gets or sets mallId
        // 商户ID
        //</summary>


        public long MallId{ get; set; }

        //<summary>
        // Gets or sets source
        // 来源，默认为2
        //</summary>


        public int Source{ get; set; }

        //<summary>
        // Gets or sets taskId
        // 视觉库发布任务ID
        //</summary>


        public long TaskId{ get; set; }

        //<summary>
        // Gets or sets name
        // 任务名称
        //</summary>


        public string Name{ get; set; }

        //<summary>
        // Gets or sets time
        // 视觉库发布任务时间：'yyyy-MM-dd HH:mm:ss'格式的字符串
        //</summary>


        public string Time{ get; set; }

        public string GetApiName()
        {
            return "pdd.eldania.timing.task.time.and.name.update";

        }

        public string GetMethod()
        {
            return "POST";

        }

        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();

            parameters.Add("mall_id", MallId);
            parameters.Add("source", Source);
            parameters.Add("task_id", TaskId);
            parameters.Add("name", Name);
            // Time is passed through as the caller wrote it, with no parsing or formatting here,
            // so it must already be in 'yyyy-MM-dd HH:mm:ss' form.
            parameters.Add("time", Time);
            return parameters;

        }
    }
}
