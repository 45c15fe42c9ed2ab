using System.Collections.Generic;
using System.Collections.Specialized;
using CatchUtil.Entity;

namespace CatchUtil
{
    /// <summary>
    /// Product searches done by the maker's server; each returns one page of results, or null.
    /// </summary>
    public static class CatchTaobaoItemListBySXK
    {
        /// <summary>
        /// Taobao search (action list/taobao); the server counts the pages against shopCode.
        /// </summary>
        public static IList<TBItemListEntity> CatchTBListEntityByWicp(string shopCode, int sysType, string keyword, string sort, int page)
        {
            return MakerServer.Post<List<TBItemListEntity>>("list/taobao", new NameValueCollection
            {
                { "shopCode", shopCode },
                { "sysType", sysType.ToString() },
                { "keyword", keyword },
                { "sort", sort },
                { "page", page.ToString() },
            });
        }

        /// <summary>
        /// Taote search (action list/taote); prices are "" when not bounded.
        /// </summary>
        public static IList<TBItemListEntity> CatchTBListEntityByTT(string keyword, int sysType, int page, string sort, string pageSize, string startPrice, string endPrice, string extra)
        {
            return MakerServer.Post<List<TBItemListEntity>>("list/taote", new NameValueCollection
            {
                { "keyword", keyword },
                { "sysType", sysType.ToString() },
                { "page", page.ToString() },
                { "sort", sort },
                { "pageSize", pageSize },
                { "startPrice", startPrice },
                { "endPrice", endPrice },
                { "extra", extra },
            });
        }

        /// <summary>
        /// 1688 search (action list/1688) with the fields of req.
        /// </summary>
        public static IList<TBItemListEntity> CatchTBListEntityBy1688(int sysType, alibabaReq req, string extra)
        {
            return MakerServer.Post<List<TBItemListEntity>>("list/1688", new NameValueCollection
            {
                { "sysType", sysType.ToString() },
                { "keywords", req.keywords },
                { "pageSize", req.pageSize.ToString() },
                { "pageNo", req.pageNo.ToString() },
                { "categoryId", req.categoryId.ToString() },
                { "filterOrder24HPickUpRate", req.filterOrder24HPickUpRate },
                { "filterFreePostage", req.filterFreePostage ? "true" : "false" },
                { "filter7dNoReasonReturn", req.filter7dNoReasonReturn ? "true" : "false" },
                { "filterYjdf", req.filterYjdf ? "true" : "false" },
                { "filter48hShip", req.filter48hShip ? "true" : "false" },
                { "extra", extra },
            });
        }
    }
}
