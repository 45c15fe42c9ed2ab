/*
 * Maps the reply to an extra-logistics upload call: the upload_extra_logistics_response object is
 * read into a nested type that holds one boolean success flag.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class PddOrderUploadExtraLogisticsResponse : PDDResponse
    {
        [JsonProperty("upload_extra_logistics_response")]
        public UploadExtraLogisticsResponse UploadExtraLogisticsResponse { get; set; }
    }

    public class UploadExtraLogisticsResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }
    }
}
