namespace garnoro.view
{
    /// <summary>
    /// 跨店复制选品列表的每页加载数量（调用方保存到 Setting/ItemMovePageSize，默认500）
    /// </summary>
    public class PageSizeSetItemMoveView : PageSizeSetView
    {
        public PageSizeSetItemMoveView() : base("ItemMovePageSize", 500, 1, 2000, 100)
        {
        }
    }
}
