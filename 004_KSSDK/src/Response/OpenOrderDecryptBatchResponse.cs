/*
 * Describes the reply of a batch decrypt call: the "batchDecryptResultList" array deserializes
 * into one DecryptResultMetaInfoResponse per item.
 */
using KSSDK.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Response
{
    public class OpenOrderDecryptBatchResponse : KSResponse
    {
        [JsonProperty("batchDecryptResultList")]
        public IList<DecryptResultMetaInfoResponse> DecryptResultMetaInfoList { get; set; }
    }

    /// <summary>
    /// Each entry pairs its encryptedData with decryptedData and a bizId.
    /// </summary>
    public class DecryptResultMetaInfoResponse
    {
        [JsonProperty("decryptedData")]
        public string DecryptedData { get; set; }

        [JsonProperty("encryptedData")]
        public string EncryptedData { get; set; }

        [JsonProperty("bizId")]
        public string BizId { get; set; }

        /// <summary>
        /// Error fields belong to each entry rather than to the envelope.
        /// </summary>
        [JsonProperty("errorCode")]
        public string ErrorCode { get; set; }

        [JsonProperty("errorMsg")]
        public string ErrorMsg { get; set; }
    }
}
