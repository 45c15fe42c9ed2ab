/*
 * Request for the pdd.dadan.refund.check call, sent with method type client for one mall's orders.
 */
using System.Collections.Generic;
using System.Collections;
using PDDSDK.Response.dadan;

 namespace PDDSDK.Request.dadan
{
  
    public class PddDadanRefundCheckRequest : IPDDRequest<PddDadanRefundCheckResponse>
	
    {
        /**
         * 入驻商家的ID
         **/
        public long mallId{ get; set; } 

        /**
         * 订单号，多个逗号分隔
         **/
        public string orderCodes{ get; set; } 



        public string GetApiName()
        {
            return "pdd.dadan.refund.check";
        }

        public string GetMethod()
        {
            return "client";
        }

        public IDictionary<string, string> GetParameters()
        {
				
    	    // orderCodes passes through unchanged, so several codes must be joined with commas
    	    // before it is set.
    	    return new PDDDictionary() { { "mallId", this.mallId }, { "orderCodes", this.orderCodes } };
        }
    }


}
