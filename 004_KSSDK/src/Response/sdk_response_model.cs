/*
 * Plain classes that Newtonsoft.Json fills from JSON responses, with each property bound to a
 * fixed key by its JsonProperty attribute. Three response classes derive from KSResponse and carry
 * their payload under a "data" key: a paged list of service market orders, a page of authorised
 * brands for a shop, and shop info read as ShopInfoData. Each order entry nests a SKU object, and
 * list pages hold their items in IList properties. When a key is missing from the JSON, its
 * property keeps its default value: null for strings and objects, zero for numbers, and false for
 * bools.
 */
using KSSDK.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Response
{
    /// <summary>
    /// One entry of the order list, with the nested skuInfo object read into
    /// ServiceSkuInfoResponse.
    /// </summary>
    public class ServiceMarketOrderInfoResponse
    {
        [JsonProperty("oid")]
        public long Oid { get; set; }

        [JsonProperty("status")]
        public int Status { get; set; }

        /// <summary>
        /// Submit and pay times are kept as the raw JSON strings, and nothing here parses them.
        /// </summary>
        [JsonProperty("submitTime")]
        public string SubmitTime { get; set; }

        [JsonProperty("payTime")]
        public string PayTime { get; set; }

        [JsonProperty("buyerOpenId")]
        public string BuyerOpenId { get; set; }

        [JsonProperty("buyerShopName")]
        public string BuyerShopName { get; set; }

        [JsonProperty("buyerMobile")]
        public string BuyerMobile { get; set; }

        [JsonProperty("serviceId")]
        public string ServiceId { get; set; }

        [JsonProperty("serviceName")]
        public string ServiceName { get; set; }

        [JsonProperty("serviceLinkUrl")]
        public string ServiceLinkUrl { get; set; }

        [JsonProperty("servicePicUrl")]
        public string ServicePicUrl { get; set; }

        [JsonProperty("skuId")]
        public string SkuId { get; set; }

        [JsonProperty("packageMode")]
        public string PackageMode { get; set; }

        [JsonProperty("trialVersion")]
        public bool TrialVersion { get; set; }

        /// <summary>
        /// Both fees are whole numbers held in a long, and no scaling is applied here.
        /// </summary>
        [JsonProperty("orderTotalFee")]
        public long OrderTotalFee { get; set; }

        [JsonProperty("paymentFee")]
        public long PaymentFee { get; set; }

        [JsonProperty("appKey")]
        public string AppKey { get; set; }

        [JsonProperty("skuInfo")]
        public ServiceSkuInfoResponse SkuInfo { get; set; }
    }

    /// <summary>
    /// The SKU detail found under an order's skuInfo key.
    /// </summary>
    public class ServiceSkuInfoResponse
    {
        [JsonProperty("packageName")]
        public string PackageName { get; set; }

        [JsonProperty("period")]
        public int Period { get; set; }

        [JsonProperty("periodDesc")]
        public string PeriodDesc { get; set; }

        [JsonProperty("num")]
        public int Num { get; set; }

        [JsonProperty("unitPrice")]
        public long UnitPrice { get; set; }
    }

    public class OpenServiceMarketOrderListResponse : KSResponse
    {
        [JsonProperty("data")]
        public ServiceMarketOrderListData Data { get; set; }
    }

    /// <summary>
    /// The paging fields sit beside the list: TotalCount is a long, while page size and page number
    /// are int.
    /// </summary>
    public class ServiceMarketOrderListData
    {
        [JsonProperty("pageSize")]
        public int PageSize { get; set; }

        [JsonProperty("pageNum")]
        public int PageNum { get; set; }

        [JsonProperty("totalCount")]
        public long TotalCount { get; set; }

        /// <summary>
        /// This is null when the JSON has no orderList key, so callers must check it before
        /// enumerating.
        /// </summary>
        [JsonProperty("orderList")]
        public IList<ServiceMarketOrderInfoResponse> OrderList { get; set; }
    }

    public class OpenShopBrandPageGetResponse : KSResponse
    {
        [JsonProperty("data")]
        public AuthBrandDtoResponse Data { get; set; }
    }

    public class AuthBrandDtoResponse
    {
        [JsonProperty("openId")]
        public string OpenId { get; set; }

        [JsonProperty("shopId")]
        public long ShopId { get; set; }

        [JsonProperty("totalCount")]
        public int TotalCount { get; set; }

        [JsonProperty("pageCount")]
        public int PageCount { get; set; }

        /// <summary>
        /// The brands for the shop named by OpenId and ShopId, or null if the key is absent.
        /// </summary>
        [JsonProperty("authBrands")]
        public IList<AuthBrandDTO> AuthBrands { get; set; }
    }

    public class AuthBrandDTO
    {
        [JsonProperty("validDate")]
        public string ValidDate { get; set; }

        [JsonProperty("brandName")]
        public string BrandName { get; set; }

        [JsonProperty("brandId")]
        public string BrandId { get; set; }

        /// <summary>
        /// Brand status is read as a string, unlike the int status on orders.
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }
    }

    /// <summary>
    /// The shop info response, whose data key is read into ShopInfoData.
    /// </summary>
    public class OpenShopInfoGetResponse : KSResponse
    {
        [JsonProperty("data")]
        public ShopInfoData Data { get; set; }
    }

}
