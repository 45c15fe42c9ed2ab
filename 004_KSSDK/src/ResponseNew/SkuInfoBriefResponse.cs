/*
 * Data holder that Newtonsoft.Json fills from a SKU summary object, with JsonProperty fixing the
 * JSON keys as kwaiSkuId, relSkuId and skuNick, so renaming a property in C# does not change the
 * key it reads. Each property only reads and writes its private field, and a key missing from the
 * JSON leaves that property null.
 */
using Newtonsoft.Json;

namespace KSSDK.ResponseNew
{
    /// <summary>
    /// 快手SKU的简介信息
    /// </summary>
    public class SkuInfoBriefResponse
    {
        private string _kwaiSkuId;
        private string _relSkuId;
        private string _skuNick;

        /// <summary>
        /// 平台SKU ID
        /// </summary>
        [JsonProperty(PropertyName = "kwaiSkuId")]
        public string kwaiSkuId
        {
            get { return _kwaiSkuId; }
            set { _kwaiSkuId = value; }
        }

        /// <summary>
        /// 商家SKU ID
        /// </summary>
        [JsonProperty(PropertyName = "relSkuId")]
        public string relSkuId
        {
            get { return _relSkuId; }
            set { _relSkuId = value; }
        }

        /// <summary>
        /// sku昵称
        /// </summary>
        [JsonProperty(PropertyName = "skuNick")]
        public string skuNick
        {
            get { return _skuNick; }
            set { _skuNick = value; }
        }
    }
}
