/*
 * Describes one POST call to shopx.tool.material.forceDelete that moves materials to the recycle
 * bin. The id list is turned into a single JSON string parameter.
 */
using DYXDSDK.Common;
using DYSDK.Response.material;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DYSDK.Request.material
{
    /// <summary>
    /// 移动T图素材到回收站
    /// 移动T图素材到回收站
    /// </summary>
    public class MoveMaterialToRecycleBinRequest : IDYRequest<MoveMaterialToRecycleBinResponse>
    {
        /// <summary>
        /// T图素材id，支持json偏好查看示例。
        /// </summary>
        public IList<string> ObjectIds { get; set; }

        #region IDYRequest Members

        public string GetApiName()
        {
            return "shopx.tool.material.forceDelete";
        }
        public string GetMethod()
        {
            return "POST";
        }
        public IDictionary<string, string> GetParameters()
        {
            // Json.NET turns the list into one JSON array string; for example, ids a and b become
            // ["a","b"]. A null list is serialized as the text null, and an empty list as [].
            return new DYDictionary
            {
              {"ObjectIds" ,JsonConvert.SerializeObject(this.ObjectIds)}
            };
        }
        #endregion
    }
}
