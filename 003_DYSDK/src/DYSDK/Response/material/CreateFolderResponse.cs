using DYXDSDK.Common;
using Newtonsoft.Json;

namespace DYSDK.Response.material
{
    /// <summary>
    /// Data is null when the reply lacks "data".
    /// </summary>
    public class CreateFolderResponse : DYResponse
    {
        [JsonProperty("data")]
        public CreateFolderData Data { get; set; }
    }

    /// <summary>
    /// Folder as created; Type is an int, so an absent "type" binds as 0.
    /// </summary>
    public class CreateFolderData
    {
        /// <summary>
        /// å­˜å‚¨æˆ–æ–‡ä»¶å¯¹è±¡ä¸ID
        /// </summary>
        [JsonProperty("object_id")]
        public string ObjectId { get; set; }
        /// <summary>
        /// çˆ¶çº§IDè·å– path
        /// </summary>
        [JsonProperty("parent_id")]
        public string ParentId { get; set; }
        /// <summary>
        /// æ–‡ä»¶åå…¶ä¸­å­—ç¬¦åˆ—è¡¨â€¢ï½›A-Zâ€  a-zâ€  0-9â€  (â€  )â€  -â€  â€¢ï½ str
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// [ç±»åˆ«]int ç±»å‹â€¢0:å…¬å…±ç´ æåº“ â€¢ 1:ä¸ªäººç´ æåº“
        /// </summary>
        [JsonProperty("type")]
        public int Type { get; set; }
    }
}
