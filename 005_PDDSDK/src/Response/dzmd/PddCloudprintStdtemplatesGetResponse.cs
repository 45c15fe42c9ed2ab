/*
 * Describes the JSON reply that lists standard print templates for each logistics company, so
 * Newtonsoft.Json can read it. The top class extends PDDResponse and maps the
 * "pdd_cloudprint_stdtemplates_get_response" key. That object holds a "result" object, which holds
 * a "datas" list. Each list entry pairs a company code with that company's templates. These
 * classes contain no logic, and any key missing from the JSON leaves its property null, so callers
 * should check each level before reading into it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.Response.dzmd
{ 
	/// <summary>
	/// 获取对应物流公司标准模版ID接口
	/// </summary>
	public class PddCloudprintStdtemplatesGetResponse : PDDResponse
	{
		/// <summary>
		/// 获取对应物流公司标准模版ID接口
        /// </summary>
         [JsonProperty("pdd_cloudprint_stdtemplates_get_response")]
         public pdd_cloudprint_stdtemplates_get_response pdd_cloudprint_stdtemplates_get_response { get; set; }
    }  
    /// <summary>
    /// This is the middle level between the top key and "result", and its only content is that
    /// result.
    /// </summary>
    public class pdd_cloudprint_stdtemplates_get_response 
	{
		/// <summary>
		/// 获取标准模版响应参数
        /// </summary> 
         [JsonProperty("result")]
         public pdd_cloudprint_stdtemplates_get_response_Result Result { get; set; }
    }
    /// <summary>
    /// Datas is null, not an empty list, when the reply has no "datas" key.
    /// </summary>
    public class pdd_cloudprint_stdtemplates_get_response_Result{
		/// <summary>
		/// 获取标准模版响应参数
        /// </summary> 
         [JsonProperty("datas")]
         public IList<pdd_cloudprint_stdtemplates_get_response_Data> Datas { get; set; }
    } 
    
    /// <summary>
    /// One entry for each logistics company, and the templates below it belong only to that
    /// wp_code.
    /// </summary>
    public class pdd_cloudprint_stdtemplates_get_response_Data 
    {
        /// <summary>
        /// 物流公司编号
        /// </summary>
        [JsonProperty("wp_code")]
        public string wp_code { get; set; }
        /// <summary>
        /// 标准模版列表
        /// </summary>
        [JsonProperty("standard_templates")]
        public IList<standard_template>  standard_templates { get; set; }

    }

    /// <summary>
    /// All four fields are strings, so a numeric standard_waybill_type such as 2 is read as the
    /// text "2" and has to be compared as text.
    /// </summary>
    public class standard_template
    {
        /// <summary>
        /// 标准模版ID
        /// </summary>
        [JsonProperty("standard_template_id")]
        public string standard_template_id { get; set; }
        /// <summary>
        /// 标准模版名称
        /// </summary>
        [JsonProperty("standard_template_name")]
        public string standard_template_name { get; set; }
        /// <summary>
        /// 标准模版URL地址
        /// </summary>
        [JsonProperty("standard_template_url")]
        public string standard_template_url { get; set; }
        /// <summary>
        /// 标准模板类型：1-拼多多平台打单， 2-收件人联系方式隐私保护， 3-商家发货地址联系方式隐私保护， 4-电子面单隐私保护， 空不涉及隐私保护
        /// </summary>
        [JsonProperty("standard_waybill_type")]
        public string standard_waybill_type { get; set; }
    }

}
