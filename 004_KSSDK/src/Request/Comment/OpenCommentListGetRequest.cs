/*
 * Describes a paged, filtered query for comments under the API name
 * kuaishou.ecom.comment.list.get. The caller sets the filter properties, and GetParameters or
 * GetParametersForObj turns them into a key/value map with the same rules in both. List filters
 * are sent as JSON arrays and only when they hold items, and the time bounds only when positive.
 * Every other value is always sent, even at its default.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Request.Comment
{
    public class OpenCommentListGetRequest : KSSDK.Common.IKSRequest<Response.Comment.OpenCommentListGetResponse>
    {
        public OpenCommentListGetRequest() { }


        public string outOrderNo { get; set; }
        /// <summary>
        /// Each score list is a set of accepted values; a null or empty list means the key is left
        /// out entirely rather than sent as an empty array.
        /// </summary>
        public IList<int> serviceScore { get; set; }
       public IList<int> qualityScore { get; set; }
       public IList<int> logisticsScore { get; set; }
       /// <summary>
       /// offset and limit are sent unconditionally, so leaving them unset sends 0 for both.
       /// </summary>
       public int offset { get; set; }
       public int limit { get; set; }
       /// <summary>
       /// createTimeFrom and createTimeTo are only sent when greater than 0, so 0 (the default) or
       /// a negative value means no bound on that side.
       /// </summary>
       public long createTimeFrom { get; set; }
       public long createTimeTo { get; set; }
       public int classifyType { get; set; }
       public long outItemId { get; set; }
       public string itemTitle { get; set; }
       public IList<int> rootCommentTag { get; set; }
       public int complainStatus { get; set; }



        public string GetApiName()
        {
            return "kuaishou.ecom.comment.list.get";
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

            parameters.Add("outOrderNo", outOrderNo);
// A list such as [1, 2] is serialized to the string "[1,2]" before being added.
if (serviceScore != null && serviceScore.Count > 0)
            {
                parameters.Add("serviceScore", JsonConvert.SerializeObject(serviceScore));
            }
 if (qualityScore != null && qualityScore.Count > 0)
            {
                parameters.Add("qualityScore", JsonConvert.SerializeObject(qualityScore));
            }
 if (logisticsScore != null && logisticsScore.Count > 0)
            {
                parameters.Add("logisticsScore", JsonConvert.SerializeObject(logisticsScore));
            }
            parameters.Add("offset", offset);
            parameters.Add("limit", limit);
 if (createTimeFrom > 0)
            {
                parameters.Add("createTimeFrom", createTimeFrom);
            }
 if (createTimeTo > 0)
            {
                parameters.Add("createTimeTo", createTimeTo);
            }
            // classifyType, outItemId and complainStatus have no omission rule, so their default 0
            // is always sent as a value.
            parameters.Add("classifyType", classifyType);
            parameters.Add("outItemId", outItemId);
            // itemTitle is passed on as given, like outOrderNo.
            parameters.Add("itemTitle", itemTitle);
 if (rootCommentTag != null && rootCommentTag.Count > 0)
            {
                parameters.Add("rootCommentTag", JsonConvert.SerializeObject(rootCommentTag));
            }
            parameters.Add("complainStatus", complainStatus);
            return parameters;
        }

        /// <summary>
        /// Mirrors GetParameters key for key and condition for condition, but numbers are stored as
        /// boxed values in a plain Dictionary instead of going through KSDictionary; any change to
        /// one method's keys or conditions should be made in the other too.
        /// </summary>
        public IDictionary<string, object> GetParametersForObj()
        {
            var parameters = new Dictionary<string, object>();

            parameters.Add("outOrderNo", outOrderNo);
 if (serviceScore != null && serviceScore.Count > 0)
            {
                parameters.Add("serviceScore", JsonConvert.SerializeObject(serviceScore));
            }
 if (qualityScore != null && qualityScore.Count > 0)
            {
                parameters.Add("qualityScore", JsonConvert.SerializeObject(qualityScore));
            }
 if (logisticsScore != null && logisticsScore.Count > 0)
            {
                parameters.Add("logisticsScore", JsonConvert.SerializeObject(logisticsScore));
            }
            parameters.Add("offset", offset);
            parameters.Add("limit", limit);
 if (createTimeFrom > 0)
            {
                parameters.Add("createTimeFrom", createTimeFrom);
            }
 if (createTimeTo > 0)
            {
                parameters.Add("createTimeTo", createTimeTo);
            }
            parameters.Add("classifyType", classifyType);
            parameters.Add("outItemId", outItemId);
            parameters.Add("itemTitle", itemTitle);
 if (rootCommentTag != null && rootCommentTag.Count > 0)
            {
                parameters.Add("rootCommentTag", JsonConvert.SerializeObject(rootCommentTag));
            }
            parameters.Add("complainStatus", complainStatus);
            return parameters;
        }
    }
}
