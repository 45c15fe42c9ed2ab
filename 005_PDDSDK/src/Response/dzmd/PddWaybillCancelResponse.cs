/*
 * Maps the reply to a waybill cancel request: PddWaybillCancelResponse extends PDDResponse and
 * exposes the nested "pdd_waybill_cancel_response" object as Response.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response.dzmd
{ 
	/// <summary>
	/// 取消运单号
	/// </summary>
	public class PddWaybillCancelResponse : PDDResponse
	{
		/// <summary>
		/// 响应结果
        /// </summary> 
         [JsonProperty("pdd_waybill_cancel_response")]
         public pdd_waybill_cancel_response Response { get; set; }
    }  
    /// <summary>
    /// cancel_result is plain text, so a value outside the listed three is kept as it is and does
    /// not stop deserialization.
    /// </summary>
    public class pdd_waybill_cancel_response 
	{
        /// <summary>
        /// 取消结果 FAIL，SUCCESS，PROCESSING
        /// </summary>
        [JsonProperty("cancel_result")]
        public string cancel_result { get; set; }
    }


}
