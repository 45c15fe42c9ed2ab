/*
 * Asks for the platform category that matches an external category. The inputs are the external
 * category ID, its name and an ERP goods name. The three string properties are copied as-is into a
 * fresh PDDDictionary each time GetParameters is called. GetApiName and GetMethod return constants
 * that do not depend on them.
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
    /// portal.pdd.goods.outer.cat.mapping.get-拼多多服务端SDK　查询外部类目的对应关系
    /// </summary>
    public class pddGoodsOuterCatMappingGetRequest : IPDDRequest<pddGoodsOuterCatMappingGetResponse>
    {
        /// <summary>
        /// As far as this class is concerned, all three inputs are optional. None is required or
        /// checked, and each is added to the map even when null.
        /// </summary>
        private string outer_cat_idValue;
        /// <summary>
        /// 外部类目ID
        /// </summary>		
        public string outer_cat_id
        {
            get { return this.outer_cat_idValue; }
            set { this.outer_cat_idValue = value; }
        }

        private string outer_cat_nameValue;
        /// <summary>
        /// 外部类目名称
        /// </summary>		
        public string outer_cat_name
        {
            get { return this.outer_cat_nameValue; }
            set { this.outer_cat_nameValue = value; }
        }

        private string outer_goods_nameValue;
        /// <summary>
        /// ERP宝贝名称
        /// </summary>		
        public string outer_goods_name
        {
            get { return this.outer_goods_nameValue; }
            set { this.outer_goods_nameValue = value; }
        }

        #region IPDDRequest Members

        public string GetApiName()
        {
            return "portal.pdd.goods.outer.cat.mapping.get";
        }

        public string GetMethod()
        {
            return "POST";
        }


        /// <summary>
        /// Keys repeat the property names exactly. Renaming a property does not change the wire
        /// format unless the key string here is changed too.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();
            parameters.Add("outer_cat_id", this.outer_cat_id);
            parameters.Add("outer_cat_name", this.outer_cat_name);
            parameters.Add("outer_goods_name", this.outer_goods_name);
            return parameters;
        }
        #endregion
    }

}
