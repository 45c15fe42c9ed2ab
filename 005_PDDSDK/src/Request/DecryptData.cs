/*
 * Holds one ciphertext entry for the batch decrypt requests, which Newtonsoft.Json serializes as
 * an object with data_tag and encrypted_data keys inside their data_list parameter.
 */
using Newtonsoft.Json;

namespace PDDSDK.Request
{
    public class DecryptData
    {
        private string dataTag;
        /// <summary>
        /// 数据标签
        /// </summary>
        [JsonProperty("data_tag")]
        public string DataTag
        {
            get { return dataTag; }
            set { dataTag = value; }
        }

        private string encryptedData;
        /// <summary>
        /// 密文
        /// </summary>
        [JsonProperty("encrypted_data")]
        public string Encrypted_Data
        {
            get { return encryptedData; }
            set { encryptedData = value; }
        }
    }
}
