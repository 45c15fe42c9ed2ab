/*
 * Holds the JSON reply that Newtonsoft.Json reads into a PDDResponse subclass: mall id and name,
 * the Vession id and name, two time strings, count limits, remaining counts and three flags. The
 * keys mix camelCase, snake_case and PascalCase, so each key is set by the JsonProperty string,
 * not by the property name.
 */
namespace PDDSDK.Response
{
    using Newtonsoft.Json;
    using System;

    public class EldaniaShGetVessionResponse : PDDResponse
    {
        /// <summary>
        /// Time values stay as raw strings; nothing here parses or checks them.
        /// </summary>
        [JsonProperty("expiresTime")]
        public String ExpiresTime { get; set; }

        [JsonProperty("mallId")]
        public long MallId { get; set; }

        [JsonProperty("mall_name")]
        public String MallName { get; set; }

        [JsonProperty("vession")]
        public int Vession { get; set; }

        [JsonProperty("VessionName")]
        public String VessionName { get; set; }

        [JsonProperty("endTime")]
        public String EndTime { get; set; }

        /// <summary>
        /// The count fields cannot be null, so an absent key leaves 0, which looks the same as a
        /// real zero.
        /// </summary>
        [JsonProperty("maxCount")]
        public int MaxCount { get; set; }

        [JsonProperty("allMaxCount")]
        public int AllMaxCount { get; set; }

        [JsonProperty("remainingCatchNumber")]
        public int RemainingCatchNumber { get; set; }

        [JsonProperty("remainingCatchAllNumber")]
        public int RemainingCatchAllNumber { get; set; }

        [JsonProperty("remainingUpdateNumber")]
        public int RemainingUpdateNumber { get; set; }

        [JsonProperty("remainingUpdateAllNumber")]
        public int RemainingUpdateAllNumber { get; set; }

        /// <summary>
        /// 是否白名单
        /// </summary>
        [JsonProperty("isWhite")]
        public bool IsWhite { get; set; }

        /// <summary>
        /// 淘特白名单
        /// </summary>
        [JsonProperty("isTaoteWhite")]
        public bool IsTaoteWhite { get; set; }

        /// <summary>
        /// 是否可安装
        /// </summary>
        [JsonProperty("canRun")]
        public bool CanRun { get; set; }
    }
}
