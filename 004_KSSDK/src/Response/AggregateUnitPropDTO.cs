/*
 * Holds one unit choice within a property, read and written by Newtonsoft.Json under the JSON
 * names in each JsonProperty attribute; CategoryPropConfig keeps a list of these.
 */
using Newtonsoft.Json;

namespace KSSDK.Response
{
    /// <summary>
    ///混合属性单元
    /// </summary>
    public class AggregateUnitPropDTO
    {
        /// <summary>
        /// Stored as a 64-bit long, so an id must fit that range; if the key is absent it stays 0.
        /// </summary>
        private long _unitPropValueId;

        private string _unitPropValueName;

        /// <summary>
        /// Stays false when the JSON omits the key, so an absent flag reads the same as an explicit
        /// false.
        /// </summary>
        private bool _customInput;

        [JsonProperty("unitPropValueId")]
        public long unitPropValueId
        {
            get { return _unitPropValueId; }
            set { _unitPropValueId = value; }
        }

        [JsonProperty("unitPropValueName")]
        public string unitPropValueName
        {
            get { return _unitPropValueName; }
            set { _unitPropValueName = value; }
        }

        [JsonProperty("customInput")]
        public bool customInput
        {
            get { return _customInput; }
            set { _customInput = value; }
        }
    }
}
