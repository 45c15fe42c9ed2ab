/*
 * Defines the JSON response shapes for item, custom item property and express template calls as
 * plain classes that Newtonsoft.Json fills through the JsonProperty key on each property. The
 * response wrappers derive from KSResponse and add their payload under "data", or under "result"
 * for the shelf status update; the other classes are the nested payload shapes these wrappers
 * point to. Every property only reads and writes its backing field, so the objects hold no logic
 * and keep exactly what the deserializer sets. Keys absent from the JSON leave strings, lists and
 * objects null, longs 0 and bools false.
 */
using System.Collections.Generic;
using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response
{
    /// <summary>
    /// One item record with its SKUs as a nested list. Price, volume and both timestamps are kept
    /// as raw strings, so no number or date parsing happens here and callers must parse them
    /// themselves.
    /// </summary>
    public class OpenItem
    {
        private string _kwaiItemId;
        private IList<ItemSkuInfo> _skuList;
        private string _userId;
        private string _title;
        private string _mainImageUrl;
        private string _details;
        private string _linkUrl;
        private string _price;
        private string _volume;
        private string _auditStatus;
        private string _auditReason;
        private string _shelfStatus;
        private string _shelfStatusUpdateReason;
        private string _fromType;
        private string _itemStatus;
        private string _itemType;
        private string _categoryId;
        private string _categoryName;
        private ServiceRuleNewDTO _serviceRule;
        private long _expressTemplateId;
        /// <summary>
        /// A missing purchaseLimit or limitCount key deserializes to false and 0, the same values
        /// as an explicit false and 0, so a caller cannot tell whether the key was absent or sent.
        /// </summary>
        private bool _purchaseLimit;
        private long _limitCount;
        private string _createTime;
        private string _updateTime;

        [JsonProperty(PropertyName = "kwaiItemId")]
        public string kwaiItemId { get => _kwaiItemId; set => _kwaiItemId = value; }
        [JsonProperty(PropertyName = "skuList")]
        public IList<ItemSkuInfo> skuList { get => _skuList; set => _skuList = value; }
        [JsonProperty(PropertyName = "userId")]
        public string userId { get => _userId; set => _userId = value; }
        [JsonProperty(PropertyName = "title")]
        public string title { get => _title; set => _title = value; }
        [JsonProperty(PropertyName = "mainImageUrl")]
        public string mainImageUrl { get => _mainImageUrl; set => _mainImageUrl = value; }
        [JsonProperty(PropertyName = "details")]
        public string details { get => _details; set => _details = value; }
        [JsonProperty(PropertyName = "linkUrl")]
        public string linkUrl { get => _linkUrl; set => _linkUrl = value; }
        [JsonProperty(PropertyName = "price")]
        public string price { get => _price; set => _price = value; }
        [JsonProperty(PropertyName = "volume")]
        public string volume { get => _volume; set => _volume = value; }
        [JsonProperty(PropertyName = "auditStatus")]
        public string auditStatus { get => _auditStatus; set => _auditStatus = value; }
        [JsonProperty(PropertyName = "auditReason")]
        public string auditReason { get => _auditReason; set => _auditReason = value; }
        [JsonProperty(PropertyName = "shelfStatus")]
        public string shelfStatus { get => _shelfStatus; set => _shelfStatus = value; }
        [JsonProperty(PropertyName = "shelfStatusUpdateReason")]
        public string shelfStatusUpdateReason { get => _shelfStatusUpdateReason; set => _shelfStatusUpdateReason = value; }
        [JsonProperty(PropertyName = "fromType")]
        public string fromType { get => _fromType; set => _fromType = value; }
        [JsonProperty(PropertyName = "itemStatus")]
        public string itemStatus { get => _itemStatus; set => _itemStatus = value; }
        [JsonProperty(PropertyName = "itemType")]
        public string itemType { get => _itemType; set => _itemType = value; }
        [JsonProperty(PropertyName = "categoryId")]
        public string categoryId { get => _categoryId; set => _categoryId = value; }
        [JsonProperty(PropertyName = "categoryName")]
        public string categoryName { get => _categoryName; set => _categoryName = value; }
        /// <summary>
        /// Nested object that stays null when the item JSON has no serviceRule key, so callers must
        /// null-check it before reading its members.
        /// </summary>
        [JsonProperty(PropertyName = "serviceRule")]
        public ServiceRuleNewDTO serviceRule { get => _serviceRule; set => _serviceRule = value; }
        [JsonProperty(PropertyName = "expressTemplateId")]
        public long expressTemplateId { get => _expressTemplateId; set => _expressTemplateId = value; }
        [JsonProperty(PropertyName = "purchaseLimit")]
        public bool purchaseLimit { get => _purchaseLimit; set => _purchaseLimit = value; }
        [JsonProperty(PropertyName = "limitCount")]
        public long limitCount { get => _limitCount; set => _limitCount = value; }
        [JsonProperty(PropertyName = "createTime")]
        public string createTime { get => _createTime; set => _createTime = value; }
        [JsonProperty(PropertyName = "updateTime")]
        public string updateTime { get => _updateTime; set => _updateTime = value; }
    }

    public class OpenItemPropCustomAddResponse: KSResponse
    {
        private AddCustomPropResponseParam _data;

        /// <summary>
        /// Holds the single created property described by AddCustomPropResponseParam, or null when
        /// the body has no data key.
        /// </summary>
        [JsonProperty(PropertyName = "data")]
        public AddCustomPropResponseParam data { get => _data; set => _data = value; }
    }

    public class AddCustomPropResponseParam
    {
        private string _propId;
        private string _propName;
        private string _procategroyIdpName;

        [JsonProperty(PropertyName = "propId")]
        public string propId { get => _propId; set => _propId = value; }
        [JsonProperty(PropertyName = "propName")]
        public string propName { get => _propName; set => _propName = value; }
        /// <summary>
        /// Binding follows the attribute string "categroyId", not the property name. Renaming
        /// procategroyIdpName leaves deserialization unchanged, but changing this key string stops
        /// the value from being filled.
        /// </summary>
        [JsonProperty(PropertyName = "categroyId")]
        public string procategroyIdpName { get => _procategroyIdpName; set => _procategroyIdpName = value; }
    }

    public class OpenItemPropCustomValueAddResponse : KSResponse
    {
        private ItemPropCustomValueAddParam _data;

        [JsonProperty(PropertyName = "data")]
        public ItemPropCustomValueAddParam data { get => _data; set => _data = value; }
    }

    public class ItemPropCustomValueAddParam
    {
        private IList<PropCustomValue> _propCustomValueParams;

        /// <summary>
        /// The JSON key "propValues" differs from the property name. Each entry pairs a propId with
        /// a propValueId and a propValueName.
        /// </summary>
        [JsonProperty(PropertyName = "propValues")]
        public IList<PropCustomValue> propCustomValueParams { get => _propCustomValueParams; set => _propCustomValueParams = value; }
    }

    public class PropCustomValue
    {
        private string _propId;
        private string _propValueId;
        private string _propValueName;

        [JsonProperty(PropertyName = "propId")]
        public string propId { get => _propId; set => _propId = value; }
        [JsonProperty(PropertyName = "propValueId")]
        public string propValueId { get => _propValueId; set => _propValueId = value; }
        [JsonProperty(PropertyName = "propValueName")]
        public string propValueName { get => _propValueName; set => _propValueName = value; }
    }

    public class OpenItemShelfStatusUpdateResponse : KSResponse
    {
        /// <summary>
        /// This response carries a single int under "result" instead of a data object; a missing
        /// key reads as 0.
        /// </summary>
        private int _result;

        [JsonProperty(PropertyName = "result")]
        public int result { get => _result; set => _result = value; }
    }

    public class OpenLogisticsExpressTemplateListResponse : KSResponse
    {
        private OpenLogisticsExpressTemplateList _data;
        /// <summary>
        /// The count sits beside data rather than inside the template list and is kept as a string,
        /// so callers that need a number must parse it.
        /// </summary>
        private string _total;

        [JsonProperty(PropertyName = "data")]
        public OpenLogisticsExpressTemplateList data { get => _data; set => _data = value; }
        [JsonProperty(PropertyName = "total")]
        public string total { get => _total; set => _total = value; }
    }

    public class OpenLogisticsExpressTemplateList
    {
        private IList<OpenLogisticsExpressTemplate> _logisticsExpressTemplateList;

        /// <summary>
        /// Binds the "expressTemplateDetailVOS" array. The C# property name plays no part in
        /// matching the JSON key, so the key string must stay as sent.
        /// </summary>
        [JsonProperty(PropertyName = "expressTemplateDetailVOS")]
        public IList<OpenLogisticsExpressTemplate> LogisticsExpressTemplateList { get => _logisticsExpressTemplateList; set => _logisticsExpressTemplateList = value; }
    }
}
