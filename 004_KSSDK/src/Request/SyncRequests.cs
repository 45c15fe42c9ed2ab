/*
 * Request descriptors for getting an OAuth access token, getting a client-credentials token,
 * refreshing a token, adding an item and editing an item. Each class implements IKSRequest, with
 * its response type as the generic argument, and returns a fixed path and two verb strings. Each
 * parameter method builds a new map from the current property or field values on every call, once
 * as a KSDictionary of strings and once as a Dictionary of objects with the same keys. Nothing is
 * cached, so a value set after a call shows up only in later calls.
 */
using System.Collections.Generic;
using KSSDK;
using KSSDK.Common;
using KSSDK.Response;

namespace KSSDK.Request
{
    /// <summary>
    /// Exchanges an authorization code for a token; when Code is null or empty the same request
    /// asks for a client-credentials token instead.
    /// </summary>
    public class AccessTokenGetRequest : KSSDK.Common.IKSRequest<AccessTokenGetResponse>
    {
        public string Code { get; set; }
        public string GetApiName()
        {
            return "/oauth2/access_token";
        }
        /// <summary>
        /// GetMethod and GetOrPost are separate values, and this class answers them differently
        /// ("GET" against "POST"), so a consumer gets whichever verb it reads.
        /// </summary>
        public string GetMethod()
        {
            return "GET";
        }
        public string GetOrPost()
        {
            return "POST";
        }
        public IDictionary<string, string> GetParameters()
        {
            // grant_type follows Code, e.g. Code = "abc" gives "code", while Code = null or ""
            // gives "client_credentials"; the "code" key is added in both cases, even when its
            // value is null or empty.
            return new KSDictionary
            {
                {"code", Code},
                {"grant_type", string.IsNullOrEmpty(Code) ? "client_credentials" : "code"}
            };
        }
        public IDictionary<string, object> GetParametersForObj()
        {
            // A Dictionary<string, object> accepts null values, so a null Code stays in this map
            // as a null entry.
            return new Dictionary<string, object>
            {
                {"code", Code},
                {"grant_type", string.IsNullOrEmpty(Code) ? "client_credentials" : "code"}
            };
        }
    }
    /// <summary>
    /// Sends only grant_type=client_credentials to the same path as AccessTokenGetRequest, but its
    /// response is read as ClientCredentialsAccessTokenGetResponse.
    /// </summary>
    public class ClientCredentialsAccessTokenGetRequest : KSSDK.Common.IKSRequest<ClientCredentialsAccessTokenGetResponse>
    {
        public string GetApiName()
        {
            return "/oauth2/access_token";
        }
        public string GetMethod()
        {
            return "GET";
        }
        public string GetOrPost()
        {
            return "POST";
        }
        public IDictionary<string, string> GetParameters()
        {
            return new KSDictionary
            {
                {"grant_type", "client_credentials"}
            };
        }
        public IDictionary<string, object> GetParametersForObj()
        {
            return new Dictionary<string, object>
            {
                {"grant_type", "client_credentials"}
            };
        }
    }
    public class KsRefreshTokenRequest : KSSDK.Common.IKSRequest<KsRefreshTokenResponse>
    {
        /// <summary>
        /// Sent as is: no check for null or empty before the parameters are built.
        /// </summary>
        public string RefreshToken { get; set; }
        public string GetApiName()
        {
            return "/oauth2/refresh_token/use";
        }
        public string GetMethod()
        {
            return "POST";
        }
        public string GetOrPost()
        {
            return "POST";
        }
        public IDictionary<string, string> GetParameters()
        {
            // grant_type is always "refresh_token" here, whatever RefreshToken holds.
            return new KSDictionary
            {
                {"refresh_token", RefreshToken},
                {"grant_type", "refresh_token"}
            };
        }
        public IDictionary<string, object> GetParametersForObj()
        {
            return new Dictionary<string, object>
            {
                {"refresh_token", RefreshToken},
                {"grant_type", "refresh_token"}
            };
        }
    }
    /// <summary>
    /// Item creation with public fields instead of properties; every value, the limit flag and
    /// count included, is a string the caller formats.
    /// </summary>
    public class OpenItemAddRequest : KSSDK.Common.IKSRequest<OpenItemAddResponse>
    {
        public string relItemId;
        public string title;
        public string imageUrls;
        public string details;
        public string expressFee;
        public string serviceRule;
        public string categoryId;
        public string categoryName;
        public string parentCategoryId;
        public string parentCategoryName;
        public string itemVideoId;
        public string recordNumber;
        public string purchaseLimit;
        public string limitCount;
        public string skuInfoParams;
        public string itemPropValues;
        public string expressTemplateId;

        public string GetApiName()
        {
            return "/open/item/add";
        }
        public string GetMethod()
        {
            return "POST";
        }
        public string GetOrPost()
        {
            return "POST";
        }
        public IDictionary<string, string> GetParameters()
        {
            // Keys match the field names, and expressFee comes last, which does not matter for
            // lookups by key; an unset field goes in as null.
            return new KSDictionary() 
            {
                {"relItemId", relItemId } ,
                {"title", title } ,
                {"imageUrls", imageUrls } ,
                {"details", details } ,
                {"serviceRule", serviceRule } ,
                {"categoryId", categoryId } ,
                {"categoryName", categoryName } ,
                {"parentCategoryId", parentCategoryId } ,
                {"parentCategoryName", parentCategoryName } ,
                {"itemVideoId", itemVideoId } ,
                {"recordNumber", recordNumber } ,
                {"purchaseLimit", purchaseLimit } ,
                {"limitCount", limitCount } ,
                {"skuInfoParams", skuInfoParams } ,
                {"itemPropValues", itemPropValues } ,
                {"expressTemplateId", expressTemplateId } ,
                {"expressFee", expressFee } ,
            };
        }
        public IDictionary<string, object> GetParametersForObj()
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so a key listed twice
            // here makes every call to this method fail.
            return new Dictionary<string, object>
            {
                {"relItemId", relItemId } ,
                {"title", title } ,
                {"imageUrls", imageUrls } ,
                {"details", details } ,
                {"serviceRule", serviceRule } ,
                {"categoryId", categoryId } ,
                {"categoryName", categoryName } ,
                {"parentCategoryId", parentCategoryId } ,
                {"parentCategoryName", parentCategoryName } ,
                {"itemVideoId", itemVideoId } ,
                {"recordNumber", recordNumber } ,
                {"purchaseLimit", purchaseLimit } ,
                {"limitCount", limitCount } ,
                {"skuInfoParams", skuInfoParams } ,
                {"itemPropValues", itemPropValues } ,
                {"expressTemplateId", expressTemplateId } ,
                {"expressFee", expressFee } ,
            };
        }
    }
    /// <summary>
    /// Item edit with private backing fields; unlike the add request, purchaseLimit is a bool here,
    /// and its default of false applies when the caller leaves it unset.
    /// </summary>
    public class OpenItemAutopassEditRequest : KSSDK.Common.IKSRequest<OpenItemAutopassEditResponse>
    {
        private string _itemId;
        private string _relItemId;
        private bool _purchaseLimit;
        private string _limitCount;
        private string _itemRemark;
        private string _skuList;
        private string _serviceRule;
        private string _expressTemplateId;
        private string _saleTimeFlag;
        private string _timeOfSale;
        private string _payWay;

        /// <summary>
        /// 平台商品ID
        /// </summary>
        public string itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }

        /// <summary>
        /// 商家商品ID
        /// </summary>
        public string relItemId
        {
            get { return _relItemId; }
            set { _relItemId = value; }
        }

        /// <summary>
        /// 是否限购
        /// </summary>
        public bool purchaseLimit
        {
            get { return _purchaseLimit; }
            set { _purchaseLimit = value; }
        }

        /// <summary>
        /// 购买数量，大于0的正整数，最多不能大于9999 ，purchaseLimit值为true，limitCount有效
        /// </summary>
        public string limitCount
        {
            get { return _limitCount; }
            set { _limitCount = value; }
        }

        /// <summary>
        /// 敏档备注
        /// </summary>
        public string itemRemark
        {
            get { return _itemRemark; }
            set { _itemRemark = value; }
        }

        /// <summary>
        /// sku数据 考虑到sku的body结构复杂性，所以这里传String 用json进行映射结构
        /// 若活动是无sku商品，则skuList 传空集合
       /// 若活动是有sku商品，sku信息为sku modle bean
        /// </summary>
        public string skuList
        {
            get { return _skuList; }
            set { _skuList = value; }
        }

        /// <summary>
        /// 卖家服务，最大1000个汉字，”#艾特#”做为关键字表示提示语单开始位置，必须成对出现,长度计算以产品的为准
        /// </summary>
        public string serviceRule
        {
            get { return _serviceRule; }
            set { _serviceRule = value; }
        }

        /// <summary>
        /// 运费模板ID（[该ID需要通过运费模板查询接口查看]）
        /// </summary>
        public string expressTemplateId
        {
            get { return _expressTemplateId; }
            set { _expressTemplateId = value; }
        }

        /// <summary>
        /// 发布状态是定时发布的标记时间取值：NOW: 立即发布;1:表示定时发布
        /// </summary>
        public string saleTimeFlag
        {
            get { return _saleTimeFlag; }
            set { _saleTimeFlag = value; }
        }

        /// <summary>
        /// 控制审核定时发布
        /// </summary>
        public string timeOfSale
        {
            get { return _timeOfSale; }
            set { _timeOfSale = value; }
        }

        /// <summary>
        /// 当可售为0时才会起作用
        ///   0 : 直接下架
        /// 1 ： 仓库进行上下架
        /// </summary>
        public string payWay
        {
            get { return _payWay; }
            set { _payWay = value; }
        }

        /// <summary>
        /// Shares the POST verb on both GetMethod and GetOrPost, unlike the token request.
        /// </summary>
        public string GetApiName()
        {
            return "/open/item/autopass/edit";
        }
        public string GetMethod()
        {
            return "POST";
        }
        public string GetOrPost()
        {
            return "POST";
        }
        public IDictionary<string, string> GetParameters()
        {
            // saleTimeFlag and timeOfSale go in as two separate keys, and this method does not
            // check one against the other.
            return new KSDictionary() 
            {
                {"itemId", itemId } ,
                {"relItemId", relItemId } ,
                {"purchaseLimit", purchaseLimit } ,
                {"limitCount", limitCount } ,
                {"itemRemark", itemRemark } ,
                {"skuList", skuList } ,
                {"serviceRule", serviceRule } ,
                {"expressTemplateId", expressTemplateId } ,
                {"timeOfSale", timeOfSale } ,
                {"saleTimeFlag", saleTimeFlag } ,
                {"payWay", payWay } ,
            };
        }
        public IDictionary<string, object> GetParametersForObj()
        {
            // purchaseLimit is boxed here, so this map holds the bool itself rather than text.
            return new Dictionary<string, object>
            {
                {"itemId", itemId } ,
                {"relItemId", relItemId } ,
                {"purchaseLimit", purchaseLimit } ,
                {"limitCount", limitCount } ,
                {"itemRemark", itemRemark } ,
                {"skuList", skuList } ,
                {"serviceRule", serviceRule } ,
                {"expressTemplateId", expressTemplateId } ,
                {"timeOfSale", timeOfSale } ,
                {"saleTimeFlag", saleTimeFlag } ,
                {"payWay", payWay } ,
            };
        }
    }
}
