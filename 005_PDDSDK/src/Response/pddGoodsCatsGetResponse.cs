/*
 * Maps the JSON object under "goods_cats_get_response" onto goods_cats_get_response, whose list
 * carries PddSort category entries.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class pddGoodsCatsGetResponse : PDDResponse
    {
        /// <summary>
        /// 响应
        /// </summary>
        private goods_cats_get_response response;
        /// <summary>
        /// 响应
        /// </summary>
        [JsonProperty("goods_cats_get_response")]
        public goods_cats_get_response Response
        {
            // Stays null when the reply JSON lacks that key.
            get { return this.response; }
            set { this.response = value; }
        }
    }
}
