namespace PDDSDK.Response
{
    /// <summary>
    /// Reply of PddDdkOauthGoodsPidGenerateRequest; nothing reads more than the PDDResponse fields.
    /// </summary>
    public class PddDdkOauthGoodsPidGenerateResponse : PDDResponse
    {
    }
}
