/*
 * Result type for the Eldania video upload call; it adds no fields to PDDResponse.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response.Eldania
{
    public class EldaniaUploadVedioResponse : PDDResponse
    {
    }
}
