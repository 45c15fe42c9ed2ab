namespace PDDSDK.Response
{
    /// <summary>
    /// pdd.goods.delete 返回
    /// </summary>
    public class pddGoodsDeleteResponse : PDDResponse
    {
    }
}
