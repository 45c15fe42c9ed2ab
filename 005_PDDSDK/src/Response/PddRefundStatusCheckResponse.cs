namespace PDDSDK.Response
{
    /// <summary>
    /// Reply of PddRefundStatusCheckRequest; nothing reads more than the PDDResponse fields.
    /// </summary>
    public class PddRefundStatusCheckResponse : PDDResponse
    {
    }
}
