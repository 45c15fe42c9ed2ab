using System.Collections.Generic;
using Newtonsoft.Json;

namespace DYSDK.Response.Product
{

    /// <summary>
    /// One qualification entry as returned for a product; the JSON names are fixed by the wire
    /// format, so renaming a property's JsonProperty breaks binding.
    /// </summary>
    public class ProductQualificationConfig
    {
        /// <summary>
        /// trueï¼šå¿…ä¼  falseï¼šéå¿…ä¼ 
        /// </summary>
        [JsonProperty("is_required")]
        public bool Is_Required { get; set; }
        /// <summary>
        /// èµ„è´¨å‹é”®åï¼Œç”¨äºåç»­èµ„è´¨å›¾ç‰‡ä¸Šä¼ æ¥å£ä¸Šä¼ å›¾ç‰‡ä½¿ç”¨
        /// </summary>
        [JsonProperty("key")]
        public string Key { get; set; }
        /// <summary>
        /// èµ„è´¨å®¡æ ¸å•ä½
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// èµ„è´¨æ–‡å­—è¯´æ˜
        /// </summary>
        [JsonProperty("text_list")]
        public IList<string> Text_List { get; set; }
        /// <summary>
        /// èµ„è´¨å®¡æ ¸å•ä½ã€‚1ï¼šæŠ–éŸ³ç”µå•†ã€2ï¼šäº¬ä¸œç”µå•†
        /// </summary>
        [JsonProperty("support_web_url_type")]
        public string Support_web_url_type { get; set; }
    }
}
