/*
 * Describes one paged POST call to shopx.tool.material.folder.list. The caller sets a folder id
 * and two int paging values, and the interface methods expose the API name, verb and parameter
 * map.
 */
using DYXDSDK.Common;
using DYSDK.Response.material;
using System.Collections.Generic;

namespace DYSDK.Request.material
{
    /// <summary>
    /// 获取T图文件夹
    /// 用于获取T图文件夹
    /// </summary>
    public class GetFolderInfoRequest : IDYRequest<GetFolderInfoResponse>
    {
        /// <summary>
        /// 文件夹ID，初始化的文件夹ID固定，为100
        /// </summary>
        public string FolderId { get; set; }
        /// <summary>
        /// 文件夹查询页码
        /// </summary>
        public int PageNum { get; set; }
        /// <summary>
        /// 文件夹查询每页的记录数
        /// </summary>
        public int PageSize { get; set; }

        #region IDYRequest Members

        public string GetApiName()
        {
            return "shopx.tool.material.folder.list";
        }
        public string GetMethod()
        {
            return "POST";
        }
        public IDictionary<string, string> GetParameters()
        {
            // FolderId is sent as folder_id, but PageNum and PageSize keep their PascalCase names.
            // Both are ints added through a non-string DYDictionary Add overload. Left unset, each
            // is sent as 0, because no default is assigned here.
            return new DYDictionary
            {
              {"folder_id",FolderId},
              {"PageNum",PageNum},
              {"PageSize",PageSize}
            };
        }
        #endregion
    }
}
