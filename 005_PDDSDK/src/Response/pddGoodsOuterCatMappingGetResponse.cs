/*
 * Holds the reply to an outer category mapping request, which Newtonsoft.Json binds from JSON. The
 * whole payload is nested under one wrapper key, so the outer class holds a single property. The
 * inner class keeps the mapped category ids for up to four levels, all as strings.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// ResponseModel,对应API业务返回结果
    /// </summary>
    public class pddGoodsOuterCatMappingGetResponse : PDDResponse
    {
        /// <summary>
        /// The real data sits under this wrapper key, so read the category ids through this
        /// property.
        /// </summary>
        [JsonProperty("outer_cat_mapping_get_response")]
        public outer_cat_mapping_get_response outer_cat_mapping_get_response
        {
            get;
            set;
        }
    }


    /// <summary>
    /// The class name matches the JSON key, but binding goes by the JsonProperty attributes on its
    /// members.
    /// </summary>
    public class outer_cat_mapping_get_response
    {
        /// <summary>
        /// 一级类目ID，只能在其所对应的叶子类目标题发布拼多多订单商品
        /// </summary>
        [JsonProperty("cat_id1")]
        public string cat_id1
        {
            get;
            set;
        }

        /// <summary>
        ///二级类目ID（请求入参中catIDList有一级、二级类目 catIDList只能有二级类目
        /// </summary>
        [JsonProperty("cat_id2")]
        public string cat_id2
        {
            get;
            set;
        }

        /// <summary>
        ///三级类目ID（请求入参中catIDList有一级、二级、三级） catIDList只有一、二级
        /// </summary>
        [JsonProperty("cat_id3")]
        public string cat_id3
        {
            get;
            set;
        }

        /// <summary>
        ///四级类目ID
        /// </summary>
        [JsonProperty("cat_id4")]
        public string cat_id4
        {
            // Any level missing from the JSON stays null, so a mapping may fill only the first
            // levels.
            get;
            set;
        }

    }
}
