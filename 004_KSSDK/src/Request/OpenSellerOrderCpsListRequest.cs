/*
 * Describes a GET call to open.seller.order.cps.list that requests a distributor's orders between
 * beginTime and endTime. Both times are held as DateTime and turned into timestamps by
 * KSUtil.GetTimeStamp each time a parameter map is built, so both maps use the same conversion.
 * The paging values pageSize, currentPage and pcursor pass through as they were set.
 */
using System;
using System.Collections.Generic;
using KSSDK.Response;
using KSSDK.Common;

namespace KSSDK.Request
{
    public class OpenSellerOrderCpsListRequest : IKSRequest<OpenSellerOrderCpsListResponse>
    {
        public DateTime beginTime;
        public DateTime endTime;
        public string distributorId;
        public int type;
        public int pageSize;
        public int currentPage;
        /// <summary>
        /// Because sort and queryType default to 1 and pcursor defaults to empty, a caller who sets
        /// only the window, distributor, type and paging still sends all nine keys.
        /// </summary>
        public int sort = 1;
        public int queryType = 1;
        public string pcursor = "";

        public string GetApiName()
        {
            return "open.seller.order.cps.list";
        }

        public string GetMethod()
        {
            return "open.seller.order.cps.list";
        }

        public string GetOrPost()
        {
            return "GET";
        }

        public IDictionary<string, string> GetParameters()
        {
            // The keys here are listed alphabetically, and the object map below holds the same
            // nine keys in a different order.
            return new KSDictionary
            {
                {"beginTime", KSUtil.GetTimeStamp(beginTime)},
                {"currentPage", currentPage},
                {"distributorId", distributorId},
                {"endTime", KSUtil.GetTimeStamp(endTime)},
                {"pageSize", pageSize},
                {"pcursor", pcursor},
                {"queryType", queryType},
                {"sort", sort},
                {"type", type},
            };
        }

        public IDictionary<string, object> GetParametersForObj()
        {
            // Each timestamp string is parsed back to a long, so GetTimeStamp must return plain
            // integer text. distributorId must also parse as a long, or building this map throws.
            return new Dictionary<string, object>
            {
                {"currentPage", currentPage},
                {"pageSize", pageSize},
                {"sort", sort},
                {"queryType", queryType},
                {"type", type},
                {"pcursor", pcursor},
                {"distributorId", long.Parse(distributorId)},
                {"beginTime", long.Parse(KSUtil.GetTimeStamp(beginTime))},
                {"endTime", long.Parse(KSUtil.GetTimeStamp(endTime))},
            };
        }
    }
}
