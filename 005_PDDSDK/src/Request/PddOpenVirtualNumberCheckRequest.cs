/*
 * Builds the GET request for pdd.open.virtual.number.check from three string properties, which are
 * added to the parameter map as they are, with no JSON encoding, under lower-case snake_case keys.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    public class PddOpenVirtualNumberCheckRequest : IPDDRequest<PddOpenVirtualNumberCheckResponse>
    {
        /// <summary>
        /// 用户身份证号
        /// </summary>
        public string Identify_Number { get; set; }

        /// <summary>
        /// 订单编号
        /// </summary>
        public string Order_Sn { get; set; }

        /// <summary>
        /// 用户隐私号
        /// </summary>
        public string Virtual_Number { get; set; }

        /// <summary>
        /// 接口名称
        /// </summary>
        public string GetApiName()
        {
            return "pdd.open.virtual.number.check";
        }

        /// <summary>
        /// 请求方法
        /// </summary>
        public string GetMethod()
        {
            return "GET";
        }

        /// <summary>
        /// 获取所有的 key-value 形式的参数
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            // The sent keys are the lower-case strings written here, not the property names, so
            // renaming a property leaves the request unchanged, while editing a key string here
            // changes it.
            PDDDictionary parameters = new PDDDictionary();
            parameters.Add("identify_number", this.Identify_Number);
            parameters.Add("order_sn", this.Order_Sn);
            parameters.Add("virtual_number", this.Virtual_Number);

            return parameters;
        }
    }
}
