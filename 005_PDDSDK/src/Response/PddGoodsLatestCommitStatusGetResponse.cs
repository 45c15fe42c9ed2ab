using System.Collections.Generic;
using Newtonsoft.Json;
using PDDSDK;
namespace PDDSDK.Response
{/// <summary>
/// pdd.goods.latest.commit.status.get(API名.方法名) response
/// </summary>
    public class PddGoodsLatestCommitStatusGetResponse : PDDResponse
    {
        /// <summary>
        /// Null if the reply lacks this wrapper key, for instance when the call fails.
        /// </summary>
        [JsonProperty("goods_latest_commit_status_get_response")]
        public GoodsLatestCommitStatusGetResponse Response { get; set; }
    }

    /// <summary>
    /// GoodsLatestCommitStatusGetResponse Data Structure.
    /// </summary>
    public class GoodsLatestCommitStatusGetResponse
    {
        /// <summary>
        /// 商品最新提交状态列表
        /// </summary>
        [JsonProperty("list")]
        public IList<GoodsLatestCommitStatus> List { get; set; }
    }

    /// <summary>
    /// goods_latest_commit_status Data Structure.
    /// </summary>
    public class GoodsLatestCommitStatus
    {
        /// <summary>
        /// 审核状态 1：待审核，2：审核成功，3：审核失败
        /// </summary>
        [JsonProperty("check_status")]
        public int Check_Status { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        [JsonProperty("goods_id")]
        public long Goods_Id { get; set; }

        /// <summary>
        /// 商品审核拒绝理由
        /// </summary>
        [JsonProperty("reject_comment")]
        public string Reject_Comment { get; set; }

    }
}
