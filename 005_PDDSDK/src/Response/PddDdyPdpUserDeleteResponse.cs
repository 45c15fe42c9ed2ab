namespace PDDSDK.Response
{
    /// <summary>
    /// Reply of PddDdyPdpUserDeleteRequest; nothing reads more than the PDDResponse fields.
    /// </summary>
    public class PddDdyPdpUserDeleteResponse : PDDResponse
    {
    }
}
