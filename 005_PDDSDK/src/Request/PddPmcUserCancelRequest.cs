using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    /// <summary>
    /// Cancels message permission for the user given by OwnerId.
    /// </summary>
    public class PddPmcUserCancelRequest : IPDDRequest<PddPmcUserCancelResponse>
    {
        /// <summary>
        /// 拼多多 PID
        /// </summary>
        public string OwnerId { get; set; }

        #region IPDDRequest Members
        public string GetApiName()
        {
            return "pdd.pmc.user.cancel";
        }

        public string GetMethod()
        {
            return "1";
        }

        /// <summary>
        /// The key is "owner_id" in the API's snake_case form and is added even when null.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();
            parameters.Add("owner_id", this.OwnerId);
            return parameters;
        }
        #endregion
    }
}
