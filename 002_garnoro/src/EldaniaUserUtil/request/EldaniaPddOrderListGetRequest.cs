using Common.EldaniaUserUtil.response;
using PDDSDK.Request;
using System.Collections.Generic;

namespace Common.EldaniaUserUtil.request
{
    /// <summary>
    /// 查询店铺在用户服务器上的订购记录
    /// </summary>
    public class EldaniaPddOrderListGetRequest : IPDDRequest<EldaniaPddOrderListGetResponse>
    {
        public long mallId;

        public string GetApiName()
        {
            return "eldania.pddorder.list.get";
        }

        public string GetMethod()
        {
            return "post";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new Dictionary<string, string> { { "mallId", mallId.ToString() } };
        }
    }
}
