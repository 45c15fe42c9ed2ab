/*
 * Card verification outcome as one flag. With no JsonProperty, Json.NET binds Success by its name,
 * and it stays false if the key is absent.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response.Eldania
{
    public class EldaniaVerifyCardInfoResponse : PDDResponse
    {
        /// <summary>
        /// true-成功，false-失败
        /// </summary>
        public bool Success { get; set; }
    }
}
