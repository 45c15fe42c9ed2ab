/*
 * Defines the typed shapes that Newtonsoft.Json fills when it deserializes responses for batch
 * decryption, KMS encryption, KMS fuzzy search, client-code lookup, virtual-number checks and
 * waybill type reports. Most Pdd*Response classes derive from PDDResponse and expose one property
 * bound to the API's root key, which holds a list or result object of per-item records. Binding
 * goes by the JsonProperty strings, so renaming a C# property is harmless, but changing an
 * attribute string changes which JSON key is read. Per-item records carry their own success or
 * error fields, so one batch can hold both successes and failures.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace PDDSDK.Response
{
    /// <summary>
    /// One item of a decrypt batch, identified by DataTag; ErrorCode and ErrorMsg are per item, so
    /// each entry must be checked on its own.
    /// </summary>
    public class DataDecrypt
    {
        /// <summary>
        /// 解密id
        /// </summary>
        [JsonProperty("data_tag")]
        public string DataTag { get; set; }

        /// <summary>
        /// 加密id对应的数据类型
        /// 1：联系人，2：收件人姓名，3：寄件人姓名，4：收件人电话号码，
        /// 5：寄件人电话号码，6：收件人电话，7：寄件人电话，8：收件人详细地址，
        /// 9：寄件人详细地址，10：会员名，11：备注，12：快递公司，13：运单号，14：物品信息）
        /// </summary>
        [JsonProperty("data_type")]
        public int DataType { get; set; }

        /// <summary>
        /// 明文信息
        /// </summary>
        [JsonProperty("decrypted_data")]
        public string DecryptedData { get; set; }

        /// <summary>
        /// 密文信息
        /// </summary>
        [JsonProperty("encrypted_data")]
        public string EncryptedData { get; set; }

        /// <summary>
        /// 加密虚拟身份标识
        /// </summary>
        [JsonProperty("virtual_identify_number")]
        public string Virtual_Identify_Number { get; set; }

        /// <summary>
        /// 加密虚拟号码类型，如：收件人虚拟号
        /// </summary>
        [JsonProperty("virtual_number_type")]
        public string Virtual_Number_Type { get; set; }

        /// <summary>
        /// 错误码，成功时为空
        /// </summary>
        [JsonProperty("error_code")]
        public string ErrorCode { get; set; }

        /// <summary>
        /// 错误消息，成功时为空
        /// </summary>
        [JsonProperty("error_msg")]
        public string ErrorMsg { get; set; }
    }

    #region
    /// <summary>
    /// Wrapper for the batch decrypt call; if the "open_decrypt_mask_batch_response" key is absent,
    /// Response stays null.
    /// </summary>
    public class PddOpenDecryptMaskBatchResponse : PDDResponse
    {
        /// <summary>
        /// 返回解密结果列表
        /// </summary>
        [JsonProperty("open_decrypt_mask_batch_response")]
        public OpenDecryptMaskBatchResponse Response { get; set; }
    }
    /// <summary>
    /// DataDecryptList is null rather than empty when "data_decrypt_list" is missing, so loops over
    /// it need a null check first.
    /// </summary>
    public class OpenDecryptMaskBatchResponse
    {
        /// <summary>
        /// 返回解密结果列表
        /// </summary>
        [JsonProperty("data_decrypt_list")]
        public IList<DataDecrypt> DataDecryptList { get; set; }

    }
    #endregion

    #region 
    /// <summary>
    /// Wrapper for the batch KMS encrypt call, read from the "open_kms_encrypt_batch_response" key.
    /// </summary>
    public class PddOpenKmsEncryptBatchResposne : PDDResponse
    {
        [JsonProperty("open_kms_encrypt_batch_response")]
        public OpenKmsEncryptBatchResponse Response { get; set; }
    }
    public class OpenKmsEncryptBatchResponse
    {
        /// <summary>
        /// 加密后的数据
        /// </summary>
        [JsonProperty("data_encrypt_list")]
        public IList<DataEncrypt> DataEncryptList { get; set; }

    }
    /// <summary>
    /// One encrypted item: Data is the input and Data_Encrypt the output. Type is a string here
    /// while DataDecrypt.DataType is an int, so comparing them needs a conversion. A missing
    /// "success" key deserializes as false, so an absent flag reads the same as a failed item.
    /// </summary>
    public class DataEncrypt
    {
        /// <summary>
        /// 加密后的数据
        /// </summary>
        [JsonProperty("data_encrypt")]
        public string Data_Encrypt { get; set; }

        /// <summary>
        /// 加密前的数据
        /// </summary>
        [JsonProperty("data")]
        public string Data { get; set; }

        /// <summary>
        /// 数据类型，参考kms数据类型
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// 不同数据加密后，是否需要模糊知晓
        /// </summary>
        [JsonProperty("search")]
        public bool Search { get; set; }

        /// <summary>
        /// 指明加密结果的值
        /// </summary>
        [JsonProperty("success")]
        public bool Success { get; set; }
    }
    #endregion

    #region
    /// <summary>
    /// Wrapper for the batch KMS search call; the list under "search_text_list" is exposed as
    /// TextList.
    /// </summary>
    public class PddOpenKmsSearchBatchResponse : PDDResponse
    {
        [JsonProperty("open_kms_search_batch_response")]
        public OpenKmsSearchBatchResponse Response { get; set; }
    }
    public class OpenKmsSearchBatchResponse
    {
        [JsonProperty("search_text_list")]
        public IList<KmsSearchText> TextList { get; set; }

    }
    /// <summary>
    /// One fuzzy-search item pairing Input with the SearchText produced from it; Success is per
    /// item and is false when the key is missing.
    /// </summary>
    public class KmsSearchText
    {
        /// <summary>
        /// 被模糊知晓后的值
        /// </summary>
        [JsonProperty("search_text")]
        public string SearchText { get; set; }

        /// <summary>
        /// 模糊知晓之前的值
        /// </summary>
        [JsonProperty("input")]
        public string Input { get; set; }

        /// <summary>
        ///  根据加密接口中传递的type进行模糊知晓
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// 模糊知晓结果是否成功
        /// </summary>
        [JsonProperty("success")]
        public bool Success { get; set; }
    }
    #endregion

    #region  网点信息上报
    /// <summary>
    /// Unlike the other responses, these fields have no JsonProperty attributes and no wrapper
    /// object. They bind by property name to keys at the top level of the JSON.
    /// </summary>
    public class PddGetClientCodeResponse : PDDResponse
    {

        public string client_code { get; set; }
        /// <summary>
        /// mall_id is a long, so a non-numeric value in the JSON fails deserialization instead of
        /// being kept as text.
        /// </summary>
        public long mall_id { get; set; }
        public string error_code { get; set; }
        public string error_msg { get; set; }
        public string sub_msg { get; set; }
    }
    #endregion

    #region  验证 虚商 信息 
    /// <summary>
    /// Reads "open_virtual_number_check_response" and then its "result" object, so the check
    /// outcome is reached through two levels of nesting.
    /// </summary>
    public class PddOpenVirtualNumberCheckResponse : PDDResponse
    {
        /// <summary>
        /// 业务数据结果
        /// </summary>
        [JsonProperty("open_virtual_number_check_response")]
        public OpenVirtualNumberCheckResponse OpenVirtualNumberCheckResponse { get; set; }
    }

    public class OpenVirtualNumberCheckResponse
    {
        /// <summary>
        /// In the result, Match and Virtual are false and the timestamps are 0 when their keys are
        /// absent, so a zero timestamp cannot be told apart from a missing one.
        /// </summary>
        [JsonProperty("result")]
        public OpenVirtualNumberCheckResult Result { get; set; }
    }

    /// <summary>
    /// 业务数据结果
    /// </summary>
    public class OpenVirtualNumberCheckResult
    {
        /// <summary>
        /// 绑定时间戳
        /// </summary>
        [JsonProperty("bind_timestamp")]
        public Int64 Bind_Timestamp { get; set; }

        /// <summary>
        /// 错误码
        /// </summary>
        [JsonProperty("error_code")]
        public string Error_Code { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        [JsonProperty("error_msg")]
        public string Error_Msg { get; set; }

        /// <summary>
        /// 过期时间
        /// </summary>
        [JsonProperty("expired_timestamp")]
        public Int64 Expired_Timestamp { get; set; }

        /// <summary>
        /// 校验是否完全匹配
        /// </summary>
        [JsonProperty("match")]
        public bool Match { get; set; }

        /// <summary>
        /// 是否虚拟号码
        /// </summary>
        [JsonProperty("virtual")]
        public bool Virtual { get; set; }
    }
    #endregion

    #region 
    /// <summary>
    /// Wrapper for the waybill type report call; the value under
    /// "open_waybill_type_report_response" is deserialized into PddOpenWaybillTypeReportlist.
    /// </summary>
    public class PddOpenWaybillTypeReportResponse : PDDResponse
    {
        /// <summary>
        /// 返回结果集
        /// </summary>
        [JsonProperty("open_waybill_type_report_response")]
        public PddOpenWaybillTypeReportlist Response { get; set; }
    }
    #endregion
}
