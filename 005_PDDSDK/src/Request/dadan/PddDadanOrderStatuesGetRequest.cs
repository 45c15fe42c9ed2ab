/*
 * Request for the paged pdd.dadan.order.statues.get call, filtered by mall ID and modification
 * time.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using PDDSDK.Response.dadan;

 namespace PDDSDK.Request.dadan
{
  
    public class PddDadanOrderStatuesGetRequest : IPDDRequest<PddDadanOrderStatuesGetResponse>
	
    {
        /**
         * 入驻商家的ID
         **/
        public long mallId{ get; set; } 

        /**
         * 工单更新时间，格式为yyyy-MM-dd HH:mm:ss
         **/
        public DateTime modifytime{ get; set; } 

        /**
         * 默认1
         **/
        public int page{ get; set; } 

        /**
         * 默认100，不超过此数
         **/
        public int pageSize{ get; set; } 



        public string GetApiName()
        {
            return "pdd.dadan.order.statues.get";
        }

        public string GetMethod()
        {
            return "client";
        }

        public IDictionary<string, string> GetParameters()
        {
				
    	    // The time is written as yyyy-MM-dd HH:mm:ss, with hours in 24-hour form. A page below
    	    // 1 becomes 1. A pageSize outside 1 to 100 becomes 100, so 0 or 250 send 100 while 50
    	    // sends 50. An unset modifytime sends the text of DateTime.MinValue.
    	    return new PDDDictionary() { { "mallId", this.mallId }, { "modifytime", this.modifytime.ToString("yyyy-MM-dd HH:mm:ss") }, { "page", (this.page <= 0)? 1:this.page }, { "pageSize", (this.pageSize > 100 || this.pageSize <=0)?100:this.pageSize } };
        }
    }


}
