namespace PDDSDK.Response
{
    /// <summary>
    /// Reply of PddRefundListIncrementGetRequest; nothing reads more than the PDDResponse fields.
    /// </summary>
    public class PddRefundListIncrementGetResponse : PDDResponse
    {
    }
}
