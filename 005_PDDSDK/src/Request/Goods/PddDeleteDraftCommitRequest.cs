using PDDSDK.Response.Goods;
using System.Collections.Generic;

namespace PDDSDK.Request.Goods
{
    /// <summary>
    /// 【多多订单】删除草稿商品
    /// https://mo.pinduoduo.com/docs/bb55453d03440cf86e1c0a0cf5b55b9b
    /// </summary>
    public class PddDeleteDraftCommitRequest : IPDDRequest<PddDeleteDraftCommitResponse>
    {
        /// <summary>
        /// 商品提交id
        /// https://mo.pinduoduo.com/docs/3d697e9cf3ac0ef89cb89143ee25b30c
        /// </summary>
        public string goods_commit_id { get; set; }

        /// <summary>
        /// 商品Id
        /// https://mo.pinduoduo.com/docs/f6be0ba0719ed3ab3a417097987c81eb
        /// </summary>
        public string goods_id { get; set; }

        /// <summary>
        /// The class is named for deleting drafts, and it calls the draft commit delete method.
        /// Callers get whatever that method does.
        /// </summary>
        public string GetApiName()
        {
            return "pdd.delete.draft.commit";
        }

        public string GetMethod()
        {
            return "POST";
        }

        /// <summary>
        /// Both ids are strings and are sent as given. Either one may be null.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            return new PDDDictionary
            {
                { "goods_commit_id", goods_commit_id},
                { "goods_id", goods_id},
            };
        }
    }
}
