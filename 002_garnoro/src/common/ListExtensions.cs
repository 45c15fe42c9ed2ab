using CommonUtil;
using System.Collections.Generic;

namespace garnoro.common
{
    /// <summary>
    /// 列表扩展
    /// </summary>
    public static class ListExtensions
    {
        /// <summary>
        /// 原地随机打乱顺序（数组同样适用）
        /// </summary>
        public static void Shuffle<T>(this IList<T> list)
        {
            for (int i = list.Count - 1; i > 0; i--)
            {
                int j = SxkRandom.Next(i + 1);
                T tmp = list[i];
                list[i] = list[j];
                list[j] = tmp;
            }
        }
    }
}
