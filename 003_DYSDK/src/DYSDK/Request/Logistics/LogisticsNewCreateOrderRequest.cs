using System.Collections.Generic;
using DYXDSDK.Common;
using DYSDK.Response.Logistics;
namespace DYSDK.Request.Logistics
{
	///<summary>
	///LogisticsNewCreateOrderRequest
	///</summary>
	public class LogisticsNewCreateOrderRequest: IDYRequest<LogisticsNewCreateOrderResponse>
	{
		///<summary>
		///发件人信息
		///<para>子节PropertyType：String</para>
		///</summary>
		public string sender_info {get;set;}
		///<summary>
		///国标物流编码
		///<para>子节PropertyType：String</para>
		///</summary>
		public string logistics_code {get;set;}
		///<summary>
		///订单信息
		///<para>子节PropertyType：String</para>
		///</summary>
		public string order_infos {get;set;}
		///<summary>
		///用户ID
		///<para>子节PropertyType：String</para>
		///</summary>
		public string user_id {get;set;}
		///<summary>
		///配送要求
		///<para>子节PropertyType：String</para>
		///</summary>
		public string delivery_req {get;set;}
		///<summary>
		///订单渠道
		///<para>子节PropertyType：String</para>
		///</summary>
		public string order_channel {get;set;}
	
		///<summary>
		///获取Api名称
		///</summary>
		public string GetApiName()
		{
			// This name selects the remote operation; it must match the name the platform expects
			// or the call is rejected.
			return "alibaba.newretail.delivery.create";	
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
			// Each property is sent as a string parameter; properties left null still appear as
			// keys, and the string overload of SignCommon.Sign skips null or empty values.
			return new DYDictionary
			{
				{ "sender_info", this.sender_info }, 
			    { "logistics_code", this.logistics_code }, 
			    { "order_infos", this.order_infos }, 
			    { "user_id", this.user_id }, 
			    { "delivery_req", this.delivery_req }, 
			    { "order_channel", this.order_channel }, 
			    
			};
		}
	}
}
