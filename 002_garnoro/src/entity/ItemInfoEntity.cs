/*
 * Plain data holders describe a product: ItemInfoEntity groups one Item with a list of
 * ItemPropertyInfo records and a list of ItemSkuInfo records. None of the types has logic, so the
 * code that fills them decides how properties and SKUs relate.
 */
using System.Collections.Generic;

namespace garnoro.entity
{
    /// <summary>
    /// 商品属性信息
    /// </summary>
    public class ItemPropertyInfo
    {
        public string Property_id { get; set; }

        public string Property_spec_id { get; set; }

        public string Property_index { get; set; }

        public string Property_name { get; set; }

        public string Property_value { get; set; }

        public string Property_value_Unit { get; set; }

        public string Property_valueid { get; set; }

        public string Property_value_spec_id { get; set; }

        public string GroupId { get; set; }

        /// <summary>
        /// GroupId and Group_id are separate properties, so setting one leaves the other unchanged.
        /// </summary>
        public string Group_id { get; set; }

        public string RefPid { get; set; }

        /// <summary>
        /// Property_valueunit is a separate property from Property_value_Unit, and neither is
        /// copied into the other.
        /// </summary>
        public string Property_valueunit { get; set; }

        /// <summary>
        /// Stored as a long, unlike the string fields around it.
        /// </summary>
        public long Issellprop { get; set; }

        public string Imgurl { get; set; }

        public string note { get; set; }
    }

    /// <summary>
    /// 商品Sku信息
    /// </summary>
    public class ItemSkuInfo
    {
        public string Propertyids { get; set; }

        /// <summary>
        /// Nullable, so null, meaning no value, stays distinct from a quantity of zero.
        /// </summary>
        public int? Quantity { get; set; }

        public decimal? Multi_price { get; set; }

        public decimal? Single_price { get; set; }

        public string Out_sku_sn { get; set; }

        /// <summary>
        /// Non-nullable, so an unset SKU reads as 0.
        /// </summary>
        public int Is_onsale { get; set; }

        /// <summary>
        /// Limit_quantity and Weight are strings, so any numeric use needs parsing by the caller.
        /// </summary>
        public string Limit_quantity { get; set; }

        public string Thumb_url { get; set; }

        public string Weight { get; set; }

        /// <summary>
        /// Unlike the nullable prices above, OldPrice reads 0 when never set.
        /// </summary>
        public decimal OldPrice { get; set; }
    }

    /// <summary>
    /// 商品信息-实体类
    /// </summary>
    public class ItemInfoEntity
    {
        /// <summary>
        /// 商品信息-Item
        /// </summary>
        public Item ItemInfo { get; set; }

        /// <summary>
        /// 属性信息
        /// </summary>
        public IList<ItemPropertyInfo> Properties { get; set; }

        /// <summary>
        /// SKU信息
        /// </summary>
        public IList<ItemSkuInfo> Skus { get; set; }
    }
}
