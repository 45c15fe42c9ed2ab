using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class pddGoodsInformationGetResponse : PDDResponse
    {
        public GoodsInfoGet goods_info_get_response { get; set; }

        public class GoodsInfoGet
        {
            public GoodsInfo goods_info { get; set; }
        }

        public class GoodsInfo
        {
            [JsonProperty("goods_commit_id")]
            public string goods_commit_id { get; set; }
        }
    }
}
