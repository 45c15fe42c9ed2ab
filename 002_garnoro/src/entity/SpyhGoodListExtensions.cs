using System.Collections.Generic;
using System.Linq;

namespace garnoro.entity
{
    /// <summary>
    /// Goods ids of a list of online goods, as the batch jobs send and store them.
    /// </summary>
    public static class SpyhGoodListExtensions
    {
        public static IList<string> GoodsId(this IList<SpyhGood> goods)
        {
            return goods.Select(a => a.GoodsId).ToList();
        }

        /// <summary>
        /// The ids in chunks of at most size, each as the bracketed list pdd.goods.delete takes: "[101,102]".
        /// </summary>
        public static IList<string> GoodsIdListSplit(this IList<SpyhGood> goods, int size)
        {
            return goods.Select((a, i) => new { a.GoodsId, i }).GroupBy(a => a.i / size)
                .Select(g => "[" + string.Join(",", g.Select(a => a.GoodsId)) + "]").ToList();
        }
    }
}
