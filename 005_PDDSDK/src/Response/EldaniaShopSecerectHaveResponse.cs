/*
 * Maps a reply whose isHave key is read into the boolean IsHave.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
   public class EldaniaShopSecerectHaveResponse: PDDResponse
    {
        [JsonProperty("isHave")]
        public bool IsHave { get; set; }
    }
}
