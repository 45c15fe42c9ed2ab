using PDDSDK.Response;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    /// <summary>
    /// pdd.goods.information.get: one good's committed information (goods_commit_id).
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
}
