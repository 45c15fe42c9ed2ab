/*
 * Holds an encrypted string and a bizId, mapped to camelCase JSON fields.
 */
using Newtonsoft.Json;

namespace KSSDK.Common
{
	public class DecryptBaseMetaInfo
	{
		[JsonProperty("encryptedData")]
		public string EncryptedData
		{
			get;
			set;
		}
		
		[JsonProperty("bizId")]
		public string BizId
		{
			get;
			set;
		}
	}
}
