/*
 * Uploads one goods picture by placing the image property in the parameter map under the key
 * image.
 */
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using PDDSDK.Util;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PDDSDK.Response;


namespace PDDSDK.Request
{
    /// <summary>
    ///
    /// portal.pdd.goods.picture.upload-拼多多服务端SDK　商品图片上传
    /// </summary>
    public class pddGoodsPictureUploadRequest : IPDDRequest<pddGoodsPictureUploadResponse>
    {
        /// <summary>
        /// The summary describes a byte array, but the property is a string. The caller must supply
        /// the image already encoded as text, and the 2MB and format limits are not enforced here.
        /// </summary>
        private string imageValue;
        /// <summary>
        /// 图片bytes数组，size&lt;=2MB，支持jpg、jpeg、png、gif格式。
        /// </summary>		
        public string image
        {
            get { return this.imageValue; }
            set { this.imageValue = value; }
        }

        #region IPDDRequest Members

        public string GetApiName()
        {
            return "portal.pdd.goods.picture.upload";
        }

        public string GetMethod()
        {
            return "POST";
        }


        /// <summary>
        /// Builds a new map with a single entry on each call. A null image is still passed to Add.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();
            parameters.Add("image", this.image);
            return parameters;
        }
        #endregion
    }

}
