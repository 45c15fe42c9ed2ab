/*
 * Builds a POST request that creates a material folder from a name, a parent folder id and a
 * material type. Unlike the order requests, these parameter keys use the PascalCase property
 * names. Type is an int, while the other two values are strings.
 */
using System.Collections.Generic;
using DYXDSDK.Common;
using DYSDK.Response.material;

namespace DYSDK.Request.material
{
    public class CreateFolderRequest : IDYRequest<CreateFolderResponse>
    {
        private string _name;

        private string _parent_id;

        /// <summary>
        /// Type is an int, so it defaults to 0 when unset. A request that never sets Type therefore
        /// asks for the first listed kind.
        /// </summary>
        private int _type;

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
        ///	ParentId: , 类型:String:	"父文件夹id"
        /// </summary>
        public string ParentId
        {
            get => _parent_id;
            set => _parent_id = value;
        }

        /// <summary>
        /// 
        ///	Type: , 类型:Integer:	"素材类型 [0:图片；1:视频]"
        /// </summary>
        public int Type
        {
            get => _type;
            set => _type = value;
        }

        public string GetApiName()
        {
            return "jinritemai.invoice.createFolder";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            // The keys are exactly "Name", "ParentId" and "Type". Type goes in as an int without
            // any conversion here.
            return new DYDictionary {{"Name", Name}, {"ParentId", ParentId}, {"Type", Type}};
        }
    }
}
