using Newtonsoft.Json;
using System;

namespace PDDSDK.Response.Eldania
{
    /// <summary>
    /// Record of one uploaded video. Status and Result are separate fields, so read both.
    /// CreateTime is a non-nullable DateTime, so a missing value deserializes to DateTime.MinValue.
    /// </summary>
    public class EldaniaUploadVedioRecordData
    {
        /// <summary>
        /// 商家id
        /// </summary>
        [JsonProperty("mallId")]
        public long MallId { get; set; }

        /// <summary>
        /// 商品id
        /// </summary>
        [JsonProperty("goodId")]
        public long GoodId { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        [JsonProperty("goodName")]
        public string GoodName { get; set; }

        /// <summary>
        /// 视频地址
        /// </summary>
        [JsonProperty("vedioUrl")]
        public string VedioUrl { get; set; }

        /// <summary>
        /// 视频Id
        /// </summary>
        [JsonProperty("vedioId")]
        public string VedioId { get; set; }

        /// <summary>
        /// 审核状态：1-完成，2-待审核，3-未通过审核
        /// </summary>
        [JsonProperty("status")]
        public int Status { get; set; }

        /// <summary>
        /// 审核结果：NORMAL-审核通过，INMPROPER-审核未通过
        /// </summary>
        [JsonProperty("result")]
        public string Result { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("createTime")]
        public DateTime CreateTime { get; set; }
    }
}
