using DYXDSDK.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DYXDSDK.Response
{
    /// <summary>
    /// 品牌列表返回类
    /// </summary>
    public class BrandListResponse : DYResponse
    {
        /// <summary>
        /// 响应信息
        /// </summary>
        [JsonProperty(PropertyName = "data")]
        public BrandProp data { get; set; }
    }

    /// <summary>
    /// 具体品牌信息
    /// </summary>
    public class BrandProp
    {
        /// <summary>
        /// <para>是否有后续分页请求数据</para>
        /// 0:无后续分页请求数据。1:有更多分页请求数据，需使用翻页参数继续翻页获取。
        /// </summary>
        [JsonProperty(PropertyName = "has_more")]
        public string has_more { get; set; }

        /// <summary>
        /// 品牌总数
        /// </summary>
        [JsonProperty(PropertyName = "total")]
        public string total { get; set; }

        /// <summary>
        /// 是否需要品牌认证
        /// </summary>
        [JsonProperty(PropertyName = "auth_required")]
        public string auth_required { get; set; }

        /// <summary>
        /// 已获得品牌授权的品牌信息列表
        /// </summary>
        [JsonProperty(PropertyName = "auth_brand_list")]
        public IList<AuthBrand> AuthBrandList { get; set; }


        /// <summary>
        /// 品牌信息列表
        /// </summary>
        [JsonProperty(PropertyName = "brand_list")]
        public IList<BrandInfo> BrandInfoList { get; set; }
    }

    /// <summary>
    /// 已授权品牌信息
    /// </summary>
    public class AuthBrand
    {
        /// <summary>
        /// 品牌ID
        /// </summary>
        [JsonProperty(PropertyName = "brand_id")]
        public string brand_id { get; set; }


        /// <summary>
        /// 品牌中文名
        /// </summary>
        [JsonProperty(PropertyName = "name_cn")]
        public string name_cn { get; set; }

        /// <summary>
        /// 品牌英文名
        /// </summary>
        [JsonProperty(PropertyName = "name_en")]
        public string brand_english_name { get; set; }
    }


    /// <summary>
    /// 品牌信息
    /// </summary>
    public class BrandInfo
    {
        /// <summary>
        /// 品牌ID
        /// </summary>
        [JsonProperty(PropertyName = "brand_id")]
        public string brand_id { get; set; }


        /// <summary>
        /// 品牌中文名
        /// </summary>
        [JsonProperty(PropertyName = "name_cn")]
        public string name_cn { get; set; }

        /// <summary>
        /// 品牌英文名
        /// </summary>
        [JsonProperty(PropertyName = "name_en")]
        public string brand_english_name { get; set; }
    }
}
