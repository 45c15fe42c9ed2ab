/*
 * Maps a batch decryption reply: Newtonsoft.Json reads the "data" object into
 * OrderBatchDecryptData, which holds a list of decrypt_infos entries and one custom_err block.
 */
using Newtonsoft.Json;
using DYXDSDK.Common;
using System.Collections.Generic;

namespace DYSDK.Response.Order
{
    public class OrderBatchDecryptResponse : DYResponse
    {
        [JsonProperty("data")]
        public OrderBatchDecryptData Data { get; set; }
    }

    public class OrderBatchDecryptData
    {
        [JsonProperty("decrypt_infos")]
        public List<decrypt_infos> decrypt_infos { get; set; }
        [JsonProperty("custom_err")]
        public custom_err custom_err { get; set; }
    }
    /// <summary>
    /// Each entry pairs an auth_id and cipher_text with its decrypt_text and its own err_no and
    /// err_msg.
    /// </summary>
    public class decrypt_infos
    {
        [JsonProperty("auth_id")]
        public string auth_id { get; set; }
        [JsonProperty("cipher_text")]
        public string cipher_text { get; set; }
        [JsonProperty("decrypt_text")]
        public string decrypt_text { get; set; }
        /// <summary>
        /// If the JSON omits err_no, Json.NET leaves this at 0.
        /// </summary>
        [JsonProperty("err_no")]
        public int err_no { get; set; }
        [JsonProperty("err_msg")]
        public string err_msg { get; set; }
        /// <summary>
        /// If the JSON omits is_virtual_tel, Json.NET leaves this false.
        /// </summary>
        [JsonProperty("is_virtual_tel")]
        public bool is_virtual_tel { get; set; }
    }

    public class custom_err
    {
        [JsonProperty("err_code")]
        public int err_code { get; set; }
        [JsonProperty("err_msg")]
        public string err_msg { get; set; }
    }
}
