/*
 * Models the reply to pdd.refund.reship.agree. PddRefundReturngoodsAgreeResponse reads the
 * "response" object, which holds a RefundAgressResult under "result" plus error_code, error_msg
 * and success fields beside it. The result type is the same one pdd.refund.agree uses, so both
 * replies are read the same way once the nested result is reached.
 */
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
namespace PDDSDK.Response
{
		/// <summary>
		/// 拼多多 pdd.refund.reship.agree 
		/// 卖家线下同意用户申请，并创建售后工单
		///</summary>
		public class PddRefundReturngoodsAgreeResponse : PDDResponse
		{

				#region Properties
				/// <summary>
				/// Null when "response" is missing from the JSON.
				/// </summary>
				private RefundReturngoodsAgreeResponse _response;
				/// <summary>
				/// 申请结果
				/// </summary>
				[JsonProperty("response")]
				public RefundReturngoodsAgreeResponse Response
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _response; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _response = value; }
				}
				#endregion
		}

		/// <summary>
		/// 拼多多 pdd.refund.reship.agree 
		/// 卖家线下同意用户申请，并创建售后工单
		///</summary>
		public class RefundReturngoodsAgreeResponse
		{

				#region Properties
				/// <summary>
				/// May be null when the reply carries only the error fields, so check it before
				/// reading Succ.
				/// </summary>
				private RefundAgressResult _result;
				/// <summary>
				/// 申请退款结果
				/// </summary>
				[JsonProperty("result")]
				public RefundAgressResult Result
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _result; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _result = value; }
				}

				/// <summary>
				/// Kept as text, so callers compare codes as strings rather than numbers.
				/// </summary>
				private string _errorCode;
				/// <summary>
				/// 错误码
				/// </summary>
				[JsonProperty("error_code")]
				public string Error_Code
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _errorCode; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _errorCode = value; }
				}

				private string _errorMsg;
				/// <summary>
				/// 错误信息
				/// </summary>
				[JsonProperty("error_msg")]
				public string Error_Msg
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _errorMsg; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _errorMsg = value; }
				}

				/// <summary>
				/// A string, unlike the bool Succ inside Result, so the two success indicators are
				/// tested in different ways.
				/// </summary>
				private string _success;
				/// <summary>
				/// 是否成功
				/// </summary>
				[JsonProperty("success")]
				public string Success
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _success; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _success = value; }
				}
				#endregion
		}
}
