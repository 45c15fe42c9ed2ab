using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace DYSDK.Api
{
	///<summary>
	///搜索分类接口接口返回值
	///</summary>
	public class SearchCategoryNResponse
	{
		/// <summary>
        /// 标记
        /// <para>PropertyType：String</para>
        /// </summary>
        [JsonProperty(PropertyName = "st")]
		public string st {get;set;}
		/// <summary>
        /// 信息
        /// <para>PropertyType：String</para>
        /// </summary>
        [JsonProperty(PropertyName = "msg")]
		public string msg {get;set;}
		/// <summary>
        /// 编码
        /// <para>PropertyType：String</para>
        /// </summary>
        [JsonProperty(PropertyName = "code")]
		public string code {get;set;}
		/// <summary>
        /// 页面
        /// <para>PropertyType：String</para>
        /// </summary>
        [JsonProperty(PropertyName = "page")]
		public string page {get;set;}
		/// <summary>
        /// 大小
        /// <para>PropertyType：String</para>
        /// </summary>
        [JsonProperty(PropertyName = "size")]
		public string size {get;set;}
		/// <summary>
        /// 数据
        /// <para>PropertyType：List</para>
        /// </summary>
        [JsonProperty(PropertyName = "data")]
		public IList<SearchCategoryNData> data {get;set;}
		
		/// <summary>
		/// Body holds the raw reply text, filled in after parsing; it is also serialized if this
		/// object is ever written back to JSON, since it has no ignore attribute.
		/// </summary>
		public string Body { get; set; }
	}
}
