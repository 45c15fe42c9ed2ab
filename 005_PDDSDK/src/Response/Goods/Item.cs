/*
 * Holds one goods record as a plain set of auto-properties, with no logic, validation or
 * conversion of its own. Most fields are strings, including prices, category ids and flag-like
 * values, so any numeric or true/false meaning must be parsed by whoever reads them. Only Id,
 * CountryId, CatchSysid and UploadStatus are ints, and only Modifytime, CreateTime and UploadTime
 * are DateTime.
 */
using System;

namespace PDDSDK.Response.Goods
{
    public class Item
    {
        /// <summary>
        /// Id is an int and reads 0 when never set; it is separate from the string GoodsId.
        /// </summary>
        public int Id { get; set; }
        public string ShopName { get; set; }
        public string BadFruitClaim { get; set; }
        public string BuyLimit { get; set; }
        public string FileId { get; set; }
        public string VideoUrl { get; set; }
        public string CarouselVideoUrl { get; set; }
        /// <summary>
        /// Category ids pair with names by level, from FirstCid with FirstCname down to FouthCid
        /// with FouthCname, but nothing here keeps a pair consistent.
        /// </summary>
        public string FirstCid { get; set; }
        public string SecondCid { get; set; }
        public string ThirdCid { get; set; }
        public string FouthCid { get; set; }
        public string FirstCname { get; set; }
        public string SecondCname { get; set; }
        public string ThirdCname { get; set; }
        public string FouthCname { get; set; }
        public string CatId { get; set; }
        public string CostTemplateId { get; set; }
        public int CountryId { get; set; }
        public string CustomerNum { get; set; }
        public string Customs { get; set; }
        public string DeliveryOneDay { get; set; }
        public string GoodsDesc { get; set; }
        public string GoodsName { get; set; }
        public string GoodsType { get; set; }
        public string ImageUrl { get; set; }
        public string InvoiceStatus { get; set; }
        public string IsCustoms { get; set; }
        public string IsFolt { get; set; }
        public string IsPreSale { get; set; }
        public string PreSaleTime { get; set; }
        public string IsRefundable { get; set; }
        /// <summary>
        /// Prices are strings, so comparing them without parsing orders "10" before "9".
        /// </summary>
        public string MarketPrice { get; set; }
        public string OrderLimit { get; set; }
        public string OriginCountryId { get; set; }
        public string OutGoodsId { get; set; }
        public string QuanGuoLianBao { get; set; }
        public string SecondHand { get; set; }
        public string ShipmentLimitSecond { get; set; }
        public string TinyName { get; set; }
        public string Warehouse { get; set; }
        public string ZhiHuanBuXiu { get; set; }
        public string DeliveryType { get; set; }
        /// <summary>
        /// DateTime is a value type, so an unset time holds DateTime.MinValue rather than null.
        /// </summary>
        public DateTime Modifytime { get; set; }
        public DateTime CreateTime { get; set; }
        public string CatchUrl { get; set; }
        public string CatchOnlineKey { get; set; }
        public string CatchMinPrice { get; set; }
        public string CatchMaxPrice { get; set; }
        public string PostFee { get; set; }
        public int CatchSysid { get; set; }
        /// <summary>
        /// Min and max values are not checked against each other, so a min above its max is stored
        /// as given.
        /// </summary>
        public string MinTeamPrice { get; set; }
        public string MaxTeamPrice { get; set; }
        public string MinSinglePrice { get; set; }
        public string MaxSinglePrice { get; set; }
        /// <summary>
        /// UploadStatus defaults to 0 when never assigned, and this class gives no value a meaning.
        /// </summary>
        public int UploadStatus { get; set; }
        public DateTime UploadTime { get; set; }
        public string UploadMsg { get; set; }
        public string Originalurl { get; set; }
        public string GoodsId { get; set; }
        public string GoodsCommitId { get; set; }
    }
}
