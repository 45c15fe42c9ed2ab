/*
 * Holds the inputs for creating a logistics service template and turns them into a name-value map
 * for the request. A caller sets the eight string properties. The three IPDDRequest methods then
 * give the API name, the HTTP verb, and a map built from those properties. The class only stores
 * values and does no checking or conversion. List-shaped inputs such as the category and area
 * lists must already be formatted as array text by the caller.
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
    /// portal.pdd.goods.logistics.ser.template.create-拼多多服务端SDK　创建物流服务模板API
    /// </summary>
    public class pddGoodsLogisticsSerTemplateCreateRequest : IPDDRequest<pddGoodsLogisticsSerTemplateCreateResponse>
    {
        /// <summary>
        /// Each property is a plain pass-through over its backing field. Nothing is validated or
        /// trimmed on set, so whatever string the caller assigns is exactly what GetParameters puts
        /// in the map.
        /// </summary>
        private string templateIdValue;
        /// <summary>
        /// 模版ID
        /// </summary>		
        public string templateId
        {
            get { return this.templateIdValue; }
            set { this.templateIdValue = value; }
        }

        private string templateTypeValue;
        /// <summary>
        /// 模板类型 1-收费快递
        /// </summary>		
        public string templateType
        {
            get { return this.templateTypeValue; }
            set { this.templateTypeValue = value; }
        }

        private string mallIdValue;
        /// <summary>
        /// mall_id
        /// </summary>		
        public string mallId
        {
            get { return this.mallIdValue; }
            set { this.mallIdValue = value; }
        }

        private string templateNameValue;
        /// <summary>
        /// 模板名称
        /// </summary>		
        public string templateName
        {
            get { return this.templateNameValue; }
            set { this.templateNameValue = value; }
        }

        /// <summary>
        /// The payload is a list, but the value is one string. The caller must supply the whole
        /// bracketed array text, such as "[101001]", because nothing here joins or formats the
        /// entries.
        /// </summary>
        private string catListValue;
        /// <summary>
        /// 覆盖品类集合数组字面量：
        /// 正品国内小件类-[100001, 100003, 100004, 100005, 100006, 100007, 100008, 100009, 100010, 100011, 100012, 100013, 100014, 100016, 100017, 100018, 100019, 100020, 100021, 100022, 100023, 100027, 100028, 100029, 100030, 100031, 100032, 100033, 100034, 100035, 100040, 100041, 100042, 100043, 100044, 100045, 100046, 100047, 100048, 100049, 100050]
        /// 正品国内大件类-[100024, 100026]
        /// 物流不计价类-[101001]
        /// </summary>		
        public string catList
        {
            get { return this.catListValue; }
            set { this.catListValue = value; }
        }

        private string priceUnitValue;
        /// <summary>
        /// price_unit
        /// </summary>		
        public string priceUnit
        {
            get { return this.priceUnitValue; }
            set { this.priceUnitValue = value; }
        }

        /// <summary>
        /// This is also a preformatted string, so closing delivery areas is expressed as the
        /// two-character text "[]".
        /// </summary>
        private string serviceAreaListValue;
        /// <summary>
        /// 配送区域关闭，传[]
        /// </summary>		
        public string serviceAreaList
        {
            get { return this.serviceAreaListValue; }
            set { this.serviceAreaListValue = value; }
        }

        private string operateNameValue;
        /// <summary>
        /// operate_name
        /// </summary>		
        public string operateName
        {
            get { return this.operateNameValue; }
            set { this.operateNameValue = value; }
        }

        #region IPDDRequest Members

        /// <summary>
        /// Returns a constant that uses no instance state, so it can be called before any property
        /// is set.
        /// </summary>
        public string GetApiName()
        {
            return "portal.pdd.goods.logistics.ser.template.create";
        }

        public string GetMethod()
        {
            // Always POST, no matter which fields are set.
            return "POST";
        }


        /// <summary>
        /// Builds a fresh map on every call, so property changes made afterwards show up only after
        /// calling it again. Keys use the snake_case wire names, while the properties use
        /// camelCase.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();
            // Every key is added unconditionally, so an unset property still reaches Add as null.
            // How the dictionary treats that is left to PDDDictionary.
            parameters.Add("template_id", this.templateId);
            parameters.Add("template_type", this.templateType);
            parameters.Add("mall_id", this.mallId);
            parameters.Add("template_name", this.templateName);
            parameters.Add("cat_list", this.catList);
            parameters.Add("price_unit", this.priceUnit);
            parameters.Add("service_area_list", this.serviceAreaList);
            parameters.Add("operate_name", this.operateName);
            return parameters;
        }
        #endregion
    }

}
