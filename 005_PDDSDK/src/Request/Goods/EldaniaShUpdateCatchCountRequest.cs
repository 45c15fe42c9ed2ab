/*
 * Describes the updateCatchCount call for one long mall id, sent in a single-entry PDDDictionary
 * with an API name and method looked up by constant numbers.
 */
using PDDSDK.Response;
using System.Collections.Generic;
using System.Web;
using Jb7v7LVMw3G4eUGhbI;
using i6fGGru264tNxfOi35;

namespace PDDSDK.Request.Goods
{
    /// <summary>
    /// Api:pdd.eldania.sh.updateCatchCount
    /// </summary>
    public class EldaniaShUpdateCatchCountRequest : IPDDRequest<EldaniaShUpdateCatchCountResponse>
    {
        /// <summary>
        /// 待查询的MallId
        /// </summary>
        public long mallid { get;set; }

        public string GetApiName()
        {
            return e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21820);
        }
        public string GetMethod()
        {
            // Every request in this group passes 1846 here, so all of them share one method value.
            return e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
        }
        public IDictionary<string,string> GetParameters()
        {
            // This uses the same mallid key number as the numCheck request. An unset mallid is
            // sent as 0.
            return new PDDDictionary {
{e8wEl7Uib414wF3Cwj.JQPKxAbtTS(9178), mallid}};
            
        }
        public EldaniaShUpdateCatchCountRequest()
        {
            VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T();
        }
    }
}
