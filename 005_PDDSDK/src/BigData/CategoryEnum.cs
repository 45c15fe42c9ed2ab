/*
 * Defines twelve product category codes, each with an explicit value and a Chinese Description
 * label, such as 家居生活 for JJSH.
 */
using System.ComponentModel;

namespace PDDSDK.BigData
{
    public enum CategoryEnum
    {
        [Description("家居生活")] JJSH = 1,
        [Description("数码电器")] SMDQ = 2,
        [Description("美容个护")] MRGH = 3,
        [Description("服饰箱包")] FSXB = 4,
        [Description("母婴玩具")] MYWJ = 5,
        [Description("家纺家具家装")] JFJJJZ = 6,
        [Description("食品保健")] SPBJ = 7,
        [Description("运动户外")] HYYD = 8,
        [Description("水果生鲜")] SGSX = 9,

        /// <summary>
        /// Values jump from 9 to 12, so 10 and 11 name no member.
        /// </summary>
        [Description("健康医药")] JKYY = 12, [Description("虚拟海淘医药")] XNHTYY = 13, [Description("汽配摩托")] QPMT = 14
    }
}
