/*
 * Base type for API responses. Json.NET binds the code, message and error_response fields through
 * their JsonProperty names, and the class also holds a Body string.
 */
using System;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PDDSDK.Response
{
    [Serializable]
    public abstract class PDDResponse
    {
        /// <summary>
        /// 错误码
        /// </summary>
        [JsonProperty("code")]
        public string Code { get; set; }
        /// <summary>
        /// 错误详细信息
        /// </summary>
        [JsonProperty("message")]
        public string message { get; set; }
        /// <summary>
        /// 响应Body
        /// </summary>

        public string Body { get; set; }
        /// <summary>
        /// 响应错误
        /// </summary>
        [JsonProperty("error_response")]
        public errorResponse errorResponse { get; set; }
    }
}
