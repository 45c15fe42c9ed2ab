namespace PDDSDK.Response
{
    /// <summary>
    /// pdd.goods.filespace.image.upload 返回
    /// </summary>
    public class pddGoodsFilespaceImageUploadResponse : PDDResponse
    {
    }
}
