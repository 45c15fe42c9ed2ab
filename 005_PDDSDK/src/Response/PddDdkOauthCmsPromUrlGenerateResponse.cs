/*
 * Deserializes the promotion-link reply: the object under "cms_promotion_url_generate_response"
 * becomes a CmsPromotionUrlGenerateResponse, which holds a list of DdjbUrl entries and a count in
 * Total.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class PddDdkOauthCmsPromUrlGenerateResponse : PDDResponse
    {

        /// <summary>
        /// 生成推广链接响应
        /// </summary>
        [JsonProperty("cms_promotion_url_generate_response")]
        public CmsPromotionUrlGenerateResponse CmsPromotionUrlGenerateResponse
        {
            get;
            set;
        }
    }

    public class CmsPromotionUrlGenerateResponse
    {

        /// <summary>
        /// 推广链接列表
        /// </summary>
        [JsonProperty("url_list")]
        public IList<DdjbUrl> UrlList
        {
            // The list is null when the key is absent. Total is a separate field, so do not assume
            // it equals UrlList.Count.
            get;
            set;
        }

        /// <summary>
        /// 请求列表总数
        /// </summary>
        [JsonProperty("total")]
        public int Total
        {
            get;
            set;
        }
        
    }
}
