namespace CatchUtil.Entity
{
    /// <summary>
    /// One row of a product search (Taobao, Taote or 1688) done through the maker's server.
    /// For Taote remark1 holds the sales; for 1688 remark1 is a remark and remark2 the price text.
    /// </summary>
    public class TBItemListEntity
    {
        public string title { get; set; }
        public string price { get; set; }
        public string view_sales { get; set; }
        public string url { get; set; }
        public string item_loc { get; set; }
        public string remark1 { get; set; }
        public string remark2 { get; set; }
    }
}
