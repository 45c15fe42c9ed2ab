/*
 * Defines the JSON shape of an item lookup reply so that Newtonsoft.Json can deserialize it.
 * OpenItemGetResponse extends KSResponse with one payload object. ItemGetResponseParam holds the
 * item fields and nests SKU, property and service-rule types. JsonProperty binds each property to
 * its JSON key, so the C# names need not match the keys.
 */
using KSSDK.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace KSSDK.Response
{
    public class OpenItemGetResponse : KSResponse
    {
        /// <summary>
        /// The payload is read from the key "data". If that key is missing, this property stays
        /// null.
        /// </summary>
        [JsonProperty("data")]
        public ItemGetResponseParam ResponseParam { get; set; }
    }

    public class ItemGetResponseParam
    {
        #region 获取商品响应参数
        [JsonProperty("itemId")]
        public string ItemId { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("categoryId")]
        public string categoryId { get; set; }

        [JsonProperty("categoryName")]
        public string categoryName { get; set; }

        [JsonProperty("details")]
        public string details { get; set; }

        [JsonProperty("imageUrls")]
        public IList<string> ImageUrls { get; set; }

        [JsonProperty("detailImageUrls")]
        public IList<string> detailImageUrls { get; set; }

        [JsonProperty("skuInfos")]
        public IList<ItemSkuInfo> SkuInfos { get; set; }

        [JsonProperty("itemPropValues")]
        public IList<ItemPropValue> itemPropValues { get; set; }

        [JsonProperty("serviceRule")]
        public ServiceRuleNewDTO serviceRule { get; set; }
        /// <summary>
        /// Numeric and boolean fields are value types. A key that is absent from the JSON leaves
        /// them at 0 or false, not null.
        /// </summary>
        [JsonProperty("expressTemplateId")]
        public Int64 expressTemplateId { get; set; }

        [JsonProperty("purchaseLimit")]
        public Boolean purchaseLimit { get; set; }

        [JsonProperty("limitCount")]
        public Int64 limitCount { get; set; }

        /// <summary>
        /// Both timestamps are kept as raw strings, and nothing here parses them.
        /// </summary>
        [JsonProperty("createTime")]
        public string createTime { get; set; }

        [JsonProperty("updateTime")]
        public string updateTime { get; set; }

        /// <summary>
        /// The JSON key "auditStatus" comes from the attribute, not from the C# name. Renaming this
        /// property does not change what is read.
        /// </summary>
        [JsonProperty("auditStatus")]
        public int auditStatusP { get; set; }

        [JsonProperty("auditReason")]
        public string auditReason { get; set; }

        [JsonProperty("onOfflineStatus")]
        public int onOfflineStatus { get; set; }

        [JsonProperty("duplicationStatus")]
        public int duplicationStatus { get; set; }

        [JsonProperty("duplicationReason")]
        public string duplicationReason { get; set; }
        #endregion

    }
}
