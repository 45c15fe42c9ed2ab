using System.Collections.Generic;
using Newtonsoft.Json;
using PDDSDK;
namespace PDDSDK.Response
{/// <summary>
/// pdd.goods.spu.get(API名.方法名) response
/// </summary>
    public class pddGoodsSpuGetResponse : PDDResponse
    {
        /// <summary>
        /// The property shares its type's name, which C# allows; the key must match exactly for the
        /// SPU data to bind.
        /// </summary>
        [JsonProperty("spu_get_response")]
        public spu_get_response spu_get_response { get; set; }
    }

    /// <summary>
    /// spu_get_response Data Structure.
    /// </summary>
    public class spu_get_response
    {
        /// <summary>
        /// 关联属性
        /// </summary>
        [JsonProperty("bind_prop")]
        public List<bind_prop> bind_prop { get; set; }

        /// <summary>
        /// key属性
        /// </summary>
        [JsonProperty("key_prop")]
        public List<key_prop> key_prop { get; set; }

        /// <summary>
        /// 销售属性
        /// </summary>
        [JsonProperty("sale_prop")]
        public List<sale_prop> sale_prop { get; set; }

        /// <summary>
        /// 轮播图
        /// </summary>
        [JsonProperty("carousel_gallery")]
        public IList<string> carousel_gallery { get; set; }

        /// <summary>
        /// 拼多多标准商品类目
        /// </summary>
        [JsonProperty("cat_id")]
        public string cat_id { get; set; }

        /// <summary>
        /// 详情图
        /// </summary>
        [JsonProperty("detail_gallery")]
        public IList<string> detail_gallery { get; set; }

        /// <summary>
        /// 商品标题
        /// </summary>
        [JsonProperty("goods_name")]
        public string goods_name { get; set; }

        /// <summary>
        /// 前置标题
        /// </summary>
        [JsonProperty("pre_title")]
        public string pre_title { get; set; }

        /// <summary>
        /// SPU名
        /// </summary>
        [JsonProperty("spu_name")]
        public string spu_name { get; set; }

    }

    /// <summary>
    /// bind_prop Data Structure.
    /// </summary>
    public class bind_prop
    {
        /// <summary>
        /// 属性名
        /// </summary>
        [JsonProperty("pname")]
        public string pname { get; set; }

        /// <summary>
        /// 参见属性ID
        /// </summary>
        [JsonProperty("ref_pid")]
        public string ref_pid { get; set; }

        /// <summary>
        /// 值单位[厘米|斤]
        /// </summary>
        [JsonProperty("value_unit")]
        public string value_unit { get; set; }

        /// <summary>
        /// 属性值
        /// </summary>
        [JsonProperty("value")]
        public string value { get; set; }

        /// <summary>
        /// 属性值id
        /// </summary>
        [JsonProperty("vid")]
        public string vid { get; set; }
    }
}
