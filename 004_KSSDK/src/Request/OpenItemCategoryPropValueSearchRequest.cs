/*
 * Models a POST search for property values within a category, paged by cursor and limit. Every
 * field is a string and is copied as is into both parameter maps, with no defaults or checks, so
 * an unset field still appears in the object map as a key holding null.
 */
using KSSDK.Common;
using KSSDK.Response;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Request
{
    public class OpenItemCategoryPropValueSearchRequest : IKSRequest<OpenItemCategoryPropValueSearchResponse>
    {
        public string categoryId
        {
            get;
            set;
        }

        public string propId
        {
            get;
            set;
        }

        public string propValue
        {
            get;
            set;
        }

        /// <summary>
        /// The paging values are strings here, so the caller must format any numbers; nothing in
        /// this class checks that they are numeric.
        /// </summary>
        public string cursor
        {
            get;
            set;
        }

        public string limit
        {
            get;
            set;
        }

        public string GetApiName()
        {
            return "openItemCategoryPropValueSearch";
        }

        public string GetMethod()
        {
            return "open.item.category.propValue.search";
        }

        public string GetOrPost()
        {
            return "POST";
        }

        /// <summary>
        /// This map carries categoryId, propId, propValue, cursor and limit, the same
        /// parameters that GetParametersForObj sends, so both forms of this request match.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            return new KSDictionary{
                { "categoryId", categoryId },
                { "propId", propId },
                { "propValue", propValue },
                { "cursor", cursor },
                { "limit", limit }
            };
        }

        /// <summary>
        /// Builds a new Dictionary on each call with the same five keys as GetParameters, so a key
        /// added to one method must also be added to the other.
        /// </summary>
        public IDictionary<string, object> GetParametersForObj()
        {
            return new Dictionary<string, object> {
                { "categoryId", categoryId },
                { "propId", propId },
                { "propValue", propValue },
                { "cursor", cursor },
                { "limit", limit }
            };
        }
    }
}
