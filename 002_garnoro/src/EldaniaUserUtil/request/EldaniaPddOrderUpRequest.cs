using Common.EldaniaUserUtil.response;
using Newtonsoft.Json;
using PDDSDK.Request;
using System.Collections.Generic;

namespace Common.EldaniaUserUtil.request
{
    /// <summary>
    /// 向用户服务器上传服务市场订单
    /// </summary>
    public class EldaniaPddOrderUpRequest : IPDDRequest<EldaniaPddOrderUpResponse>
    {
        public PddOrderInfoData PddOrderInfoData;

        public string GetApiName()
        {
            return "eldania.pddorder.up";
        }

        public string GetMethod()
        {
            return "post";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new Dictionary<string, string> { { "data", JsonConvert.SerializeObject(PddOrderInfoData) } };
        }
    }
}
