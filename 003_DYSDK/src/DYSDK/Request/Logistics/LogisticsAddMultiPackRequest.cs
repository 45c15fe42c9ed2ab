/*
 * Holds the arguments of the logistics.addMultiPack call as plain properties and turns them into a
 * parameter dictionary for the SDK client. Callers set the properties first, then the client reads
 * GetApiName, GetMethod and GetParameters. Nothing is checked or changed on the way, so each value
 * reaches the dictionary exactly as it was set.
 */
using System.Collections;
using System.Xml.Serialization;
using System.Collections.Generic;
using DYXDSDK.Common;
using DYSDK.Response.Logistics;

namespace DYSDK.Request.Logistics
{
	/// <summary>
	/// API: logistics.addMultiPack request
	/// 
	/// 订阅获取物流信息，可实现多次拆分单后，再合单。注：下单，下子单，合单返回的物流信息存到一个物流单号上。
	/// </summary>
	public class LogisticsAddMultiPackRequest : IDYRequest<LogisticsAddMultiPackResponse>
	{
		private string _order_id;
		
		/// <summary>
		/// 拆分后的主订单ID，订阅物流时返回的订单id
		/// </summary>
		public string order_id
		{
			get
			{
				return this._order_id;
			}

			set
			{
				this._order_id = value;
			}
		}
		
		/// <summary>
		/// Stored as one raw string, so the caller must build the ^ and | separated layout. The
		/// class never splits it or counts the sub-packs, so nothing here checks the limit of five.
		/// </summary>
		private string _pack_list;
		
		/// <summary>
		/// 拆单信息参数，最大至拆为5个子单，格式为：物流信息参数^物流信息参数|物流信息参数^物流信息参数|物流信息参数，逗号左边为物流参数，逗号右边为子包裹id列表(用逗号分开)，子订单id为空时，只对主订单进行操作，决策用时间为发单的10s开始
		/// </summary>
		public string pack_list
		{
			get
			{
				return this._pack_list;
			}

			set
			{
				this._pack_list = value;
			}
		}
		
		/// <summary>
		/// As a bool this is false until it is set, so it is always sent, even when the caller only
		/// sets is_refund_reject.
		/// </summary>
		private bool _is_reject_refund;
		
		/// <summary>
		/// new-新参数含义与以上参数中的is_refund_reject相反，老参数允许继续使用与以前含义 
		/// modified-新参数值如果与老参数传入的值一致，开放平台以新参数传的值为准 
		/// 是否拒绝退单操作,默认false|true:拒绝用户发起退单操作   false: 不拒绝用户发起退单操作
		/// </summary>
		public bool is_reject_refund
		{
			get
			{
				return this._is_reject_refund;
			}

			set
			{
				this._is_reject_refund = value;
			}
		}
		
		private string _request_id;
		
		/// <summary>
		/// 请求id,作用：1、区分不同请求 2、请求接口时，可以根据request_id的值查询请求状态
		/// </summary>
		public string request_id
		{
			get
			{
				return this._request_id;
			}

			set
			{
				this._request_id = value;
			}
		}
		
		private string _address_id;
		
		/// <summary>
		/// 发货地址ID
		/// </summary>
		public string address_id
		{
			get
			{
				return this._address_id;
			}

			set
			{
				this._address_id = value;
			}
		}
		
		private string _serial_number_list;
		
		/// <summary>
		/// 发货批次列表，暂不支持，先透传接收3期保留
		/// </summary>
		public string serial_number_list
		{
			get
			{
				return this._serial_number_list;
			}

			set
			{
				this._serial_number_list = value;
			}
		}
		
		private bool _is_refund_reject;
		
		/// <summary>
		/// old-老参数允许继续使用与以前含义新参数含义与以上参数中的is_reject_refund相反，老参数允许继续使用与以前含义 
		/// modified-新参数值如果与老参数传入的值一致，开放平台以新参数传的值为准 
		/// 是否拒绝退单操作,默认false|true:拒绝用户发起退单操作   false: 不拒绝用户发起退单操作
		/// </summary>
		public bool is_refund_reject
		{
			get
			{
				return this._is_refund_reject;
			}

			set
			{
				this._is_refund_reject = value;
			}
		}

		#region IDYRequest Members

		public string GetApiName()
		{
			return "logistics.addMultiPack";
		}

		public string GetMethod()
		{
			return "tiktok.logistics.addmultipack";
		}

		/// <summary>
		/// Adds all seven properties in a fixed order. Null strings are passed to Add as they are,
		/// and this method adds the two bool flags without converting them, so both refund flags go
		/// out on every request.
		/// </summary>
		public IDictionary<string, string> GetParameters()
		{
			DYDictionary parameters = new DYDictionary();
			parameters.Add("order_id", this.order_id);
			parameters.Add("pack_list", this.pack_list);
			parameters.Add("request_id", this.request_id);
			parameters.Add("address_id", this.address_id);
			parameters.Add("serial_number_list", this.serial_number_list);
			parameters.Add("is_refund_reject", this.is_refund_reject);
			parameters.Add("is_reject_refund", this.is_reject_refund);
			return parameters;
		}

		#endregion
	}
}
