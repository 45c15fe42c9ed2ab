using DYXDSDK.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DYSDK.Response.Logistics
{
   /// <summary>
   /// Reply to a waybill-creation call. Success and failure are reported per order inside Data, so
   /// a call can succeed overall and still carry errors for some orders.
   /// </summary>
   public class LogisticsNewCreateOrderResponse: DYResponse
    {
        /// <summary>
        /// Mapped from the "data" member; stays null when the reply has none, so check it before
        /// reading the lists.
        /// </summary>
        [JsonProperty("data")]

        public LogisticsNewCreateOrderData Data { get; set;}
       
    }
   /// <summary>
   /// Holds issued waybills and per-order errors side by side. Either list may be null or empty,
   /// and one request can fill both.
   /// </summary>
   public class LogisticsNewCreateOrderData
    {

        /// <summary>
        /// Matched back to requests by order_id and pack_id, since nothing here ties entries to
        /// request order.
        /// </summary>
        [JsonProperty("ebill_infos")]
        public List<ebill_infos> ebill_infos { get; set; }

        /// <summary>
        /// Each entry names the order and package that failed, with its own code and message.
        /// </summary>
        [JsonProperty("err_infos")]
        public List<err_infos> err_infos { get; set; }

        
    }
   /// <summary>
   /// One issued waybill. Its sub_waybill_codes is a single string, so several codes arrive joined
   /// in whatever form the service sends.
   /// </summary>
   public class ebill_infos 
{
        /// <summary>
		/// 抖店订单号
		/// </summary>
        [JsonProperty("order_id")]
		public string  order_id {get; set;}
		/// <summary>
		/// 抖店包裹标识，形如 p456788878
		/// </summary>
        [JsonProperty("pack_id")]
		public string  pack_id {get; set;}
		/// <summary>
		/// 快递单号
		/// </summary>
        [JsonProperty("track_no")]
		public string  track_no {get; set;}
		/// <summary>
		/// 派件码，快递员揽收时需要在系统赋码
		/// </summary>
        [JsonProperty("sort_code")]
		public string  sort_code {get; set;}
		/// <summary>
		/// 集包地编码
		/// </summary>
        [JsonProperty("package_center_code")]
		public string  package_center_code {get; set;}
		/// <summary>
		/// 集包地名称
		/// </summary>
        [JsonProperty("package_center_name")]
		public string  package_center_name {get; set;}
		/// <summary>
		/// 三段码
		/// </summary>
        [JsonProperty("short_address_code")]
		public string  short_address_code {get; set;}
		/// <summary>
		/// 三段码名称
		/// </summary>
        [JsonProperty("short_address_name")]
		public string  short_address_name {get; set;}
		/// <summary>
		/// 额外的运单信息,用于标记是否包含多个快递单号等（暂不使用）
		/// </summary>
        [JsonProperty("extra_resp")]
		public string  extra_resp {get; set;}
		/// <summary>
		/// 子单号
		/// </summary>
        [JsonProperty("sub_waybill_codes")]
		public string  sub_waybill_codes {get; set;}
		/// <summary>
		/// 订单渠道
		/// </summary>
        [JsonProperty("order_channel")]
		public string  order_channel {get; set;}
		/// <summary>
		/// 电子面单物流编号
		/// </summary>
        [JsonProperty("shipping_code")]
		public string  shipping_code {get; set;}
	}
   /// <summary>
   /// One failed order or package. The error code is kept as a string and is not checked against
   /// any known set here.
   /// </summary>
   public class err_infos
{
        /// <summary>
		/// 抖店订单号
		/// </summary>
        [JsonProperty("order_id")]
		public string  order_id {get; set;}
		/// <summary>
		/// 抖店包裹标识，形如 p456788878
		/// </summary>
        [JsonProperty("pack_id")]
		public string  pack_id {get; set;}
		/// <summary>
		/// 错误码
		/// </summary>
        [JsonProperty("err_code")]
		public string  err_code {get; set;}
		/// <summary>
		/// 错误消息
		/// </summary>
        [JsonProperty("err_msg")]
		public string  err_msg {get; set;}
		/// <summary>
		/// 订单渠道
		/// </summary>
        [JsonProperty("order_channel")]
		public string  order_channel {get; set;}
	}
}
