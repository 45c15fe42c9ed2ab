/*
 * Builds a request that deletes goods material. It takes one string field, which GetParameters
 * forwards unchanged under the key material_id.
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
    /// portal.pdd.goods.material.delete-拼多多服务端SDK　商品素材删除
    /// </summary>
    public class pddGoodsMaterialDeleteRequest : IPDDRequest<pddGoodsMaterialDeleteResponse>
    {
        /// <summary>
        /// The name is singular, but the summary describes an ID list. Because it is one string,
        /// the caller supplies the list already formatted.
        /// </summary>
        private string material_idValue;
        /// <summary>
        /// 素材id列表
        /// </summary>		
        public string material_id
        {
            get { return this.material_idValue; }
            set { this.material_idValue = value; }
        }

        #region IPDDRequest Members

        public string GetApiName()
        {
            return "portal.pdd.goods.material.delete";
        }

        public string GetMethod()
        {
            return "POST";
        }


        /// <summary>
        /// Creates a new map with one entry on each call. Nothing stops an empty or null
        /// material_id from being added.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();
            parameters.Add("material_id", this.material_id);
            return parameters;
        }
        #endregion
    }

}
