/*
 * Holds one set of aggregate figures read from JSON: four long counters, a category string and a
 * level. JsonProperty binds each one to its own snake_case key, so the C# names match the wire
 * names exactly.
 */
using Newtonsoft.Json;

namespace PDDSDK.BigData
{
	public class Ad
	{
		private long _goodsSum;

		private long _mallSum;

		private long _totalAmount;

		private long _totalSales;

		/// <summary>
		/// Stays null when the JSON has no category key, just as each long field stays 0 when its
		/// key is missing.
		/// </summary>
		private string _category;

		private long _level;

		[JsonProperty("goods_sum")]
		public long goods_sum
		{
			get
			{
				return _goodsSum;
			}
			set
			{
				_goodsSum = value;
			}
		}

		[JsonProperty("mall_sum")]
		public long mall_sum
		{
			get
			{
				return _mallSum;
			}
			set
			{
				_mallSum = value;
			}
		}

		[JsonProperty("total_amount")]
		public long total_amount
		{
			get
			{
				return _totalAmount;
			}
			set
			{
				_totalAmount = value;
			}
		}

		[JsonProperty("total_sales")]
		public long total_sales
		{
			get
			{
				return _totalSales;
			}
			set
			{
				_totalSales = value;
			}
		}

		[JsonProperty("category")]
		public string category
		{
			get
			{
				return _category;
			}
			set
			{
				_category = value;
			}
		}

		[JsonProperty("level")]
		public long level
		{
			get
			{
				return _level;
			}
			set
			{
				_level = value;
			}
		}

		public Ad()
		{
		}
	}
}
