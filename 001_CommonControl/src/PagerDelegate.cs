using System;

namespace CommonControl
{
    /// <summary>
    /// 分页事件
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ComVisible(true)]
    public delegate void CommonSearchData(int pageNum, int pageSize);
   
     /// <summary>
     /// Chooses which key handler EldaniaPanel uses; any other value falls back to the plain style.
     /// </summary>
     public enum RedrawStyleTypeEnum
    {
        /// <summary>
        /// 普通样式
        /// </summary>
        NormalStyle,
        /// <summary>
        /// 带图片样式
        /// </summary>
        NormalStyleWithImg,
        /// <summary>
        /// 区域筛选样式
        /// </summary>
        DistrictScreening,
        // Values the program's designers assign; EldaniaCombox draws them in the plain style.
        Normal,
        Default,
        None,
        NONE,
        Select,
        Text,
        RedrawSimple,
        DarkOrange,
        DRAWITEM,
        COMBOX,
        BSS,
        IconText,
        回调方法绘画,
        应用程序样式
    }

}
