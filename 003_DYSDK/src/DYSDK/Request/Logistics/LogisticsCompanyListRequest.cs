/*
 * Requests the list of logistics companies. The call takes no arguments, so GetParameters returns
 * a new empty DYDictionary each time, and only the API name and method identify the request.
 */
using System.Collections;
using System.Xml.Serialization;
using System.Collections.Generic;
using DYXDSDK.Common;
using DYSDK.Response.Logistics;

namespace DYSDK.Request.Logistics
{
	/// <summary>
	/// API: logistics.companyList request
	/// 
	/// 物流公司列表
	/// </summary>
	public class LogisticsCompanyListRequest : IDYRequest<LogisticsCompanyListResponse>
	{
		#region IDYRequest Members

		public string GetApiName()
		{
			return "logistics.companyList";
		}

		public string GetMethod()
		{
			return "tiktok.logistics.companylist";
		}

		public IDictionary<string, string> GetParameters()
		{
			return new DYDictionary();
		}

		#endregion
	}
}
