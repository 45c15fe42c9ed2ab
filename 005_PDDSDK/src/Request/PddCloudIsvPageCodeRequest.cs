/*
 * Describes one call to the pdd.cloud.isv.pagecode API: GetParameters turns its three settable
 * properties into a string-keyed parameter set, and GetApiName and GetMethod supply the fixed
 * method name and the post verb.
 */
using Newtonsoft.Json;
using PDDSDK.Response;
using System.Collections.Generic;

namespace PDDSDK.Request    
{
    /// <summary>
    /// æå¡å®¶è¿è¥äº²å¯ç APP å®ç°æ¥å¥
    /// APIåç§°ï¼pdd.cloud.isv.pagecode
    /// </summary>
    public class PddCloudIsvPageCodeRequest:IPDDRequest<PddCloudIsvPageCodeResponse>
    {
        /// <summary>
        /// mall_id list
        /// </summary>
        public IList<string> mallIdList{get;set;}
        /// <summary>
        /// è¯·æ±ä¸æ¥æº
        /// </summary>
        public string httpReferer{get;set;}
        /// <summary>
        /// æ¥åæ¹ user id
        /// </summary>
        public string userId{get;set;}




        #region IPDDRequest æåå

        public string GetApiName()
        {
            return "pdd.cloud.isv.pagecode";
        }

        public string GetMethod()
        {
            return "post";
        }

        public IDictionary<string, string> GetParameters()
        {
            // The id list is sent as one JSON array string, so the list "1","2" becomes the text
            // ["1","2"], and a null list becomes the text null.
            return new PDDDictionary {
                {"mall_id_list",JsonConvert.SerializeObject(mallIdList)},
                    {"http_referer", httpReferer},
                 {"user_id",userId},
            };
        }



        #endregion
    }
}
