/*
 * Describes a logistics.appendSubOrder call that adds child packages under a parent tracking
 * number, and flattens its three properties into a DYDictionary on request. No checks run here, so
 * each value reaches the dictionary as set.
 */
using System.Collections;
using System.Xml.Serialization;
using System.Collections.Generic;
using DYXDSDK.Common;
using DYSDK.Response.Logistics;

namespace DYSDK.Request.Logistics
{
	/// <summary>
	/// API: logistics.appendSubOrder request
	/// 
	/// 添加子包裹,请保证此母单号成功订阅过物流。且已订阅的物流接口meta信息需为支持新建子包裹否则添加子包裹失败
	/// </summary>
	public class LogisticsAppendSubOrderRequest : IDYRequest<LogisticsAppendSubOrderResponse>
	{
		private string _track_no;
		
		/// <summary>
		/// 母包裹追踪号
		/// </summary>
		public string track_no
		{
			get
			{
				return this._track_no;
			}

			set
			{
				this._track_no = value;
			}
		}
		
		private string _logistics_code;
		
		/// <summary>
		/// 子包裹物流单号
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
		/// The setter keeps any int, including 0 or a negative number. Nothing here enforces the
		/// limit of five, and a value that was never set goes out as 0.
		/// </summary>
		private int _pack_add_quantity;
		
		/// <summary>
		/// 母包裹需要添加的子包裹数量，如填入3则会拆分母包裹最多为3个子包裹。最大仅支持添加5个子包裹
		/// </summary>
		public int pack_add_quantity
		{
			get
			{
				return this._pack_add_quantity;
			}

			set
			{
				this._pack_add_quantity = value;
			}
		}

		#region IDYRequest Members

		public string GetApiName()
		{
			return "logistics.appendSubOrder";
		}

		public string GetMethod()
		{
			return "tiktok.logistics.appendSubOrder";
		}

		/// <summary>
		/// The entries are added in the same order as the properties, and the int is added without
		/// being converted here.
		/// </summary>
		public IDictionary<string, string> GetParameters()
		{
			DYDictionary parameters = new DYDictionary();
			parameters.Add("track_no", this.track_no);
			parameters.Add("logistics_code", this.logistics_code);
			parameters.Add("pack_add_quantity", this.pack_add_quantity);
			return parameters;
		}

		#endregion
	}
}
