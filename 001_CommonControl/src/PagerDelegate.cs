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
        DistrictScreening
    }

}
