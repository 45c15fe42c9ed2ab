namespace CatchUtil.Entity
{
    /// <summary>
    /// A 1688 product search sent to the maker's server (CatchTaobaoItemListBySXK.CatchTBListEntityBy1688).
    /// </summary>
    public class alibabaReq
    {
        public string keywords { get; set; }
        public int pageSize { get; set; }
        public int pageNo { get; set; }
        public long categoryId { get; set; }
        public string filterOrder24HPickUpRate { get; set; }
        public bool filterFreePostage { get; set; }
        public bool filter7dNoReasonReturn { get; set; }
        public bool filterYjdf { get; set; }
        public bool filter48hShip { get; set; }
    }
}
