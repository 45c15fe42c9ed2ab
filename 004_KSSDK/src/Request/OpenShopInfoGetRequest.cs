/*
 * Requests shop information with no inputs. Both parameter methods return a new empty dictionary
 * on each call, so only the fixed endpoint name and POST verb describe the call.
 */
using KSSDK.Common;
using KSSDK.Response;
using System.Collections.Generic;

namespace KSSDK.Request
{
    public class OpenShopInfoGetRequest : IKSRequest<OpenShopInfoGetResponse>
    {


        /// <summary>
        /// GetApiName and GetMethod return the same string.
        /// </summary>
        public string GetApiName()
        {
            return "jinritemai.open.shop.info.get";
        }

        public string GetMethod()
        {
            return "jinritemai.open.shop.info.get";
        }




        public string GetOrPost()
        {
            return "POST";
        }
    

        public IDictionary<string, string> GetParameters()
        {

            return new KSDictionary(){

};
        }

        public IDictionary<string, object> GetParametersForObj()
        {
            return new Dictionary<string, object>(){

};
        }
    }
}
