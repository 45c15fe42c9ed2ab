/*
 * Builds a POST request for pdd.eldania.verify.card.info that sends one encrypted field instead of
 * plain keys. GetParameters copies the mall ID, card secret and verify-all flag into a VerifyInfo,
 * serializes it to JSON and encrypts that text.
 */
using Newtonsoft.Json;
using PDDSDK.Response.Eldania;
using System.Collections.Generic;

namespace PDDSDK.Request.Eldania
{
    public class EldaniaVerifyCardInfoRequest : IPDDRequest<EldaniaVerifyCardInfoResponse>
    {


        //<summary>
        // Gets or sets mallId
        //</summary>


        public long MallId{ get; set; }

        //<summary>
        // Gets or sets cardPsd
        // 卡密
        //</summary>


        public string CardPsd{ get; set; }

        //<summary>
        // Gets or sets IsAllVerify
        // 是否全部验证
        //</summary>


        public bool IsAllVerify{ get; set; }

        public string GetApiName()
        {
            return "pdd.eldania.verify.card.info";

        }

        public string GetMethod()
        {
            return "POST";

        }

        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();
            var data = new VerifyInfo();
            
            data.MallId = MallId;
            data.CardPsd= CardPsd;
            data.IsAllVerify=IsAllVerify;
            // The JSON takes Json.NET's default names (MallId, CardPsd, IsAllVerify), so renaming
            // VerifyInfo properties changes the encrypted payload.
            var jsonStr = CommonUtil.DESEncrypt.Encrypt(JsonConvert.SerializeObject(data));           
    		parameters.Add("data", jsonStr);
            return parameters;

        }
    }
}
