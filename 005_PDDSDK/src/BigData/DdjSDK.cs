using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.BigData
{
	
	/// <summary>
	/// Root of the trend report. If the JSON has no "data" key, Data stays null, so check it before
	/// use.
	/// </summary>
	public class SurgeCategoryIndustryEntity
	{
		[JsonProperty("data")]
		public SurgeCategoryIndustryData Data
		{
			get;
			set;
		}
	}

	
	public class SurgeCategoryIndustryData
	{
		/// <summary>
		/// Each lookup table below is a string-to-string map that Newtonsoft fills from a JSON
		/// object. A table missing from the JSON stays null rather than empty.
		/// </summary>
		[JsonProperty("categoryRanks")]
		public IList<CategoryRank> categoryRanks { get; set; }
		[JsonProperty("thirdCategoryName")]
		public Dictionary<string, string> thirdCategoryName { get; set; }
		[JsonProperty("secondCategoryRelation")]
		public Dictionary<string, string> secondCategoryRelation { get; set; }
		[JsonProperty("firstCategoryRelation")]
		public Dictionary<string, string> firstCategoryRelation { get; set; }
		[JsonProperty("secondCategoryName")]
		public Dictionary<string, string> secondCategoryName { get; set; }
		[JsonProperty("firstCategoryName")]
		public Dictionary<string, string> firstCategoryName { get; set; }
		[JsonProperty("thirdCategoryImg")]
		public Dictionary<string, string> thirdCategoryImg { get; set; }
	}

	
	/// <summary>
	/// One row per category. Count fields are long, so a fractional or non-numeric JSON value for
	/// them makes deserialization throw. Amounts, indexes, rise and fall, and comment totals are
	/// strings, so they accept any format and must be parsed by the caller.
	/// </summary>
	public class CategoryRank
	{
		[JsonProperty("cat_id")]
		public string cat_id { get; set; }
		[JsonProperty("level")]
		public string level { get; set; }
		/// <summary>
		/// An absent count deserializes as 0, so 0 does not tell a missing value apart from a real
		/// zero.
		/// </summary>
		[JsonProperty("mall_num")]
		public long mall_num { get; set; }
		[JsonProperty("goods_num")]
		public long goods_num { get; set; }
		[JsonProperty("date")]
		public string date { get; set; }
		[JsonProperty("has_sales_goods_num")]
		public long has_sales_goods_num { get; set; }
		[JsonProperty("has_sales_mall_num")]
		public long has_sales_mall_num { get; set; }
		[JsonProperty("product_total_sales")]
		public long product_total_sales { get; set; }
		[JsonProperty("product_total_amount")]
		public string product_total_amount { get; set; }
		[JsonProperty("product_potential")]
		public string product_potential { get; set; }
		[JsonProperty("product_total_sales7")]
		public long product_total_sales7 { get; set; }
		[JsonProperty("product_total_sales30")]
		public long product_total_sales30 { get; set; }
		[JsonProperty("sales_rise_fall")]
		public string sales_rise_fall { get; set; }
		[JsonProperty("has_sales_goods_num7")]
		public long has_sales_goods_num7 { get; set; }
		[JsonProperty("cat_id_1")]
		public string cat_id_1 { get; set; }
		[JsonProperty("goods_rise_fall")]
		public string goods_rise_fall { get; set; }
		[JsonProperty("high_quality_goods_num")]
		public string high_quality_goods_num { get; set; }
		[JsonProperty("demand_index")]
		public string demand_index { get; set; }
		[JsonProperty("blue_sea_index")]
		public string blue_sea_index { get; set; }
		[JsonProperty("product_total_comment")]
		public string product_total_comment { get; set; }
		[JsonProperty("product_total_comment7")]
		public string product_total_comment7 { get; set; }
		[JsonProperty("product_total_comment30")]
		public string product_total_comment30 { get; set; }
		[JsonProperty("category_total_sales")]
		public long category_total_sales { get; set; }
		/// <summary>
		/// Underscore-prefixed fields are per-row metadata passed through from the report source.
		/// </summary>
		[JsonProperty("_index")]
		public string _index { get; set; }
		[JsonProperty("_type")]
		public string _type { get; set; }
		[JsonProperty("_id")]
		public string _id { get; set; }
		[JsonProperty("_score")]
		public string _score { get; set; }
	}
}
