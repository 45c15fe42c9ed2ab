namespace CatchUtil.Entity
{
    /// <summary>
    /// One SKU of a caught product. Specs names its values as "name:value;name:value", the names
    /// being keys of CatchEntity.SkuPropertyDic and the values entries of their lists, e.g.
    /// "颜色:红色;尺码:L".
    /// </summary>
    public class CatchSku
    {
        public string Specs { get; set; } = "";
        public decimal Price { get; set; }
    }
}
