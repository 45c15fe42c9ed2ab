/*
 * Models the reply to an address update. The outer type reads the response key, whose object holds
 * a success flag, an error code and message, and a nested result.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class PddOrderUpdateAddressResponse:PDDResponse
    {
        [JsonProperty("response")]
        public OrderUpdateAddressResponse Response { get; set; }
    }

    /// <summary>
    /// ErrorCode and ErrorMsg map camelCase keys, unlike the snake_case keys used by the other
    /// properties. Success reads as false when the key is absent.
    /// </summary>
    public class OrderUpdateAddressResponse
    {
        /// <summary>
        /// 操作结果
        /// </summary>
        [JsonProperty("result")]
        public OrderUpdateAddressResult Result { get; set; }

        /// <summary>
        /// 是否操作成功
        /// </summary>
        [JsonProperty("success")]
        public bool Success { get; set; }

        /// <summary>
        /// 错误代码
        /// </summary>
        [JsonProperty("errorCode")]
        public string ErrorCode { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        [JsonProperty("errorMsg")]
        public string ErrorMsg { get; set; }
    }

    /// <summary>
    /// Nested under result; Msg and Order_Sn stay null when the JSON leaves them out.
    /// </summary>
    public class OrderUpdateAddressResult
    {
        [JsonProperty("msg")]
        public string Msg { get; set; }

        [JsonProperty("order_sn")]
        public string Order_Sn { get; set; }
    }
}
