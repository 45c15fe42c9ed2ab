/*
 * Describes a request to add a comment under the API name kuaishou.ecom.comment.add, carrying the
 * target order/SKU info, the id of the comment being replied to, the text and a creation option.
 * Both parameter methods emit the same four keys, with the two nested objects flattened into JSON
 * strings by Newtonsoft, so a caller can use either the string-valued or the object-valued form.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Request.Comment
{
    public class OpenCommentAddRequest : KSSDK.Common.IKSRequest<Response.Comment.OpenCommentAddResponse>
    {
        public OpenCommentAddRequest() { }

        /// <summary>
        /// Sent as JSON text, e.g. outItemSkuId=5 and outOrderNo="A1" become
        /// {"outItemSkuId":5,"outOrderNo":"A1"}; a null value becomes the string "null".
        /// </summary>
        public ItemCommentOutInfo outInfo { get; set; }
        public long replyToCommentId { get; set; }
        public string content { get; set; }
        public CreateOption option { get; set; }

        public string GetApiName()
        {
            return "kuaishou.ecom.comment.add";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public string GetOrPost()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            var parameters = new KSSDK.Common.KSDictionary();

            parameters.Add("outInfo", JsonConvert.SerializeObject(outInfo));
            // replyToCommentId is always added, so an unset id goes out as 0.
            parameters.Add("replyToCommentId", replyToCommentId);
            parameters.Add("option", JsonConvert.SerializeObject(option));
            parameters.Add("content", content);
            return parameters;
        }

        public IDictionary<string, object> GetParametersForObj()
        {
            var parameters = new Dictionary<string, object>();

            parameters.Add("outInfo", JsonConvert.SerializeObject(outInfo));
            parameters.Add("replyToCommentId", replyToCommentId);
            parameters.Add("option", JsonConvert.SerializeObject(option));
            parameters.Add("content", content);
            return parameters;
        }
    }

    /// <summary>
    /// Plain data holder whose two properties become the keys of the outInfo JSON string.
    /// </summary>
    public class ItemCommentOutInfo
    {
        public long outItemSkuId { get; set; }
        public string outOrderNo { get; set; }

    }
    public class CreateOption
    {
        public int sourceType { get; set; }

    }

}
