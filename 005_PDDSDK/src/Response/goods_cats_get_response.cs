using System.Collections.Generic;
using Newtonsoft.Json;
namespace PDDSDK.Response
{
    /// <summary>
    /// 响应实体 - goods_auth_cats_get_response
    /// </summary>
    public class goods_auth_cats_get_response
    {
        /// <summary>
        /// list
        /// </summary>
        private IList<Sort> list;
        /// <summary>
        /// list
        /// </summary>
        [JsonProperty("goods_cats_list")]
        public IList<Sort> SortList
        {
            get { return this.list; }
            set { this.list = value; }
        }
    }

    /// <summary>
    /// Reads the same "goods_cats_list" key as goods_auth_cats_get_response, but its items are
    /// PddSort, which maps "parent_cat_id" rather than "parent_id"; pick the class whose parent key
    /// matches the reply being parsed.
    /// </summary>
    public class goods_cats_get_response
    {
        /// <summary>
        /// list
        /// </summary>
        private IList<PddSort> list;
        /// <summary>
        /// list
        /// </summary>
        [JsonProperty("goods_cats_list")]
        public IList<PddSort> SortList
        {
            get { return this.list; }
            set { this.list = value; }
        }
    }

    /// <summary>
    /// All fields are kept as strings, so ids and level arrive as text; a caller comparing parent
    /// and child ids or ordering by level has to parse them first.
    /// </summary>
    public class PddSort
    {
        /// <summary>
        /// 分类ID
        /// </summary>
        private string catId;
        /// <summary>
        /// 父ID
        /// </summary>
        private string parentCatId;
        /// <summary>
        /// 级数
        /// </summary>
        private string leve;
        /// <summary>
        /// 分类名称
        /// </summary>
        private string catName;


        /// <summary>
        /// 分类ID
        /// </summary>
        [JsonProperty("cat_id")]
        public string cat_id
        {
            get { return this.catId; }
            set { this.catId = value; }
        }
        /// <summary>
        /// 父ID
        /// </summary>
        [JsonProperty("parent_cat_id")]
        public string parent_cat_id
        {
            get { return this.parentCatId; }
            set { this.parentCatId = value; }
        }
        /// <summary>
        /// 级数
        /// </summary>
        [JsonProperty("level")]
        public string level
        {
            // The backing field is spelled "leve"; the JSON key stays "level" because of the
            // attribute, so renaming the field does not change the wire name.
            get { return this.leve; }
            set { this.leve = value; }
        }
        /// <summary>
        /// 分类名称
        /// </summary>
        [JsonProperty("cat_name")]
        public string cat_name
        {
            get { return this.catName; }
            set { this.catName = value; }
        }
    }
    /// <summary>
    /// 响应实体 - Sort
    /// </summary>
    public class Sort
    {
        /// <summary>
        /// 分类ID
        /// </summary>
        private string cat_id;
        /// <summary>
        /// 父ID
        /// </summary>
        private string parentId;
        /// <summary>
        /// 级数
        /// </summary>
        private string sortLevel;
        /// <summary>
        /// 分类名称
        /// </summary>
        private string catName;
        /// <summary>
        /// 分类名称 拼多多老接口字段
        /// </summary>
        private string oldName;


        /// <summary>
        /// 分类ID
        /// </summary>
        [JsonProperty("cat_id")]
        public string id
        {
            // The public name is "id" while the JSON key is "cat_id"; serialization goes by the
            // attribute, so code reading this property and the JSON text use different names for
            // the same value.
            get { return this.cat_id; }
            set { this.cat_id = value; }
        }
        /// <summary>
        /// 父ID
        /// </summary>
        [JsonProperty("parent_id")]
        public string parent_id
        {
            // Maps "parent_id"; a reply that carries "parent_cat_id" instead leaves this null,
            // since Newtonsoft.Json ignores unmatched keys by default.
            get { return this.parentId; }
            set { this.parentId = value; }
        }
        /// <summary>
        /// 级数
        /// </summary>
        [JsonProperty("level")]
        public string level
        {
            get { return this.sortLevel; }
            set { this.sortLevel = value; }
        }
        /// <summary>
        /// 分类名称
        /// </summary>
        [JsonProperty("cat_name")]
        public string cat_name
        {
            get { return this.catName; }
            set { this.catName = value; }
        }
        /// <summary>
        /// 分类名称 兼容老接口
        /// </summary>
        [JsonProperty("name")]
        public string name
        {
            // Holds the name under the older "name" key. A reply may fill either this or cat_name,
            // so a caller wanting a display name should check both for null.
            get { return this.oldName; }
            set { this.oldName = value; }
        }
    } 
}
