using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// No fields are declared, so the body adds nothing beyond the base reply.
    /// </summary>
    public class PushAuthInfoResponse : PDDResponse
    {
    }
}
