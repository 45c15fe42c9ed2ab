/*
 * Holds one search entry for the batch search request, serialized as an object with input and type
 * keys inside input_list.
 */
using System;
using Newtonsoft.Json;

namespace PDDSDK.Request
{

    public class SearchInput
    {
        /// <summary>
        /// Defaults to an empty string, so an unset Input serializes as "input":"" rather than
        /// null.
        /// </summary>
        private string input = string.Empty;
        /// <summary>
        /// 搜索内容
        /// </summary>
        [JsonProperty("input")]
        public string Input
        {
            get { return input; }
            set { input = value; }
        }

        private string type;
        /// <summary>
        /// 数据类型
        /// </summary>
        [JsonProperty("type")]
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
    }
}
