/*
 * Fetches the list of available waybill layouts. The class has no properties, so GetParameters
 * returns a fresh empty DYDictionary, and GetMethod reports "POST" where most other requests here
 * give a dotted method name.
 */
using System.Collections;
using System.Xml.Serialization;
using System.Collections.Generic;
using DYXDSDK.Common;
using DYSDK.Response.Logistics;

namespace DYSDK.Request.Logistics
{
	/// <summary>
	/// API: logistics.getDesignTemplateList request
	/// 
	/// 获取电子面单当前电子面单商家的电子面单可用的版面列表
	/// </summary>
	public class LogisticsGetDesignTemplateListRequest : IDYRequest<LogisticsGetDesignTemplateListResponse>
	{
		#region IDYRequest Members

		public string GetApiName()
		{
			return "logistics.getDesignTemplateList";
		}

		public string GetMethod()
		{
			return "POST";
		}

		public IDictionary<string, string> GetParameters()
		{
			return new DYDictionary();
		}

		#endregion
	}
}
