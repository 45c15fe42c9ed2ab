/*
 * Maps a batch reply whose "data" holds a list of sensitive_decrypt_infos entries and a custom_err
 * block.
 */
using Newtonsoft.Json;
using DYXDSDK.Common;
using System.Collections.Generic;

namespace DYSDK.Response.Order
{
    public class OrderBatchSensitiveResponse : DYResponse
    {
        [JsonProperty("data")]
        public OrderBatchSensitiveData Data { get; set; }
    }

    public class OrderBatchSensitiveData
    {
        [JsonProperty("decrypt_infos")]
        public List<sensitive_decrypt_infos> decrypt_infos { get; set; }
        /// <summary>
        /// This reuses the custom_err class declared alongside OrderBatchDecryptResponse in the
        /// same namespace.
        /// </summary>
        [JsonProperty("custom_err")]
        public custom_err custom_err { get; set; }
    }
    /// <summary>
    /// Has the same fields as decrypt_infos except is_virtual_tel.
    /// </summary>
    public class sensitive_decrypt_infos
    {
        [JsonProperty("auth_id")]
        public string auth_id { get; set; }
        [JsonProperty("cipher_text")]
        public string cipher_text { get; set; }
        [JsonProperty("decrypt_text")]
        public string decrypt_text { get; set; }
        [JsonProperty("err_no")]
        public int err_no { get; set; }
        [JsonProperty("err_msg")]
        public string err_msg { get; set; }
    }
}
