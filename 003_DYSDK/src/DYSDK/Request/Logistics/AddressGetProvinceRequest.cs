/*
 * Describes the parameterless POST call to shopx.kuaidi.address.get.province; the interface
 * methods return the API name, the verb and an empty parameter map.
 */
using DYXDSDK.Common;
using DYSDK.Response.Logistics;
using System.Collections.Generic;

namespace DYSDK.Request.Logistics
{
    /// <summary>
    /// 查询省份列表
    /// 查询省份列表，获取省份ID。
    /// </summary>
    public class AddressGetProvinceRequest : IDYRequest<AddressGetProvinceResponse>
    {
        #region IDYRequest Members

        public string GetApiName()
        {
            return "shopx.kuaidi.address.get.province";
        }
        public string GetMethod()
        {
            return "POST";
        }
        public IDictionary<string, string> GetParameters()
        {
            // An empty DYDictionary is returned rather than null, so callers can enumerate the
            // parameters without a null check.
            return new DYDictionary
            {
            };
        }
        #endregion
    }
}
