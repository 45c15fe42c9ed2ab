/*
 * Describes a request for the replies under one root comment, under the API name
 * kuaishou.ecom.comment.subcomment.list.get. Both parameter methods always add rootCommentId and
 * itemSkuId, so unset values go out as 0.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Request.Comment
{
    public class OpenSubCommentListGetRequest : KSSDK.Common.IKSRequest<Response.Comment.OpenSubCommentListGetResponse>
    {
        public OpenSubCommentListGetRequest() { }


        public long rootCommentId { get; set; }
        public long itemSkuId { get; set; }


        public string GetApiName()
        {
            return "kuaishou.ecom.comment.subcomment.list.get";
        }

        /// <summary>
        /// GetMethod returns "GET" here while GetOrPost returns "POST"; the two values differ in
        /// this class.
        /// </summary>
        public string GetMethod()
        {
            return "GET";
        }

        public string GetOrPost()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            var parameters = new KSSDK.Common.KSDictionary();

            parameters.Add("rootCommentId", rootCommentId);
            parameters.Add("itemSkuId", itemSkuId);
            return parameters;
        }

        public IDictionary<string, object> GetParametersForObj()
        {
            var parameters = new Dictionary<string, object>();

            parameters.Add("rootCommentId", rootCommentId);
            parameters.Add("itemSkuId", itemSkuId);
            return parameters;
        }
    }
}
