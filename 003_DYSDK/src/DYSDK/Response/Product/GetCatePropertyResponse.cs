/*
 * Maps the JSON reply that lists a category's properties onto typed objects for Newtonsoft.Json.
 * The top-level "data" object holds a second "data" array, with one entry per property, next to a
 * tpl_type number. Each property entry carries identifiers, a name, flags and numeric settings,
 * plus an "options" list of name/value pairs that have their own ids and sequence.
 */
using System.Collections.Generic;
using DYXDSDK.Common;
using Newtonsoft.Json;

namespace DYSDK.Response.Product
{
    public class GetCatePropertyResponse : DYResponse
    {
        [JsonProperty("data")]
        public GetCatePropertyResponseData Data
        {
            get;
            set;
        }
    }

    public class GetCatePropertyResponseData
    {
        /// <summary>
        /// Both levels use the JSON name "data", so a property is reached as response.Data.Data[i].
        /// </summary>
        [JsonProperty("data")]
        public List<GetCatePropertyData> Data
        {
            get;
            set;
        }

        [JsonProperty("tpl_type")]
        public long tpl_type
        {
            get;
            set;
        }
    }

    public class GetCatePropertyData
    {
        [JsonProperty("cid")]
        public long Cid
        {
            get;
            set;
        }

        [JsonProperty("property_id")]
        public string property_id
        {
            get;
            set;
        }

        [JsonProperty("property_name")]
        public string property_name
        {
            get;
            set;
        }

        /// <summary>
        /// If the reply has no "options" key, this stays null, so check it before iterating.
        /// </summary>
        [JsonProperty("options")]
        public IList<GetCatePropertyDataOption> options
        {
            get;
            set;
        }

        /// <summary>
        /// required and type are plain strings rather than bool or enum, so their values are kept
        /// as the reply's text.
        /// </summary>
        [JsonProperty("required")]
        public string required
        {
            get;
            set;
        }

        [JsonProperty("type")]
        public string type
        {
            get;
            set;
        }

        /// <summary>
        /// status is an int while the other numeric fields are long, so a larger value here fails
        /// deserialization.
        /// </summary>
        [JsonProperty("status")]
        public int status
        {
            get;
            set;
        }

        /// <summary>
        /// This is read from its own "category_id" key, separately from "cid", and nothing here
        /// checks that the two agree.
        /// </summary>
        [JsonProperty("category_id")]
        public long category_id
        {
            get;
            set;
        }

        [JsonProperty("multi_select_max")]
        public long multi_select_max
        {
            get;
            set;
        }

        [JsonProperty("property_type")]
        public long property_type
        {
            get;
            set;
        }

        [JsonProperty("sequence")]
        public long sequence
        {
            get;
            set;
        }

        [JsonProperty("relation_id")]
        public long relation_id
        {
            get;
            set;
        }

        [JsonProperty("diy_type")]
        public long diy_type
        {
            get;
            set;
        }
    }

    public class GetCatePropertyDataOption
    {
        [JsonProperty("name")]
        public string name
        {
            get;
            set;
        }

        [JsonProperty("value")]
        public string value
        {
            get;
            set;
        }

        [JsonProperty("value_id")]
        public long value_id
        {
            get;
            set;
        }

        [JsonProperty("sequence")]
        public long sequence
        {
            get;
            set;
        }
    }
}
