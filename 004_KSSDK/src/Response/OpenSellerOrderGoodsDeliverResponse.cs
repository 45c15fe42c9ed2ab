/*
 * An empty response type that derives from KSResponse and adds no members, followed by plain data
 * classes made only of get/set properties with no logic. OrderProductInfoList is the hub: it holds
 * a list of RefundList entries and single cpsInfo, PrevInfo and LogisticsInfo objects. ShipAddress
 * stands alone and no other class here refers to it. Every scalar value is a string, including
 * counts, prices and times.
 */
using KSSDK.Common;
using System.Collections.Generic;

namespace KSSDK.Response
{
    /// <summary>
    /// KsOpenSellerOrderGoodsDeliverResponse. 
    /// </summary>
    public class OpenSellerOrderGoodsDeliverResponse:KSResponse
    {
    }

    // openapi参数
    public class OrderProductInfoList
    {
        public string oid { get; set; }

        public string tid { get; set; }

        public string buyerId { get; set; }

        public string skuId { get; set; }

        public string skuNick { get; set; }

        public string skuDesc { get; set; }

        public string itemId { get; set; }

        public string itemTitle { get; set; }

        public string itemLinkUrl { get; set; }

        public string itemPicUrl { get; set; }

        public string relItemId { get; set; }

        public string relSkuId { get; set; }

        /// <summary>
        /// Quantity and the price fields below are strings, so callers must parse them before doing
        /// arithmetic; nothing here checks their format.
        /// </summary>
        public string num { get; set; }

        public string originalPrice { get; set; }

        public string price { get; set; }

        public string discountFee { get; set; }

        public string createTime { get; set; }

        public string updateTime { get; set; }

        public string refundId { get; set; }

        public string refundStatus { get; set; }

        /// <summary>
        /// Each entry has the same id and status pair as refundId and refundStatus above, and
        /// nothing here keeps the two in agreement. The list stays null until it is assigned.
        /// </summary>
        public List<RefundList> refundList { get; set; }

        public string itemType { get; set; }

        public cpsInfo cpsInfo { get; set; }

        /// <summary>
        /// PrevInfo has the same four SKU fields as this class (skuId, relSkuId, skuDesc, skuNick),
        /// grouped in a separate object.
        /// </summary>
        public PrevInfo prevInfo { get; set; }

        public LogisticsInfo logisticsInfo { get; set; }
    }

    public class RefundList
    {
        public string refundId { get; set; }

        public string refundStatus { get; set; }
    }

    public class PrevInfo
    {
        public string skuId { get; set; }

        public string relSkuId { get; set; }

        public string skuDesc { get; set; }

        public string skuNick { get; set; }
    }

    public class LogisticsInfo
    {
        public string expressNo { get; set; }

        public string expressCode { get; set; }
    }

    public class cpsInfo
    {
        public string distributorId { get; set; }

        public string distributorName { get; set; }

        public string commissionRate { get; set; }

        public string estimatedIncome { get; set; }
    }

    //收货地址
    public class ShipAddress
    {
        public string userId { get; set; }

        public string consignee { get; set; }

        public string mobile { get; set; }

        public string provinceCode { get; set; }

        public string province { get; set; }

        public string cityCode { get; set; }

        public string city { get; set; }
        public string districtCode { get; set; }

        public string district { get; set; }

        public string address { get; set; }
    }
}
