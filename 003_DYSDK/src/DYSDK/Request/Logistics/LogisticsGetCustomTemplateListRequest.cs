/*
 * Asks for the merchant's custom templates for one courier, named by logistics_code, and passes
 * that single value through unchanged.
 */
using System.Collections;
using System.Xml.Serialization;
using System.Collections.Generic;
using DYXDSDK.Common;
using DYSDK.Response.Logistics;

namespace DYSDK.Request.Logistics
{
	/// <summary>
	/// API: logistics.getCustomTemplateList request
	/// 
	/// 获取商家自定义模板列表
	/// </summary>
	public class LogisticsGetCustomTemplateListRequest : IDYRequest<LogisticsGetCustomTemplateListResponse>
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

		#region IDYRequest Members

		public string GetApiName()
		{
			return "logistics.getCustomTemplateList";
		}

		public string GetMethod()
		{
			return "tiktok.logistics.getCustomTemplateList";
		}

		/// <summary>
		/// Only logistics_code is added. If it was never set, the entry holds null, and this method
		/// does not reject that case.
		/// </summary>
		public IDictionary<string, string> GetParameters()
		{
			DYDictionary parameters = new DYDictionary();
			parameters.Add("logistics_code", this.logistics_code);
			return parameters;
		}

		#endregion
	}
}
