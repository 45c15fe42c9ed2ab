/*
 * Builds the single-parameter request for an order detail lookup and pairs it, through IDYRequest,
 * with OrderDetailResponse.
 */
using DYXDSDK;
using DYXDSDK.Common;
using DYXDSDK.Response;

using System.Collections.Generic;

namespace DYXDSDK.Request
{
    public class OrderDetailRequest : DYXDSDK.Common.IDYRequest<DYXDSDK.Response.OrderDetailResponse>
	{
		public string OrderId { get; set; }

        public string GetApiName()
        {
               return "order.detail";
        }

        public string GetMethod()
        {
               return "altodouyindecrypt.order.detail";
        }

        public IDictionary<string, string> GetParameters()
        {
var paraDic = new DYDictionary();
			// The Pascal-case OrderId property is sent under the snake_case key "order_id", and an
			// unset OrderId passes null to Add.
			paraDic.Add("order_id", this.OrderId); 
 			return paraDic;
        }
	}
}
