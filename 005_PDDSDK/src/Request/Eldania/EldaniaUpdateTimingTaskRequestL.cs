using Newtonsoft.Json;
using PDDSDK.Response.Eldania;
using System.Collections.Generic;

namespace PDDSDK.Request.Eldania
{
    /// <summary>
    /// Switches a timing task on or off through "pdd.eldania.update.timing.task". All four values
    /// are always added.
    /// </summary>
    public class EldaniaUpdateTimingTaskRequestL : IPDDRequest<EldaniaUpdateTimingTaskResponse>
    {


        //<summary>
        // Gets or sets mallId
        //</summary>


        public long MallId{ get; set; }

        //<summary>
        // Gets or sets source
        //</summary>


        public int Source{ get; set; }

        //<summary>
        // Gets or sets taskId
        //</summary>


        public long TaskId{ get; set; }

        //<summary>
        // Gets or sets status
        //0关闭  1开启
        //</summary>


        public int Status{ get; set; }

        public string GetApiName()
        {
            return "pdd.eldania.update.timing.task";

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
            // Nothing here limits Status to 0 or 1. Any int is sent as given.
            parameters.Add("status", Status);
            return parameters;

        }
    }
}
