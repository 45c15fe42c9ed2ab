/*
 * Builds the POST call to pdd.eldania.word.ai.shuffle for one mall. A caller sets MallId, Source
 * and WordText, and GetParameters packs them under snake_case keys for whatever sends the request.
 */
using PDDSDK.Response.Eldania;
using System.Collections.Generic;

namespace PDDSDK.Request.Eldania
{
    /// <summary>
    /// 【多多客户端】单词AI随机洗码率
    /// https://mo.pinduoduo.com/docs/17f1d980de85182bbeab25866184b70d
    /// </summary>
    public class EldaniaWordAIShuffleRequest : IPDDRequest<EldaniaWordAIShuffleResponse>
    {
        /// <summary>
        /// 商家Id
        /// https://mo.pinduoduo.com/docs/600c7ad6f457cdc77960f998ed359cdc
        /// </summary>
        public long MallId { get; set; }

        /// <summary>
        /// 多多客户端：1 
        /// https://mo.pinduoduo.com/docs/32589da4c164ae42b3af5f45edc62cc8
        /// </summary>
        public int Source { get; set; }

        /// <summary>
        /// 单词文本 （128字数限制，超过后，截取做文本处理）
        /// https://mo.pinduoduo.com/docs/647effe243f601caf3e6104c4e51223f
        /// </summary>
        public string WordText { get; set; }

        public string GetApiName()
        {
            return "pdd.eldania.word.ai.shuffle";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            // MallId and Source go into the collection initializer as long and int, so turning
            // them into text is left to PDDDictionary's Add. WordText is passed as given, and
            // nothing here cuts it to any length.
            return new PDDDictionary
            {
                { "mall_id", MallId},
                { "source", Source},
                { "word_text", WordText},
            };
        }
    }
}
