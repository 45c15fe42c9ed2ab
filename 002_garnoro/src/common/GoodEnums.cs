namespace garnoro.entity
{
    /// <summary>
    /// 商品视频状态
    /// </summary>
    public enum Vedio_StatusEnum
    {
        有视频 = 1
    }

    /// <summary>
    /// 白底图审核状态（拼多多素材 check_status）
    /// </summary>
    public enum White_StatusEnum
    {
        审核通过 = 1
    }

    /// <summary>
    /// 是否预售（拼多多 is_pre_sale）
    /// </summary>
    public enum is_pre_saleEnum
    {
        开启预售 = 1
    }

    /// <summary>
    /// 是否单SKU预售（拼多多 is_sku_pre_sale）
    /// </summary>
    public enum is_sku_pre_saleEnum
    {
        开启单SKU预售状态 = 1
    }
}
