/*
 * Pairs a value id with its display text for a category property; PrePropValue holds lists of
 * these.
 */
using Newtonsoft.Json;

namespace KSSDK.Response
{
    /// <summary>
    /// 类目属性值列表
    /// </summary>
    public class CategoryPropValue
    {
        /// <summary>
        /// The id is a string here, while AggregateUnitPropDTO uses a long for its value id.
        /// </summary>
        private string _propValueId;

        private string _propValue;

        [JsonProperty("propValueId")]
        public string propValueId
        {
            get { return _propValueId; }
            set { _propValueId = value; }
        }

        [JsonProperty("propValue")]
        public string propValue
        {
            get { return _propValue; }
            set { _propValue = value; }
        }
    }
}
