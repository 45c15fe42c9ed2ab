/*
 * Holds the category-level settings that GetItemCategoryConfigResponse exposes as categoryConfig.
 * Newtonsoft.Json fills each property from the JSON key named in its JsonProperty attribute, and
 * every accessor just reads or writes its backing field.
 */
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;

namespace KSSDK.Response
{
    /// <summary>
    /// 类目配置信息
    /// </summary>
    public class CategoryConfig
    {
        /// <summary>
        /// Stays null, not empty, when the JSON has no refundRuleList key, so check it before
        /// iterating.
        /// </summary>
        private IList<string> _refundRuleList;

        /// <summary>
        /// The int fields default to 0 when their keys are absent, so a 0 here cannot be told apart
        /// from a missing value.
        /// </summary>
        private int _preSaleTime;

        private int _allergyRefund;

        private int _freshRotRefund;

        private int _brokenRefund;

        [JsonProperty("refundRuleList")]
        public IList<string> refundRuleList
        {
            get { return _refundRuleList; }
            set { _refundRuleList = value; }
        }

        [JsonProperty("preSaleTime")]
        public int preSaleTime
        {
            get { return _preSaleTime; }
            set { _preSaleTime = value; }
        }

        [JsonProperty("allergyRefund")]
        public int allergyRefund
        {
            get { return _allergyRefund; }
            set { _allergyRefund = value; }
        }

        [JsonProperty("freshRotRefund")]
        public int freshRotRefund
        {
            get { return _freshRotRefund; }
            set { _freshRotRefund = value; }
        }

        [JsonProperty("brokenRefund")]
        public int brokenRefund
        {
            get { return _brokenRefund; }
            set { _brokenRefund = value; }
        }
    }
}
