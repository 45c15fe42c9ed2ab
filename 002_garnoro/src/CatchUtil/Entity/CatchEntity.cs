using System.Collections.Generic;

namespace CatchUtil.Entity
{
    /// <summary>
    /// One product as caught from another site (or from the maker's server, which sends it as JSON
    /// with these member names). Lists and maps start empty, never null.
    /// </summary>
    public class CatchEntity
    {
        /// <summary>商品Id on the source site</summary>
        public string onlinekey { get; set; } = "";
        public string goodsName { get; set; } = "";
        /// <summary>detail (description) html</summary>
        public string goodsContent { get; set; } = "";
        public decimal price { get; set; }
        public string PostFee { get; set; } = "";
        /// <summary>category id on the source site</summary>
        public string CatId { get; set; } = "";
        /// <summary>stock</summary>
        public int Num { get; set; }
        public string outerId { get; set; } = "";
        /// <summary>item attributes; sale properties have Issell set</summary>
        public List<CatchProp> propList { get; set; } = new List<CatchProp>();
        public List<CatchSku> skuList { get; set; } = new List<CatchSku>();
        /// <summary>sale property name -> its values, e.g. 颜色 -> [红色, 蓝色]</summary>
        public Dictionary<string, List<string>> SkuPropertyDic { get; set; } = new Dictionary<string, List<string>>();
        /// <summary>sale property value -> its picture url</summary>
        public Dictionary<string, string> PropertyPicDic { get; set; } = new Dictionary<string, string>();
        /// <summary>main pictures</summary>
        public List<string> imgList { get; set; } = new List<string>();
        /// <summary>pictures of the detail</summary>
        public List<string> goodsContentImgList { get; set; } = new List<string>();
        public List<string> videosList { get; set; } = new List<string>();
        /// <summary>main video</summary>
        public string Video { get; set; } = "";
    }
}
