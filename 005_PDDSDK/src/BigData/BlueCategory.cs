/*
 * Describes one category entry in the list that BlueOceanIndustryData holds under the JSON key
 * blueCategory. Each property maps a snake_case key to a backing field: the counts and the index
 * are long, and the names, path and image link are strings. The class does no checking or
 * computation, so any range rules belong to whoever produces or reads the JSON.
 */
using Newtonsoft.Json;

namespace PDDSDK.BigData
{
	public class BlueCategory
	{
		/// <summary>
		/// Kept as a plain long, and nothing in this class orders or compares entries by it.
		/// </summary>
		private long _orderNumber;

		private string _imageUrl;

		private string _pathName;

		private string _catName;

		private long _productTotalSales;

		private long _goodsNum;

		private long _productTotalComment;

		private long _demandIndex;

		[JsonProperty("order_number")]
		public long order_number
		{
			get
			{
				return _orderNumber;
			}
			set
			{
				_orderNumber = value;
			}
		}

		[JsonProperty("image_url")]
		public string image_url
		{
			get
			{
				return _imageUrl;
			}
			set
			{
				_imageUrl = value;
			}
		}

		[JsonProperty("path_name")]
		public string path_name
		{
			get
			{
				return _pathName;
			}
			set
			{
				_pathName = value;
			}
		}

		[JsonProperty("cat_name")]
		public string cat_name
		{
			get
			{
				return _catName;
			}
			set
			{
				_catName = value;
			}
		}

		[JsonProperty("product_total_sales")]
		public long product_total_sales
		{
			get
			{
				return _productTotalSales;
			}
			set
			{
				_productTotalSales = value;
			}
		}

		[JsonProperty("goods_num")]
		public long goods_num
		{
			get
			{
				return _goodsNum;
			}
			set
			{
				_goodsNum = value;
			}
		}

		[JsonProperty("product_total_comment")]
		public long product_total_comment
		{
			get
			{
				return _productTotalComment;
			}
			set
			{
				_productTotalComment = value;
			}
		}

		[JsonProperty("demand_index")]
		public long demand_index
		{
			get
			{
				return _demandIndex;
			}
			set
			{
				_demandIndex = value;
			}
		}

		public BlueCategory()
		{
		}
	}
}
