/*
 * Maps one JSON object holding decrypted and encrypted text, a bizId and an error code and
 * message; unlike the other responses here, it does not extend KSResponse.
 */
using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response
{
    public class EncryptResultMetaInfoResponse
	{
        [JsonProperty("decryptedData")]
        public string DecryptedData { get; set; }
        [JsonProperty("encryptedData")]
        public string EncryptedData { get; set; }
        [JsonProperty("bizId")]
        public string BizId { get; set; }
        [JsonProperty("errorCode")]
        public string ErrorCode { get; set; }
        [JsonProperty("errorMsg")]
        public string ErrorMsg { get; set; }
    }
}
