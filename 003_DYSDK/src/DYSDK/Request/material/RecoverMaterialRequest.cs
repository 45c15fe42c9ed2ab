/*
 * Describes one POST call to shopx.tool.material.recovery that restores materials from the recycle
 * bin. The id list is packed into one JSON string parameter.
 */
using DYXDSDK.Common;
using DYSDK.Response.material;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DYSDK.Request.material
{
    /// <summary>
    /// 恢复素材
    /// 从回收站恢复素材
    /// </summary>
    public class RecoverMaterialRequest : IDYRequest<RecoverMaterialResponse>
    {
        /// <summary>
        /// T图素材id，支持json偏好查看示例。
        /// </summary>
        public IList<string> ObjectIds { get; set; }

        #region IDYRequest Members

        public string GetApiName()
        {
            return "shopx.tool.material.recovery";
        }
        public string GetMethod()
        {
            return "POST";
        }
        public IDictionary<string, string> GetParameters()
        {
            // Json.NET renders the list as a JSON array string, so ids x and y become ["x","y"]. A
            // null list becomes the text null, and an empty one becomes [].
            return new DYDictionary
            {
              {"ObjectIds" ,JsonConvert.SerializeObject(this.ObjectIds)}
            };
        }
        #endregion
    }
}
