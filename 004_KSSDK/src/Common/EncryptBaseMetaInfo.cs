/*
 * Holds a decrypted string, a bizId and an integer type, each bound to a JSON field name.
 */
using Newtonsoft.Json;
using System;

namespace KSSDK.Common
{
	public class EncryptBaseMetaInfo
	{
		[JsonProperty("decryptedData")]
		public string DecryptedData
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
		
		[JsonProperty("type")]
		public int Type
		{
			get;
			set;
		}
	}
}
