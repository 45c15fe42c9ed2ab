/*
 * Reads a list of per-good counts from the JSON key dataList into a PDDResponse subclass.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.Response.Eldania
{
    /// <summary>
    /// 拉新成员数量
    /// </summary>
    public class EldaniaFissionGoodRecordCountGetResponse : PDDResponse
    {
        [JsonProperty("dataList")]
        public IList<EldaniaFissionGoodRecordCountInfo> DataList { get; set; }

    }


    /// <summary>
    /// These properties have no JsonProperty attribute, so Newtonsoft binds them by its default
    /// case-insensitive name matching.
    /// </summary>
    public class EldaniaFissionGoodRecordCountInfo
    {
        public string GoodId { get; set; }

        public int FissionCount { get; set; }

        public int SplitCount { get; set; }
    }
}
