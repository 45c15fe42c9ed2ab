/*
 * Describes a check call for one numeric mall id and a checkType code. Both are placed in a
 * PDDDictionary beside an API name and method looked up by constant numbers.
 */
using PDDSDK.Response;
using System.Collections.Generic;
using System.Web;
using Jb7v7LVMw3G4eUGhbI;
using i6fGGru264tNxfOi35;

namespace PDDSDK.Request.Goods
{
    /// <summary>
    /// Api:pdd.eldania.sh.numCheck
    /// </summary>
    public class EldaniaShNumCheckRequest : IPDDRequest<EldaniaShNumCheckResponse>
    {
        /// <summary>
        /// 待查询的MallId
        /// </summary>
        public long mallid { get;set; }

        /// <summary>
        /// 1
        /// </summary>
        public int checkType { get;set; }

        public string GetApiName()
        {
            return e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21764);
        }
        public string GetMethod()
        {
            return e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
        }
        public IDictionary<string,string> GetParameters()
        {
            // Both values are numbers, so PDDDictionary must have Add methods for long and int. If
            // unset, mallid and checkType each go out as 0.
            return new PDDDictionary {
{e8wEl7Uib414wF3Cwj.JQPKxAbtTS(9178), mallid},
{e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21798), checkType}};
            
        }
        public EldaniaShNumCheckRequest()
        {
            VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T();
        }
    }
}
