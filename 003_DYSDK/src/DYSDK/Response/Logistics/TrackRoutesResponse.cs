/*
 * Holds two separate JSON shapes: TrackRoutes, one pushed tracking event whose content, state,
 * state_time and opcode are all strings, and the reply to a logistics template list query. The
 * template reply nests data, then a list of template_data groups, then each group's list of
 * template_infos. Properties bind through their JsonProperty strings, so a C# property can be
 * renamed without affecting binding, but changing an attribute string does.
 */
using DYXDSDK.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DYSDK.Response.Logistics
{
    /// <summary>
    ///  快递单号轨迹推送响应对象
    /// 并非平台主动接口，物流公司主动推送信息后，抖音平台会接受该物流公司的推送信息，并存储到抖音平台，
    /// </summary>
    public class TrackRoutes
    {
        [JsonProperty("content")]
        public string content { get; set; }
        [JsonProperty("state")]
        public string state { get; set; }
        /// <summary>
        /// state_time stays a string, so no date format is enforced here.
        /// </summary>
        [JsonProperty("state_time")]
        public string state_time { get; set; }
        [JsonProperty("opcode")]
        public string opcode { get; set; }
    }


    /// <summary>
    /// 抖音小店物流模板列表查询响应对象
    /// </summary>
    public class LogisticsTemplateListResponse : DYXDSDK.Common.DYResponse
    {
        [JsonProperty("data")]
        public LogisticsTemplateListData Data { get; set; }

    }

    public class LogisticsTemplateListData
    {
        [JsonProperty("template_data")]
        public List<template_data> template_data { get; set; }
    }

    public class template_data
    {
        [JsonProperty("template_infos")]
        public List<template_infos> template_infos { get; set; }
        /// <summary>
        /// As a sibling of template_infos, this single logistics_code applies to every template in
        /// that group's list.
        /// </summary>
        [JsonProperty("logistics_code")]
        public string logistics_code { get; set; }
    }

    public class template_infos
    {
        /// <summary>
        /// Identifiers here are strings, while template_type is the only int field, so a
        /// non-numeric value there makes deserialization fail.
        /// </summary>
        [JsonProperty("template_id")]
        public string template_id { get; set; }
        [JsonProperty("template_code")]
        public string template_code { get; set; }
        [JsonProperty("template_name")]
        public string template_name { get; set; }
        [JsonProperty("template_url")]
        public string template_url { get; set; }
        /// <summary>
        /// 模板所表示的版本
        /// </summary>
        [JsonProperty("version")]
        public string version { get; set; }
        /// <summary>
        /// 1:自定义电子面单   0:官方面单
        /// </summary>
        [JsonProperty("template_type")]
        public int template_type { get; set; }
        /// <summary>
        /// 如果未购买模版，接口会返回模版该地址（10分钟有效）
        /// </summary>
        [JsonProperty("perview_url")]
        public string perview_url { get; set; }
    }

}
