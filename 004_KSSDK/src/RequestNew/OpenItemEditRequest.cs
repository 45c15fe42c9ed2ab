/*
 * Builds the parameters for the kuaishou.ecom.item.edit POST call from public fields the caller
 * sets. GetApiName, GetMethod and GetOrPost return fixed strings. GetParameters and
 * GetParametersForObj each copy every field under its own name into a new map on each call. Both
 * maps use the same keys in the same order and differ only in container type and in how the two
 * bool flags are added. A field added to the class must be added to both methods, or one map will
 * lack it.
 */
using KSSDK.Common;
using KSSDK.ResponseNew;
using System.Collections.Generic;

namespace KSSDK.RequestNew
{
	/// <summary>
	/// Fields are public and unvalidated, so any value, null included, reaches the maps unchanged.
	/// </summary>
	public class OpenItemEditRequest : IKSRequest<OpenItemEditResponse>
	{
		
		/// <summary>
		/// Apart from the two bool flags, this is the only key this map has that OpenItemNewRequest
		/// lacks.
		/// </summary>
		public string itemId;
		
		public string title;
		
		public string relItemId;
		
		public string categoryId;
		
		public string categoryName;
		
		public string imageUrls;
		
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
		
		public string multipleStock;
		
		/// <summary>
		/// A bool defaults to false, so an edit that never sets this flag still sends false for it
		/// in both maps.
		/// </summary>
		public bool updateItemPropValues;
		
		public string shortTitle;
		
		public string sellingPoint;
		
		public string instructions;
		
		public string transparentImageUrl;
		
		public string whiteBaseImageUrl;
		
		/// <summary>
		/// Has the same default as updateItemPropValues: if left unset, false is sent alongside
		/// whatever detailImageUrls holds.
		/// </summary>
		public bool updateDetailImageUrls;
		
		public string detailImageUrls;
		
		public string GetApiName()
		{
			return "kuaishou.ecom.item.edit";
		}
		
		public string GetMethod()
		{
			return "edit";
		}
		
		public string GetOrPost()
		{
			return "POST";
		}
		
		/// <summary>
		/// Returns a new KSDictionary of 28 entries on each call, so later changes to the fields
		/// don't reach a map already returned.
		/// </summary>
		public IDictionary<string, string> GetParameters()
		{
			KSDictionary keyValuePairs = new KSDictionary();
			keyValuePairs.Add("itemId", this.itemId);
			keyValuePairs.Add("title", this.title);
			keyValuePairs.Add("relItemId", this.relItemId);
			keyValuePairs.Add("categoryId", this.categoryId);
			keyValuePairs.Add("categoryName", this.categoryName);
			keyValuePairs.Add("imageUrls", this.imageUrls);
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
			// The object cast is needed because bool has no implicit conversion to string, so the
			// call binds to an Add overload taking object instead of the string one used above.
			keyValuePairs.Add("updateItemPropValues", (object)this.updateItemPropValues);
			keyValuePairs.Add("shortTitle", this.shortTitle);
			keyValuePairs.Add("sellingPoint", this.sellingPoint);
			keyValuePairs.Add("instructions", this.instructions);
			keyValuePairs.Add("transparentImageUrl", this.transparentImageUrl);
			keyValuePairs.Add("whiteBaseImageUrl", this.whiteBaseImageUrl);
			keyValuePairs.Add("updateDetailImageUrls", (object)this.updateDetailImageUrls);
			keyValuePairs.Add("detailImageUrls", this.detailImageUrls);
			return keyValuePairs;
		}
		
		/// <summary>
		/// Keeps the flags as boxed bool values rather than passing them through KSDictionary, so a
		/// caller reading this map sees true or false as typed values.
		/// </summary>
		public IDictionary<string, object> GetParametersForObj()
		{
			// Dictionary.Add throws ArgumentException on a repeated key, so each name may appear
			// only once in this list.
			Dictionary<string, object> dictionaries = new Dictionary<string, object>();
			dictionaries.Add("itemId", this.itemId);
			dictionaries.Add("title", this.title);
			dictionaries.Add("relItemId", this.relItemId);
			dictionaries.Add("categoryId", this.categoryId);
			dictionaries.Add("categoryName", this.categoryName);
			dictionaries.Add("imageUrls", this.imageUrls);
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
			dictionaries.Add("updateItemPropValues", this.updateItemPropValues);
			dictionaries.Add("shortTitle", this.shortTitle);
			dictionaries.Add("sellingPoint", this.sellingPoint);
			dictionaries.Add("instructions", this.instructions);
			dictionaries.Add("transparentImageUrl", this.transparentImageUrl);
			dictionaries.Add("whiteBaseImageUrl", this.whiteBaseImageUrl);
			dictionaries.Add("updateDetailImageUrls", this.updateDetailImageUrls);
			dictionaries.Add("detailImageUrls", this.detailImageUrls);
			return dictionaries;
		}
	}
}
