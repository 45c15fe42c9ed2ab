/*
 * Describes the reply of a batch desensitise call: the "batchDesensitiseResultList" array
 * deserializes into one DesensitiseResultMetaInfoResponse per item.
 */
using KSSDK.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Response
{
    public class OpenOrderDesensitiseBatchResponse : KSResponse
    {
        [JsonProperty("batchDesensitiseResultList")]
        public IList<DesensitiseResultMetaInfoResponse> BatchDesensitiseResultList { get; set; }
    }

    /// <summary>
    /// Each entry pairs its encryptedData with desensitisedData and a bizId.
    /// </summary>
    public class DesensitiseResultMetaInfoResponse
    {
        [JsonProperty("desensitisedData")]
        public string DesensitisedData { get; set; }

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
