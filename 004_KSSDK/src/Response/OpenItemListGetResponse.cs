/*
 * Maps the item-list API reply via Newtonsoft.Json: the "data" object becomes
 * GetItemListResponseParam, holding the total item count and the list of items.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using KSSDK.Common;

namespace KSSDK.Response
{
    public class OpenItemListGetResponse : KSResponse
    {
        /// <summary>
        /// Remains null when the JSON lacks "data" or sets it to null, so check it before reading
        /// items.
        /// </summary>
        private GetItemListResponseParam data_;
        [JsonProperty("data")]
        public GetItemListResponseParam data
        {
            get { return this.data_; }
            set { this.data_ = value; }
        }
    }

    /**
	* OpenApi返回的data数据
	*/
    public class GetItemListResponseParam
    {
		/**
		 * 返回的总记录数
		 */
        [JsonProperty("totalItemCount")]
        public int totalItemCount { get; set; }
		/**
		 * 商品数据
		 */
        [JsonProperty("items")]
        public IList<OpenItem> items { get; set; }
    }
}
