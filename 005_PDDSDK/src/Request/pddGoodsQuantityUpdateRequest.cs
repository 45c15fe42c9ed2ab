/*
 * Changes the stock of one goods item, identified either by SKU ID or by merchant code.
 * GetParameters adds sku_id only when it is positive and outer_id only when it is non-empty.
 * goods_id, quantity and update_type are always added. update_type chooses whether quantity
 * replaces the current stock or is added to it.
 */
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using PDDSDK.Util;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PDDSDK.Response;


namespace PDDSDK.Request
{
    /// <summary>
    ///
    /// portal.pdd.goods.quantity.update-拼多多服务端SDK　库存编辑接口
    /// </summary>
    public class pddGoodsQuantityUpdateRequest : IPDDRequest<pddGoodsQuantityUpdateResponse>
    {
        private long goods_idValue;
        /// <summary>
        /// 商品ID
        /// </summary>		
        public long goods_id
        {
            get { return this.goods_idValue; }
            set { this.goods_idValue = value; }
        }

        /// <summary>
        /// No range is checked here. An unset quantity stays 0 and is still added.
        /// </summary>
        private long quantityValue;
        /// <summary>
        /// 设置的库存数量，取值范围：1-9999999
        /// </summary>		
        public long quantity
        {
            get { return this.quantityValue; }
            set { this.quantityValue = value; }
        }

        private long sku_idValue;
        /// <summary>
        /// sku_id
        /// </summary>		
        public long sku_id
        {
            get { return this.sku_idValue; }
            set { this.sku_idValue = value; }
        }

        private string outer_idValue;
        /// <summary>
        /// 商品的商家编码，和sku id 二选一
        /// </summary>		
        public string outer_id
        {
            get { return this.outer_idValue; }
            set { this.outer_idValue = value; }
        }

        private int update_typeValue;
        /// <summary>
        /// 库存更新方式 1：替换，2：追加。例：当前库存为2，若替换库存为10，则实际库存为10；若追加库存为10，则实际库存为12；若追加库存为-10，则实际库存为0；
        /// </summary>		
        public int update_type
        {
            get { return this.update_typeValue; }
            set { this.update_typeValue = value; }
        }

        #region IPDDRequest Members

        public string GetApiName()
        {
            return "portal.pdd.goods.quantity.update";
        }

        public string GetMethod()
        {
            return "POST";
        }


        /// <summary>
        /// Unlike the other request classes, this map's set of keys depends on which identifiers
        /// the caller filled in.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();
            parameters.Add("goods_id", this.goods_id);
            parameters.Add("quantity", this.quantity);
            // sku_id defaults to 0, so 0 or any negative value counts as not set and the key is
            // left out. This lets a caller identify the item by outer_id alone.
            if(sku_id > 0)
            {
                parameters.Add("sku_id", this.sku_id);
            }

            // Both null and the empty string skip the key. If sku_id is positive and outer_id is
            // also set, both keys are added, so picking only one is up to the caller.
            if (!string.IsNullOrEmpty(this.outer_id))
            {
                parameters.Add("outer_id", this.outer_id);
            }
            // update_type is added even when unset. In that case its value is 0, which matches
            // neither 1 nor 2.
            parameters.Add("update_type", this.update_type);
            return parameters;
        }
        #endregion
    }

}
