namespace PDDSDK.Response
{
    /// <summary>
    /// portal.pdd.goods.material.create 返回
    /// </summary>
    public class pddGoodsMaterialCreateResponse : PDDResponse
    {
    }
}
