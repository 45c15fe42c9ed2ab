/*
 * Groups many independent settings into one mutable object made only of public auto-properties,
 * with no constructor, methods or validation. Switches are bools that start false, numeric-looking
 * values such as prices, days and counts are held as strings that start null, and a few selectors
 * are ints that start 0. Whatever code reads an instance decides how each value is parsed and
 * combined. No order of assignment matters, and any mix of settings can be stored, including
 * contradictory ones.
 */
namespace garnoro.entity
{
    /// <summary>
    /// Every property has a public getter and setter, so an instance can be created through the
    /// implicit parameterless constructor and then filled member by member.
    /// </summary>
    public class PddToPddSetting
    {
        public string TitleStart { get; set; }
        public bool ReplaceTitleStart { get; set; }
        public string TitleEnd { get; set; }
        public bool ReplaceTitleEnd { get; set; }
        /// <summary>
        /// Keyword and goods-id lists are single strings; nothing here splits them, trims them or
        /// treats empty text differently from null.
        /// </summary>
        public string PassKeywords { get; set; }
        public string PassGoodsid { get; set; }
        public string ReplaceKeyWords { get; set; }
        public bool NotCopyGoodsCode { get; set; }
        public bool NotCopySKUGoodsCode { get; set; }
        public bool UsePassByPrice { get; set; }
        public string PassPriceType { get; set; }
        /// <summary>
        /// The interval bounds are independent strings, so a minimum above the maximum, or text
        /// that is not a number, is stored without complaint.
        /// </summary>
        public string IntervalMinPrice { get; set; }
        public string IntervalMaxPrice { get; set; }
        public bool UsePassByMinMaxPrice { get; set; }
        public string PassByMinMaxPriceType { get; set; }
        public string PassByMinMaxPriceValue { get; set; }
        public string GoodsNameCutType { get; set; }
        public bool PassOneSku { get; set; }
        /// <summary>
        /// PassHasCode and PassNotHasCode are separate flags, so both can be true at once; the
        /// class does not keep them mutually exclusive.
        /// </summary>
        public bool PassHasCode { get; set; }
        public bool PassNotHasCode { get; set; }
        public string PreSaleType { get; set; }
        public string PreSaleData { get; set; }
        public string PreSaleDay { get; set; }
        public string ShipmentLimitSecond { get; set; }
        public bool NotCopyBrand { get; set; }
        public string SpecStart { get; set; }
        public string SpecEnd { get; set; }
        public string SpecReplaceKeyWords { get; set; }
        public string SpecCutType { get; set; }
        public string PropertyReplaceKeyWords { get; set; }
        public bool MaterialBaidi { get; set; }
        public bool MaterialChangtu { get; set; }
        public bool Video { get; set; }
        public bool IsLunboRandom { get; set; }
        public bool ShuffleGoodsName { get; set; }
        public bool AddlunboTo10 { get; set; }
        /// <summary>
        /// 四合一主图
        /// </summary>
        public bool Lunbo4To1 { get; set; }
        public bool SKU4To1 { get; set; }
        /// <summary>
        /// 删除第一轮播图
        /// </summary>
        public bool DelFirstLunbo { get; set; }
        public bool DelSpecByCount { get; set; }
        public bool RandomDelSpec { get; set; }
        public bool CatChange { get; set; }
        /// <summary>
        /// The int selectors accept any value, negatives included, and have no named constants in
        /// this class, so their valid range is whatever the reading code checks.
        /// </summary>
        public int GoodOuterCodeType { get; set; }
        public string CustomOuterCode { get; set; }
        public int GoodSkuOuterCodeType { get; set; }
        public string CustomGoodSkuCode { get; set; }
        public int TwoPiecesDiscountType { get; set; }
        public string TwoPiecesDiscountValue { get; set; }
        public int DescType { get; set; }
        public int IsSecondType { get; set; }
        public int IsFoltType { get; set; }
        public int MinSKUSetType { get; set; }
        public string NewSPECName { get; set; }
        public int MinSKUPriceType { get; set; }
        public string MinSkuChangePrice { get; set; }
        public string MinSkuFixedPrice { get; set; }
        public string MinSkuImage { get; set; }
        /// <summary>
        /// MinSkuNum is the one count held as an int, so it defaults to 0 rather than null, unlike
        /// the string-typed amounts beside it.
        /// </summary>
        public int MinSkuNum { get; set; }
        public string RemoveProperty { get; set; }
        public int PriceRoundingType { get; set; }
        public bool OffSaleMaxPriceSku { get; set; }
        /// <summary>
        /// 使用轮播图设置包装名称图片
        /// </summary>
        public bool UseLunboToPackageTitle { get; set; }
        /// <summary>
        /// 传包装名称
        /// </summary>
        public bool PassPackageTitle { get; set; }
        /// <summary>
        /// 三C
        /// </summary>
        public bool Filter3C { get; set; }
        /// <summary>
        /// 自动设置市场价
        /// </summary>
        public bool AutoSetMarketPrice { get; set; }
        /// <summary>
        /// 市场价增幅
        /// </summary>
        public string AutoSetMarketPriceValue { get; set; }
        public bool AutoSetSinglePrice { get; set; }
        public string AutoSetSinglePriceAddValue { get; set; }
        /// <summary>
        /// KucunSet and the four values after it are all strings, so each one arrives unparsed and
        /// is null when never assigned.
        /// </summary>
        public string KucunSet { get; set; }
        public string KucunMoreNum { get; set; }
        public string KucunMoreSetNum { get; set; }
        public string KucunLessNum { get; set; }
        public string KucunLessSetNum { get; set; }

        /// <summary>
        /// 显示包装名称图片
        /// </summary>
        public bool AutoSetPackageTitleImage { get; set; }
        /// <summary>
        /// 包装名称图片图
        /// </summary>
        public string AutoSetPackageTitleImagePropertyName { get; set; }
    }
}
