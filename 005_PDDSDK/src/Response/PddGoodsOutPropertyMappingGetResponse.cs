/*
 * Maps a JSON reply whose out_property_mapping_get_response key wraps a property array. Each array
 * element becomes a GoodsOutProperty that pairs an outside property name and value name with
 * referenced property and value ids and names. Every field stays a string, so ids are not parsed
 * as numbers.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class PddGoodsOutPropertyMappingGetResponse : PDDResponse
    {
        [JsonProperty("out_property_mapping_get_response")]
        public GoodsOutPropertyResponse Response { get; set; }

    }

    public class GoodsOutPropertyResponse
    {
        /// <summary>
        /// When the property key is missing from the reply, this list stays null rather than empty,
        /// so check it before iterating.
        /// </summary>
        [JsonProperty("property")]
        public IList<GoodsOutProperty> GoodsOutPropertyList { get; set; }

    }

    public class GoodsOutProperty
    {
        [JsonProperty("out_property_name")]
        public String out_property_name { get; set; }
        [JsonProperty("out_property_value_name")]
        public String out_property_value_name { get; set; }
        [JsonProperty("property_value_id")]
        public String property_value_id { get; set; }
        [JsonProperty("property_value_name")]
        public String property_value_name { get; set; }
        [JsonProperty("ref_property_id")]
        public String ref_property_id { get; set; }
        [JsonProperty("ref_property_name")]
        public String ref_property_name { get; set; }

    }
}
