namespace CatchUtil.Entity
{
    /// <summary>
    /// One row of the Taobao affiliate (material) search shown in UrlSearchView.
    /// UserType 0 is a 集市 seller, any other a Tmall one; SuperiorBrand and HotFlag are "0" or "1".
    /// </summary>
    public class ShowEntity
    {
        public string GoodsName { get; set; }
        public string GoodsPrice { get; set; }
        public string DiscountPrice { get; set; }
        public string TotalSales { get; set; }
        public string GoodsUrl { get; set; }
        public string CommissionRate { get; set; }
        public string PostFee { get; set; }
        public long UserType { get; set; }
        public string SuperiorBrand { get; set; }
        public string HotFlag { get; set; }
    }
}
