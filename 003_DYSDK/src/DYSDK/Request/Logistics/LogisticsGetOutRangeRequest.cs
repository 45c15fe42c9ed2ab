/*
 * Carries the four inputs of the logistics.getOutRange check, which asks whether delivery from a
 * sender address to a receiver address is out of range for a courier. It hands them to the client
 * as one flat dictionary.
 */
using System.Collections;
using System.Xml.Serialization;
using System.Collections.Generic;
using DYXDSDK.Common;
using DYSDK.Response.Logistics;

namespace DYSDK.Request.Logistics
{
	/// <summary>
	/// API: logistics.getOutRange request
	/// 
	/// 查询是否超限
	/// </summary>
	public class LogisticsGetOutRangeRequest : IDYRequest<LogisticsGetOutRangeResponse>
	{
		private string _logistics_code;
		
		/// <summary>
		/// 快递商编码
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
		/// Both addresses are single opaque strings. The class neither parses nor validates them,
		/// so any structure they need is up to the caller.
		/// </summary>
		private string _sender_address;
		
		/// <summary>
		/// 发货地址
		/// </summary>
		public string sender_address
		{
			get
			{
				return this._sender_address;
			}

			set
			{
				this._sender_address = value;
			}
		}
		
		private string _receiver_address;
		
		/// <summary>
		/// 收货地址
		/// </summary>
		public string receiver_address
		{
			get
			{
				return this._receiver_address;
			}

			set
			{
				this._receiver_address = value;
			}
		}
		
		/// <summary>
		/// A type that was never set stays 0 and is still added in GetParameters, so every request
		/// carries a query type.
		/// </summary>
		private int _type;
		
		/// <summary>
		/// 查询类型
		/// </summary>
		public int type
		{
			get
			{
				return this._type;
			}

			set
			{
				this._type = value;
			}
		}

		#region IDYRequest Members

		public string GetApiName()
		{
			return "logistics.getOutRange";
		}

		public string GetMethod()
		{
			return "tiktok.logistics.getOutRange";
		}

		public IDictionary<string, string> GetParameters()
		{
			DYDictionary parameters = new DYDictionary();
			parameters.Add("logistics_code", this.logistics_code);
			parameters.Add("sender_address", this.sender_address);
			parameters.Add("receiver_address", this.receiver_address);
			parameters.Add("type", this.type);
			return parameters;
		}

		#endregion
	}
}
