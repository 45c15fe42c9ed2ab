/*
 * Describes one call to pdd.eldania.spyh.msgPush that carries only a goods ID and a mall ID, with
 * the response typed as EldaniaSpyhMsgPushResponse.
 */
using PDDSDK.Response.Eldania;
using System.Collections.Generic;

namespace PDDSDK.Request.Eldania
{
    public class EldaniaSpyhMsgPushRequest : IPDDRequest<EldaniaSpyhMsgPushResponse>
    {
		/// <summary>
		/// 商品ID
		/// </summary>
        public long GoodId { get; set; }
		/// <summary>
		/// 店铺ID
		/// </summary>
        public long MallId { get; set; }
        public string GetApiName()
        {
            return "pdd.eldania.spyh.msgPush";
        }

        public string GetMethod()
        {
            return "bytepp";
        }

        /// <summary>
        /// Creates a new two-entry map on each call. Both IDs are longs, so any left unset are sent
        /// as 0.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            var parameters = new PDDDictionary();
            parameters.Add("goodId", this.GoodId);
            parameters.Add("mallId", this.MallId);
            return parameters;
        }
    }
}
