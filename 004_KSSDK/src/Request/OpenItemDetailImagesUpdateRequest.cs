/*
 * Models a POST call that replaces the detail images of one item. Both fields are strings that
 * pass through unchanged, since this class neither parses the item id nor splits or joins the
 * image list.
 */
using KSSDK.Common;
using KSSDK.Response;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Request
{
    public class OpenItemDetailImagesUpdateRequest : IKSRequest<OpenItemDetailImagesUpdateResponse>
    {
        public string kwaiItemId
        {
            get;
            set;
        }

        /// <summary>
        /// A single string holds every image URL, so the caller chooses how the URLs are combined
        /// into it.
        /// </summary>
        public string detailImageUrls
        {
            get;
            set;
        }

        public string GetApiName()
        {
            return "openItemDetailImagesUpdate";
        }

        public string GetMethod()
        {
            return "open.item.detail.images.update";
        }

        public string GetOrPost()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new KSDictionary{
                { "kwaiItemId", kwaiItemId },
                { "detailImageUrls", detailImageUrls }
            };
        }

        public IDictionary<string, object> GetParametersForObj()
        {
            return new Dictionary<string, object> {
                { "kwaiItemId", kwaiItemId },
                { "detailImageUrls", detailImageUrls }
            };
        }
    }
}
