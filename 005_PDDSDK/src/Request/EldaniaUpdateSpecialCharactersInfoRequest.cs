/*
 * Holds the single word value for the eldania.update.special.characters.info call and exposes its
 * API name, HTTP method and parameters through IPDDRequest for the sender to read.
 */
using System;
using System.Collections.Generic;
using PDDSDK.Response;
namespace PDDSDK.Request
{
    public class EldaniaUpdateSpecialCharactersInfoRequest:IPDDRequest<EldaniaUpdateSpecialCharactersInfoResponse>
    {
        /// <summary>
        /// 回复信息
        /// </summary>
        public String word { get; set; }
        public string GetApiName()
        {
            return "eldania.update.special.characters.info";
        }

        public string GetMethod()
        {
            return "POST";
        }
        public IDictionary<string, string> GetParameters()
        {
            // A fresh map is built on every call, so it always reflects the current value of word.
            return new PDDDictionary()
            {
                {"word",word}
            };
        }
    }
}
