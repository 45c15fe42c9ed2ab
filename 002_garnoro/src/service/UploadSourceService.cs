using CommonUtil;
using garnoro.common;
using garnoro.dao;
using garnoro.entity;
using Newtonsoft.Json;
using PDDSDK.Request;
using PDDSDK.Response;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace garnoro.service
{
    /// <summary>
    /// Uploads caught items to PDD shops with pdd.goods.add, built from the item, its properties
    /// and its SKUs as the move service builds its goods-add request (prices in fen, spec ids of
    /// the shop, JSON galleries); the result is written back to the item.
    /// </summary>
    public class UploadSourceService
    {
        private readonly ItemDao itemDao = new ItemDao();
        private readonly ShopDao shopDao = new ShopDao();
        private readonly EldaniaProgressBar progressBar = new EldaniaProgressBar();

        /// <summary>
        /// Uploads items to their own shop with their own freight template, or, when
        /// dicShopIdAndTemplateId is given, to each of those shops with its template. With isToEdit
        /// the item is marked as sent to the drafts (status 2); with isOffsale the new goods are set
        /// off sale. Returns {uploads, successes, failures}.
        /// </summary>
        public async Task<int[]> UploadNew(IList<Item> items, bool isToEdit, Dictionary<int, string> dicShopIdAndTemplateId, bool isOffsale)
        {
            int total = 0;
            int success = 0;
            progressBar.InitProgressBarView(items.Count);
            try
            {
                await Task.Run(() =>
                {
                    int index = 0;
                    foreach (Item item in items)
                    {
                        progressBar.RunProgressBar(index, "共" + items.Count + "条,正在上传第" + (index + 1) + "条");
                        index++;
                        Dictionary<int, string> targets = dicShopIdAndTemplateId;
                        if (targets == null || targets.Count == 0)
                        {
                            targets = new Dictionary<int, string> { { item.Shopid, item.CostTemplateId } };
                        }
                        foreach (KeyValuePair<int, string> target in targets)
                        {
                            total++;
                            string message = Upload(item, target.Key, target.Value, isToEdit, isOffsale);
                            if (string.IsNullOrEmpty(message))
                            {
                                success++;
                            }
                        }
                    }
                });
            }
            finally
            {
                progressBar.CloseProgressBar();
            }
            return new[] { total, success, total - success };
        }

        /// <summary>
        /// One item to one shop; "" when PDD took it, else the reason, which is also kept as the
        /// item's upload message.
        /// </summary>
        private string Upload(Item item, int shopId, string templateId, bool isToEdit, bool isOffsale)
        {
            string message;
            try
            {
                pddGoodsAddRequest request = BuildRequest(item, shopId, templateId, out message);
                if (request != null)
                {
                    pddGoodsAddResponse response = APIUtil.pddGoodsAdd(request, shopId);
                    if (response != null && response.goods_add_response != null && !string.IsNullOrEmpty(response.goods_add_response.goods_id))
                    {
                        string goodsId = response.goods_add_response.goods_id;
                        if (isOffsale)
                        {
                            APIUtil.pddGoodsStatusSet(new pddGoodsStatusSetRequest { goods_id = goodsId, is_onsale = "0" }, shopId);
                        }
                        Shop shop = shopDao.GetShopById(shopId);
                        if (shop != null)
                        {
                            APIUtil.EldaniaUpdateGoods(new EldaniaUpdateGoodsRequest { mallid = DataConvert.ToLong(shop.ShopCode), onlinekey = item.CatchOnlineKey, url = item.CatchUrl, sysId = item.CatchSysid, pddgoodId = goodsId });
                        }
                        item.GoodsId = goodsId;
                        item.GoodsCommitId = response.goods_add_response.goods_commit_id;
                        item.UploadStatus = isToEdit ? 2 : 1;
                        item.UploadTime = DateTime.Now;
                        message = "";
                    }
                    else
                    {
                        message = response != null && response.errorResponse != null ? response.errorResponse.error_msg : "上传失败";
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("上传商品出错，", ex);
                message = "上传失败";
            }
            item.UploadMsg = string.IsNullOrEmpty(message) ? "请在店铺后台“商品列表”中查看" : message;
            itemDao.SaveItem(item);
            return message;
        }

        private pddGoodsAddRequest BuildRequest(Item item, int shopId, string templateId, out string message)
        {
            message = "";
            ItemSkuAndProperty skuAndProperty = itemDao.GetItemSkuAndProperty(item.Id);
            IList<ItemPropertyInfo> properties = skuAndProperty == null ? null : JsonConvert.DeserializeObject<IList<ItemPropertyInfo>>(skuAndProperty.Properties ?? "");
            IList<ItemSkuInfo> skus = skuAndProperty == null ? null : JsonConvert.DeserializeObject<IList<ItemSkuInfo>>(skuAndProperty.Skus ?? "");
            properties = properties ?? new List<ItemPropertyInfo>();
            if (skus == null || skus.Count == 0)
            {
                message = "商品没有SKU";
                return null;
            }

            // Spec values of this shop: Property_index -> spec id (a custom value gets its id from
            // pdd.goods.spec.id.get under the value's parent spec).
            Dictionary<string, string> specIds = new Dictionary<string, string>();
            foreach (ItemPropertyInfo spec in properties.Where(p => p.Issellprop == 1 && !string.IsNullOrEmpty(p.Property_index)))
            {
                string parentSpecId = string.IsNullOrEmpty(spec.Property_spec_id) ? spec.Property_id : spec.Property_spec_id;
                pddGoodsSpecIdGetResponse specResponse = APIUtil.pddGoodsSpecIdGet(new pddGoodsSpecIdGetRequest { parent_spec_id = parentSpecId, spec_name = spec.Property_value + spec.Property_value_Unit }, shopId);
                if (specResponse == null || specResponse.goods_spec_get_response == null || string.IsNullOrEmpty(specResponse.goods_spec_get_response.spec_id))
                {
                    message = "获取规格ID失败：" + spec.Property_value + (specResponse != null && specResponse.errorResponse != null ? "，" + specResponse.errorResponse.error_msg : "");
                    return null;
                }
                specIds[spec.Property_index] = specResponse.goods_spec_get_response.spec_id;
            }

            List<object> skuList = new List<object>();
            foreach (ItemSkuInfo sku in skus)
            {
                List<string> ids = new List<string>();
                foreach (string index in (sku.Propertyids ?? "").Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (specIds.ContainsKey(index))
                    {
                        ids.Add(specIds[index]);
                    }
                }
                skuList.Add(new
                {
                    spec_id_list = "[" + string.Join(",", ids) + "]",
                    price = Fen(sku.Single_price),
                    multi_price = Fen(sku.Multi_price),
                    quantity = sku.Quantity ?? 0,
                    out_sku_sn = sku.Out_sku_sn ?? "",
                    thumb_url = string.IsNullOrEmpty(sku.Thumb_url) ? item.Image_url : sku.Thumb_url,
                    is_onsale = sku.Is_onsale,
                    limit_quantity = string.IsNullOrEmpty(sku.Limit_quantity) ? "999999" : sku.Limit_quantity,
                    weight = string.IsNullOrEmpty(sku.Weight) ? "1000" : sku.Weight
                });
            }

            List<object> goodsProperties = properties.Where(p => p.Issellprop != 1 && !string.IsNullOrEmpty(p.Property_id)).Select(p => (object)new
            {
                template_pid = p.Property_id,
                vid = p.Property_valueid,
                value = p.Property_value,
                value_unit = p.Property_value_Unit ?? ""
            }).ToList();

            List<string> carousel = JsonConvert.DeserializeObject<List<string>>(item.Carousel_gallery ?? "") ?? new List<string>();
            List<string> detail = JsonConvert.DeserializeObject<List<string>>(item.Detail_gallery ?? "") ?? new List<string>();
            string image = string.IsNullOrEmpty(item.Image_url) ? carousel.FirstOrDefault() : item.Image_url;

            return new pddGoodsAddRequest
            {
                goods_name = item.GoodsName,
                goods_type = string.IsNullOrEmpty(item.GoodsType) ? "1" : item.GoodsType,
                goods_desc = item.GoodsDesc,
                cat_id = item.CatId,
                country_id = DataConvert.ToString(item.CountryId),
                warehouse = item.Warehouse,
                market_price = Fen(DataConvert.ToDecimal(item.Market_price)),
                is_pre_sale = DataConvert.ToBoolean(item.IsPreSale) ? "true" : "false",
                pre_sale_time = DataConvert.ToBoolean(item.IsPreSale) ? DataConvert.ToString(CommonHelper.ConvertDateTimeInt(DataConvert.ToDateTime(item.PreSaleTime))) : "",
                is_group_pre_sale = DataConvert.ToBoolean(item.IsGroupPreSale) ? "1" : "0",
                shipment_limit_second = item.ShipmentLimitSecond,
                cost_template_id = templateId,
                customer_num = string.IsNullOrEmpty(item.CustomerNum) ? "2" : item.CustomerNum,
                order_limit = string.IsNullOrEmpty(item.OrderLimit) ? "999999" : item.OrderLimit,
                is_refundable = DataConvert.ToBoolean(item.IsRefundable) ? "true" : "false",
                second_hand = DataConvert.ToBoolean(item.SecondHand) ? "true" : "false",
                is_folt = DataConvert.ToBoolean(item.IsFolt) ? "true" : "false",
                outer_goods_id = item.OutGoodsId,
                image_url = image,
                thumb_url = image,
                hd_thumb_url = image,
                carousel_gallery = JsonConvert.SerializeObject(carousel),
                detail_gallery = JsonConvert.SerializeObject(detail),
                goods_properties = JsonConvert.SerializeObject(goodsProperties),
                skus_list = JsonConvert.SerializeObject(skuList),
                quanguolianbao = item.QuanGuoLianBao,
                zhihuanbuxiu = item.ZhiHuanBuXiu,
                bad_fruit_claim = item.BadFruitClaim,
                delivery_one_day = item.DeliveryOneDay,
                privacy_delivery = DataConvert.ToBoolean(item.PrivacyDelivery) ? "1" : "0",
                two_pieces_discount = item.TwoPiecesDiscount
            };
        }

        private static string Fen(decimal? yuan)
        {
            return DataConvert.ToString((long)Math.Round((yuan ?? 0m) * 100m));
        }
    }
}
