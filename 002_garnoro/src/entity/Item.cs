/*
 * Item keeps all of its values in one EntityCustom store created with the name "item", and each
 * property is a thin view over that store. A getter converts the stored value through DataConvert,
 * and a setter writes the raw value back under a fixed string key. Several pairs of properties use
 * the same key, so they are two names for one stored value rather than separate fields.
 * TransDataTableToEntityList fills Items from a DataTable by copying each cell by column name.
 * Clone duplicates an Item, and ConnectValuesWithChar hands the stores of many Items to
 * ValuesConnectUtil to join one field into a single string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUtil;

namespace garnoro.entity
{
    /// <summary>
    /// Derives from BaseEntity and overrides its EntityCustom property. The store is the only field
    /// that holds data, so loading, copying and joining all act on that one object.
    /// </summary>
    public class Item : BaseEntity
    {
        /// <summary>
        /// Backing store for every property below. The constructor assigns it, and only the object
        /// initializer in Clone replaces it.
        /// </summary>
        private EntityCustom entityCustom;

        /// <summary>
        /// Every new Item starts with a fresh store named "item", including the one Clone builds
        /// before swapping in the copied store. What a getter returns before any set depends on how
        /// EntityCustom and DataConvert treat a key that was never written.
        /// </summary>
        public Item()
        {
            entityCustom = new EntityCustom("item");
        }

        /// <summary>
        /// Returns the live store itself, not a copy. SetValue calls made through it, as in
        /// TransDataTableToEntityList, are exactly what the typed properties later read back.
        /// </summary>
        public override EntityCustom EntityCustom
        {
            get
            {
                return entityCustom;
            }
        }
        public int Id
        {
            get
            {
                // Whatever was written under "id" is kept as is: a boxed int from the setter, or
                // the raw cell from a DataTable. It becomes an int only here, on each read.
                return DataConvert.ToInt(entityCustom["id"]);
            }
            set
            {
                // Stores the int boxed as object; the getter converts it back through
                // DataConvert.ToInt every time.
                entityCustom["id"] = value;
            }
        }
        public int Shopid
        {
            get
            {
                return DataConvert.ToInt(entityCustom["shopid"]);
            }
            set
            {
                entityCustom["shopid"] = value;
            }
        }
        /// <summary>
        /// Like most properties here, this one is exposed as a string whatever type the stored
        /// value has; DataConvert.ToString runs on every read.
        /// </summary>
        public string BadFruitClaim
        {
            get
            {
                return DataConvert.ToString(entityCustom["bad_fruit_claim"]);
            }
            set
            {
                entityCustom["bad_fruit_claim"] = value;
            }
        }
        /// <summary>
        /// Shares the "buy_limit" key with BuyLimit, so writing either property changes what both
        /// return.
        /// </summary>
        public string Buy_limit
        {
            get
            {
                return DataConvert.ToString(entityCustom["buy_limit"]);
            }
            set
            {
                entityCustom["buy_limit"] = value;
            }
        }
        /// <summary>
        /// Shares the "file_id" key with FileId; both properties read and write the same stored
        /// value.
        /// </summary>
        public string File_id
        {
            get
            {
                return DataConvert.ToString(entityCustom["file_id"]);
            }
            set
            {
                entityCustom["file_id"] = value;
            }
        }
        /// <summary>
        /// Shares the "video_url" key with VideoUrl, so the last write through either name wins for
        /// both.
        /// </summary>
        public string Video_url
        {
            get
            {
                return DataConvert.ToString(entityCustom["video_url"]);
            }
            set
            {
                entityCustom["video_url"] = value;
            }
        }
        /// <summary>
        /// Shares the "carousel_video_url" key with CarouselVideoUrl; both properties read and
        /// write one value.
        /// </summary>
        public string Carousel_video_url
        {
            get
            {
                return DataConvert.ToString(entityCustom["carousel_video_url"]);
            }
            set
            {
                entityCustom["carousel_video_url"] = value;
            }
        }
        /// <summary>
        /// The four id levels (first_cid to fouth_cid) and the four name levels (first_cname to
        /// fouth_cname) are eight independent keys. Nothing here keeps an id and its name in step,
        /// so callers must set both.
        /// </summary>
        public string FirstCid
        {
            get
            {
                return DataConvert.ToString(entityCustom["first_cid"]);
            }
            set
            {
                entityCustom["first_cid"] = value;
            }
        }
        public string SecondCid
        {
            get
            {
                return DataConvert.ToString(entityCustom["second_cid"]);
            }
            set
            {
                entityCustom["second_cid"] = value;
            }
        }
        public string ThirdCid
        {
            get
            {
                return DataConvert.ToString(entityCustom["third_cid"]);
            }
            set
            {
                entityCustom["third_cid"] = value;
            }
        }
        /// <summary>
        /// The key is spelled "fouth_cid" as it stands. A DataTable column fills this property only
        /// if its name matches that key the way EntityCustom compares keys.
        /// </summary>
        public string FouthCid
        {
            get
            {
                return DataConvert.ToString(entityCustom["fouth_cid"]);
            }
            set
            {
                entityCustom["fouth_cid"] = value;
            }
        }
        public string FirstCname
        {
            get
            {
                return DataConvert.ToString(entityCustom["first_cname"]);
            }
            set
            {
                entityCustom["first_cname"] = value;
            }
        }
        public string SecondCname
        {
            get
            {
                return DataConvert.ToString(entityCustom["second_cname"]);
            }
            set
            {
                entityCustom["second_cname"] = value;
            }
        }
        public string ThirdCname
        {
            get
            {
                return DataConvert.ToString(entityCustom["third_cname"]);
            }
            set
            {
                entityCustom["third_cname"] = value;
            }
        }
        /// <summary>
        /// Uses the key "fouth_cname", spelled the same way as FouthCid's key; a loaded column must
        /// match it for this getter to see the value.
        /// </summary>
        public string FouthCname
        {
            get
            {
                return DataConvert.ToString(entityCustom["fouth_cname"]);
            }
            set
            {
                entityCustom["fouth_cname"] = value;
            }
        }
        public string CatId
        {
            get
            {
                return DataConvert.ToString(entityCustom["cat_id"]);
            }
            set
            {
                entityCustom["cat_id"] = value;
            }
        }
        public string CostTemplateId
        {
            get
            {
                return DataConvert.ToString(entityCustom["cost_template_id"]);
            }
            set
            {
                entityCustom["cost_template_id"] = value;
            }
        }
        /// <summary>
        /// Typed as int and stored under "country_id", a key separate from "origin_country_id" used
        /// by Origin_country_id and OriginCountryId.
        /// </summary>
        public int CountryId
        {
            get
            {
                return DataConvert.ToInt(entityCustom["country_id"]);
            }
            set
            {
                entityCustom["country_id"] = value;
            }
        }
        public string CustomerNum
        {
            get
            {
                return DataConvert.ToString(entityCustom["customer_num"]);
            }
            set
            {
                entityCustom["customer_num"] = value;
            }
        }
        /// <summary>
        /// Customs ("customs") and Is_customs/IsCustoms ("is_customs") are different keys, so
        /// setting one does not affect the other.
        /// </summary>
        public string Customs
        {
            get
            {
                return DataConvert.ToString(entityCustom["customs"]);
            }
            set
            {
                entityCustom["customs"] = value;
            }
        }
        public string DeliveryOneDay
        {
            get
            {
                return DataConvert.ToString(entityCustom["delivery_one_day"]);
            }
            set
            {
                entityCustom["delivery_one_day"] = value;
            }
        }
        public string GoodsDesc
        {
            get
            {
                return DataConvert.ToString(entityCustom["goods_desc"]);
            }
            set
            {
                entityCustom["goods_desc"] = value;
            }
        }
        public string GoodsName
        {
            get
            {
                return DataConvert.ToString(entityCustom["goods_name"]);
            }
            set
            {
                entityCustom["goods_name"] = value;
            }
        }
        public string GoodsType
        {
            get
            {
                return DataConvert.ToString(entityCustom["goods_type"]);
            }
            set
            {
                entityCustom["goods_type"] = value;
            }
        }
        /// <summary>
        /// Shares the "image_url" key with ImageUrl; both properties read and write one value.
        /// </summary>
        public string Image_url
        {
            get
            {
                return DataConvert.ToString(entityCustom["image_url"]);
            }
            set
            {
                entityCustom["image_url"] = value;
            }
        }
        /// <summary>
        /// Shares the "invoice_status" key with InvoiceStatus, so writing either property changes
        /// both.
        /// </summary>
        public string Invoice_status
        {
            get
            {
                return DataConvert.ToString(entityCustom["invoice_status"]);
            }
            set
            {
                entityCustom["invoice_status"] = value;
            }
        }
        /// <summary>
        /// Shares the "is_customs" key with IsCustoms; the two properties are one stored value.
        /// </summary>
        public string Is_customs
        {
            get
            {
                return DataConvert.ToString(entityCustom["is_customs"]);
            }
            set
            {
                entityCustom["is_customs"] = value;
            }
        }
        public string IsFolt
        {
            get
            {
                return DataConvert.ToString(entityCustom["is_folt"]);
            }
            set
            {
                entityCustom["is_folt"] = value;
            }
        }
        public string IsPreSale
        {
            get
            {
                return DataConvert.ToString(entityCustom["is_pre_sale"]);
            }
            set
            {
                entityCustom["is_pre_sale"] = value;
            }
        }
        /// <summary>
        /// Kept as a string, not a DateTime, unlike Modifytime and CreateTime below; callers parse
        /// it themselves.
        /// </summary>
        public string PreSaleTime
        {
            get
            {
                return DataConvert.ToString(entityCustom["pre_sale_time"]);
            }
            set
            {
                entityCustom["pre_sale_time"] = value;
            }
        }
        public string IsGroupPreSale
        {
            get
            {
                return DataConvert.ToString(entityCustom["is_group_presale"]);
            }
            set
            {
                entityCustom["is_group_presale"] = value;
            }
        }
        public string IsRefundable
        {
            get
            {
                return DataConvert.ToString(entityCustom["is_refundable"]);
            }
            set
            {
                entityCustom["is_refundable"] = value;
            }
        }
        /// <summary>
        /// Shares the "market_price" key with MarketPrice further down; both properties return the
        /// same stored value.
        /// </summary>
        public string Market_price
        {
            get
            {
                return DataConvert.ToString(entityCustom["market_price"]);
            }
            set
            {
                entityCustom["market_price"] = value;
            }
        }
        public string OrderLimit
        {
            get
            {
                return DataConvert.ToString(entityCustom["order_limit"]);
            }
            set
            {
                entityCustom["order_limit"] = value;
            }
        }
        /// <summary>
        /// Shares the "origin_country_id" key with OriginCountryId. It is exposed as a string,
        /// while CountryId under its own key is an int.
        /// </summary>
        public string Origin_country_id
        {
            get
            {
                return DataConvert.ToString(entityCustom["origin_country_id"]);
            }
            set
            {
                entityCustom["origin_country_id"] = value;
            }
        }
        public string OutGoodsId
        {
            get
            {
                return DataConvert.ToString(entityCustom["out_goods_id"]);
            }
            set
            {
                entityCustom["out_goods_id"] = value;
            }
        }
        /// <summary>
        /// Shares the "goods_id" key with Goods_id, so either property can be used to read or write
        /// it.
        /// </summary>
        public string GoodsId
        {
            get
            {
                return DataConvert.ToString(entityCustom["goods_id"]);
            }
            set
            {
                entityCustom["goods_id"] = value;
            }
        }
        /// <summary>
        /// Shares the "goods_commit_id" key with Goods_commit_id; both properties read and write
        /// one value.
        /// </summary>
        public string GoodsCommitId
        {
            get
            {
                return DataConvert.ToString(entityCustom["goods_commit_id"]);
            }
            set
            {
                entityCustom["goods_commit_id"] = value;
            }
        }
        /// <summary>
        /// Second view of "buy_limit"; see Buy_limit.
        /// </summary>
        public string BuyLimit
        {
            get
            {
                return DataConvert.ToString(entityCustom["buy_limit"]);
            }
            set
            {
                entityCustom["buy_limit"] = value;
            }
        }
        /// <summary>
        /// Second view of "carousel_video_url"; see Carousel_video_url.
        /// </summary>
        public string CarouselVideoUrl
        {
            get
            {
                return DataConvert.ToString(entityCustom["carousel_video_url"]);
            }
            set
            {
                entityCustom["carousel_video_url"] = value;
            }
        }
        /// <summary>
        /// Shares the "delivery_type" key with Delivery_type further down.
        /// </summary>
        public string DeliveryType
        {
            get
            {
                return DataConvert.ToString(entityCustom["delivery_type"]);
            }
            set
            {
                entityCustom["delivery_type"] = value;
            }
        }
        /// <summary>
        /// Second view of "file_id"; see File_id.
        /// </summary>
        public string FileId
        {
            get
            {
                return DataConvert.ToString(entityCustom["file_id"]);
            }
            set
            {
                entityCustom["file_id"] = value;
            }
        }
        public string InvoiceStatus
        {
            get
            {
                return DataConvert.ToString(entityCustom["invoice_status"]);
            }
            set
            {
                entityCustom["invoice_status"] = value;
            }
        }
        public string IsCustoms
        {
            get
            {
                return DataConvert.ToString(entityCustom["is_customs"]);
            }
            set
            {
                entityCustom["is_customs"] = value;
            }
        }
        public string OriginCountryId
        {
            get
            {
                return DataConvert.ToString(entityCustom["origin_country_id"]);
            }
            set
            {
                entityCustom["origin_country_id"] = value;
            }
        }
        /// <summary>
        /// Shares the "tiny_name" key with Tiny_name further down; both properties return the same
        /// stored value.
        /// </summary>
        public string TinyName
        {
            get
            {
                return DataConvert.ToString(entityCustom["tiny_name"]);
            }
            set
            {
                entityCustom["tiny_name"] = value;
            }
        }
        public string VideoUrl
        {
            get
            {
                return DataConvert.ToString(entityCustom["video_url"]);
            }
            set
            {
                entityCustom["video_url"] = value;
            }
        }
        /// <summary>
        /// Uses the camelCase key "videoPath", unlike the snake_case keys above. A loaded column
        /// must carry a matching name for this getter to see it.
        /// </summary>
        public string VideoPath
        {
            get
            {
                return DataConvert.ToString(entityCustom["videoPath"]);
            }
            set
            {
                entityCustom["videoPath"] = value;
            }
        }
        /// <summary>
        /// Uses the camelCase key "videoId"; it is unrelated to the "video_url" value behind
        /// VideoUrl and Video_url.
        /// </summary>
        public string VideoId
        {
            get
            {
                return DataConvert.ToString(entityCustom["videoId"]);
            }
            set
            {
                entityCustom["videoId"] = value;
            }
        }
        public string ImageUrl
        {
            get
            {
                return DataConvert.ToString(entityCustom["image_url"]);
            }
            set
            {
                entityCustom["image_url"] = value;
            }
        }
        public string QuanGuoLianBao
        {
            get
            {
                return DataConvert.ToString(entityCustom["quan_guo_lian_bao"]);
            }
            set
            {
                entityCustom["quan_guo_lian_bao"] = value;
            }
        }
        public string SecondHand
        {
            get
            {
                return DataConvert.ToString(entityCustom["second_hand"]);
            }
            set
            {
                entityCustom["second_hand"] = value;
            }
        }
        public string ShipmentLimitSecond
        {
            get
            {
                return DataConvert.ToString(entityCustom["shipment_limit_second"]);
            }
            set
            {
                entityCustom["shipment_limit_second"] = value;
            }
        }
        /// <summary>
        /// Second view of "tiny_name"; see TinyName.
        /// </summary>
        public string Tiny_name
        {
            get
            {
                return DataConvert.ToString(entityCustom["tiny_name"]);
            }
            set
            {
                entityCustom["tiny_name"] = value;
            }
        }
        public string Warehouse
        {
            get
            {
                return DataConvert.ToString(entityCustom["warehouse"]);
            }
            set
            {
                entityCustom["warehouse"] = value;
            }
        }
        public string ZhiHuanBuXiu
        {
            get
            {
                return DataConvert.ToString(entityCustom["zhi_huan_bu_xiu"]);
            }
            set
            {
                entityCustom["zhi_huan_bu_xiu"] = value;
            }
        }
        public string PrivacyDelivery
        {
            get
            {
                return DataConvert.ToString(entityCustom["privacy_delivery"]);
            }
            set
            {
                entityCustom["privacy_delivery"] = value;
            }
        }
        /// <summary>
        /// Second view of "delivery_type"; see DeliveryType.
        /// </summary>
        public string Delivery_type
        {
            get
            {
                return DataConvert.ToString(entityCustom["delivery_type"]);
            }
            set
            {
                entityCustom["delivery_type"] = value;
            }
        }
        /// <summary>
        /// The stored value is converted with DataConvert.ToDateTime on every read. The setter
        /// stores the DateTime itself, not a formatted string.
        /// </summary>
        public DateTime Modifytime
        {
            get
            {
                return DataConvert.ToDateTime(entityCustom["modifytime"]);
            }
            set
            {
                entityCustom["modifytime"] = value;
            }
        }
        /// <summary>
        /// Stored under "createtime", all lower case, while the property name is CreateTime.
        /// </summary>
        public DateTime CreateTime
        {
            get
            {
                return DataConvert.ToDateTime(entityCustom["createtime"]);
            }
            set
            {
                entityCustom["createtime"] = value;
            }
        }
        public string CatchUrl
        {
            get
            {
                return DataConvert.ToString(entityCustom["catchurl"]);
            }
            set
            {
                entityCustom["catchurl"] = value;
            }
        }
        public string CatchOnlineKey
        {
            get
            {
                return DataConvert.ToString(entityCustom["catchonlinekey"]);
            }
            set
            {
                entityCustom["catchonlinekey"] = value;
            }
        }
        public string CatchMinPrice
        {
            get
            {
                return DataConvert.ToString(entityCustom["catchminprice"]);
            }
            set
            {
                entityCustom["catchminprice"] = value;
            }
        }
        public string CatchMaxPrice
        {
            get
            {
                return DataConvert.ToString(entityCustom["catchmaxprice"]);
            }
            set
            {
                entityCustom["catchmaxprice"] = value;
            }
        }
        public string PostFee
        {
            get
            {
                return DataConvert.ToString(entityCustom["postfee"]);
            }
            set
            {
                entityCustom["postfee"] = value;
            }
        }
        /// <summary>
        /// One of the int-typed properties; its stored value goes through DataConvert.ToInt on each
        /// read.
        /// </summary>
        public int CatchSysid
        {
            get
            {
                return DataConvert.ToInt(entityCustom["catchsysid"]);
            }
            set
            {
                entityCustom["catchsysid"] = value;
            }
        }
        /// <summary>
        /// The min and max prices for team and single purchase are four separate string keys.
        /// Nothing here checks that a min is not above its max.
        /// </summary>
        public string MinTeamPrice
        {
            get
            {
                return DataConvert.ToString(entityCustom["minteamprice"]);
            }
            set
            {
                entityCustom["minteamprice"] = value;
            }
        }
        public string MaxTeamPrice
        {
            get
            {
                return DataConvert.ToString(entityCustom["maxteamprice"]);
            }
            set
            {
                entityCustom["maxteamprice"] = value;
            }
        }
        public string MinSinglePrice
        {
            get
            {
                return DataConvert.ToString(entityCustom["minsingleprice"]);
            }
            set
            {
                entityCustom["minsingleprice"] = value;
            }
        }
        public string MaxSinglePrice
        {
            get
            {
                return DataConvert.ToString(entityCustom["maxsingleprice"]);
            }
            set
            {
                entityCustom["maxsingleprice"] = value;
            }
        }
        /// <summary>
        /// An int status under "uploadstatus", separate from Status and ShelfStatus, which use
        /// their own keys.
        /// </summary>
        public int UploadStatus
        {
            get
            {
                return DataConvert.ToInt(entityCustom["uploadstatus"]);
            }
            set
            {
                entityCustom["uploadstatus"] = value;
            }
        }
        /// <summary>
        /// The key is "Status" with a capital S, unlike the lower-case keys around it. Whether a
        /// column named "status" fills it depends on how EntityCustom compares keys.
        /// </summary>
        public int Status
        {
            get
            {
                return DataConvert.ToInt(entityCustom["Status"]);
            }
            set
            {
                entityCustom["Status"] = value;
            }
        }
        /// <summary>
        /// A DateTime under "uploadtime", converted on each read like Modifytime.
        /// </summary>
        public DateTime UploadTime
        {
            get
            {
                return DataConvert.ToDateTime(entityCustom["uploadtime"]);
            }
            set
            {
                entityCustom["uploadtime"] = value;
            }
        }
        /// <summary>
        /// Second view of "market_price"; see Market_price.
        /// </summary>
        public string MarketPrice
        {
            get
            {
                return DataConvert.ToString(entityCustom["market_price"]);
            }
            set
            {
                entityCustom["market_price"] = value;
            }
        }
        public string UploadMsg
        {
            get
            {
                return DataConvert.ToString(entityCustom["uploadmsg"]);
            }
            set
            {
                entityCustom["uploadmsg"] = value;
            }
        }
        public string Originalurl
        {
            get
            {
                return DataConvert.ToString(entityCustom["originalurl"]);
            }
            set
            {
                entityCustom["originalurl"] = value;
            }
        }
        /// <summary>
        /// Second view of "goods_id"; see GoodsId.
        /// </summary>
        public string Goods_id
        {
            get
            {
                return DataConvert.ToString(entityCustom["goods_id"]);
            }
            set
            {
                entityCustom["goods_id"] = value;
            }
        }
        /// <summary>
        /// Second view of "goods_commit_id"; see GoodsCommitId.
        /// </summary>
        public string Goods_commit_id
        {
            get
            {
                return DataConvert.ToString(entityCustom["goods_commit_id"]);
            }
            set
            {
                entityCustom["goods_commit_id"] = value;
            }
        }
        /// <summary>
        /// An int under the key "IsSpu", spelled with the same casing as the property name.
        /// </summary>
        public int IsSpu
        {
            get
            {
                return DataConvert.ToInt(entityCustom["IsSpu"]);
            }
            set
            {
                entityCustom["IsSpu"] = value;
            }
        }
        public string SpuDetail
        {
            get
            {
                return DataConvert.ToString(entityCustom["spuDetail"]);
            }
            set
            {
                entityCustom["spuDetail"] = value;
            }
        }
        public string TwoPiecesDiscount
        {
            get
            {
                return DataConvert.ToString(entityCustom["twoPiecesDiscount"]);
            }
            set
            {
                entityCustom["twoPiecesDiscount"] = value;
            }
        }
        /// <summary>
        /// The gallery is kept as one string under "carousel_gallery". Splitting it into separate
        /// entries is left to the callers.
        /// </summary>
        public string Carousel_gallery
        {
            get
            {
                return DataConvert.ToString(entityCustom["carousel_gallery"]);
            }
            set
            {
                entityCustom["carousel_gallery"] = value;
            }
        }
        public string Detail_gallery
        {
            get
            {
                return DataConvert.ToString(entityCustom["detail_gallery"]);
            }
            set
            {
                entityCustom["detail_gallery"] = value;
            }
        }
        public string MedicalDevice
        {
            get
            {
                return DataConvert.ToString(entityCustom["medicalDevice"]);
            }
            set
            {
                entityCustom["medicalDevice"] = value;
            }
        }
        public string PackageTitlePic
        {
            get
            {
                return DataConvert.ToString(entityCustom["packageTitlePic"]);
            }
            set
            {
                entityCustom["packageTitlePic"] = value;
            }
        }
        /// <summary>
        /// An int under the camelCase key "shelfStatus", converted through DataConvert.ToInt on
        /// read.
        /// </summary>
        public int ShelfStatus
        {
            get
            {
                return DataConvert.ToInt(entityCustom["shelfStatus"]);
            }
            set
            {
                entityCustom["shelfStatus"] = value;
            }
        }
        public string Result
        {
            get
            {
                return DataConvert.ToString(entityCustom["result"]);
            }
            set
            {
                entityCustom["result"] = value;
            }
        }

        /// <summary>
        /// Returns a new Item whose store is the result of entityCustom.Clone(), not the empty
        /// "item" store its constructor made. How deep the copy goes is decided by
        /// EntityCustom.Clone.
        /// </summary>
        public Item Clone()
        {
            // The object initializer runs after the constructor, so the freshly built store is
            // replaced at once by the cloned one. It can set entityCustom because the field is
            // private to this same class.
            Item loCloned = new Item
            {
                entityCustom = entityCustom.Clone()
            };

            return loCloned;
        }

        /// <summary>
        /// Joins the values of one field across all items into a single string, using connectChar
        /// as the separator plus the given wrap and trim options.
        /// </summary>
        public static string ConnectValuesWithChar(IList<Item> list, string fieldName, char connectChar, WrapCharType wrapCharType, bool trim)
        {
            // A null or empty list returns null rather than an empty string, so callers must
            // handle null before using the result.
            if (list == null || list.Count <= 0)
            {
                return null;
            }
            // Collects each item's store in list order, so the joined values keep the order of the
            // input. For three Items, listNew holds their three stores as positions 0, 1 and 2.
            IList<EntityCustom> listNew = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                listNew.Add(list[i].EntityCustom);
            }
            // The joining itself, including how fieldName is looked up and how wrapCharType and
            // trim apply, happens in ValuesConnectUtil on the EntityCustom list.
            return ValuesConnectUtil.ConnectValuesWithChar(listNew, fieldName, connectChar, wrapCharType, trim);
        }
        /// <summary>
        /// Convenience overload that fixes the separator to a comma and forwards everything else,
        /// including the null result for a null or empty list.
        /// </summary>
        public static string ConnectValuesWithChar(IList<Item> list, string fieldName, WrapCharType wrapCharType, bool trim)
        {
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }
        /// <summary>
        /// Builds one Item per DataTable row and copies every cell into that Item's store by column
        /// name. Type conversion is deferred to the property getters.
        /// </summary>
        public static IList<Item> TransDataTableToEntityList(System.Data.DataTable dt)
        {
            // An empty table yields an empty list, not null, unlike ConnectValuesWithChar. A null
            // dt throws at dt.Rows.
            IList<Item> list = new List<Item>();
            Item entity = null;
            // For a table with 2 rows and the columns id and goods_name, the loops make 2 Items
            // and 4 SetValue calls. The first Item's Id then reads the first row's id through
            // DataConvert.ToInt.
            for (int row = 0; row < dt.Rows.Count; row++)
            {
                // A new Item is created for each row, so every list element has its own store even
                // though the variable is declared outside the loop.
                entity = new Item();
                foreach (System.Data.DataColumn dc in dt.Columns)
                {
                    // SetValue is called for every column, including ones no property reads. The
                    // cell goes in unconverted as an object, which is DBNull.Value for a database
                    // null.
                    entity.EntityCustom.SetValue(dc.ColumnName, dt.Rows[row][dc]);
                }
                // Rows are appended in table order, so list index matches row index.
                list.Add(entity);
            }
            return list;
        }
    }
}
