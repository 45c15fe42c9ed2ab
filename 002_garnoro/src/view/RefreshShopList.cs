namespace garnoro.view
{
    /// <summary>
    /// 刷新店铺列表：the main windows raise it after a shop was added, edited or deleted.
    /// </summary>
    public delegate void RefreshShopList();
}
