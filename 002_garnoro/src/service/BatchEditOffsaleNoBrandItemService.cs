namespace garnoro.service
{
    /// <summary>
    /// 下架无品牌商品的批量服务。PddToPddView 只持有它的实例；调用它的 OnlineGoodControl 不参与编译，
    /// 所以这里没有成员。
    /// </summary>
    public class BatchEditOffsaleNoBrandItemService
    {
    }
}
