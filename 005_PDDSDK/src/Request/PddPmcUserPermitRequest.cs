/*
 * Describes the pdd.pmc.user.permit call, which carries one Topics value and sends it as a single
 * string parameter.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    public class PddPmcUserPermitRequest : IPDDRequest<PddPmcUserPermitResponse>
    {
        /// <summary>
        /// 授权车价TOP信道的消息主题：Tracking；不授权则不填
        /// </summary>
        public string Topics { get; set; }

        #region IPDDRequest Members
        public string GetApiName()
        {
            return "pdd.pmc.user.permit";
        }

        public string GetMethod()
        {
            return "1";
        }

        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();
            // The key is the capitalized "Topics", spelled exactly as written here, and the
            // property value is passed through unchanged.
            parameters.Add("Topics", this.Topics);
            return parameters;
        }
        #endregion
    }
}
