/*
 * Describes a paged goods search. A search word, page number and page size go into one
 * PDDDictionary, with an API name and method looked up by constant numbers.
 */
using PDDSDK.Response.Goods;
using System.Collections.Generic;
using System.Web;
using Jb7v7LVMw3G4eUGhbI;
using i6fGGru264tNxfOi35;

namespace PDDSDK.Request.Goods
{
    /// <summary>
    /// Api:pdd.eldania.sh.goodgoods.list.get
    /// </summary>
    public class EldaniaShGoodgoodsListGetRequest : IPDDRequest<EldaniaShGoodgoodsListGetResponse>
    {
        /// <summary>
        /// 搜索词
        /// </summary>
        public string searchWord { get;set; }

        /// <summary>
        /// 页码，从1开始，默认1
        /// </summary>
        public int page { get;set; }

        /// <summary>
        /// pageSize<=100，默认100
        /// </summary>
        public int pagesize { get;set; }

        public string GetApiName()
        {
            return e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21634);
        }
        public string GetMethod()
        {
            return e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
        }
        public IDictionary<string,string> GetParameters()
        {
            // page and pagesize are ints, so if left unset they are sent as 0, because the code
            // holds no default of its own. No range check on pagesize is made here, and searchWord
            // may go in as null.
            return new PDDDictionary {
{e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21686), searchWord},
{e8wEl7Uib414wF3Cwj.JQPKxAbtTS(6750), page},
{e8wEl7Uib414wF3Cwj.JQPKxAbtTS(19562), pagesize}};
            
        }
        public EldaniaShGoodgoodsListGetRequest()
        {
            VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T();
        }
    }
}
