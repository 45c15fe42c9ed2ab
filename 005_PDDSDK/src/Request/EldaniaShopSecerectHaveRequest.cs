/*
 * Builds the parameters for the eldania.shop.secerect.have call. The card code is the only value
 * sent, under the key "cardCode", and the API name and method string are returned as constants.
 */
using PDDSDK.Response;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    public class EldaniaShopSecerectHaveRequest : IPDDRequest<EldaniaShopSecerectHaveResponse>
    {
      
        /// <summary>
        /// 卡券ID
        /// </summary>
        public string cardCode { get; set; }


        public string GetApiName()
        {
            return "eldania.shop.secerect.have";
        }

        public string GetMethod() { return "upload"; }

        public IDictionary<string, string> GetParameters()
        {
            return new PDDDictionary() {
                { "cardCode", this.cardCode }
           };
        }
    }
}
