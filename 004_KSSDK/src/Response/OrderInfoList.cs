/*
 * Holds one order record bound from JSON by Newtonsoft.Json, with each property matched by name to
 * a JSON key. Scalar values such as fees, rates, counts and times are kept as strings, so callers
 * parse them before use. Only the address goes through a custom converter, while seller notes,
 * product lines and logistics details bind to nested lists and objects.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Response
{
    public class orderInfoList
    {
        public string payTime { get; set; }
        public string oid { get; set; }
        public string distributorId { get; set; }
        public string distributorName { get; set; }
        public string buyerId { get; set; }
        public string buyerNick { get; set; }
        public string sellerId { get; set; }
        public string sellerNick { get; set; }
        public string mobile { get; set; }
        /// <summary>
        /// The address key is read through Common.ConvertAddress rather than by default binding
        /// into ShipAddress.
        /// </summary>
        [JsonConverter(typeof(Common.ConvertAddress))]
        public ShipAddress address { get; set; }
        public string refund { get; set; }
        public string totalFee { get; set; }
        public string discountFee { get; set; }
        public string expressFee { get; set; }
        public string status { get; set; }
        public string settlementTime { get; set; }
        public string settlementSuccessTime { get; set; }
        public string commissionRate { get; set; }
        public string estimatedIncome { get; set; }
        public string sendTime { get; set; }
        public string refundTime { get; set; }
        public string createTime { get; set; }
        public string updateTime { get; set; }
        /// <summary>
        /// The item count is text, so parse it before doing arithmetic.
        /// </summary>
        public string num { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// This stays null when the JSON has no such key.
        /// </summary>
        public List<string> sellerNoteList { get; set; }
        public string flagTagCode { get; set; }
        public string cpsType { get; set; }
        public string promiseTimeStampOfDelivery { get; set; }
        public string sellerDelayPromiseTimeStamp { get; set; }
        public List<OrderProductInfoList> orderProductInfoList { get; set; }
        public LogisticsInfo LogisticsInfo { get; set; }
    }
}
