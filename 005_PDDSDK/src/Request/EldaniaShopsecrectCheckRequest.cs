/*
 * Sends a mall id and a card code to the eldania.shopsecrect.check call, building a new
 * PDDDictionary on each GetParameters call.
 */
using PDDSDK.Response;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    public class EldaniaShopsecrectCheckRequest : IPDDRequest<EldaniaShopsecrectCheckResponse>
    {
      
        public long mallid { get; set; }

        /// <summary>
        /// 卡券ID
        /// </summary>
        public string cardCode { get; set; }


        public string GetApiName()
        {
            return "eldania.shopsecrect.check";
        }

        public string GetMethod() { return "upload"; }

        public IDictionary<string, string> GetParameters()
        {
            // mallid is a long, so PDDDictionary's own Add overload turns it into a string value.
            return new PDDDictionary() {
                   { "mallid", this.mallid },
                { "cardCode", this.cardCode }
           };
        }
    }
}
