/*
 * Builds a POST request that renames a material folder or moves it under another parent, or does
 * both. The folder is identified by ObjectId. All three values are strings sent under their
 * PascalCase property names. The API name follows the same pattern as the folder-creation request.
 */
using System.Collections.Generic;
using DYXDSDK.Common;
using DYSDK.Response.material;

namespace DYSDK.Request.material
{
    public class EditFolderRequest : IDYRequest<EditFolderResponse>
    {
        private string _object_id;

        private string _name;

        /// <summary>
        /// The target parent id for moving the folder. It is sent under the key "ToParentId", not
        /// "ParentId" as in the create request.
        /// </summary>
        private string _to_parent_id;

        /// <summary>
        /// 
        ///	ObjectId: , 类型:String:	"文件夹id"
        /// </summary>
        public string ObjectId
        {
            get => _object_id;
            set => _object_id = value;
        }

        /// <summary>
        /// 
        ///	Name: , 类型:String:	"文件夹名称"
        /// </summary>
        public string Name
        {
            get => _name;
            set => _name = value;
        }

        /// <summary>
        /// 
        ///	ToParentId: , 类型:String:	"要修改到的父文件夹id"
        /// </summary>
        public string ToParentId
        {
            get => _to_parent_id;
            set => _to_parent_id = value;
        }

        public string GetApiName()
        {
            return "jinritemai.invoice.editFolder";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            // Entries are added in a different order from the fields. Each key still maps to its
            // own property, so the order does not change which value goes with which key.
            return new DYDictionary {{"Name", Name}, {"ToParentId", ToParentId}, {"ObjectId", ObjectId}};
        }
    }
}
