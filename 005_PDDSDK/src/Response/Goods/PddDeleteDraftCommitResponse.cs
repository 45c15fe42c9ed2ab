/*
 * Reply to a draft-commit deletion: a single boolean read from the open_api_response key.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response.Goods
{
    public class PddDeleteDraftCommitResponse : PDDResponse
    {
        [JsonProperty("open_api_response")]
        public bool open_api_response { get; set; }
    }
}
