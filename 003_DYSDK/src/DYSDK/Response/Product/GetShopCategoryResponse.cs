using System.Collections.Generic;
using DYXDSDK.Common;
using Newtonsoft.Json;

namespace DYSDK.Response.Product
{
    /// <summary>
    /// Reply for the shop's business categories, given as a flat list rather than a tree.
    /// </summary>
    public class GetShopCategoryResponse : DYResponse
    {
        /// <summary>
    /// success：成功
    /// unauthorized：请求没有权限
    /// invalid_param：参数错误
    /// 异常调用的话返回结果为空
    /// 商家经营类目
    /// </summary>
        [JsonProperty("data")]
        public IList<ShopCateGoryData> Data { get; set; }
    }

    /// <summary>
    /// One category node; rebuild the tree by matching Parent_Id to Id, with 0 marking a top level
    /// node. Only Is_Leaf nodes are final categories.
    /// </summary>
    public class ShopCateGoryData
    {
        /// <summary>
        /// 表类目id
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; set;}

        /// <summary>
        /// 类目名
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set;}

        /// <summary>
        /// 类目层级（0、1、2、3、4...）
        /// </summary>
        [JsonProperty("level")]
        public int Level { get; set;}

        /// <summary>
        /// 父类目id，如果是一级类目，父类目为0
        /// </summary>
        [JsonProperty("parent_id")]
        public int Parent_Id { get; set;}

        /// <summary>
        /// 是否为叶子类目
        /// </summary>
        [JsonProperty("is_leaf")]
        public bool Is_Leaf { get; set;}

        /// <summary>
        /// 是否激活
        /// </summary>
        [JsonProperty("enable")]
        public bool Enable { get; set;}
    }
}
