using DYXDSDK.Common;
using DYSDK.Response.material;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DYSDK.Request.material
{
    /// <summary>
    /// 移动文件夹到回收站
    /// 移动文件夹到回收站
    /// </summary>
    public class MoveFolderToRecycleBinRequest : IDYRequest<MoveFolderToRecycleBinResponse>
    {
        /// <summary>
        /// T图素材文件夹id集合，支持json偏好查看示例。
        /// </summary>
        public IList<string> ObjectIds { get; set; }

        #region IDYRequest Members

        public string GetApiName()
        {
            // This class implements IDYRequest, so it can be passed where that
            // interface is required.
            return "shopx.tool.material.folder.forceDelete";
        }
        public string GetMethod()
        {
            return "POST";
        }
        public IDictionary<string, string> GetParameters()
        {
            // The ID list is sent as one JSON array string; a null list serializes to the text
            // null rather than being left out.
            return new DYDictionary
            {
              {"ObjectIds" ,JsonConvert.SerializeObject(this.ObjectIds)}
            };
        }
        #endregion
    }
}
