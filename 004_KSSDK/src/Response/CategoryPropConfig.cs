/*
 * Describes one property of a category. It lists the property's allowed values through
 * PrePropValue, its input limits through CategoryPropInputConfig, and its units through
 * AggregateUnitPropDTO. GetItemCategoryConfigResponse holds a list of these under propConfigs.
 * Every value, numeric-looking ones included, is bound as a string by JsonProperty, so callers
 * must parse any numbers themselves.
 */
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Web;

namespace KSSDK.Response
{
    /// <summary>
    /// 类目属性详细信息
    /// </summary>
    public class CategoryPropConfig
    {
        private string _propId;

        private string _propName;

        private string _preConstraint;

        /// <summary>
        /// Each entry pairs a propId with its value list, as PrePropValue; it is null when the key
        /// is absent.
        /// </summary>
        private IList<PrePropValue> _prePropValues;

        /// <summary>
        /// Kept as text rather than bool; the @ on the property escapes the identifier, and the
        /// JSON key is still "required".
        /// </summary>
        private string _required;

        private string _propValueMaximum;

        /// <summary>
        /// A string, so sorting by it as text puts "10" before "9"; parse it to a number first if
        /// order matters.
        /// </summary>
        private string _sortNum;

        /// <summary>
        /// Null when the JSON omits it, so guard before reading its date, format or image settings.
        /// </summary>
        private CategoryPropInputConfig _propInputConfig;

        private string _propInputType;

        private IList<AggregateUnitPropDTO> _unitProp;

        [JsonProperty("propId")]
        public string propId
        {
            get { return _propId; }
            set { _propId = value; }
        }

        [JsonProperty("propName")]
        public string propName
        {
            get { return _propName; }
            set { _propName = value; }
        }

        [JsonProperty("preConstraint")]
        public string preConstraint
        {
            get { return _preConstraint; }
            set { _preConstraint = value; }
        }

        [JsonProperty("prePropValues")]
        public IList<PrePropValue> prePropValues
        {
            get { return _prePropValues; }
            set { _prePropValues = value; }
        }

        [JsonProperty("required")]
        public string @required
        {
            get { return _required; }
            set { _required = value; }
        }

        [JsonProperty("propValueMaximum")]
        public string propValueMaximum
        {
            get { return _propValueMaximum; }
            set { _propValueMaximum = value; }
        }

        [JsonProperty("sortNum")]
        public string sortNum
        {
            get { return _sortNum; }
            set { _sortNum = value; }
        }

        [JsonProperty("propInputConfig")]
        public CategoryPropInputConfig propInputConfig
        {
            get { return _propInputConfig; }
            set { _propInputConfig = value; }
        }

        [JsonProperty("propInputType")]
        public string propInputType
        {
            get { return _propInputType; }
            set { _propInputType = value; }
        }

        [JsonProperty("unitProp")]
        public IList<AggregateUnitPropDTO> unitProp
        {
            get { return _unitProp; }
            set { _unitProp = value; }
        }
    }
}
