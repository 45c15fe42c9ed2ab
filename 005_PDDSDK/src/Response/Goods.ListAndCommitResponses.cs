/*
 * Maps the JSON replies of several goods endpoints onto plain classes, using Newtonsoft.Json
 * `JsonProperty` attributes to tie each JSON key to a property. Four top-level classes extend
 * PDDResponse: GetGoodsResponse, GoodsEditGoodsCommitResponse, GoodsInformationGetResponse and
 * GoodsRelationAddResponse. Each holds a single wrapper object under one named key, and the list
 * and item classes sit inside those wrappers. The list reply and the single-item reply share
 * GoodItem, and GoodItem nests SkuItem. Every property only stores and returns its backing field,
 * with no validation. A key missing from the JSON leaves null for strings, lists and objects, and
 * 0 for ints.
 */
using System.Collections.Generic;
using Newtonsoft.Json;


namespace PDDSDK.Response
{
    /// <summary>
    /// Holds two rule values from `price_range_ratio` and `spec_num_limit`. Both are kept as raw
    /// strings with no parsing or range check, so a caller must convert them before comparing or
    /// doing arithmetic.
    /// </summary>
    public class GoodsSkuRule
    {
        private string priceRangeRatio;

        [JsonProperty("price_range_ratio")]
        public string PriceRangeRatio
        {
            get
            {
                return priceRangeRatio;
            }
            set
            {
                priceRangeRatio = value;
            }
        }

        private string specNumLimit;

        [JsonProperty("spec_num_limit")]
        public string SpecNumLimit
        {
            get
            {
                return specNumLimit;
            }
            set
            {
                specNumLimit = value;
            }
        }
    }

    /// <summary>
    /// Carries a control type and its key properties. When `control_type` is absent, ControlType
    /// stays 0, so a reader cannot tell a sent 0 from a missing value.
    /// </summary>
    public class SpuRule
    {
        private int controlType;

        [JsonProperty("control_type")]
        public int ControlType
        {
            get
            {
                return controlType;
            }
            set
            {
                controlType = value;
            }
        }

        /// <summary>
        /// Bound to the singular JSON key `key_prop` even though the property is plural. The list
        /// is null when the key is absent and empty for an empty JSON array, so a reader should
        /// check for null before iterating.
        /// </summary>
        private IList<KeyProp> keyProps;

        [JsonProperty("key_prop")]
        public IList<KeyProp> KeyProps
        {
            get
            {
                return keyProps;
            }
            set
            {
                keyProps = value;
            }
        }
    }

    /// <summary>
    /// One entry of SpuRule.KeyProps: two strings read from `pname` and `ref_pid`, each null when
    /// its key is missing.
    /// </summary>
    public class KeyProp
    {
        private string pname;

        [JsonProperty("pname")]
        public string Pname
        {
            get
            {
                return pname;
            }
            set
            {
                pname = value;
            }
        }

        private string refPid;

        [JsonProperty("ref_pid")]
        public string RefPid
        {
            get
            {
                return refPid;
            }
            set
            {
                refPid = value;
            }
        }
    }


    /// <summary>
    /// Top-level reply for a goods list. The payload sits one level down under
    /// `goods_list_get_response`, so items are reached as Response.Goods, and Response itself is
    /// null if that key is missing.
    /// </summary>
    public class GetGoodsResponse : PDDResponse
    {
        private GoodsListGetResponse response;

        [JsonProperty("goods_list_get_response")]
        public GoodsListGetResponse Response
        {
            get
            {
                return response;
            }
            set
            {
                response = value;
            }
        }
    }

    public class GoodsListGetResponse
    {
        /// <summary>
        /// Read straight from `total_count` and not computed from the Goods list. The code never
        /// checks the two against each other, so they may differ, for example when only part of the
        /// goods is returned.
        /// </summary>
        private int totalCount;

        [JsonProperty("total_count")]
        public int TotalCount
        {
            get
            {
                return totalCount;
            }
            set
            {
                totalCount = value;
            }
        }

        /// <summary>
        /// Filled from `goods_list`. Each element is a GoodItem, and the list is null when the key
        /// is absent.
        /// </summary>
        private IList<GoodItem> goods;

        [JsonProperty("goods_list")]
        public IList<GoodItem> Goods
        {
            get
            {
                return goods;
            }
            set
            {
                goods = value;
            }
        }
    }
    /// <summary>
    /// One goods record, used both as a list entry here and as GoodsInfoGetResponse.GoodsInfo.
    /// GoodsType is the only int property; flags and counts such as is_more_sku, is_onsale,
    /// goods_quantity and is_refundable arrive as strings, so a caller compares or parses their
    /// text.
    /// </summary>
    public class GoodItem
    {
        private string goodsId;

        [JsonProperty("goods_id")]
        public string GoodsId
        {
            get
            {
                return goodsId;
            }
            set
            {
                goodsId = value;
            }
        }

        private string goodsName;

        [JsonProperty("goods_name")]
        public string GoodsName
        {
            get
            {
                return goodsName;
            }
            set
            {
                goodsName = value;
            }
        }

        /// <summary>
        /// A flag kept as text rather than bool, so a check must compare the string, and null means
        /// the key was absent.
        /// </summary>
        private string isMoreSku;

        [JsonProperty("is_more_sku")]
        public string Is_More_Sku
        {
            get
            {
                return isMoreSku;
            }
            set
            {
                isMoreSku = value;
            }
        }

        /// <summary>
        /// Quantity stored as a string, so summing stock across goods needs parsing first, and a
        /// null or non-numeric value must be handled by the caller.
        /// </summary>
        private string goodsQuantity;

        [JsonProperty("goods_quantity")]
        public string Goods_Quantity
        {
            get
            {
                return goodsQuantity;
            }
            set
            {
                goodsQuantity = value;
            }
        }

        private string isOnsale;

        [JsonProperty("is_onsale")]
        public string Is_Onsale
        {
            get
            {
                return isOnsale;
            }
            set
            {
                isOnsale = value;
            }
        }

        private string goodsSn;

        [JsonProperty("goods_sn")]
        public string GoodsSn
        {
            get
            {
                return goodsSn;
            }
            set
            {
                goodsSn = value;
            }
        }

        /// <summary>
        /// Deserialized as an int, so an absent `goods_type` gives 0 rather than null.
        /// </summary>
        private int goodsType;

        [JsonProperty("goods_type")]
        public int GoodsType
        {
            get
            {
                return goodsType;
            }
            set
            {
                goodsType = value;
            }
        }

        private string goodsCategory;

        [JsonProperty("goods_category")]
        public string GoodsCategory
        {
            get
            {
                return goodsCategory;
            }
            set
            {
                goodsCategory = value;
            }
        }

        private string lastCategory;

        [JsonProperty("last_category")]
        public string LastCategory
        {
            get
            {
                return lastCategory;
            }
            set
            {
                lastCategory = value;
            }
        }

        /// <summary>
        /// The property name differs from the field and the JSON key, but binding follows the
        /// attribute, so `is_refundable` still fills it.
        /// </summary>
        private string isRefundable;

        [JsonProperty("is_refundable")]
        public string IsrRefundable
        {
            get
            {
                return isRefundable;
            }
            set
            {
                isRefundable = value;
            }
        }

        /// <summary>
        /// A time limit kept as a string under `shipment_limit_second`; the code does no conversion
        /// to a time span.
        /// </summary>
        private string shipmentLimitSecond;

        [JsonProperty("shipment_limit_second")]
        public string ShipmentLimitSecond
        {
            get
            {
                return shipmentLimitSecond;
            }
            set
            {
                shipmentLimitSecond = value;
            }
        }

        private string imageUrl;

        [JsonProperty("image_url")]
        public string ImageUrl
        {
            get
            {
                return imageUrl;
            }
            set
            {
                imageUrl = value;
            }
        }

        private string thumbUrl;

        [JsonProperty("thumb_url")]
        public string ThumbUrl
        {
            get
            {
                return thumbUrl;
            }
            set
            {
                thumbUrl = value;
            }
        }

        private string groupRequiredCustomerNum;

        [JsonProperty("group_required_customer_num")]
        public string GroupRequiredCustomerNum
        {
            get
            {
                return groupRequiredCustomerNum;
            }
            set
            {
                groupRequiredCustomerNum = value;
            }
        }

        /// <summary>
        /// The SKUs of this goods record. It is null when `sku_list` is missing, and each entry is
        /// deserialized as a SkuItem.
        /// </summary>
        private IList<SkuItem> skuList;

        [JsonProperty("sku_list")]
        public IList<SkuItem> SkuList
        {
            get
            {
                return skuList;
            }
            set
            {
                skuList = value;
            }
        }
    }

    /// <summary>
    /// One SKU of a goods record. Identifiers, quantity and both prices are strings, so sorting by
    /// price or adding quantities requires parsing each value first.
    /// </summary>
    public class SkuItem
    {
        private string spec;

        [JsonProperty("spec")]
        public string Spec
        {
            get
            {
                return spec;
            }
            set
            {
                spec = value;
            }
        }

        private string skuId;

        [JsonProperty("sku_id")]
        public string Sku_Id
        {
            get
            {
                return skuId;
            }
            set
            {
                skuId = value;
            }
        }

        private string skuQuantity;

        [JsonProperty("sku_quantity")]
        public string Sku_Quantity
        {
            get
            {
                return skuQuantity;
            }
            set
            {
                skuQuantity = value;
            }
        }

        private string outerId;

        [JsonProperty("outer_id")]
        public string Outer_Id
        {
            get
            {
                return outerId;
            }
            set
            {
                outerId = value;
            }
        }

        private string skuImg;

        [JsonProperty("sku_img")]
        public string SkuImg
        {
            get
            {
                return skuImg;
            }
            set
            {
                skuImg = value;
            }
        }

        /// <summary>
        /// `group_price` and `single_price` are stored exactly as received, with no unit conversion
        /// or check that one is lower than the other.
        /// </summary>
        private string groupPrice;

        [JsonProperty("group_price")]
        public string GroupPrice
        {
            get
            {
                return groupPrice;
            }
            set
            {
                groupPrice = value;
            }
        }

        private string singlePrice;

        [JsonProperty("single_price")]
        public string SinglePrice
        {
            get
            {
                return singlePrice;
            }
            set
            {
                singlePrice = value;
            }
        }
    }
    /// <summary>
    /// Reply to a goods edit commit, with its result wrapped under `goods_update_response`. The
    /// snake_case property name matches the key, but the attribute alone decides the binding.
    /// </summary>
    public class GoodsEditGoodsCommitResponse : PDDResponse
    {
        private GoodsEditGoodsCommitResult goodsUpdateResponse;

        [JsonProperty("goods_update_response")]
        public GoodsEditGoodsCommitResult goods_update_response
        {
            get
            {
                return goodsUpdateResponse;
            }
            set
            {
                goodsUpdateResponse = value;
            }
        }
    }
    /// <summary>
    /// Result of an edit commit: the goods ID and the commit ID, both strings and each null when
    /// its key is absent.
    /// </summary>
    public class GoodsEditGoodsCommitResult
    {
        private string goodsId;

        [JsonProperty("goods_id")]
        public string goods_id
        {
            get
            {
                return goodsId;
            }
            set
            {
                goodsId = value;
            }
        }

        private string goodsCommitId;

        [JsonProperty("goods_commit_id")]
        public string goods_commit_id
        {
            get
            {
                return goodsCommitId;
            }
            set
            {
                goodsCommitId = value;
            }
        }
    }

    /// <summary>
    /// Top-level reply for fetching one goods record, wrapped under `goods_info_get_response`.
    /// </summary>
    public class GoodsInformationGetResponse : PDDResponse
    {
        private GoodsInfoGetResponse goodsInfoGetResponse;

        [JsonProperty("goods_info_get_response")]
        public GoodsInfoGetResponse GoodsInfoGetResponse
        {
            get
            {
                return goodsInfoGetResponse;
            }
            set
            {
                goodsInfoGetResponse = value;
            }
        }
    }

    /// <summary>
    /// Reuses GoodItem for `goods_info`, so a single-item lookup gives the same shape as a list
    /// entry, including SkuList.
    /// </summary>
    public class GoodsInfoGetResponse
    {
        private GoodItem goodsInfo;


        [JsonProperty("goods_info")]
        public GoodItem GoodsInfo
        {
            get
            {
                return goodsInfo;
            }
            set
            {
                goodsInfo = value;
            }
        }
    }

    /// <summary>
    /// Its property is bound by attribute to `goods_relation_set_response`, so it is filled only
    /// when the reply carries that exact key, whatever the class and property names are.
    /// </summary>
    public class GoodsRelationAddResponse : PDDResponse
    {
        private goods_relation_add_response relationAddResponse;

        [JsonProperty("goods_relation_set_response")]
        public goods_relation_add_response goods_relation_add_response
        {
            get
            {
                return relationAddResponse;
            }
            set
            {
                relationAddResponse = value;
            }
        }
    }
    /// <summary>
    /// Holds the relation call's outcome as the string `is_success`, so a caller compares its text,
    /// and null means the key was absent.
    /// </summary>
    public class goods_relation_add_response
    {
        private string isSuccess;

        [JsonProperty("is_success")]
        public string is_success
        {
            get
            {
                return isSuccess;
            }
            set
            {
                isSuccess = value;
            }
        }
    }
}
