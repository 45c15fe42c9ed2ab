/*
 * Describes one POST call to shopx.kuaidi.address.get.areas.byProvince: the caller sets
 * province_id, then the three interface methods supply the API name, the HTTP verb and the
 * parameter map for the client.
 */
using DYXDSDK.Common;
using DYSDK.Response.Logistics;
using System.Collections.Generic;

namespace DYSDK.Request.Logistics
{
    /// <summary>
    /// 获取城市下级街道列表
    /// 获取城市下级街道列表。
    /// </summary>
    public class AddressGetAreasByProvinceRequest : IDYRequest<AddressGetAreasByProvinceResponse>
    {
        /// <summary>
        /// 省id
        /// </summary>
        public string province_id { get; set; }

        #region IDYRequest Members

        public string GetApiName()
        {
            return "shopx.kuaidi.address.get.areas.byProvince";
        }
        public string GetMethod()
        {
            return "POST";
        }
        public IDictionary<string, string> GetParameters()
        {
            // province_id goes in unchecked under the same key, so an unset property reaches the
            // dictionary as null.
            return new DYDictionary
            {
              {"province_id" ,province_id}
            };
        }
        #endregion
    }
}
