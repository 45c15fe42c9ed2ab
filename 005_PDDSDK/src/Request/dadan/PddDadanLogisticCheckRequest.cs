/*
 * Request object for the pdd.dadan.logistic.check call with method type client; the SDK reads its
 * name, method and parameters through the three IPDDRequest methods.
 */
using System.Collections.Generic;
using System.Collections;
using PDDSDK.Response.dadan;

 namespace PDDSDK.Request.dadan
{
  
    public class PddDadanLogisticCheckRequest : IPDDRequest<PddDadanLogisticCheckResposne>
	
    {
        /**
         * 入驻商家的ID
         **/
        public long mallId{ get; set; } 

        /**
         * 物流单号,多个逗号分隔
         **/
        public string logisticNo{ get; set; } 



        public string GetApiName()
        {
            return "pdd.dadan.logistic.check";
        }

        public string GetMethod()
        {
            return "client";
        }

        public IDictionary<string, string> GetParameters()
        {
				
    	    // logisticNo is passed through unchanged, so several numbers must already be joined
    	    // into one comma-separated string.
    	    return new PDDDictionary() { { "mallId", this.mallId }, { "logisticNo", this.logisticNo } };
        }
    }


}
