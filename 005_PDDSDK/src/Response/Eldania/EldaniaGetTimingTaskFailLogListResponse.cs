/*
 * Models a list of failed timed-task log entries, with TotalCount and DataList read from the keys
 * totalCount and dataList. Each entry pairs a numeric good id with a result string, read from
 * goodId and result.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.Response.Eldania
{
    public class EldaniaGetTimingTaskFailLogListResponse : PDDResponse
    {
        [JsonProperty("totalCount")]
        public int TotalCount { get; set; }

        [JsonProperty("dataList")]
        public IList<GetTimingTaskFailLogResponse> DataList { get; set; }

    }


    public class GetTimingTaskFailLogResponse
    {

        [JsonProperty("goodId")]
        public long GoodId { get; set; }

        [JsonProperty("result")]
        public string Result { get; set; }

    }

}
