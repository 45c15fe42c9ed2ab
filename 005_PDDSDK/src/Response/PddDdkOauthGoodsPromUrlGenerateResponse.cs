namespace PDDSDK.Response
{
    /// <summary>
    /// Reply of PddDdkOauthGoodsPromUrlGenerateRequest; nothing reads more than the PDDResponse fields.
    /// </summary>
    public class PddDdkOauthGoodsPromUrlGenerateResponse : PDDResponse
    {
    }
}
