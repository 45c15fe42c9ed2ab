namespace PDDSDK.Response
{
    /// <summary>
    /// Reply of PddDdkOauthGoodsPidQueryRequest; nothing reads more than the PDDResponse fields.
    /// </summary>
    public class PddDdkOauthGoodsPidQueryResponse : PDDResponse
    {
    }
}
