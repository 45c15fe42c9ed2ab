/*
 * Wraps the cloud-print reply: the JSON object under pdd_cloudprint_customares_get_response is
 * deserialized into a nested type of the same name and kept in a private backing field.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response.dzmd
{
    /// <summary>
    /// 推荐区发件人
    /// </summary>
    public class PddCloudPrintCustomaresGetResponse : PDDResponse
    {
        private pdd_cloudprint_customares_get_response _pdd_cloudprint_customares_get_response;

        /// <summary>
        /// The property and its type share one name, which C# allows; the compiler resolves each
        /// use by context.
        /// </summary>
        [JsonProperty("pdd_cloudprint_customares_get_response")]
        public pdd_cloudprint_customares_get_response pdd_cloudprint_customares_get_response
        {
            get { return _pdd_cloudprint_customares_get_response; }
            set { _pdd_cloudprint_customares_get_response = value; }
        }
    }
}
