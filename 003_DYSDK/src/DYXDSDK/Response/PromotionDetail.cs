using System.Collections.Generic;
using Newtonsoft.Json;

namespace DYXDSDK.Response
{
	/// <summary>
	/// 优惠明细
	/// </summary>
	public class PromotionDetail
	{
		/// <summary>
		/// 商家优惠明细
		/// </summary>
		[JsonProperty("shop_discount_detail")]
		public ShopDiscountDetail shop_discount_detail { get; set; }

		/// <summary>
		/// 抖音优惠明细
		/// </summary>
		[JsonProperty("platform_discount_detail")]
		public PlatformDiscountDetail platform_discount_detail { get; set; }

		/// <summary>
		/// 联盟达人 优惠明细
		/// </summary>
		[JsonProperty("kol_discount_detail")]
		public KolDiscountDetail kol_discount_detail { get; set; }
	}

	/// <summary>
	/// 商家优惠详情
	/// </summary>
	public class ShopDiscountDetail
	{
		/// <summary>
		/// (必填)商家优惠总金额 (优惠券 + 商家满减)
		/// </summary>
		[JsonProperty("total_amount")]
		public int total_amount { get; set; }

		/// <summary>
		/// (必填)优惠券优惠总金额
		/// </summary>
		[JsonProperty("coupon_amount")]
		public int coupon_amount { get; set; }

		/// <summary>
		/// (必填)商家满减优惠总金额
		/// </summary>
		[JsonProperty("full_discount_amount")]
		public int full_discount_amount { get; set; }

		/// <summary>
		/// (必填)优惠券优惠详情
		/// </summary>
		[JsonProperty("coupon_info")]
		public List<CouponInfo> coupon_info { get; set; }

		/// <summary>
		/// (必填)商家满减优惠详情
		/// </summary>
		[JsonProperty("full_discount_info")]
		public List<FullDiscountInfo> full_discount_info { get; set; }
	}

	/// <summary>
	/// 商家优惠列表优惠券
	/// </summary>
	public class CouponInfo
	{
		/// <summary>
		/// (必填)优惠券 ID
		/// </summary>
		[JsonProperty("coupon_id")]
		public string  coupon_id     { get; set; }
		
		/// <summary>
		/// (必填)优惠券类型
		/// </summary>
		[JsonProperty("coupon_type")]
		public int  coupon_type     { get; set; }
		
		/// <summary>
		/// (必填)优惠券元 ID
		/// </summary>
		[JsonProperty("coupon_meta_id")]
		public string  coupon_meta_id     { get; set; }
		
		/// <summary>
		/// (必填)优惠券优惠金额
		/// </summary>
		[JsonProperty("coupon_amount")]
		public int  coupon_amount     { get; set; }
		
		/// <summary>
		/// (必填)优惠券名称
		/// </summary>
		[JsonProperty("coupon_name")]
		public string  coupon_name     { get; set; }
	}

	/// <summary>
	/// 商家优惠列表满减活动
	/// </summary>
	public class FullDiscountInfo
	{
		/// <summary>
		/// (必填)团购活动 ID
		/// </summary>
		[JsonProperty("campaign_id")]
		public string campaign_id { get; set; }

		/// <summary>
		/// (必填)团购活动类型
		/// </summary>
		[JsonProperty("campaign_type")]
		public int campaign_type { get; set; }

		/// <summary>
		/// (必填)团购活动名称
		/// </summary>
		[JsonProperty("campaign_name")]
		public string campaign_name { get; set; }

		/// <summary>
		/// (必填)团购活动组分担金额
		/// </summary>
		[JsonProperty("campaign_amount")]
		public int campaign_amount { get; set; }

		/// <summary>
		/// (必填)团购活动子类型 满减：1
		/// </summary>
		[JsonProperty("campaign_sub_type")]
		public int campaign_sub_type { get; set; }

		/// <summary>
		/// (必填)实际每个商品的分摊成本
		/// </summary>
		[JsonProperty("share_discount_cost")]
		public ShareDiscountCost share_discount_cost { get; set; }
	}

	/// <summary>
	/// 实际每个商品的分摊成本
	/// </summary>
	public class ShareDiscountCost
	{
		/// <summary>
		/// (必填)平台分担
		/// </summary>
		[JsonProperty("platform_cost")]
		public long platform_cost { get; set; }

		/// <summary>
		/// (必填)商家分担
		/// </summary>
		[JsonProperty("shop_cost")]
		public long shop_cost { get; set; }
		
		/// <summary>
		/// (必填)达人分担
		/// </summary>
		[JsonProperty("author_cost")]
		public long author_cost { get; set; }
	}

	/// <summary>
	/// 抖音优惠详情
	/// </summary>
	public class PlatformDiscountDetail
	{
		/// <summary>
		/// (必填)平台优惠总金额
		/// </summary>
		[JsonProperty("total_amount")]
		public int total_amount { get; set; }

		/// <summary>
		/// (必填)平台抵扣优惠券总金额
		/// </summary>
		[JsonProperty("coupon_amount")]
		public int coupon_amount { get; set; }

		/// <summary>
		/// (必填)营销满减优惠总金额
		/// </summary>
		[JsonProperty("full_discount_amount")]
		public int full_discount_amount { get; set; }

		/// <summary>
		/// (必填)平台红包总金额
		/// </summary>
		[JsonProperty("redpack_amount")]
		public long redpack_amount { get; set; }

		/// <summary>
		/// (必填)平台抵扣优惠券详情
		/// </summary>
		[JsonProperty("coupon_info")]
		public IList<OrderCouponInfo> coupon_info { get; set; }

		/// <summary>
		/// (必填)营销满减优惠详情
		/// </summary>
		[JsonProperty("full_discount_info")]
		public IList<OrderFullDiscountInfo> full_discount_info { get; set; }

		/// <summary>
		/// (必填)红包优惠详情
		/// </summary>
		[JsonProperty("redpack_info")]
		public IList<RedpackInfo> redpack_info { get; set; }
	}

	/// <summary>
	/// 抖音平台优惠弹框上的优惠券
	/// </summary>
	public class OrderCouponInfo
	{
		/// <summary>
		/// (必填)优惠券 ID
		/// </summary>
		[JsonProperty("coupon_id")]
		public string coupon_id { get; set; }

		/// <summary>
		/// (必填)优惠券类型
		/// </summary>
		[JsonProperty("coupon_type")]
		public int coupon_type { get; set; }

		/// <summary>
		/// (必填)优惠券元 ID
		/// </summary>
		[JsonProperty("coupon_meta_id")]
		public string coupon_meta_id { get; set; }

		/// <summary>
		/// (必填)优惠券优惠金额
		/// </summary>
		[JsonProperty("coupon_amount")]
		public int coupon_amount { get; set; }

		/// <summary>
		/// (必填)优惠券名称
		/// </summary>
		[JsonProperty("coupon_name")]
		public string coupon_name { get; set; }
	}

	/// <summary>
	/// 抖音平台优惠弹框上的优惠详情
	/// </summary>
	public class OrderFullDiscountInfo
	{
		/// <summary>
		/// (必填)营销活动 ID
		/// </summary>
		[JsonProperty("campaign_id")]
		public string campaign_id { get; set; }

		/// <summary>
		/// (必填)营销活动类型
		/// 目前只有一种类型，即：
		/// 促销满减活动类型：1（次日退退运费险活动类型）
		/// </summary>
		[JsonProperty("campaign_type")]
		public int campaign_type { get; set; }

		/// <summary>
		/// (必填)营销活动名称
		/// </summary>
		[JsonProperty("campaign_name")]
		public string campaign_name { get; set; }

		/// <summary>
		/// (必填)营销活动组分担金额
		/// </summary>
		[JsonProperty("campaign_amount")]
		public int campaign_amount { get; set; }

		/// <summary>
		/// (必填)营销活动子类型
		/// 子类型(用于区分具体哪一种营销活动，比如满减折扣、球球领券、大额红包等等)
		/// </summary>
		[JsonProperty("campaign_sub_type")]
		public int campaign_sub_type { get; set; }

		/// <summary>
		/// (必填)实际每个商品的分摊成本
		/// </summary>
		[JsonProperty("share_discount_cost")]
		public ShareDiscountCost share_discount_cost { get; set; }
	}
}
