/*
 * Models a product to upload as UploadEntity, whose fields are all strings except the Item
 * property. The other classes here give service rules, SKUs and properties their own typed fields,
 * but UploadEntity holds those parts as single strings, and no code here converts between the two
 * forms.
 */
using System.Collections.Generic;

namespace garnoro.entity
{
    /// <summary>
    /// 上传商品
    /// </summary>
    public class UploadEntity
    {
        public string RelItemId { get; set; } //商品ID
        public string Title { get; set; } //商品标题
        public string ImageUrls { get; set; } //商品图片地址
        public string Details { get; set; } //商品详情
        public string ExpressFee { get; set; } //商品服务运费
        /// <summary>
        /// One string here, while ServiceRuleResponseParam below splits rules into RefundRule and
        /// DepositRule fields.
        /// </summary>
        public string ServiceRuleResponseParams { get; set; } //服务规则
        public string CategoryId { get; set; } //类别ID
        public string CategoryName { get; set; } //类别
        public string ParentCategoryId { get; set; } //父类别ID
        public string ParentCategoryName { get; set; } //父类别
        public string SkuInfoParams { get; set; } //产品管理
        public string ItemPropValues { get; set; } //商品属性
        public string ExpressTemplateId { get; set; }
        public string ShopId { get; set; } //店铺ID

        public Item Item { get; set; }
    }

    /// <summary>
    /// 服务规则
    /// </summary>
    public class ServiceRuleResponseParam
    {
        public string RefundRule { get; set; }
        public string DepositRule { get; set; }
    }

    /// <summary>
    /// 产品
    /// </summary>
    public class OpenApiSkuInfoParam
    {
        public string RelSkuId { get; set; }
        public string ImageUrl { get; set; }
        /// <summary>
        /// Stock and price are strings here, unlike the int SkuStock in TimingModifyStockDto, so
        /// numeric use needs parsing first.
        /// </summary>
        public string SkuStock { get; set; }
        public string SkuSalePrice { get; set; }
        public string SkuId { get; set; }
    }

    /// <summary>
    /// 属性
    /// </summary>
    public class ItemPropValues
    {
        public string PropId { get; set; }
        /// <summary>
        /// A string, so sorting on it compares text unless it is parsed: "10" sorts before "9".
        /// </summary>
        public string SortNum { get; set; }
        public RadioPropValue RadioPropValue { get; set; }
        public IList<CheckBoxPropValues> CheckBoxPropValuesList { get; set; }
    }

    public class RadioPropValue
    {
        public string PropValueId { get; set; }
        public string PropValue { get; set; }
    }
}
