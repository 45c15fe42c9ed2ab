/*
 * Describes the pdd.goods.sku.price.update call, which sends a goods id and an SKU price list as
 * two string parameters.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    public class pddGoodsSkuPriceUpdateRequest : IPDDRequest<pddGoodsSkuPriceUpdateResponse>
    {
        /// <summary>
        /// 商品id 
        /// </summary>
        public string goods_id { get; set; }

        /// <summary>
        /// 库存列表 
        /// </summary>
        public string sku_price_list { get; set; }

        #region IPDDRequest Members
        public string GetApiName()
        {
            return "pdd.goods.sku.price.update";
        }

        public string GetMethod()
        {
            return "1";
        }

        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();
            parameters.Add("goods_id", this.goods_id);
            // sku_price_list is already a string rather than a typed list, so it is passed on as
            // is. The caller must build the text in the form the API expects before setting it.
            parameters.Add("sku_price_list", this.sku_price_list);
            return parameters;
        }
        #endregion
    }
}
