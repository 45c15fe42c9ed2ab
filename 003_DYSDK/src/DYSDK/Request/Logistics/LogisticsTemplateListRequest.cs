using System.Collections.Generic;
using DYXDSDK.Common;
using DYSDK.Response.Logistics;
namespace DYSDK.Request.Logistics
{
	///<summary>
	///LogisticsTemplateListRequest
	///</summary>
	public class LogisticsTemplateListRequest: IDYRequest<LogisticsTemplateListResponse>
	{
	
		///<summary>
		///获取Api名称
		///</summary>
		public string GetApiName()
		{
			return "alibaba.logistics.template.list.get";	
		}
	
		///<summary>
		///获取Api请求方法
		///</summary>
		public string GetMethod()
		{
			return "POST";	
		}
		
		///<summary>
		///获取Api请求参数
		///</summary>
		public IDictionary<string, string> GetParameters()
		{
			// No parameters are sent, so the signed parameter set is empty and only the common
			// fields take part in the signature.
			return new DYDictionary
			{
			};
		}
	}
}
