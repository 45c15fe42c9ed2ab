/*
 * Adds no members of its own beyond the PDDResponse base.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response.Eldania
{
    public class EldaniaLiveVideoUploadResponse : PDDResponse
    {
    }
}
