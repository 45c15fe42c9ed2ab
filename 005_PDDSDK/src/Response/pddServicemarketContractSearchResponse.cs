/*
 * Deserializes a service-market contract search reply. The wrapper holds the contract start and
 * end times as strings and the bound order numbers as an array. It also holds a specValue object
 * whose specValueList has entries, each with an id, a name, a value and a time length.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.Response
{
    public class pddServicemarketContractSearchResponse : PDDResponse
    {
        /// <summary>
        /// 合约搜索响应
        /// </summary>
        [JsonProperty("servicemarket_contract_search_response")]
        public GetpddServicemarketContractSearchResponse GetpddServicemarketContractSearchResponse { get; set; }
    }

    public class GetpddServicemarketContractSearchResponse
    {
        /// <summary>
        /// 合同结束时间
        /// </summary>
        [JsonProperty("endAt")]
        public string EndAt { get; set; }

        /// <summary>
        /// 合约绑定的订单号（直购平台订单号）
        /// </summary>
        [JsonProperty("orderSns")]
        public string[] OrderSns { get; set; }

        /// <summary>
        /// The JSON key specValue appears twice with different types: here it is an object, while
        /// inside each list entry it is a string.
        /// </summary>
        [JsonProperty("specValue")]
        public SpecValue SpecValue { get; set; }

        /// <summary>
        /// 合同开始时间
        /// </summary>
        [JsonProperty("startAt")]
        public string StartAt { get; set; }
    }

    public class SpecValue
    {
        [JsonProperty("specValueList")]
        public IList<SpecValueList> SpecValueList { get; set; }
    }

    /// <summary>
    /// Id and TimeLengthValue are long, not nullable, so a missing key leaves them at 0 rather than
    /// null.
    /// </summary>
    public class SpecValueList
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// The C# property is spelled ApecName but binds to the JSON key specName, so code that
        /// uses the property must use that spelling.
        /// </summary>
        [JsonProperty("specName")]
        public string ApecName { get; set; }

        [JsonProperty("specValue")]
        public string SpecValue { get; set; }

        [JsonProperty("timeLengthValue")]
        public long TimeLengthValue { get; set; }
    }
}
