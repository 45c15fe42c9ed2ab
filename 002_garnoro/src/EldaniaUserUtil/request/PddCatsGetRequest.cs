using Common.EldaniaUserUtil.response;
using PDDSDK.Request;
using System.Collections.Generic;

namespace Common.EldaniaUserUtil.request
{
    /// <summary>
    /// 按类目id查询拼多多类目名称
    /// </summary>
    public class PddCatsGetRequest : IPDDRequest<PddCatsGetResponse>
    {
        public long _catId;

        public string GetApiName()
        {
            return "eldania.pddcats.get";
        }

        public string GetMethod()
        {
            return "get";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new Dictionary<string, string> { { "catId", _catId.ToString() } };
        }
    }
}
