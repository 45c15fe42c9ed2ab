/*
 * Maps a batch search-index reply: the response extends KSResponse and holds a list, each entry
 * carrying a plain text, its search index, and an error code and message.
 */
using KSSDK.Common;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace KSSDK.Response
{
    public class OpenOrderSearchIndexBatchResponse : KSResponse
	{
        /// <summary>
        /// Stays null, not empty, when the JSON omits the field.
        /// </summary>
        [JsonProperty("indexResultList")]
        public IList<IndexResultDataResponse> IndexResultList { get; set; }
    }

	public class IndexResultDataResponse
	{
		[JsonProperty("plainText")]
		public string PlainText { get; set; }
		[JsonProperty("searchIndex")]
		public string SearchIndex { get; set; }
		[JsonProperty("errorMsg")]
		public string ErrorMsg { get; set; }
		[JsonProperty("errorCode")]
		public string ErrorCode { get; set; }
	}
}
