/*
 * Top-level result of the item category config query. It nests CategoryConfig for category
 * settings and a list of CategoryPropConfig for each property, and Newtonsoft.Json binds each
 * through its JsonProperty name.
 */
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Web;

namespace KSSDK.Response
{
    public class GetItemCategoryConfigResponse
    {
        private CategoryConfig _categoryConfig;

        /// <summary>
        /// A string rather than a bool, so callers compare its text to decide the switch state.
        /// </summary>
        private string _categoryPropSwitch;

        /// <summary>
        /// Null, not empty, when the response has no propConfigs key.
        /// </summary>
        private IList<CategoryPropConfig> _propConfigs;

        /// <summary>
        /// 类目配置信息
        /// </summary>
        [JsonProperty("categoryConfig")]
        public CategoryConfig categoryConfig
        {
            get { return _categoryConfig; }
            set { _categoryConfig = value; }
        }

        /// <summary>
        /// 类目属性自动校正开关
        /// </summary>
        [JsonProperty("categoryPropSwitch")]
        public string categoryPropSwitch
        {
            get { return _categoryPropSwitch; }
            set { _categoryPropSwitch = value; }
        }

        /// <summary>
        /// 类目属性详细信息
        /// </summary>
        [JsonProperty("propConfigs")]
        public IList<CategoryPropConfig> propConfigs
        {
            get { return _propConfigs; }
            set { _propConfigs = value; }
        }
    }
}
