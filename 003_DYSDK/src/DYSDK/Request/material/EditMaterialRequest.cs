/*
 * Describes one POST call to shopx.tool.material.update that renames a material or folder and/or
 * moves it to another folder. Three string properties become three parameters, which the client
 * reads together with the API name and verb.
 */
using DYXDSDK.Common;
using DYSDK.Response.material;
using System.Collections.Generic;

namespace DYSDK.Request.material
{
    /// <summary>
    /// 编辑T图素材名与T图素材归属位置接口
    /// 编辑T图素材名与T图素材归属位置
    /// </summary>
    public class EditMaterialRequest : IDYRequest<EditMaterialResponse>
    {
        /// <summary>
        /// T图素材/素材文件夹的ID
        /// </summary>
        public string ObjectId { get; set; }
        /// <summary>
        /// 素材名，最大长度为30且素材名仅支持包含中文、英文和数字（素材名为空时表示不改素材名）
        /// </summary>
        public string MaterialName { get; set; }
        /// <summary>
        /// 目的文件夹ID
        /// </summary>
        public string ToParentId { get; set; }

        #region IDYRequest Members

        public string GetApiName()
        {
            return "shopx.tool.material.update";
        }
        public string GetMethod()
        {
            return "POST";
        }
        public IDictionary<string, string> GetParameters()
        {
            // Two keys reuse the property names ObjectId and ToParentId, while MaterialName is
            // sent as material_name. No length or character check runs here, and an empty name is
            // forwarded as is, which its documentation treats as leaving the name unchanged.
            return new DYDictionary
            {
              {"ObjectId",ObjectId},
              {"material_name",MaterialName},
              {"ToParentId",ToParentId}
            };
        }
        #endregion
    }
}
