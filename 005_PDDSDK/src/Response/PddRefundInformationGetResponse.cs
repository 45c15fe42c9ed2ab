namespace PDDSDK.Response
{
    /// <summary>
    /// Reply of PddRefundInformationGetRequest; nothing reads more than the PDDResponse fields.
    /// </summary>
    public class PddRefundInformationGetResponse : PDDResponse
    {
    }
}
