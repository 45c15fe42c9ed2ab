/*
 * Describes one call to the pdd.eldania.shop.material.update API. The caller sets the goods, mall
 * and material properties. The SDK then reads the API name, the method value and the parameter map
 * through the IPDDRequest members, and the response is typed as EldaniaShopMaterialUpdateResponse.
 */
using PDDSDK.Response.Eldania;
using System.Collections.Generic;

namespace PDDSDK.Request.Eldania
{
    public class EldaniaShopMaterialUpdateRequest : IPDDRequest<EldaniaShopMaterialUpdateResponse>
    {
		/// <summary>
		/// 商品ID
		/// </summary>
        public long GoodId { get; set; }
		/// <summary>
		/// 店铺ID
		/// </summary>
        public long MallId { get; set; }
		/// <summary>
		/// 商品id
		/// </summary>
        public long NewGoodId { get; set; }
		/// <summary>
		/// 商品名称
		/// </summary>
        public string NewGoodName { get; set; }
		/// <summary>
		/// 素材形式
		/// 1：直播视频
		/// 2：商品视频
		/// 3：4：3轮播图
		/// </summary>
        public int MaterialType { get; set; }
		/// <summary>
		/// 素材
		/// 若为直播视频，传素材id
		/// 若为视频列表，则传视频id列
		/// 表表，逗号拼接
		/// 若为主题画册列表，传主题id列
		/// 表表，逗号拼接
		/// </summary>
        public string MaterialBody { get; set; }
        public string GetApiName()
        {
            return "pdd.eldania.shop.material.update";
        }

        public string GetMethod()
        {
            return "bytepp";
        }

        /// <summary>
        /// Builds a new PDDDictionary on each call, so changes to the returned map don't reach the
        /// request. Each property goes under its camelCase key with no range check, so an unset
        /// MaterialType is sent as 0.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            var parameters = new PDDDictionary();
            parameters.Add("goodId", this.GoodId);
            parameters.Add("newGoodId", this.NewGoodId);
            parameters.Add("newGoodName", this.NewGoodName);
            parameters.Add("materialType", this.MaterialType);
            parameters.Add("materialBody", this.MaterialBody);
            parameters.Add("mallId", this.MallId);
            return parameters;
        }
    }
}
