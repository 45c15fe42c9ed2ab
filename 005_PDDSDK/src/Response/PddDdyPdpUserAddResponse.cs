namespace PDDSDK.Response
{
    /// <summary>
    /// Reply of PddDdyPdpUserAddRequest; nothing reads more than the PDDResponse fields.
    /// </summary>
    public class PddDdyPdpUserAddResponse : PDDResponse
    {
    }
}
