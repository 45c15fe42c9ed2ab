using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using CatchUtil.Entity;
using DYSDK.Response.Product;

namespace CatchUtil.ShopCopy
{
    /// <summary>
    /// A Douyin shop product (product/detail) as a CatchEntity. Douyin prices are in fen.
    /// </summary>
    public static class DYResponseToCatchEntity
    {
        public static CatchEntity GetCatchEntity(ProductDetailResponse response, string token)
        {
            ProductDetailData data = response != null ? response.Data : null;
            if (data == null)
            {
                return null;
            }
            CatchEntity entity = new CatchEntity();
            entity.onlinekey = !string.IsNullOrEmpty(data.product_id_str) ? data.product_id_str : data.product_id ?? "";
            entity.goodsName = data.name ?? "";
            entity.goodsContent = data.description ?? "";
            entity.goodsContentImgList = ImgUrls(entity.goodsContent);
            entity.imgList = (data.pic ?? new string[0]).Where(p => !string.IsNullOrEmpty(p)).ToList();
            entity.outerId = !string.IsNullOrEmpty(data.outer_product_id) ? data.outer_product_id : data.out_product_id ?? "";
            if (data.category_detail != null)
            {
                entity.CatId = new[] { data.category_detail.fourth_cid, data.category_detail.third_cid, data.category_detail.second_cid, data.category_detail.first_cid }
                    .FirstOrDefault(c => !string.IsNullOrEmpty(c) && c != "0") ?? "";
            }
            // product_format: "货号|8889^上市年份季节|2018年秋季"
            foreach (string pair in (data.product_format ?? "").Split('^'))
            {
                string[] nameValue = pair.Split('|');
                if (nameValue.Length == 2 && nameValue[0].Length > 0 && nameValue[1].Length > 0)
                {
                    entity.propList.Add(new CatchProp { Name = nameValue[0], Value = nameValue[1] });
                }
            }

            // value id -> (spec name, value name)
            Dictionary<string, KeyValuePair<string, string>> values = new Dictionary<string, KeyValuePair<string, string>>();
            foreach (specs spec in data.specs ?? new List<specs>())
            {
                foreach (values value in spec.values ?? new List<values>())
                {
                    values[value.id] = new KeyValuePair<string, string>(spec.name, value.name);
                    if (!entity.SkuPropertyDic.ContainsKey(spec.name))
                    {
                        entity.SkuPropertyDic[spec.name] = new List<string>();
                    }
                    entity.SkuPropertyDic[spec.name].Add(value.name);
                }
            }
            foreach (spec_pics pic in data.spec_pics ?? new List<spec_pics>())
            {
                if (pic.spec_detail_id != null && values.ContainsKey(pic.spec_detail_id) && !string.IsNullOrEmpty(pic.pic))
                {
                    entity.PropertyPicDic[values[pic.spec_detail_id].Value] = pic.pic;
                }
            }
            foreach (spec_prices sku in data.spec_prices ?? new List<spec_prices>())
            {
                IEnumerable<string> ids = sku.spec_detail_ids != null && sku.spec_detail_ids.Length > 0 ? sku.spec_detail_ids : new[] { sku.spec_detail_id1, sku.spec_detail_id2, sku.spec_detail_id3 };
                entity.skuList.Add(new CatchSku
                {
                    Specs = string.Join(";", ids.Where(id => id != null && values.ContainsKey(id)).Select(id => values[id].Key + ":" + values[id].Value)),
                    Price = Yuan(sku.price),
                });
                entity.Num += sku.stock_num;
            }
            foreach (KeyValuePair<string, List<string>> sale in entity.SkuPropertyDic)
            {
                entity.propList.Add(new CatchProp { Name = sale.Key, Value = string.Join(",", sale.Value), Issell = true });
            }
            entity.price = entity.skuList.Count > 0 ? entity.skuList.Min(s => s.Price) : Yuan(data.discount_price);
            if (entity.price <= 0)
            {
                entity.price = Yuan(data.market_price);
            }
            return entity;
        }

        internal static decimal Yuan(string fen)
        {
            decimal value;
            return decimal.TryParse(fen, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value / 100m : 0m;
        }

        /// <summary>
        /// The picture addresses in a description: &lt;img src&gt; values, or bare picture links.
        /// </summary>
        internal static List<string> ImgUrls(string content)
        {
            List<string> urls = new List<string>();
            foreach (Match match in Regex.Matches(content ?? "", @"<img[^>]+src=[""']?([^""'\s>]+)|(https?://[^\s""'<>,|]+?\.(?:jpg|jpeg|png|webp))", RegexOptions.IgnoreCase))
            {
                string url = match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value;
                url = url.StartsWith("//") ? "https:" + url : url;
                if (!urls.Contains(url))
                {
                    urls.Add(url);
                }
            }
            return urls;
        }
    }
}
