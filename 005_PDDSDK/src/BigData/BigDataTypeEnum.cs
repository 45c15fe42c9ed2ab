/*
 * Defines fifteen query-kind codes with explicit values 1 to 15. Members 1 to 14 carry a
 * System.ComponentModel Description attribute holding a Chinese label, such as 行业总览 ("industry
 * overview") for HYZL, which attribute-reading code can use as display text. Because every value
 * is written out, reordering or inserting members never shifts an existing number.
 */
using System.ComponentModel;

namespace PDDSDK.BigData
{
    /// <summary>
    /// RCRD, value 15, is the only member without a Description attribute, so a Description lookup
    /// finds nothing for it. An integer outside 1 to 15 can still be cast to this type, but it
    /// matches no name.
    /// </summary>
    public enum BigDataTypeEnum
    {
        /// <summary>
        ///  = 1
        /// </summary>
        [Description("行业总览")] HYZL = 1,

        /// <summary>
        ///  = 2
        /// </summary>
        [Description("热销行业")] RXHY = 2,

        /// <summary>
        ///  = 3
        /// </summary>
        [Description("飙升行业")] BSHY = 3,

        /// <summary>
        ///  = 4
        /// </summary>
        [Description("蓝海行业")] LHHY = 4,

        /// <summary>
        ///  = 5
        /// </summary>
        [Description("直通车行业")] ZTCHY = 5,

        /// <summary>
        ///  = 6
        /// </summary>
        [Description("直通车店铺")] ZTCDP = 6,

        /// <summary>
        ///  = 7
        /// </summary>
        [Description("直通车商品")] ZTCSP = 7,

        /// <summary>
        ///  = 8
        /// </summary>
        [Description("行业趋势")] HYQS = 8,

        /// <summary>
        ///  = 9
        /// </summary>
        [Description("商品总数")] SPZS = 9,

        /// <summary>
        ///  = 10
        /// </summary>
        [Description("子行业新增商品总数")] ZHYXZSPZS = 10,

        /// <summary>
        ///  = 11
        /// </summary>
        [Description("商品总数对比")] SPZSDB = 11,

        /// <summary>
        ///  = 12
        /// </summary>
        [Description("子行业销量总数")] ZHYXLZS = 12,

        /// <summary>
        ///  = 13
        /// </summary>
        [Description("子行业销售额总金额")] ZHYXLEZJE = 13,

        /// <summary>
        ///  = 14
        /// </summary>
        [Description("商品销量对比")] SPXLDB = 14,

        /// <summary>
        ///  = 15
        /// </summary>
        RCRD = 15
    }
}
