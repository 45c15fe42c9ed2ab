/*
 * Describes one call to pdd.ddy.pdp.users.get, sent as post; GetParameters copies the owner id,
 * the modified-time window and the paging values into a PDDDictionary under the keys the API
 * expects.
 */
using PDDSDK.Response;
using System.Collections.Generic;

namespace PDDSDK.Request{

    /// <summary>
    /// APIåç§°ï¼pdd.ddy.pdp.users.get
    /// </summary>
    public  class PddDdyPdpUsersGetRequest:IPDDRequest<PddDdyPdpUsersGetResponse>
    {

        

        /// <summary>
        /// ownerIdï¼Œç¨äº è§£å³åèªå·æåºé®é¢
        /// </summary>
        public string OwnerId { get; set; }

        /// <summary>
        /// å¼å§æ¶é´
        /// </summary>
        public string Start_Modified { get; set; }

        /// <summary>
        /// ç»ææ¶é´
        /// </summary>
        public string End_Modified { get; set; }

        /// <summary>
        /// page_no
        /// </summary>
        public int Page_No { get; set; }

        /// <summary>
        /// page_size
        /// </summary>
        public int Page_Size { get; set; }
        #region IPDDRequest æåå

        public string GetApiName()
        {
            return "pdd.ddy.pdp.users.get";
        }

        public string GetMethod()
        {
            return "post";
        }

        public IDictionary<string, string> GetParameters()
        {
            // Keys are sent exactly as spelled here, so ownerId stays camelCase while the rest are
            // snake_case. Page_No and Page_Size are ints, so if never set they still go in as 0.
            return new PDDDictionary {
                {"ownerId",OwnerId},
                { "start_modified", Start_Modified },
                { "end_modified", End_Modified },
                { "page_no", Page_No },
                { "page_size", Page_Size },
            };
        }



        #endregion
    }
}
