namespace garnoro.view
{
    /// <summary>
    /// 裂变拆分商品列表的每页加载数量（调用方保存到 Setting/FissionGoodPageSize），范围同 PageSizeSetView
    /// </summary>
    public class PageSizeSetFissionGoodView : PageSizeSetView
    {
        public PageSizeSetFissionGoodView() : base("FissionGoodPageSize", BasePageSize, MinPageSize, MaxPageSize, 10)
        {
        }
    }
}
