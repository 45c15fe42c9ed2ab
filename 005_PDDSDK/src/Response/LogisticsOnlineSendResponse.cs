/*
 * PddLogisticsOnlineSendResponse extends PDDResponse with the body of the
 * pdd.logistics.online.send reply. Json.NET reads that body from "logistics_online_send_response"
 * into a LogisticsOnlineSendResponse, which holds the success flag and the order number.
 */
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace PDDSDK.Response
{
		/// <summary>
		/// 拼多多 pdd.logistics.online.send
		/// 订单发货
		/// </summary>
		public class PddLogisticsOnlineSendResponse : PDDResponse
		{

				#region Properties
				/// <summary>
				/// Null when the reply lacks the wrapper key, so check it before reading
				/// Is_Success.
				/// </summary>
				private LogisticsOnlineSendResponse _response;
				/// <summary>
				/// 发货结果
				/// </summary>
				[JsonProperty("logistics_online_send_response")]
				public LogisticsOnlineSendResponse Response
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _response; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _response = value; }
				}

				#endregion
		}

		/// <summary>
		/// 拼多多 pdd.logistics.online.send 
		/// 订单发货 出参
		/// </summary>
		public class LogisticsOnlineSendResponse
		{

				#region Properties


				/// <summary>
				/// Typed as string here, unlike the bool flags of the other responses, so success
				/// must be tested by comparing text.
				/// </summary>
				private string _isSuccess;
				/// <summary>
				/// 是否成功
				/// </summary>
				[JsonProperty("is_success")]
				public string Is_Success
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _isSuccess; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _isSuccess = value; }
				}

				private string _orderSn;
				/// <summary>
				/// 订单号
				/// </summary>
				[JsonProperty("order_sn")]
				public string Order_Sn
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _orderSn; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _orderSn = value; }
				}

				#endregion
		}
}
