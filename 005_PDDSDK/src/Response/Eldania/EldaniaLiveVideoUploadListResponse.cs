/*
 * Models a list of per-good video upload entries read from dataList, each pairing a good id with a
 * Have flag and a VedioId string.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.Response.Eldania
{
    public class EldaniaLiveVideoUploadListResponse : PDDResponse
    {
        [JsonProperty("dataList")]
        public IList<EldaniaLiveVideoUploadData> DataList { get; set; }
    }

    public class EldaniaLiveVideoUploadData
    {
        public long GoodId { get; set; }

        public bool Have { get; set; }

        public string VedioId { get; set; }
    }
}
