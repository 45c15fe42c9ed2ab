/*
 * Holds a good id and one int SkuStock count next to a list of SKU entries, each only an id and a
 * name.
 */
using System.Collections.Generic;

namespace garnoro.entity
{
    public class TimingModifyStockDto
    {
        public long GoodId { get; set; }
        public int SkuStock { get; set; }
        public IList<TimingSkuInfo> SkuList { get; set; }
    }

    public class TimingSkuInfo
    {
        public long SkuId { get; set; }
        public string Name { get; set; }
    }
}
