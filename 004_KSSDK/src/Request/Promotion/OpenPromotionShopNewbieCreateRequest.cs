/*
 * Builds the shop newbie create request from seven settings: target type, item IDs, price, end,
 * front type, base and status. GetParameters and GetParametersForObj add the same seven keys, in
 * the same order, to a new map on each call. The first goes through KSDictionary and the second
 * stores raw boxed values.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;

using Newtonsoft.Json;
using KSSDK.Common;
using KSSDK.Response.Promotion;

namespace KSSDK.Request.Promotion
{
    ///<summary>
    ///创建dou+方券
    ///</summary>
    public class OpenPromotionShopNewbieCreateRequest : IKSRequest<OpenPromotionShopNewbieCreateResponse>
    {
        /// <summary>
        /// 对应文档的字段定义
        /// <summary>
        public int couponTargetType { get; set; }

        /// <summary>
        /// 对应文档的字段定义
        /// <summary>
        public System.Collections.Generic.List<long> itemId { get; set; }

        /// <summary>
        /// 对应文档的字段定义
        /// <summary>
        public long couponPrice { get; set; }

        /// <summary>
        /// 对应文档的字段定义
        /// <summary>
        public long couponEnd { get; set; }

        /// <summary>
        /// Unlike the other settings, couponFrontType has no doc comment, but it is sent the same
        /// way under its own name.
        /// </summary>
        public int couponFrontType { get; set; }

        /// <summary>
        /// 对应文档的字段定义
        /// <summary>
        public long couponBase { get; set; }

        /// <summary>
        /// 对应文档的字段定义
        /// <summary>
        public int status { get; set; }


        public string GetApiName()
        {
            return "kwai.openPromotionShopNewbieCreate";
        }

        public string GetMethod() 
        {
            return "POST";
        }

        public string GetOrPost() 
        {
            return "FORM";
        }

        /// <summary>
        /// The int and long settings default to 0 and are always added, while a null itemId is
        /// added as it is. What KSDictionary makes of the list is decided inside KSDictionary.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            KSDictionary parameters = new KSDictionary();
            parameters.Add("couponTargetType", this.couponTargetType);
            parameters.Add("itemId", this.itemId);
            parameters.Add("couponPrice", this.couponPrice);
            parameters.Add("couponEnd", this.couponEnd);
            parameters.Add("couponFrontType", this.couponFrontType);
            parameters.Add("couponBase", this.couponBase);
            parameters.Add("status", this.status);
            return parameters;
        }

        /// <summary>
        /// itemId is the only list parameter, and this map stores the list reference itself, so
        /// changes made to the list after this method returns show up in the returned map.
        /// </summary>
        public IDictionary<string, object> GetParametersForObj()
        {
            IDictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("couponTargetType", this.couponTargetType);
            parameters.Add("itemId", this.itemId);
            parameters.Add("couponPrice", this.couponPrice);
            parameters.Add("couponEnd", this.couponEnd);
            parameters.Add("couponFrontType", this.couponFrontType);
            parameters.Add("couponBase", this.couponBase);
            parameters.Add("status", this.status);
            return parameters;
        }
    }
}
