using System.Collections.Generic;

namespace GetShopUrlUtil.Entity
{
    /// <summary>
    /// One category of a shop's category tree; href is its product-list page.
    /// </summary>
    public class TBCategoryEntity
    {
        public string categroyName { get; set; } = "";
        public string href { get; set; } = "";
        public IList<TBCategoryEntity> sonCategoryList { get; set; } = new List<TBCategoryEntity>();
    }
}
