/*
 * Returns the generated phrase text and a source code, 1 or 2. Neither property has JsonProperty,
 * so Json.NET binds both by property name.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response.Eldania
{
    public class EldaniaWordAIShuffleResponse : PDDResponse
    {
        /// <summary>
        /// 处理后填充生成语句
        /// </summary>
        public string WordText { get; set; }

        /// <summary>
        /// 话术来源：1-自动化，2-人工
        /// </summary>
        public int Source { get; set; }
    }
}
