// Stand-in for the Taobao open-platform SDK (Top.Api, TopSdk.dll), which no registry here serves.
// Only what the program calls: DefaultTopClient.Execute for taobao.tbk.dg.material.optional.
// It speaks the router's documented form protocol (method, app_key, timestamp, v, sign_method=md5,
// MD5 sign over secret + sorted key/value pairs + secret) and reads the JSON reply.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Top.Api
{
	public interface ITopRequest<T> where T : TopResponse
	{
		string GetApiName();

		IDictionary<string, string> GetParameters();
	}

	public abstract class TopResponse
	{
		[JsonIgnore]
		public string Body { get; set; }

		[JsonProperty("code")]
		public string ErrCode { get; set; }

		[JsonProperty("msg")]
		public string ErrMsg { get; set; }

		[JsonProperty("sub_msg")]
		public string SubErrMsg { get; set; }

		[JsonIgnore]
		public bool IsError => !string.IsNullOrEmpty(ErrCode);
	}

	public class DefaultTopClient
	{
		private readonly string serverUrl;
		private readonly string appKey;
		private readonly string appSecret;

		public DefaultTopClient(string serverUrl, string appKey, string appSecret)
		{
			this.serverUrl = serverUrl;
			this.appKey = appKey;
			this.appSecret = appSecret;
		}

		public T Execute<T>(ITopRequest<T> request) where T : TopResponse, new()
		{
			var parms = new Dictionary<string, string>();
			foreach (var kv in request.GetParameters())
			{
				if (!string.IsNullOrEmpty(kv.Value))
				{
					parms[kv.Key] = kv.Value;
				}
			}
			parms["method"] = request.GetApiName();
			parms["app_key"] = appKey;
			parms["timestamp"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			parms["format"] = "json";
			parms["v"] = "2.0";
			parms["sign_method"] = "md5";
			parms["sign"] = Sign(parms, appSecret);

			string body;
			try
			{
				string form = string.Join("&", parms.Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value)));
				var req = (HttpWebRequest)WebRequest.Create(serverUrl);
				req.Method = "POST";
				req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
				req.Timeout = 60000;
				byte[] data = Encoding.UTF8.GetBytes(form);
				using (var s = req.GetRequestStream())
				{
					s.Write(data, 0, data.Length);
				}
				using (var rsp = (HttpWebResponse)req.GetResponse())
				using (var reader = new StreamReader(rsp.GetResponseStream(), Encoding.UTF8))
				{
					body = reader.ReadToEnd();
				}
			}
			catch (WebException ex)
			{
				return new T { Body = "", ErrCode = "-1", ErrMsg = ex.Message };
			}

			T result = null;
			try
			{
				JObject jo = JObject.Parse(body);
				JToken node = jo["error_response"] ?? jo[request.GetApiName().Replace("taobao.", "").Replace('.', '_') + "_response"];
				if (node != null)
				{
					result = node.ToObject<T>();
				}
			}
			catch (JsonException ex)
			{
				result = new T { ErrCode = "-1", ErrMsg = ex.Message };
			}
			if (result == null)
			{
				result = new T();
			}
			result.Body = body;
			return result;
		}

		internal static string Sign(IDictionary<string, string> parms, string secret)
		{
			var sb = new StringBuilder(secret);
			foreach (var kv in parms.OrderBy(p => p.Key, StringComparer.Ordinal))
			{
				sb.Append(kv.Key).Append(kv.Value);
			}
			sb.Append(secret);
			using (var md5 = MD5.Create())
			{
				byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(sb.ToString()));
				return string.Concat(hash.Select(b => b.ToString("X2")));
			}
		}
	}
}

namespace Top.Api.Request
{
	/// <summary>taobao.tbk.dg.material.optional: affiliate material search.</summary>
	public class TbkDgMaterialOptionalRequest : ITopRequest<Top.Api.Response.TbkDgMaterialOptionalResponse>
	{
		public long? PageSize { get; set; }
		public long? PageNo { get; set; }
		public string Q { get; set; }
		public long? StartPrice { get; set; }
		public long? EndPrice { get; set; }
		public bool? NeedFreeShipment { get; set; }
		public long? NpxLevel { get; set; }
		public bool? IsOverseas { get; set; }
		public bool? IsTmall { get; set; }
		public bool? HasCoupon { get; set; }
		public bool? NeedPrepay { get; set; }
		public bool? IncludeGoodRate { get; set; }
		public long? AdzoneId { get; set; }

		public string GetApiName()
		{
			return "taobao.tbk.dg.material.optional";
		}

		public IDictionary<string, string> GetParameters()
		{
			return new Dictionary<string, string>
			{
				{ "page_size", PageSize?.ToString() },
				{ "page_no", PageNo?.ToString() },
				{ "q", Q },
				{ "start_price", StartPrice?.ToString() },
				{ "end_price", EndPrice?.ToString() },
				{ "need_free_shipment", B(NeedFreeShipment) },
				{ "npx_level", NpxLevel?.ToString() },
				{ "is_overseas", B(IsOverseas) },
				{ "is_tmall", B(IsTmall) },
				{ "has_coupon", B(HasCoupon) },
				{ "need_prepay", B(NeedPrepay) },
				{ "include_good_rate", B(IncludeGoodRate) },
				{ "adzone_id", AdzoneId?.ToString() },
			};
		}

		static string B(bool? b)
		{
			return b.HasValue ? (b.Value ? "true" : "false") : null;
		}
	}
}

namespace Top.Api.Response
{
	public class TbkDgMaterialOptionalResponse : TopResponse
	{
		[JsonProperty("result_list")]
		private MapDataList resultList { get; set; }

		[JsonIgnore]
		public List<MapDataDomain> ResultList => resultList?.MapData;

		private class MapDataList
		{
			[JsonProperty("map_data")]
			public List<MapDataDomain> MapData { get; set; }
		}

		public class MapDataDomain
		{
			[JsonProperty("item_id")]
			public string ItemId { get; set; }
			[JsonProperty("title")]
			public string Title { get; set; }
			[JsonProperty("zk_final_price")]
			public string ZkFinalPrice { get; set; }
			[JsonProperty("tk_total_sales")]
			public string TkTotalSales { get; set; }
			[JsonProperty("item_url")]
			public string ItemUrl { get; set; }
			[JsonProperty("commission_rate")]
			public string CommissionRate { get; set; }
			[JsonProperty("user_type")]
			public string UserType { get; set; }
			[JsonProperty("real_post_fee")]
			public string RealPostFee { get; set; }
			[JsonProperty("superior_brand")]
			public string SuperiorBrand { get; set; }
			[JsonProperty("hot_flag")]
			public string HotFlag { get; set; }
		}
	}
}
