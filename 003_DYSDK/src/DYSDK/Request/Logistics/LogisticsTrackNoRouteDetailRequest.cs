using System.Collections.Generic;
using DYXDSDK.Common;
using DYSDK.Response.Logistics;
namespace DYSDK.Request.Logistics
{
	///<summary>
	///LogisticsTrackNoRouteDetailRequest
	///</summary>
	public class LogisticsTrackNoRouteDetailRequest: IDYRequest<LogisticsTrackNoRouteDetailResponse>
	{
		///<summary>
		///国标物流编码
		///<para>子节PropertyType：String</para>
		///</summary>
		public string logistics_code {get;set;}
		///<summary>
		///运单号
		///<para>子节PropertyType：String</para>
		///</summary>
		public string track_no {get;set;}
	
		///<summary>
		///获取Api名称
		///</summary>
		public string GetApiName()
		{
			// The semicolon on the next line still ends this return; the name string itself
			// carries no trailing space.
			return "alibaba.logistics.track.no.route.detail"	
	;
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
			// Both values are needed to find a route; a null track_no is kept as a key but dropped
			// when the string overload of SignCommon.Sign builds its text.
			return new DYDictionary
			{
				{ "logistics_code", this.logistics_code }, 
			    { "track_no", this.track_no }, 
			    
			};
		}
	}
}
