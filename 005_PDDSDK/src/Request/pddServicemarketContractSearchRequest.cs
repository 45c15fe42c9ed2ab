/*
 * Describes the pdd.servicemarket.contract.search call, which sends one mall id as its only
 * parameter.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    public class pddServicemarketContractSearchRequest : IPDDRequest<pddServicemarketContractSearchResponse>
    {
        /// <summary>
        /// 拼多多mallid
        /// </summary>
        public string mallId { get; set; }

        #region IPDDRequest Members
        public string GetApiName()
        {
            return "pdd.servicemarket.contract.search";
        }

        public string GetMethod()
        {
            return "1";
        }

        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();
            // The key is sent as camelCase "mallId", spelled exactly like the property, unlike the
            // snake_case keys that most requests here use.
            parameters.Add("mallId", this.mallId);
            return parameters;
        }
        #endregion
    }
}
