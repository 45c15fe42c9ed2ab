/*
 * Supplies the item fission options as an ItemFissionSetting. GetItemFissionSetting reads the
 * "ItemFissionSetting" entry through ConfigUtil.GetBigDataConfig and deserializes it as JSON with
 * Json.NET, or returns a fixed default object when the entry is null or empty. ItemFissionSetting
 * is a plain mutable holder with no validation, so the code that reads it must do any range checks
 * on its numbers.
 */
using Newtonsoft.Json;
using garnoro.service;
using System.Collections.Generic;

namespace garnoro.entity
{
    public class ItemFissionSetting
    {
        /// <summary>
        /// 轮播图是否随机
        /// </summary>
        private bool isLunboRandom;
        public bool IsLunboRandom { get => isLunboRandom; set => isLunboRandom = value; }
        /// <summary>
        /// 裂变数量
        /// </summary>
        private int fissionNum;
        public int FissionNum { get => fissionNum; set => fissionNum = value; }
        /// <summary>
        /// 轮播图类型
        /// </summary>
        private int lunboType;
        public int LunboType { get => lunboType; set => lunboType = value; }
        /// <summary>
        /// 自定义轮播图类型
        /// </summary>
        private int customLunboType;
        public int CustomLunboType { get => customLunboType; set => customLunboType = value; }
        /// <summary>
        /// 轮播图自定义文本
        /// </summary>
        private List<string> lunboList;
        /// <summary>
        /// LunboList and TitleList are null both in the default object and when the JSON omits
        /// them, so readers must check for null before iterating.
        /// </summary>
        public List<string> LunboList { get => lunboList; set => lunboList = value; }
        /// <summary>
        /// 标题类型
        /// </summary>
        private int titleType;
        public int TitleType { get => titleType; set => titleType = value; }
        /// <summary>
        /// 标题自定义文本
        /// </summary>
        private List<string> titleList;
        public List<string> TitleList { get => titleList; set => titleList = value; }
        /// <summary>
        /// 规格类型
        /// </summary>
        private int specType;
        public int SpecType { get => specType; set => specType = value; }
        /// <summary>
        /// 规格自定义文本 起始值
        /// </summary>
        private string specStart;
        /// <summary>
        /// Start and end values are kept as raw strings; nothing here parses them or checks that
        /// they form a pair.
        /// </summary>
        public string SpecStart { get => specStart; set => specStart = value; }
        /// <summary>
        /// 规格自定义文本 结束值
        /// </summary>
        private string specEnd;
        public string SpecEnd { get => specEnd; set => specEnd = value; }
        /// <summary>
        /// 标题自定义文本 起始值
        /// </summary>
        private string titleStart;
        public string TitleStart { get => titleStart; set => titleStart = value; }
        /// <summary>
        /// 标题自定义文本 结束值
        /// </summary>
        private string titleEnd;
        public string TitleEnd { get => titleEnd; set => titleEnd = value; }
        /// <summary>
        /// 商品名称 是否替换为随机名称
        /// </summary>
        private bool shuffleGoodsName;
        public bool ShuffleGoodsName { get => shuffleGoodsName; set => shuffleGoodsName = value; }
        /// <summary>
        /// 轮播图是否使用4:1
        /// </summary>
        private bool lunbo4To1;
        public bool Lunbo4To1 { get => lunbo4To1; set => lunbo4To1 = value; }
        /// <summary>
        /// sku 使用4:1
        /// </summary>
        private bool sKU4To1;
        public bool SKU4To1 { get => sKU4To1; set => sKU4To1 = value; }
        /// <summary>
        /// 替换详情页
        /// </summary>
        private bool isReplaceXiangqing;
        public bool IsReplaceXiangqing { get => isReplaceXiangqing; set => isReplaceXiangqing = value; }

    }


    public static class ItemFissionSettingUtil
    {
        /// <summary>
        /// Each call reads the config again and builds a new object; nothing here caches the
        /// result.
        /// </summary>
        public static ItemFissionSetting GetItemFissionSetting()
        {
            var config = ConfigUtil.GetBigDataConfig("ItemFissionSetting");
            // The fallback sets FissionNum to 5 and leaves everything else at its type default, so
            // the lists and the start and end strings are null.
            if (string.IsNullOrEmpty(config))
            {
                // 返回默认值
                return new ItemFissionSetting()
                {
                    IsLunboRandom = false,
                    FissionNum = 5,
                    LunboType = 0,
                    SpecType = 0,
                    TitleType = 0,
                    ShuffleGoodsName = false,
                    Lunbo4To1 = false,
                    IsReplaceXiangqing = false,
                    SKU4To1 = false
                };
            }

            // Json.NET matches property names case-insensitively by default and leaves absent ones
            // at their CLR defaults. A stored {"IsLunboRandom":true} therefore gives FissionNum 0,
            // not the fallback 5. A stored "null" returns null, and malformed JSON throws.
            return JsonConvert.DeserializeObject<ItemFissionSetting>(config);
        }
    }
}
