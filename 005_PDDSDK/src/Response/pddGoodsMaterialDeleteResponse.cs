/*
 * Holds the reply to a goods material delete call, which Newtonsoft.Json fills from the response
 * JSON. Both flags are kept as text, not as booleans.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class pddGoodsMaterialDeleteResponse: PDDResponse
    {

        /// <summary>
        /// 请求结果。success true：请求成功，false：请求失败
        /// </summary>
        [JsonProperty("result")]
        public string result
        {
            get;
            set;
        }

        /// <summary>
        /// 素材删除结果。success true：素材删除成功，false：素材删除失败
        /// </summary>
        [JsonProperty("success")]
        public string success
        {
            // Callers compare this flag as a string, so its letter case matters.
            get;
            set;
        }
    }
}
