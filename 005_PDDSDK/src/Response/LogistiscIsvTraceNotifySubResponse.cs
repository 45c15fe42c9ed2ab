/*
 * Wraps the result of the trace subscription call pdd.logistics.isv.trace.notify.sub. The
 * PDDResponse subclass pulls the object under "logistics_isv_trace_notify_sub", and that object
 * carries one boolean success flag.
 */
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace PDDSDK.Response
{
		/// <summary>
		/// 拼多多 pdd.logistics.isv.trace.notify.sub
		/// 物流轨迹订阅
		/// </summary>
		public class PddLogisticsIsvTraceNotifySubResponse : PDDResponse
		{

				#region Properties
				/// <summary>
				/// Null when the wrapper key is missing, so check it before reading Is_Success.
				/// </summary>
				private LogisticsIsvTraceNotifySub _response;
				/// <summary>
				/// 订阅结果
				/// </summary>
				[JsonProperty("logistics_isv_trace_notify_sub")]
				public LogisticsIsvTraceNotifySub Response
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _response; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _response = value; }
				}

				#endregion
		}

		/// <summary>
		/// 拼多多 pdd.logistics.isv.trace.notify.sub
		/// 物流轨迹订阅 出參
		/// </summary>
		public class LogisticsIsvTraceNotifySub
		{
				#region Properties

				/// <summary>
				/// Defaults to false when is_success is missing, so a missing flag reads the same
				/// as a failed subscription.
				/// </summary>
				private bool _isSuccess;
				/// <summary>
				/// 是否成功
				/// </summary>
				[JsonProperty("is_success")]
				public bool Is_Success
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _isSuccess; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _isSuccess = value; }
				}

				#endregion
		}
}
