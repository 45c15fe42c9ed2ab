/*
 * Deserialization shape for an item-edit reply, reusing the NewItemResponse payload that the
 * new-item reply also carries.
 */
using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK
{
    namespace ResponseNew
    {
        public class OpenItemEditResponse : KSResponse
        {            
            [JsonProperty("data")]
            public ResponseNew.NewItemResponse data { get; set; }
        }
    }
}
