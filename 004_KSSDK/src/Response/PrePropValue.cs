/*
 * Links a property id to the list of allowed values for that property; CategoryPropConfig holds
 * these in prePropValues.
 */
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Web;

namespace KSSDK.Response
{
    /// <summary>
    /// 属性值
    /// </summary>
    public class PrePropValue
    {
        private string _propId;

        /// <summary>
        /// Null when absent; each entry is a CategoryPropValue giving a value id and its text.
        /// </summary>
        private IList<CategoryPropValue> _propValues;

        [JsonProperty("propId")]
        public string propId
        {
            get { return _propId; }
            set { _propId = value; }
        }

        [JsonProperty("propValues")]
        public IList<CategoryPropValue> propValues
        {
            get { return _propValues; }
            set { _propValues = value; }
        }
    }
}
