using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// The user server answers an auth push with the base reply; an error arrives as error_response.
    /// </summary>
    public class PushAuthInfoResponse : PDDResponse
    {
        [JsonIgnore]
        public bool IsError => errorResponse != null;

        [JsonIgnore]
        public string Err_Msg => errorResponse?.error_msg;
    }
}
