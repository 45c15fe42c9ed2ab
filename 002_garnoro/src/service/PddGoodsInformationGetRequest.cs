using Newtonsoft.Json;
using PDDSDK;
using PDDSDK.Request;
using PDDSDK.Response;
using System.Collections.Generic;

namespace garnoro.service
{
    /// <summary>
    /// pdd.goods.information.get: one good's committed information. PDDSDK holds no request for this
    /// api, so APIUtil.pddGoodsInformationGet's request and reply stand here.
    /// </summary>
    public class pddGoodsInformationGetRequest : IPDDRequest<pddGoodsInformationGetResponse>
    {
        public long goods_id { get; set; }

        public string GetApiName()
        {
            return "pdd.goods.information.get";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new PDDDictionary
            {
                { "goods_id", goods_id.ToString() }
            };
        }
    }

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
