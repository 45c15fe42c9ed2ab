/*
 * Carries the same JSON-mapped aggregate figures as Ad, plus one extra counter under
 * total_has_sales_goods_num. Every property is a plain read/write wrapper over its backing field,
 * with no checks or derived values.
 */
using Newtonsoft.Json;

namespace PDDSDK.BigData
{
	public class All
	{
		private long _goodsSum;

		private long _mallSum;

		private long _totalAmount;

		private long _totalSales;

		/// <summary>
		/// Read from its own JSON key, apart from total_sales; nothing in this class relates the
		/// two values or checks one against the other.
		/// </summary>
		private long _totalHasSalesGoodsNum;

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

		[JsonProperty("total_has_sales_goods_num")]
		public long total_has_sales_goods_num
		{
			get
			{
				return _totalHasSalesGoodsNum;
			}
			set
			{
				_totalHasSalesGoodsNum = value;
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

		public All()
		{
		}
	}
}
