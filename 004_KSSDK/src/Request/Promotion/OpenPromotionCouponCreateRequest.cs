/*
 * Builds the parameters for the seller coupon creation call. A caller fills the public properties,
 * and the client reads the API name, the two HTTP method strings and one of two parameter maps
 * built from the same seventeen properties. GetParameters goes through KSDictionary to produce a
 * string-valued map. GetParametersForObj keeps the raw values, including the item id list, in an
 * object map. Both maps use the property names as keys, in the same order.
 */
using KSSDK.Common;
using KSSDK.Response.Promotion;
using System.Collections.Generic;

namespace KSSDK.Request.Promotion
{
    /// <summary>
    /// 卖家优惠券-创建
    /// </summary>
    public class OpenPromotionCouponCreateRequest : IKSRequest<OpenPromotionCouponCreateResponse>
    {
        /// <summary>
        /// Every long and int property defaults to 0 when left unset and is still sent, because
        /// neither parameter builder skips a value. Only the string properties and the itemIds list
        /// can be null.
        /// </summary>
        public long validStartTime { get; set; }
        public string outerUniqueKey { get; set; }
        public List<long> itemIds { get; set; }
        public long fixedValidityTime { get; set; }
        public string receiveChannel { get; set; }
        public long reduceAmount { get; set; }
        public long receiveStartTime { get; set; }
        public long threshold { get; set; }
        public int couponTargetType { get; set; }
        public string extInfo { get; set; }
        public int validityType { get; set; }
        public long validEndTime { get; set; }
        public long receiveEndTime { get; set; }
        public string name { get; set; }
        public long totalStock { get; set; }
        public int receivePerLimit { get; set; }
        public int couponFrontType { get; set; }
        public string GetApiName()
        {
            return "kuaishou.open.promotion.coupon.create";
        }
		
		/// <summary>
		/// GetMethod returns GET while GetOrPost returns POST, so code reading one or the other
		/// gets a different answer for this request.
		/// </summary>
		public string GetMethod()
		{
			return "GET";
		}
		
		public string GetOrPost()
		{
			return "POST";
		}

        /// <summary>
        /// When a property is added, it must be added here and in GetParametersForObj under the
        /// same key, or the two maps will disagree. How each long, int or list value becomes a
        /// string depends on the KSDictionary Add overloads.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            KSDictionary parameters = new KSDictionary();
            parameters.Add("validStartTime", validStartTime);
            parameters.Add("outerUniqueKey", outerUniqueKey);
            parameters.Add("itemIds", itemIds);
            parameters.Add("fixedValidityTime", fixedValidityTime);
            parameters.Add("receiveChannel", receiveChannel);
            parameters.Add("reduceAmount", reduceAmount);
            parameters.Add("receiveStartTime", receiveStartTime);
            parameters.Add("threshold", threshold);
            parameters.Add("couponTargetType", couponTargetType);
            parameters.Add("extInfo", extInfo);
            parameters.Add("validityType", validityType);
            parameters.Add("validEndTime", validEndTime);
            parameters.Add("receiveEndTime", receiveEndTime);
            parameters.Add("name", name);
            parameters.Add("totalStock", totalStock);
            parameters.Add("receivePerLimit", receivePerLimit);
            parameters.Add("couponFrontType", couponFrontType);
            return parameters;
        }

        /// <summary>
        /// Values are stored as they are. itemIds stays the same List&lt;long&gt; reference, and a
        /// null string or null list becomes a null entry, which Dictionary allows for values.
        /// Adding the same key twice would make Dictionary.Add throw ArgumentException.
        /// </summary>
        public IDictionary<string, object> GetParametersForObj()
        {
            IDictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("validStartTime", validStartTime);
            parameters.Add("outerUniqueKey", outerUniqueKey);
            parameters.Add("itemIds", itemIds);
            parameters.Add("fixedValidityTime", fixedValidityTime);
            parameters.Add("receiveChannel", receiveChannel);
            parameters.Add("reduceAmount", reduceAmount);
            parameters.Add("receiveStartTime", receiveStartTime);
            parameters.Add("threshold", threshold);
            parameters.Add("couponTargetType", couponTargetType);
            parameters.Add("extInfo", extInfo);
            parameters.Add("validityType", validityType);
            parameters.Add("validEndTime", validEndTime);
            parameters.Add("receiveEndTime", receiveEndTime);
            parameters.Add("name", name);
            parameters.Add("totalStock", totalStock);
            parameters.Add("receivePerLimit", receivePerLimit);
            parameters.Add("couponFrontType", couponFrontType);
            return parameters;
        }
    }
}
