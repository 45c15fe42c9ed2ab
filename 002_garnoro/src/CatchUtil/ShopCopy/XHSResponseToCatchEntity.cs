using System.Collections.Generic;
using System.Linq;
using CatchUtil.Entity;
using RedBookSDK.Response.Product;

namespace CatchUtil.ShopCopy
{
    /// <summary>
    /// A Xiaohongshu shop item (product.getItemInfo) as a CatchEntity. Xiaohongshu prices are in
    /// fen; a SKU's variants name its sale properties.
    /// </summary>
    public static class XHSResponseToCatchEntity
    {
        public static CatchEntity GetCatchEntity(ProductGetItemInfoResponse response, string token)
        {
            ItemDetailV3Response item = response != null && response.Data != null ? response.Data.ItemInfo : null;
            if (item == null)
            {
                return null;
            }
            CatchEntity entity = new CatchEntity();
            entity.onlinekey = item.Id ?? "";
            entity.goodsName = item.Name ?? "";
            entity.goodsContent = item.Description ?? "";
            entity.CatId = item.CategoryId ?? "";
            entity.imgList = (item.Images ?? new List<string>()).ToList();
            entity.goodsContentImgList = (item.ImageDescriptions ?? new List<string>()).ToList();
            entity.videosList = (item.VideoUrls ?? new List<string>()).ToList();
            entity.Video = entity.videosList.FirstOrDefault() ?? "";
            foreach (ItemAttribute attribute in item.Attributes ?? new List<ItemAttribute>())
            {
                if (!string.IsNullOrEmpty(attribute.Name) && !string.IsNullOrEmpty(attribute.Value))
                {
                    entity.propList.Add(new CatchProp { Name = attribute.Name, Value = attribute.Value });
                }
            }
            foreach (SkuDetailV3Response sku in response.Data.SkuInfos ?? new List<SkuDetailV3Response>())
            {
                List<string> specs = new List<string>();
                foreach (SkuVariant variant in sku.Variants ?? new List<SkuVariant>())
                {
                    if (!entity.SkuPropertyDic.ContainsKey(variant.Name))
                    {
                        entity.SkuPropertyDic[variant.Name] = new List<string>();
                    }
                    if (!entity.SkuPropertyDic[variant.Name].Contains(variant.Value))
                    {
                        entity.SkuPropertyDic[variant.Name].Add(variant.Value);
                    }
                    if (specs.Count == 0 && sku.Images != null && sku.Images.Count > 0)
                    {
                        entity.PropertyPicDic[variant.Value] = sku.Images[0];
                    }
                    specs.Add(variant.Name + ":" + variant.Value);
                }
                entity.skuList.Add(new CatchSku { Specs = string.Join(";", specs), Price = sku.Price / 100m });
                entity.Num += (int)sku.Stock;
            }
            foreach (KeyValuePair<string, List<string>> sale in entity.SkuPropertyDic)
            {
                entity.propList.Add(new CatchProp { Name = sale.Key, Value = string.Join(",", sale.Value), Issell = true });
            }
            entity.price = entity.skuList.Count > 0 ? entity.skuList.Min(s => s.Price) : 0m;
            return entity;
        }
    }
}
