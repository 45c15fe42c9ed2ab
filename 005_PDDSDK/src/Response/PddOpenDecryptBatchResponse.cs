using PDDSDK;
using Newtonsoft.Json;
using System.Collections.Generic;


namespace PDDSDK.Response
{
    /// <summary>
    /// TOP API: pdd.open.decrypt.batch.response
    /// </summary>
    public class PddOpenDecryptBatchResponse : PDDResponse
    {
        /// <summary>
        /// 结构化数据
        /// </summary>
        [JsonProperty("open_decrypt_batch_response")]
        public OpenDecryptBatchResponse Response
        {
            // Stays null when "open_decrypt_batch_response" is missing from the reply.
            get;
            set;
        }
    }
    /// <summary>
    /// OpenDecryptBatchResponse Data Structure.
    /// </summary>
    public class OpenDecryptBatchResponse
    {
        /// <summary>
        /// 解密后的信息
        /// </summary>
        [JsonProperty("data_decrypt_list")]
        public IList<DataDecrypt> DataDecryptList
        {
            // Stays null when "data_decrypt_list" is absent, so callers must check for null before
            // looping.
            get;
            set;
        }

    }
}
