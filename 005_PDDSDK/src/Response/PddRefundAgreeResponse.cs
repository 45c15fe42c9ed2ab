/*
 * Models the reply to pdd.refund.agree as three nested levels. PddRefundAgreeResponse reads
 * "response", RefundAgressResponse reads "result", and RefundAgressResult holds the after-sales
 * id, order number, message and success flag. RefundAgressResult is also used by the reship-agree
 * response, so a change to its keys affects both calls. Every property maps one JSON key through
 * JsonProperty to a private field.
 */
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace PDDSDK.Response
{
		/// <summary>
		/// 拼多多 pdd.refund.agree
		/// 卖家同意售后退款
		///</summary>
		public class PddRefundAgreeResponse : PDDResponse
		{

				#region Properties
				/// <summary>
				/// Either level may be null if its key is missing, so reach the result as
				/// Response?.Result before reading Succ.
				/// </summary>
				private RefundAgressResponse _response;
				/// <summary>
				/// 退款信息
				/// </summary>
				[JsonProperty("response")]
				public RefundAgressResponse Response
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _response; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _response = value; }
				}
				#endregion
		}

		/// <summary>
		/// 拼多多 pdd.refund.agree
		/// 卖家同意售后退款
		///</summary>
		public class RefundAgressResponse
		{

				#region Properties
				private RefundAgressResult _result;
				/// <summary>
				/// 退款结果
				/// </summary>
				[JsonProperty("result")]
				public RefundAgressResult Result
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _result; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _result = value; }
				}
				#endregion
		}

		/// <summary>
		/// 拼多多 pdd.refund.agree
		/// 卖家同意售后退款
		///</summary>
		public class RefundAgressResult
		{

				#region Properties

				/// <summary>
				/// Long id; it stays 0 when the key is absent.
				/// </summary>
				private long _afterSalesId;
				/// <summary>
				/// 售后单ID
				/// </summary>
				[JsonProperty("after_sales_id")]
				public long After_Sales_Id
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _afterSalesId; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _afterSalesId = value; }
				}

				/// <summary>
				/// Read from the same result object as Succ, so the text belongs to that outcome;
				/// null when the key is absent.
				/// </summary>
				private string _message;
				/// <summary>
				/// 错误信息
				/// </summary>
				[JsonProperty("message")]
				public string Message
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _message; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _message = value; }
				}

				private string _orderSn;
				/// <summary>
				/// 订单编号
				/// </summary>
				[JsonProperty("order_sn")]
				public string Order_Sn
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _orderSn; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _orderSn = value; }
				}

				/// <summary>
				/// Defaults to false when the key is missing, so false alone does not prove the
				/// refund was rejected; check Message as well.
				/// </summary>
				private bool _succ;
				/// <summary>
				/// 是否成功
				/// </summary>
				[JsonProperty("succ")]
				public bool Succ
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _succ; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _succ = value; }
				}
				#endregion
		}
}
