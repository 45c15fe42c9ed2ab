/*
 * Holds the special characters for goods, read as a list of strings from the specialCharactersList
 * key of a JSON reply.
 */
namespace PDDSDK.Response
{
    using System.Collections.Generic;

    using Newtonsoft.Json;

    public class EldaniaGetSpecialCharactersInfoResponse: PDDResponse
    {
        /// <summary>
        /// 商品特殊字符
        /// </summary>
        [JsonProperty("specialCharactersList")]
        public IList<string> SpecialCharactersList { get; set; }
    }
}
