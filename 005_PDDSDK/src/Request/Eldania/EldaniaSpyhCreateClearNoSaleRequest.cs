/*
 * Describes one call to pdd.eldania.spyh.createClearNoSale, carrying the no-sale day basis, the
 * days-since-listing threshold and the mall ID, with the response typed as
 * EldaniaSpyhCreateClearNoSaleResponse.
 */
using PDDSDK.Response.Eldania;
using System.Collections.Generic;

namespace PDDSDK.Request.Eldania
{
    public class EldaniaSpyhCreateClearNoSaleRequest : IPDDRequest<EldaniaSpyhCreateClearNoSaleResponse>
    {
		/// <summary>
		/// 无销日依据
		/// </summary>
        public int NoSaleDay { get; set; }
		/// <summary>
		/// 距离发布时间天数（大于）
		/// </summary>
        public int CreateDay { get; set; }
		/// <summary>
		/// 店铺ID
		/// </summary>
        public long MallId { get; set; }
        public string GetApiName()
        {
            return "pdd.eldania.spyh.createClearNoSale";
        }

        public string GetMethod()
        {
            return "bytepp";
        }

        /// <summary>
        /// All three values are ints or longs that are added without checks, so any left unset are
        /// sent as 0 rather than left out.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            var parameters = new PDDDictionary();
            parameters.Add("noSaleDay", this.NoSaleDay);
            parameters.Add("createDay", this.CreateDay);
            parameters.Add("mallId", this.MallId);
            return parameters;
        }
    }
}
