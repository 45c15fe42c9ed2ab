/*
 * Holds the reply to a batch encryption request, reading the JSON array batchEncryptResultList
 * into a list of per-item results.
 */
using KSSDK.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Response
{
    /// <summary>
    /// Adds the result list to what KSResponse carries; it stays null when the array is absent.
    /// </summary>
    public class OpenOrderEncryptBatchResponse : KSResponse
    {
        /// <summary>
        /// 批量加密结果
        /// </summary>
        [JsonProperty("batchEncryptResultList")]
        public IList<EncryptResultMetaInfoResponse> EncryptResultMetaInfoList { get; set; }
    }
}
