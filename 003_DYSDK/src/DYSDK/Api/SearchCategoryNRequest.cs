/*
 * Queries a remote category-search endpoint by keyword, using a caller-supplied cookie, and parses
 * the JSON reply into a SearchCategoryNResponse whose Body keeps the raw reply text.
 */
using System.Web;
using DYXDSDK;
using DYXDSDK.Common;
namespace DYSDK.Api
{
    ///<summary>
    ///搜索分类接口
    ///</summary>
    public class SearchCategoryNRequest
    {
        public string keyWord { get; set; }
       public string cookie { get; set; }

        ///<summary>
        ///搜索信息
        ///</summary>
        public SearchCategoryNResponse SearchCategoryN()
        {
            // keyWord is URL-encoded so spaces or non-ASCII characters stay inside the
            // searchContent query value.
            var webRequest = PostDateFunc.GetWebRequest("https://publish.alibaba.com/batch/v1/aptrue/product/searchcategoryname?searchContent="+ HttpUtility.UrlEncode(keyWord), "GET");
            webRequest.Referer = "https://publish.alibaba.com/productOnlineCreate.htm";
            webRequest.Headers.Add("cookie", cookie);
            var bodyResult = PostDateFunc.GetDateByUTF8(webRequest);
            try
            {
                var result = Newtonsoft.Json.JsonConvert.DeserializeObject<SearchCategoryNResponse>(bodyResult);
                if (result == null) return null;
                result.Body = bodyResult;
                return result;
            }
            catch
            {
                // If the reply does not parse as the response type, only Body is filled, so
                // callers can still see what came back.
                return new SearchCategoryNResponse { Body = bodyResult };
            }

        }
    }
}
