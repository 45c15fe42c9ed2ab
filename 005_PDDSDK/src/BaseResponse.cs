/*
 * Maps a JSON error_response object with its error_code and error_msg strings; Err_Response stays
 * null when the JSON lacks that key.
 */
using Newtonsoft.Json;

namespace PDDSDK
{
  public  class BaseResponse
    {
        [JsonProperty("error_response")]
        public Err_Response Err_Response { get; set; }
    }
  public class Err_Response
     {
        [JsonProperty("error_code")]
        public string Error_Code { get; set; }
        [JsonProperty("error_msg")]
        public string Error_Msg { get; set; }
  
     }
}
