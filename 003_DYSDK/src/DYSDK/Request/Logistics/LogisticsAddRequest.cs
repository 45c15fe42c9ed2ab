/*
 * Collects the arguments for the logistics.add call, which registers shipment details for an
 * order, and exposes them through the IDYRequest members. The values are copied into a
 * DYDictionary only when GetParameters runs, so a property changed after that call does not alter
 * a dictionary that was already built. Unlike the multi-pack request, the address id here is an
 * int.
 */
using System.Collections;
using System.Xml.Serialization;
using System.Collections.Generic;
using DYXDSDK.Common;
using DYSDK.Response.Logistics;

namespace DYSDK.Request.Logistics
{
	/// <summary>
	/// API: logistics.add request
	/// 
	/// 订阅获取物流信息，实时状态推送推送失败会再推送
	/// </summary>
	public class LogisticsAddRequest : IDYRequest<LogisticsAddResponse>
	{
		private string _order_id;
		
		/// <summary>
		/// 订单ID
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
		/// Several ids go into one comma-separated string that is passed through unsplit, so
		/// "A1,A2" stays a single parameter value.
		/// </summary>
		private string _logistics_id;
		
		/// <summary>
		/// 物流信息ID，如果有多个通过逗号分隔
		/// </summary>
		public string logistics_id
		{
			get
			{
				return this._logistics_id;
			}

			set
			{
				this._logistics_id = value;
			}
		}
		
		private string _company;
		
		/// <summary>
		/// 物流公司
		/// </summary>
		public string company
		{
			get
			{
				return this._company;
			}

			set
			{
				this._company = value;
			}
		}
		
		private string _company_code;
		
		/// <summary>
		/// 物流公司编码
		/// </summary>
		public string company_code
		{
			get
			{
				return this._company_code;
			}

			set
			{
				this._company_code = value;
			}
		}
		
		private string _logistics_code;
		
		/// <summary>
		/// 物流号，如果有多个通过逗号分隔
		/// </summary>
		public string logistics_code
		{
			get
			{
				return this._logistics_code;
			}

			set
			{
				this._logistics_code = value;
			}
		}
		
		/// <summary>
		/// The two refund flags are separate fields. Setting one never updates the other, so the
		/// caller decides whether they agree.
		/// </summary>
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
		
		/// <summary>
		/// As an int this is 0 when the caller never sets it, and GetParameters still sends that 0.
		/// An address that was never set therefore cannot be told apart from an id of 0.
		/// </summary>
		private int _address_id;
		
		/// <summary>
		/// 发货地址id
		/// </summary>
		public int address_id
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

		#region IDYRequest Members

		public string GetApiName()
		{
			return "logistics.add";
		}

		public string GetMethod()
		{
			return "POST";
		}

		/// <summary>
		/// Adds nine entries, one per property. The strings may be null, but the two bool flags and
		/// the int address always carry a value (false, false and 0 by default), so all three
		/// appear in every request.
		/// </summary>
		public IDictionary<string, string> GetParameters()
		{
			DYDictionary parameters = new DYDictionary();
			parameters.Add("order_id", this.order_id);
			parameters.Add("logistics_id", this.logistics_id);
			parameters.Add("company", this.company);
			parameters.Add("company_code", this.company_code);
			parameters.Add("logistics_code", this.logistics_code);
			parameters.Add("is_refund_reject", this.is_refund_reject);
			parameters.Add("is_reject_refund", this.is_reject_refund);
			parameters.Add("serial_number_list", this.serial_number_list);
			parameters.Add("address_id", this.address_id);
			return parameters;
		}

		#endregion
	}
}
