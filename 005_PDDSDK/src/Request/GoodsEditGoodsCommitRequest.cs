/*
 * Collects the settings for one goods edit commit call as plain settable properties and turns them
 * into a keyed parameter set. A caller creates the object, assigns the properties it needs, and
 * then GetApiName, GetMethod and GetParameters supply the call name, the verb and the parameters.
 * Each property has its own private backing field, with no logic between them, and nothing is
 * checked or converted when a value is set. GetParameters reads every property at the moment it
 * runs, so values must be assigned before that call for them to appear in its result.
 */
using Newtonsoft.Json;
using PDDSDK;
using PDDSDK.Response;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PDDSDK.Request
{
	/// <summary>
	/// Implements IPDDRequest with GoodsEditGoodsCommitResponse as its type argument, which ties
	/// this request to that response type at compile time. There is no constructor, so every string
	/// property starts as null and the one int property starts at 0 until a caller sets it.
	/// </summary>
	public class GoodsEditGoodsCommitRequest : IPDDRequest<GoodsEditGoodsCommitResponse>
	{
		/// <summary>
		/// Each backing field is read and written only by its matching property, and each reaches
		/// GetParameters exactly once under that property's name. None has an initializer, so an
		/// unset string field stays null.
		/// </summary>
		private string _goodsName;

		private string _goodsType;

		private string _goodsDesc;

		private string _catId;

		private string _tinyName;

		private string _countryId;

		private string _warehouse;

		private string _customs;

		private string _isCustoms;

		/// <summary>
		/// Kept as a string, so the price goes out exactly as the caller wrote it; this class does
		/// no numeric parsing, rounding or range check.
		/// </summary>
		private string _marketPrice;

		private string _isPreSale;

		private string _preSaleTime;

		/// <summary>
		/// Stored as text although its name speaks of seconds; the class never converts it, so any
		/// unit or range rule has to be kept by the caller.
		/// </summary>
		private string _shipmentLimitSecond;

		private string _costTemplateId;

		private string _customerNum;

		private string _buyLimit;

		private string _orderLimit;

		private string _isRefundable;

		private string _secondHand;

		private string _isFolt;

		private string _fabric;

		private string _fabricContent;

		private string _warmTips;

		private string _shelfLife;

		/// <summary>
		/// Start and end production dates are free text: no date format is enforced here and
		/// nothing checks that the start comes before the end.
		/// </summary>
		private string _startProductionDate;

		private string _endProductionDate;

		private string _productionLicense;

		private string _productionStandardNumber;

		/// <summary>
		/// The SKU list is a single string, so any structured SKU data has to be encoded into text
		/// by the caller before assignment; this class passes it through unchanged.
		/// </summary>
		private string _skusList;

		private string _outerGoodsId;

		private string _hdThumbUrl;

		private string _thumbUrl;

		private string _imageUrl;

		/// <summary>
		/// Carousel and detail galleries, like the other gallery fields, are single strings, so a
		/// set of images must already be packed into one text value.
		/// </summary>
		private string _carouselGallery;

		private string _detailGallery;

		private string _invoiceStatus;

		/// <summary>
		/// Declared between invoice status and the later fields, but GetParameters adds it after
		/// oversea_goods; field order and parameter order are independent of each other.
		/// </summary>
		private string _goodsProperties;

		private string _quanguolianbao;

		private string _zhihuanbuxiu;

		private string _overseaGoods;

		private string _deliveryType;

		private string _badFruitClaim;

		private string _elecGoodsAttributes;

		private string _carouselVideo;

		private string _carouselVideoUrl;

		private string _deliveryOneDay;

		private string _goodsTradeAttr;

		private string _goodsTravelAttr;

		private string _lackOfWeightClaim;

		private string _maiJiaZiTi;

		private string _originCountryId;

		private string _outSourceGoodsId;

		private string _outSourceType;

		private string _overseaType;

		private string _shangMenAnZhuang;

		private string _sizeSpecId;

		private string _skuType;

		private string _songHuoAnZhuang;

		private string _songHuoRuHu;

		private string _isGroupPreSale;

		private string _twoPiecesDiscount;

		private string _medicalDeviceCertificateGallery;

		/// <summary>
		/// The only non-string field. As an int it defaults to 0 rather than null, so GetParameters
		/// always has a number for medical_device_confirm even when the caller never set it, and
		/// the caller cannot express "no value" through this property.
		/// </summary>
		private int _medicalDeviceConfirm;

		private string _packageLabelGallery;

		/// <summary>
		/// Every property below has this same shape: the getter returns the backing field and the
		/// setter overwrites it, accepting null, empty or any other text without checking. The
		/// snake_case property names match the keys that GetParameters writes.
		/// </summary>
		public string goods_name
		{
			// NoInlining keeps each accessor as a real method call under the JIT instead of
			// letting it be folded into the caller; it has no effect on the stored value.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _goodsName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_goodsName = value;
			}
		}

		public string goods_type
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _goodsType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_goodsType = value;
			}
		}

		public string goods_desc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _goodsDesc;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_goodsDesc = value;
			}
		}

		public string cat_id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _catId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_catId = value;
			}
		}

		public string tiny_name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _tinyName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_tinyName = value;
			}
		}

		public string country_id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _countryId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_countryId = value;
			}
		}

		public string warehouse
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _warehouse;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_warehouse = value;
			}
		}

		public string customs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _customs;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_customs = value;
			}
		}

		public string is_customs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _isCustoms;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_isCustoms = value;
			}
		}

		public string market_price
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _marketPrice;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_marketPrice = value;
			}
		}

		/// <summary>
		/// The pre-sale flag and pre_sale_time are independent strings; nothing here requires a
		/// time when the flag is set or clears the time when the flag is changed.
		/// </summary>
		public string is_pre_sale
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _isPreSale;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_isPreSale = value;
			}
		}

		public string pre_sale_time
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _preSaleTime;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_preSaleTime = value;
			}
		}

		public string shipment_limit_second
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _shipmentLimitSecond;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_shipmentLimitSecond = value;
			}
		}

		public string cost_template_id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _costTemplateId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_costTemplateId = value;
			}
		}

		public string customer_num
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _customerNum;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_customerNum = value;
			}
		}

		public string buy_limit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _buyLimit;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_buyLimit = value;
			}
		}

		public string order_limit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _orderLimit;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_orderLimit = value;
			}
		}

		public string is_refundable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _isRefundable;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_isRefundable = value;
			}
		}

		public string second_hand
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _secondHand;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_secondHand = value;
			}
		}

		public string is_folt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _isFolt;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_isFolt = value;
			}
		}

		public string fabric
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _fabric;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_fabric = value;
			}
		}

		public string fabric_content
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _fabricContent;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_fabricContent = value;
			}
		}

		public string warm_tips
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _warmTips;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_warmTips = value;
			}
		}

		public string shelf_life
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _shelfLife;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_shelfLife = value;
			}
		}

		public string start_production_date
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _startProductionDate;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_startProductionDate = value;
			}
		}

		public string end_production_date
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _endProductionDate;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_endProductionDate = value;
			}
		}

		public string production_license
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _productionLicense;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_productionLicense = value;
			}
		}

		public string production_standard_number
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _productionStandardNumber;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_productionStandardNumber = value;
			}
		}

		public string skus_list
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _skusList;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_skusList = value;
			}
		}

		public string outer_goods_id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _outerGoodsId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_outerGoodsId = value;
			}
		}

		/// <summary>
		/// The high-definition thumbnail, the thumbnail and the main image address are held
		/// separately, with no check that any of them is non-empty or well formed.
		/// </summary>
		public string hd_thumb_url
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _hdThumbUrl;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_hdThumbUrl = value;
			}
		}

		public string thumb_url
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _thumbUrl;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_thumbUrl = value;
			}
		}

		public string image_url
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _imageUrl;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_imageUrl = value;
			}
		}

		public string carousel_gallery
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _carouselGallery;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_carouselGallery = value;
			}
		}

		public string detail_gallery
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _detailGallery;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_detailGallery = value;
			}
		}

		public string invoice_status
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _invoiceStatus;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_invoiceStatus = value;
			}
		}

		public string goods_properties
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _goodsProperties;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_goodsProperties = value;
			}
		}

		public string quanguolianbao
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _quanguolianbao;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_quanguolianbao = value;
			}
		}

		public string zhihuanbuxiu
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _zhihuanbuxiu;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_zhihuanbuxiu = value;
			}
		}

		public string oversea_goods
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _overseaGoods;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_overseaGoods = value;
			}
		}

		public string delivery_type
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _deliveryType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_deliveryType = value;
			}
		}

		public string bad_fruit_claim
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _badFruitClaim;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_badFruitClaim = value;
			}
		}

		public string elec_goods_attributes
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _elecGoodsAttributes;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_elecGoodsAttributes = value;
			}
		}

		public string carousel_video
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _carouselVideo;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_carouselVideo = value;
			}
		}

		public string carousel_video_url
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _carouselVideoUrl;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_carouselVideoUrl = value;
			}
		}

		public string delivery_one_day
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _deliveryOneDay;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_deliveryOneDay = value;
			}
		}

		public string goods_trade_attr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _goodsTradeAttr;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_goodsTradeAttr = value;
			}
		}

		public string goods_travel_attr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _goodsTravelAttr;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_goodsTravelAttr = value;
			}
		}

		public string lack_of_weight_claim
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _lackOfWeightClaim;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_lackOfWeightClaim = value;
			}
		}

		public string mai_jia_zi_ti
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _maiJiaZiTi;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_maiJiaZiTi = value;
			}
		}

		public string origin_country_id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _originCountryId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_originCountryId = value;
			}
		}

		public string out_source_goods_id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _outSourceGoodsId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_outSourceGoodsId = value;
			}
		}

		public string out_source_type
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _outSourceType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_outSourceType = value;
			}
		}

		public string oversea_type
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _overseaType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_overseaType = value;
			}
		}

		public string shang_men_an_zhuang
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _shangMenAnZhuang;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_shangMenAnZhuang = value;
			}
		}

		public string size_spec_id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _sizeSpecId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_sizeSpecId = value;
			}
		}

		public string sku_type
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _skuType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_skuType = value;
			}
		}

		public string song_huo_an_zhuang
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _songHuoAnZhuang;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_songHuoAnZhuang = value;
			}
		}

		public string song_huo_ru_hu
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _songHuoRuHu;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_songHuoRuHu = value;
			}
		}

		/// <summary>
		/// A second pre-sale flag kept apart from is_pre_sale; the class sets up no relationship
		/// between the two, and both are sent as they stand.
		/// </summary>
		public string is_group_pre_sale
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _isGroupPreSale;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_isGroupPreSale = value;
			}
		}

		public string two_pieces_discount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _twoPiecesDiscount;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_twoPiecesDiscount = value;
			}
		}

		public string medical_device_certificate_gallery
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _medicalDeviceCertificateGallery;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_medicalDeviceCertificateGallery = value;
			}
		}

		/// <summary>
		/// Typed int, unlike every other property here, so it can never be null. GetParameters
		/// passes this int straight into the PDDDictionary initializer, which compiles only because
		/// PDDDictionary offers an Add that accepts that value.
		/// </summary>
		public int medical_device_confirm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _medicalDeviceConfirm;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_medicalDeviceConfirm = value;
			}
		}

		public string package_label_gallery
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _packageLabelGallery;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_packageLabelGallery = value;
			}
		}

		/// <summary>
		/// Returns a fixed call name for the goods edit commit operation; it reads no property, so
		/// every instance reports the same name whatever has been set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetApiName()
		{
			return "pdd.goods.edit.goods.commit";
		}

		/// <summary>
		/// Returns the fixed lowercase text "post"; like the call name, it is the same for every
		/// instance regardless of which properties are set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetMethod()
		{
			return "post";
		}

		/// <summary>
		/// Builds a new PDDDictionary on every call from the current property values and returns it
		/// as IDictionary&lt;string, string&gt;. All 64 properties are added whether set or not, so
		/// PDDDictionary's own Add decides what happens to null strings and to the int value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IDictionary<string, string> GetParameters()
		{
			// The collection initializer calls Add once per pair in the listed order. Each of the
			// 64 keys appears exactly once, so adding a parameter means adding a field, a property
			// and one pair here with a key not already used. The order differs from the field
			// order in places; for example goods_properties follows oversea_goods, and
			// package_label_gallery comes before the two medical device entries. That matters only
			// to code that depends on insertion order.
			return new PDDDictionary
			{
				{
					"goods_name",
					goods_name
				},
				{
					"goods_type",
					goods_type
				},
				{
					"goods_desc",
					goods_desc
				},
				{
					"cat_id",
					cat_id
				},
				{
					"tiny_name",
					tiny_name
				},
				{
					"country_id",
					country_id
				},
				{
					"warehouse",
					warehouse
				},
				{
					"customs",
					customs
				},
				{
					"is_customs",
					is_customs
				},
				{
					"market_price",
					market_price
				},
				{
					"is_pre_sale",
					is_pre_sale
				},
				{
					"pre_sale_time",
					pre_sale_time
				},
				{
					"shipment_limit_second",
					shipment_limit_second
				},
				{
					"cost_template_id",
					cost_template_id
				},
				{
					"customer_num",
					customer_num
				},
				{
					"buy_limit",
					buy_limit
				},
				{
					"order_limit",
					order_limit
				},
				{
					"is_refundable",
					is_refundable
				},
				{
					"second_hand",
					second_hand
				},
				{
					"is_folt",
					is_folt
				},
				{
					"fabric",
					fabric
				},
				{
					"fabric_content",
					fabric_content
				},
				{
					"warm_tips",
					warm_tips
				},
				{
					"shelf_life",
					shelf_life
				},
				{
					"start_production_date",
					start_production_date
				},
				{
					"end_production_date",
					end_production_date
				},
				{
					"production_license",
					production_license
				},
				{
					"production_standard_number",
					production_standard_number
				},
				{
					"skus_list",
					skus_list
				},
				{
					"outer_goods_id",
					outer_goods_id
				},
				{
					"hd_thumb_url",
					hd_thumb_url
				},
				{
					"thumb_url",
					thumb_url
				},
				{
					"image_url",
					image_url
				},
				{
					"carousel_gallery",
					carousel_gallery
				},
				{
					"detail_gallery",
					detail_gallery
				},
				{
					"invoice_status",
					invoice_status
				},
				{
					"quanguolianbao",
					quanguolianbao
				},
				{
					"zhihuanbuxiu",
					zhihuanbuxiu
				},
				{
					"oversea_goods",
					oversea_goods
				},
				{
					"goods_properties",
					goods_properties
				},
				{
					"delivery_type",
					delivery_type
				},
				{
					"bad_fruit_claim",
					bad_fruit_claim
				},
				{
					"elec_goods_attributes",
					elec_goods_attributes
				},
				{
					"carousel_video",
					carousel_video
				},
				{
					"carousel_video_url",
					carousel_video_url
				},
				{
					"delivery_one_day",
					delivery_one_day
				},
				{
					"goods_trade_attr",
					goods_trade_attr
				},
				{
					"goods_travel_attr",
					goods_travel_attr
				},
				{
					"lack_of_weight_claim",
					lack_of_weight_claim
				},
				{
					"mai_jia_zi_ti",
					mai_jia_zi_ti
				},
				{
					"origin_country_id",
					origin_country_id
				},
				{
					"out_source_goods_id",
					out_source_goods_id
				},
				{
					"out_source_type",
					out_source_type
				},
				{
					"oversea_type",
					oversea_type
				},
				{
					"shang_men_an_zhuang",
					shang_men_an_zhuang
				},
				{
					"size_spec_id",
					size_spec_id
				},
				{
					"sku_type",
					sku_type
				},
				{
					"song_huo_an_zhuang",
					song_huo_an_zhuang
				},
				{
					"song_huo_ru_hu",
					song_huo_ru_hu
				},
				{
					"is_group_pre_sale",
					is_group_pre_sale
				},
				{
					"two_pieces_discount",
					two_pieces_discount
				},
				{
					"package_label_gallery",
					package_label_gallery
				},
				{
					"medical_device_certificate_gallery",
					medical_device_certificate_gallery
				},
				{
					"medical_device_confirm",
					medical_device_confirm
				}
			};
		}
	}
}
