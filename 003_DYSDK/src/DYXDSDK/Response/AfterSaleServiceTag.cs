/*
 * Holds the JSON after_sale_service_tag array as a list of tag entities.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DYXDSDK.Response
{
    public class AfterSaleServiceTag
    {
        /// <summary>
        /// Stays null when the key is absent from the JSON.
        /// </summary>
        [JsonProperty("after_sale_service_tag")]
        public List<AfterSaleServiceTagEntity> AfterSaleServiceTagList { get; set; } 
    }
}
