/*
 * Builds the parameters for the store.item.list.get call, a paged item lookup that can filter by
 * item ID, status and type. A caller fills the properties. The client then reads the API name,
 * verb and request mode, and takes the parameters either as strings through GetParameters or as
 * raw values through GetParametersForObj. Both methods add the same keys in the same order, so a
 * new property has to be added to both.
 */
using System.Collections.Generic;

using KSSDK.Common;
using KSSDK.Response;

namespace KSSDK.Request
{
    public partial class OpenItemListGetRequest : IKSRequest<OpenItemListGetResponse>
    {
        /// <summary>
        ///  快手小店平台商品ID，如果kwaiItemId为null/空白字符串，则会尝试通过relItemId【开发者平台商品ID】获取相关的商品
        /// </summary>
        public string kwaiItemId { get; set; }

        /// <summary>
        ///  开发者平台商品ID，如果kwaiItemId为null/空白字符串，则会尝试通过relItemId【开发者平台商品ID】获取相关的商品
        /// </summary>
        public string relItemId { get; set; }

        /// <summary>
        ///  商品的状态，0待审核，1审核中，2审核通过，3审核拒绝，5在库，7已下架。为空字符串时或不填表示获取所有状态。场景：查看商品状态
        /// </summary>
        public int? itemStatus { get; set; }

        /// <summary>
        ///  商品的类型，0普通，1特卖。场景：查看商品类型
        /// </summary>
        public int? itemType { get; set; }

        /// <summary>
        ///  页数
        /// </summary>
        public int pageNumber { get; set; }

        /// <summary>
        ///  每页条数
        /// </summary>
        public int pageSize { get; set; }

        /// <summary>
        ///  商品负责人下架状态，1 表示计划内下架，API 只能设置为 1 即可将商品设置为
        /// </summary>
        public int onOfflineStatus { get; set; }

        /// <summary>
        /// Returns a constant, so every instance of this request targets the same API whatever its
        /// property values are.
        /// </summary>
        public string GetApiName()
        {
            return "store.item.list.get";
        }

        public string GetMethod()
        {
            return "post";
        }
        /// <summary>
        /// Delegates to GetDefaultRequestMode on this instance instead of returning a fixed value
        /// as GetMethod does.
        /// </summary>
        public string GetOrPost()
        {
            return this.GetDefaultRequestMode();
        }

        /// <summary>
        /// Every key goes in unconditionally except onOfflineStatus. The nullable filters are
        /// passed to KSDictionary.Add as int? values, so the text a null becomes is decided by that
        /// overload.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            KSDictionary kwDics = new KSDictionary();  
			kwDics.Add("kwaiItemId", this.kwaiItemId);            
			kwDics.Add("relItemId", this.relItemId);            
			kwDics.Add("itemStatus", this.itemStatus);            
			kwDics.Add("itemType", this.itemType);            
            // onOfflineStatus is sent only when positive, so the default 0 leaves the key out
            // entirely. An unset itemStatus or itemType is sent empty, which asks for all of them.
            if(this.onOfflineStatus > 0)
            {
				kwDics.Add("onOfflineStatus", this.onOfflineStatus);
            }           
			kwDics.Add("pageNumber", this.pageNumber);            
			kwDics.Add("pageSize", this.pageSize);            
            return kwDics;
        }


        /// <summary>
        /// Values keep their CLR types here. A null string or null int? is stored as a null entry
        /// rather than left out, and pageNumber 0 or pageSize 0 is still added, because only
        /// onOfflineStatus has a guard.
        /// </summary>
        public IDictionary<string, object> GetParametersForObj()
        {
            IDictionary<string, object> kwDicsObj = new Dictionary<string, object>();
            kwDicsObj.Add("kwaiItemId", this.kwaiItemId);
            kwDicsObj.Add("relItemId", this.relItemId);
            kwDicsObj.Add("itemStatus", this.itemStatus);
            kwDicsObj.Add("itemType", this.itemType);
            // Same positive-only guard as in GetParameters. With onOfflineStatus 1 the key holds
            // 1; with 0 or a negative value the dictionary has no such key at all.
            if (this.onOfflineStatus > 0)
            {
                kwDicsObj.Add("onOfflineStatus", this.onOfflineStatus);
            }
            kwDicsObj.Add("pageNumber", this.pageNumber);
            kwDicsObj.Add("pageSize", this.pageSize);
            return kwDicsObj;
        }
            		
    }
}
