/*
 * Binds the error fields of a failed reply through Newtonsoft.Json, mapping the keys error_code,
 * error_msg, sub_code and sub_msg onto these properties by their attribute names.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class errorResponse
    {
        /// <summary>
        /// 错误代码
        /// </summary>
        [JsonProperty("error_code")]
        public string error_code
        {
            // Any of these keys that is missing from the JSON leaves its property null.
            get;
            set;
        }

        /// <summary>
        /// 错误代码描述
        /// </summary>
        [JsonProperty("error_msg")]
        public string error_msg
        {
            get;
            set;
        }

        /// <summary>
        /// 子错误代码
        /// </summary>
        [JsonProperty("sub_code")]
        public string Sub_Code
        {
            get;
            set;
        }

        /// <summary>
        /// 子错误代码描述
        /// </summary>
        [JsonProperty("sub_msg")]
        public string Sub_Msg
        {
            get;
            set;
        }
    }
}
