/*
 * Holds the reply to a goods spec list request. Newtonsoft.Json binds the wrapper object, then the
 * list under "goods_spec_list", and then each Spec entry. Every id and name is a string. An entry
 * carries its own spec id and name together with parent spec and category fields.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.Response
{
    public class pddGoodsSpecGetResponse : PDDResponse
    {
        [JsonProperty("goods_spec_get_response")]
        public goods_spec_get_response goods_spec_get_response
        {
            get;
            set;
        }
    }

    public class goods_spec_get_response
    {
        [JsonProperty("goods_spec_list")]
        public IList<Spec> SpecList
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Each entry names its own spec and also carries parent and category ids, so callers can group
    /// entries without another call.
    /// </summary>
    public class Spec
    {
        [JsonProperty("parent_spec_id")]
        public string Parent_spec_id
        {
            get;
            set;
        }

        [JsonProperty("parent_spec_name")]
        public string parent_spec_name
        {
            get;
            set;
        }

        [JsonProperty("parent_id")]
        public string parent_id
        {
            get;
            set;
        }

        [JsonProperty("parent_name")]
        public string parent_name
        {
            get;
            set;
        }

        [JsonProperty("cat_id")]
        public string cat_id
        {
            get;
            set;
        }

        [JsonProperty("spec_name")]
        public string spec_name
        {
            get;
            set;
        }

        [JsonProperty("spec_id")]
        public string spec_id
        {
            get;
            set;
        }
    }
}
