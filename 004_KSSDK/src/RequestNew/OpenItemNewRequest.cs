/*
 * Builds the parameters for the kuaishou.ecom.item.new POST call. It carries the same listing
 * fields as the edit request, minus itemId and the two update flags. Every field is a string, so
 * GetParameters and GetParametersForObj add the same 25 values under the same keys and differ only
 * in the map type returned. Each call builds a new map from the current field values.
 */
using KSSDK.Common;
using KSSDK.ResponseNew;
using System.Collections.Generic;

namespace KSSDK.RequestNew
{
	/// <summary>
	/// There is no constructor and no check, so unset fields stay null and are still added to both
	/// maps.
	/// </summary>
	public class OpenItemNewRequest : IKSRequest<OpenItemNewResponse>
	{
		
		public string title;
		
		public string relItemId;
		
		public string categoryId;
		
		public string categoryName;
		
		public string imageUrls;
		
		/// <summary>
		/// Unlike in the edit request, detail images here have no update flag, and the string is
		/// sent as given.
		/// </summary>
		public string detailImageUrls;
		
		public string skuList;
		
		public string itemVideoId;
		
		public string purchaseLimit;
		
		public string limitCount;
		
		public string itemPropValues;
		
		public string details;
		
		public string stockPartner;
		
		public string itemRemark;
		
		public string serviceRule;
		
		public string expressTemplateId;
		
		public string saleTimeFlag;
		
		public string timeOfSale;
		
		public string payWay;
		
		/// <summary>
		/// Kept as a string, so the value is sent exactly as the caller formats it, with no
		/// parsing.
		/// </summary>
		public string multipleStock;
		
		public string whiteBaseImageUrl;
		
		public string transparentImageUrl;
		
		public string shortTitle;
		
		public string sellingPoint;
		
		public string instructions;
		
		/// <summary>
		/// The API name, method and verb are fixed, and these three strings, along with the
		/// parameter keys, are what tie this class to its endpoint.
		/// </summary>
		public string GetApiName()
		{
			return "kuaishou.ecom.item.new";
		}
		
		public string GetMethod()
		{
			return "new";
		}
		
		public string GetOrPost()
		{
			return "POST";
		}
		
		/// <summary>
		/// Adds all 25 fields with plain string values, so no overload cast is needed here, unlike
		/// for the bool flags in the edit request.
		/// </summary>
		public IDictionary<string, string> GetParameters()
		{
			KSDictionary keyValuePairs = new KSDictionary();
			keyValuePairs.Add("title", this.title);
			keyValuePairs.Add("relItemId", this.relItemId);
			keyValuePairs.Add("categoryId", this.categoryId);
			keyValuePairs.Add("categoryName", this.categoryName);
			keyValuePairs.Add("imageUrls", this.imageUrls);
			keyValuePairs.Add("detailImageUrls", this.detailImageUrls);
			keyValuePairs.Add("skuList", this.skuList);
			keyValuePairs.Add("itemVideoId", this.itemVideoId);
			keyValuePairs.Add("purchaseLimit", this.purchaseLimit);
			keyValuePairs.Add("limitCount", this.limitCount);
			keyValuePairs.Add("itemPropValues", this.itemPropValues);
			keyValuePairs.Add("details", this.details);
			keyValuePairs.Add("stockPartner", this.stockPartner);
			keyValuePairs.Add("itemRemark", this.itemRemark);
			keyValuePairs.Add("serviceRule", this.serviceRule);
			keyValuePairs.Add("expressTemplateId", this.expressTemplateId);
			keyValuePairs.Add("saleTimeFlag", this.saleTimeFlag);
			keyValuePairs.Add("timeOfSale", this.timeOfSale);
			keyValuePairs.Add("payWay", this.payWay);
			keyValuePairs.Add("multipleStock", this.multipleStock);
			keyValuePairs.Add("whiteBaseImageUrl", this.whiteBaseImageUrl);
			keyValuePairs.Add("transparentImageUrl", this.transparentImageUrl);
			keyValuePairs.Add("shortTitle", this.shortTitle);
			keyValuePairs.Add("sellingPoint", this.sellingPoint);
			keyValuePairs.Add("instructions", this.instructions);
			return keyValuePairs;
		}
		
		/// <summary>
		/// Dictionary.Add throws ArgumentException on a repeated key, so a new field needs one new,
		/// distinct name here and in GetParameters.
		/// </summary>
		public IDictionary<string, object> GetParametersForObj()
		{
			Dictionary<string, object> dictionaries = new Dictionary<string, object>();
			dictionaries.Add("title", this.title);
			dictionaries.Add("relItemId", this.relItemId);
			dictionaries.Add("categoryId", this.categoryId);
			dictionaries.Add("categoryName", this.categoryName);
			dictionaries.Add("imageUrls", this.imageUrls);
			dictionaries.Add("detailImageUrls", this.detailImageUrls);
			dictionaries.Add("skuList", this.skuList);
			dictionaries.Add("itemVideoId", this.itemVideoId);
			dictionaries.Add("purchaseLimit", this.purchaseLimit);
			dictionaries.Add("limitCount", this.limitCount);
			dictionaries.Add("itemPropValues", this.itemPropValues);
			dictionaries.Add("details", this.details);
			dictionaries.Add("stockPartner", this.stockPartner);
			dictionaries.Add("itemRemark", this.itemRemark);
			dictionaries.Add("serviceRule", this.serviceRule);
			dictionaries.Add("expressTemplateId", this.expressTemplateId);
			dictionaries.Add("saleTimeFlag", this.saleTimeFlag);
			dictionaries.Add("timeOfSale", this.timeOfSale);
			dictionaries.Add("payWay", this.payWay);
			dictionaries.Add("multipleStock", this.multipleStock);
			dictionaries.Add("whiteBaseImageUrl", this.whiteBaseImageUrl);
			dictionaries.Add("transparentImageUrl", this.transparentImageUrl);
			dictionaries.Add("shortTitle", this.shortTitle);
			dictionaries.Add("sellingPoint", this.sellingPoint);
			dictionaries.Add("instructions", this.instructions);
			return dictionaries;
		}
	}
}
