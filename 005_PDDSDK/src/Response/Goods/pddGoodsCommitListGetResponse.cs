/*
 * Reads a goods-commit list reply. The outer class takes the goods_commit_list_get_response
 * object, whose inner class holds GoodsCommit items and a total.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.Response.Goods
{
    public class pddGoodsCommitListGetResponse : PDDResponse
    {
        [JsonProperty("goods_commit_list_get_response")]
        public GoodsCommitListGetResponse goods_commit_list_get_response { get; set; }
    }

    public class GoodsCommitListGetResponse
    {
        [JsonProperty("list")]
        public IList<GoodsCommit> list { get; set; }

        /// <summary>
        /// Total is kept as a string, so code that counts with it must parse it first.
        /// </summary>
        [JsonProperty("total")]
        public string total { get; set; }

    }
}
