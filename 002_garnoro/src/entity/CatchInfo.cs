namespace garnoro.entity
{
    /// <summary>
    /// 采集个性化数据
    /// </summary>
    public class CatchInfo
    {
        /// <summary>
        /// 商品Id
        /// </summary>
        public string ProductId { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 店铺Id
        /// </summary>
        public int SysId { get; set; }
        /// <summary>
        /// 店铺名称
        /// </summary>
        public string SysName { get; set; }
        /// <summary>
        /// 是否阿里点击购买
        /// </summary>
        public bool AlibbConsign { get; set; }
        /// <summary>
        /// 是否in多多卡券菜单MallId用于判定是否为卡券
        /// </summary>
        public string Mallid { get; set; }
        /// <summary>
        /// 是否是新采集菜单
        /// </summary>
        public string NewName { get; set; }
        
    }
}
