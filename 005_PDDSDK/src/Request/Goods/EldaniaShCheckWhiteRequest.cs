/*
 * Carries a batch of mall ids, as one string, in a single-entry parameter map, next to an API name
 * and method looked up by constant numbers.
 */
using PDDSDK.Response.Goods;
using System.Collections.Generic;
using System.Web;
using Jb7v7LVMw3G4eUGhbI;
using i6fGGru264tNxfOi35;

namespace PDDSDK.Request.Goods
{
    /// <summary>
    /// Api:pdd.eldania.sh.check.white
    /// </summary>
    public class EldaniaShCheckWhiteRequest : IPDDRequest<EldaniaShCheckWhiteResponse>
    {
        /// <summary>
        /// 待查询的MallId集合，支持批量查询。
        /// </summary>
        public string mallids { get;set; }

        public string GetApiName()
        {
            return e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21284);
        }
        public string GetMethod()
        {
            return e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
        }
        public IDictionary<string,string> GetParameters()
        {
            // Unlike the FenXiao requests, this builds a PDDDictionary rather than a plain
            // Dictionary. The string goes in unchanged, in one new map per call.
            return new PDDDictionary {
{e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21322), mallids}};
            
        }
        public EldaniaShCheckWhiteRequest()
        {
            VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T();
        }
    }
}
