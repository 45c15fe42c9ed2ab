/*
 * Pairs a plain-text string with an integer type as JSON fields plainText and type.
 */
using Newtonsoft.Json;
using System;

namespace KSSDK.Common
{
	public class IndexParamDataInfo
	{
		[JsonProperty("plainText")]
		public string PlainText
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
