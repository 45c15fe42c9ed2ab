/*
 * Describes one POST call to shopx.tool.material.sync.upload that uploads an image from a URL into
 * a material folder. Three string properties map to three parameters under their own names.
 */
using DYXDSDK.Common;
using DYSDK.Response.material;
using System.Collections.Generic;

namespace DYSDK.Request.material
{
    /// <summary>
    /// 同步上传T图素材
    /// 同步上传T图素材
    /// </summary>
    public class UploadImageSyncRequest : IDYRequest<UploadImageSyncResponse>
    {
        /// <summary>
        /// 文件夹ID，默认为100
        /// </summary>
        public string folder_id { get; set; }
        /// <summary>
        /// URL地址
        /// </summary>
        public string url { get; set; }
        /// <summary>
        /// 素材名，最大长度12位，仅支持中文、英文、数字（不包含空格）
        /// </summary>
        public string material_name { get; set; }

        #region IDYRequest Members

        public string GetApiName()
        {
            return "shopx.tool.material.sync.upload";
        }
        public string GetMethod()
        {
            return "POST";
        }
        public IDictionary<string, string> GetParameters()
        {
            // Nothing is defaulted or validated here. The properties have no initializers, so an
            // unset folder_id is sent as null rather than a default folder. The name's length and
            // character limits are left to the server.
            return new DYDictionary
            {
              {"folder_id" ,folder_id},
              {"url" ,url},
              {"material_name" ,material_name}
            };
        }
        #endregion
    }
}
