using System;
using System.Collections.Generic;
using System.Linq;
using CatchUtil.Entity;
using KSSDK.Response;

namespace CatchUtil.ShopCopy
{
    /// <summary>
    /// A Kuaishou shop item (open.item.get) as a CatchEntity. Kuaishou prices are in fen; a SKU's
    /// specification reads "name:value;name:value" (a part without ':' is a value of 规格).
    /// </summary>
    public static class KSResponseToCatchEntity
    {
        public static CatchEntity GetCatchEntity(OpenItem item, string token)
        {
            if (item == null)
            {
                return null;
            }
            CatchEntity entity = new CatchEntity();
            entity.onlinekey = item.kwaiItemId ?? "";
            entity.goodsName = item.title ?? "";
            entity.goodsContent = item.details ?? "";
            entity.goodsContentImgList = DYResponseToCatchEntity.ImgUrls(entity.goodsContent);
            entity.imgList = (item.mainImageUrl ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(u => u.Trim()).ToList();
            entity.CatId = item.categoryId ?? "";
            foreach (ItemSkuInfo sku in item.skuList ?? new List<ItemSkuInfo>())
            {
                List<string> specs = new List<string>();
                foreach (string part in (sku.specification ?? "").Split(new[] { ';', '；' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] nameValue = part.Split(new[] { ':', '：' }, 2);
                    string name = nameValue.Length == 2 ? nameValue[0].Trim() : "规格";
                    string value = nameValue[nameValue.Length - 1].Trim();
                    if (!entity.SkuPropertyDic.ContainsKey(name))
                    {
                        entity.SkuPropertyDic[name] = new List<string>();
                    }
                    if (!entity.SkuPropertyDic[name].Contains(value))
                    {
                        entity.SkuPropertyDic[name].Add(value);
                    }
                    if (specs.Count == 0 && !string.IsNullOrEmpty(sku.imageUrl))
                    {
                        entity.PropertyPicDic[value] = sku.imageUrl;
                    }
                    specs.Add(name + ":" + value);
                }
                entity.skuList.Add(new CatchSku { Specs = string.Join(";", specs), Price = DYResponseToCatchEntity.Yuan(sku.skuSalePrice) });
                int stock;
                entity.Num += int.TryParse(sku.skuStock, out stock) ? stock : 0;
            }
            foreach (KeyValuePair<string, List<string>> sale in entity.SkuPropertyDic)
            {
                entity.propList.Add(new CatchProp { Name = sale.Key, Value = string.Join(",", sale.Value), Issell = true });
            }
            entity.price = entity.skuList.Count > 0 ? entity.skuList.Min(s => s.Price) : DYResponseToCatchEntity.Yuan(item.price);
            return entity;
        }
    }
}
