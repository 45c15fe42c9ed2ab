/*
 * Wraps a single category ID into a request that lists shipping templates. The property value goes
 * straight into the parameter map.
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
    /// portal.pdd.goods.mall.template.get-拼多多服务端SDK　查询发货模版列表
    /// </summary>
    public class pddGoodsMallTemplateGetRequest : IPDDRequest<pddGoodsMallTemplateGetResponse>
    {
        /// <summary>
        /// The public name cat_id already matches the wire key, so no renaming happens in
        /// GetParameters.
        /// </summary>
        private string catIdValue;
        /// <summary>
        /// 宝贝类目ID
        /// </summary>		
        public string cat_id
        {
            get { return this.catIdValue; }
            set { this.catIdValue = value; }
        }

        #region IPDDRequest Members

        public string GetApiName()
        {
            return "portal.pdd.goods.mall.template.get";
        }

        public string GetMethod()
        {
            return "POST";
        }


        /// <summary>
        /// Creates a new one-entry map on each call. A null cat_id is still passed to Add.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();
            parameters.Add("cat_id", this.cat_id);
            return parameters;
        }
        #endregion
    }

}
