/*
 * Holds one plaintext entry for the batch encrypt request, which Newtonsoft.Json serializes as an
 * object with data, search and type keys inside its data_list parameter.
 */
using System;
using Newtonsoft.Json;

namespace PDDSDK.Request
{

    public class EecryptData
    {
        /// <summary>
        /// Starts as an empty string rather than null, so an entry whose Data is never set still
        /// serializes as "data":"".
        /// </summary>
        private string data = string.Empty;
        /// <summary>
        /// 明文数据
        /// </summary>
        [JsonProperty("data")]
        public string Data
        {
            get { return data; }
            set { data = value; }
        }

        private bool search;
        /// <summary>
        /// 是否支持搜索
        /// </summary>
        [JsonProperty("search")]
        public bool Search
        {
            get { return search; }
            set { search = value; }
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
