/*
 * Deserializes a material detail query reply; the "data" object wraps a single "material_info"
 * entry bound to Material_info.
 */
using DYXDSDK.Common;
using Newtonsoft.Json;

namespace DYSDK.Response.material
{
    public class QueryMaterialDetailResponse : DYResponse
    {
        [JsonProperty(PropertyName ="data")]
        public QueryMaterialDetailData Data { get; set; }
    }
    public class QueryMaterialDetailData
    {
        [JsonProperty(PropertyName ="material_info")]
        public Material_info material_info { get; set; }
    }
}
