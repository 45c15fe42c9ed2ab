/*
 * Deserializes a product detail reply and exposes its JSON data object as Data.
 */
using DYXDSDK.Common;
using Newtonsoft.Json;

namespace DYSDK.Response.Product
{
    ///<summary>
    /// <see href="https://op.jinritemai.com/docs/openapi-docs/">商品详情</see>
    /// </summary>
    public class ProductDetailResponse : DYResponse
    {
        [JsonProperty("data")]
        public ProductDetailData Data { get; set; }
    }

}
