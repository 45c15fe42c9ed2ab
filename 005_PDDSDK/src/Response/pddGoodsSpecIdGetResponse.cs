/*
 * Holds the reply to a spec id request. It returns one flat spec with its id, name and parent spec
 * id, not a list.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class pddGoodsSpecIdGetResponse : PDDResponse
    {
        [JsonProperty("goods_spec_id_get_response")]
        public goods_spec_id_get_response goods_spec_get_response
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Its three fields sit directly under the wrapper key, with no nested list.
    /// </summary>
    public class goods_spec_id_get_response
    {
        [JsonProperty("parent_spec_id")]
        public string parent_spec_id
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
