/*
 * Describes one POST call to shopx.item.material.xh.detail that looks up a single material by id
 * through the API name, verb and parameter map.
 */
using DYXDSDK.Common;
using DYSDK.Response.material;
using System.Collections.Generic;

namespace DYSDK.Request.material
{
    /// <summary>
    /// 查询素材详情接口
    /// 查询素材详情接口
    /// </summary>
    public class QueryMaterialDetailRequest : IDYRequest<QueryMaterialDetailResponse>
    {
        /// <summary>
        /// 素材id
        /// </summary>
        public string material_id { get; set; }

        #region IDYRequest Members

        public string GetApiName()
        {
            return "shopx.item.material.xh.detail";
        }
        public string GetMethod()
        {
            return "POST";
        }
        public IDictionary<string, string> GetParameters()
        {
            // material_id is forwarded unchanged under its own name; an unset id reaches the
            // dictionary as null.
            return new DYDictionary
            {
              {"material_id" ,material_id}
            };
        }
        #endregion
    }
}
