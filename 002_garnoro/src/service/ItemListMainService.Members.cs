using CatchUtil.Entity;
using CommonUtil;
using garnoro.entity;
using PDDSDK.Request;
using PDDSDK.Response;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace garnoro.service
{
    /// <summary>
    /// The fields and helpers the other pieces of ItemListMainService use and none of them declares.
    /// </summary>
    public partial class ItemListMainService
    {
        /// <summary>
        /// Catch threads: the processor count, at least 5 (set in the constructor).
        /// </summary>
        private int ThreadNum;

        /// <summary>
        /// Images downloaded and handled at once for one item.
        /// </summary>
        private int imageDownloadParallelism = 5;

        /// <summary>
        /// Lock of the running-task counter.
        /// </summary>
        private readonly object runTaskCountLock = new object();

        /// <summary>
        /// Lock of the Taobao login fallback.
        /// </summary>
        private readonly object taobaoLoginLock = new object();

        /// <summary>
        /// Counters of one Catch run: items, the one being caught, saved, failed, failed on the
        /// category match, filtered by a keyword; and the message that stops the run.
        /// </summary>
        private int catchTotalCount;
        private int catchCurrentIndex;
        private int catchSavedCount;
        private int catchFailedCount;
        private int catchCategoryFailedCount;
        private int catchKeywordFilteredCount;
        private string catchStopMessage = "";

        private ItemService itemServiceField;
        private ItemTaskService itemTaskServiceField;

        private ItemService GetItemService()
        {
            if (itemServiceField == null)
            {
                itemServiceField = new ItemService();
            }
            return itemServiceField;
        }

        private ItemTaskService GetItemTaskService()
        {
            if (itemTaskServiceField == null)
            {
                itemTaskServiceField = new ItemTaskService();
            }
            return itemTaskServiceField;
        }

        /// <summary>
        /// The caught product of one link, by the site it comes from; null for a site nobody reads.
        /// </summary>
        private CatchEntity GetCatchEntityBySite(CatchInfo catchInfo)
        {
            switch (catchInfo.SysId)
            {
                case (int)CatchSysidEnum.淘宝:
                    return GetTaobaoEntity(catchInfo);
                case (int)CatchSysidEnum.京东:
                    return GetJDEntity(catchInfo);
                case 3:
                    return Get1688Entity(catchInfo);
                case (int)CatchSysidEnum.微店:
                    return GetWDEntity(catchInfo);
                case (int)CatchSysidEnum.一起做网店:
                    return Get17ZWDEntity(catchInfo);
                case (int)CatchSysidEnum.搜款网:
                    return GetVVICEntity(catchInfo);
                case (int)CatchSysidEnum.网商园:
                    return GetWSYEntity(catchInfo);
                case 10:
                    return Get517xzEntity(catchInfo);
                case 11:
                    return GetDYEntity(catchInfo);
            }
            return null;
        }

        /// <summary>
        /// The rules of category catId (spec limit, price ratio, services); null when the router gives none.
        /// </summary>
        private GetCatRuleResponse GetGoodsCatRule(string catId, int shopId)
        {
            GetGoodsCatRuleResponse response = APIUtil.GetGoodsCatRule(new GetGoodsCatRuleRequest { cat_id = catId }, shopId);
            return response != null ? response.Response : null;
        }

        /// <summary>
        /// The plain (not sale) properties of category catId filled from the caught attributes: a
        /// property takes the value its caught attribute of the same name maps to, and then its
        /// dependent properties. Nothing when the user turned property setting off.
        /// </summary>
        private IList<ItemPropertyInfo> GetItemProperty(CatchEntity catchEntity, CatchCommonEntity commonEntity, string goodsName, string catId, CatchSetEntity catchSetEntity)
        {
            IList<ItemPropertyInfo> result = new List<ItemPropertyInfo>();
            if (!commonEntity.IsAutoSetProperty || catchEntity.propList == null || catchEntity.propList.Count == 0)
            {
                return result;
            }
            pddGoodsCatTemplateGetResponse template = APIUtil.pddGoodsCatTemplateGet(new pddGoodsCatTemplateGetRequest { cat_id = catId }, commonEntity.ShopId);
            if (template == null || template.open_api_response == null || template.open_api_response.properties == null)
            {
                return result;
            }
            foreach (PDDProperty property in template.open_api_response.properties)
            {
                if (DataConvert.ToBoolean(property.is_sale) || (!string.IsNullOrEmpty(property.parent_id) && property.parent_id != "0") || property.values == null)
                {
                    continue;
                }
                string name = string.IsNullOrEmpty(property.name_alias) ? property.name : property.name_alias;
                CatchProp prop = catchEntity.propList.Find(p => p.Name == name || p.Name == property.name);
                if (prop == null)
                {
                    continue;
                }
                IList<string> values = JianCatInfoWord(prop, property.values);
                PropertyValue value = values.Count > 0 ? property.values.FirstOrDefault(v => v.value == values[0]) : null;
                if (value == null)
                {
                    continue;
                }
                result.Add(new ItemPropertyInfo
                {
                    Property_id = property.id,
                    Property_name = name,
                    Property_value = value.value,
                    Property_valueid = value.vid,
                    Property_value_Unit = property.value_unit,
                    Issellprop = 0L
                });
                foreach (ItemPropertyInfo child in BuildChildProperties(template, goodsName, property.id, value.vid, catchEntity.propList))
                {
                    result.Add(child);
                }
            }
            return result;
        }

        /// <summary>
        /// Cuts a spec value to length as the catch settings say (front kept unless "CutEnd18"); with
        /// CkbSpecSetRandom the last two characters become random ones, so cut values stay apart.
        /// </summary>
        private string TruncateSpecValue(CatchSetEntity catchSetEntity, string value, int length)
        {
            if (string.IsNullOrEmpty(value) || length <= 0 || value.Length <= length || catchSetEntity.SpecLongSet == "NoSet")
            {
                return value;
            }
            string cut = catchSetEntity.SpecLongSet == "CutEnd18" ? value.Substring(value.Length - length) : value.Substring(0, length);
            if (catchSetEntity.CkbSpecSetRandom && length > 2)
            {
                cut = cut.Substring(0, length - 2) + CommUtil.MakePassword(2);
            }
            return cut;
        }

        private string SubString(CatchSetEntity catchSetEntity, string value, int length)
        {
            return TruncateSpecValue(catchSetEntity, value, length);
        }

        /// <summary>
        /// A title longer than 30 Chinese characters (60 bytes) keeps its front or its end as the
        /// catch settings say.
        /// </summary>
        private string FormatGoodsName(string goodsName, CatchSetEntity catchSetEntity)
        {
            if (catchSetEntity.NameLongSet == "CutEnd30")
            {
                return CommUtil.GetSubString(goodsName, 60, "Behind");
            }
            if (string.IsNullOrEmpty(catchSetEntity.NameLongSet) || catchSetEntity.NameLongSet == "CutFisrt30")
            {
                return CommUtil.GetSubString(goodsName, 60, "Front");
            }
            return goodsName;
        }

        /// <summary>
        /// One image of the given type (0 carousel, 1 detail) downloaded, fitted and uploaded; the
        /// shop's stored copy is used instead when it was uploaded before (detail images only with
        /// isHuancun), and a new upload is stored.
        /// </summary>
        private IList<string> DownAndHandleLunboImgPath(string imgPath, int type, int shopId, CatchSetEntity catchSetEntity, bool isHuancun)
        {
            IList<string> imgs = new List<string>();
            string oldImg = string.Empty;
            if (type == 0)
            {
                if (string.IsNullOrEmpty(catchSetEntity.LunboImageMarkType) || catchSetEntity.LunboImageMarkType == "LunboNoSet")
                {
                    oldImg = GetImgUrl(imgPath);
                }
            }
            else if ((string.IsNullOrEmpty(catchSetEntity.XiangqingImageMarkType) || catchSetEntity.XiangqingImageMarkType == "XiangqingNoSet") && isHuancun)
            {
                oldImg = GetImgUrl(imgPath);
            }
            if (!string.IsNullOrEmpty(oldImg))
            {
                return oldImg.Split('|');
            }
            if (type == 0)
            {
                string url = DownAndHandleLunboImgPath(imgPath, shopId, catchSetEntity);
                if (!string.IsNullOrEmpty(url))
                {
                    imgs.Add(url);
                }
            }
            else
            {
                imgs = DownAndHandleXiangqingImgPath(imgPath, shopId, catchSetEntity) ?? new List<string>();
            }
            if (imgs.Count > 0)
            {
                UpdateImgUrl(imgPath, string.Join("|", imgs));
            }
            return imgs;
        }

        /// <summary>
        /// Group-buy price of one SKU: source price (plus the caught or set postage when postage is
        /// caught) times the multiplier plus the addition (the low-SKU pair when given, else the
        /// page's pair), cut to fen, jiao or yuan.
        /// </summary>
        private double GetPrice(double price, double sourceMaxPrice, CatchSetEntity catchSetEntity, CatchEntity catchEntity, CatchInfo catchInfo, CatchCommonEntity commonEntity, string multipliedBy, string addBy)
        {
            if (catchSetEntity.CkbCatchPostfee)
            {
                double postFee = DataConvert.ToDouble(catchEntity.PostFee);
                price += postFee > 0 ? postFee : DataConvert.ToDouble(catchSetEntity.PostFee);
            }
            double mul = DataConvert.ToDouble(string.IsNullOrEmpty(multipliedBy) ? commonEntity.MultipliedBy : multipliedBy);
            double add = DataConvert.ToDouble(string.IsNullOrEmpty(addBy) ? commonEntity.AddTo : addBy);
            if (mul <= 0)
            {
                mul = 1;
            }
            return CutPrice(price * mul + add, catchSetEntity);
        }

        /// <summary>
        /// Single-buy price: group price times SingleMultipliedBy plus SingleAddTo.
        /// </summary>
        private double GetSinglePrice(double multiPrice, CatchSetEntity catchSetEntity)
        {
            double mul = DataConvert.ToDouble(catchSetEntity.SingleMultipliedBy);
            return CutPrice(multiPrice * (mul <= 0 ? 1 : mul) + DataConvert.ToDouble(catchSetEntity.SingleAddTo), catchSetEntity);
        }

        /// <summary>
        /// Market price: the highest group price times MarketMultipliedBy plus MarketAddTo.
        /// </summary>
        private string GetMarketPrice(double maxTeamPrice, double maxSinglePrice, CatchSetEntity catchSetEntity)
        {
            double mul = DataConvert.ToDouble(catchSetEntity.MarketMultipliedBy);
            return CutPrice(maxTeamPrice * (mul <= 0 ? 1 : mul) + DataConvert.ToDouble(catchSetEntity.MarketAddTo), catchSetEntity).ToString();
        }

        private static double CutPrice(double price, CatchSetEntity catchSetEntity)
        {
            if (catchSetEntity.PriceSet == "Yuan")
            {
                return Math.Truncate(price);
            }
            if (catchSetEntity.PriceSet == "Jiao")
            {
                return Math.Truncate(price * 10) / 10;
            }
            return Math.Truncate(Math.Round(price * 100, 6)) / 100;
        }

        /// <summary>
        /// Every combination of one value per spec list, depth first, as a SKU: the values'
        /// Property_index joined by ':', the picture of the first value that has one, and the price of
        /// the caught SKU whose specs hold all the values (the item price when none does).
        /// </summary>
        private void BuildSkuPropertyCombinations(Dictionary<string, ItemPropertyInfo> proDic, List<IList<ItemPropertyInfo>> propertyList, int index, List<GetSkuEntity> skus, string dataIds, string values, string thumbUrl, string specIds, CatchEntity catchEntity)
        {
            if (index >= propertyList.Count)
            {
                if (string.IsNullOrEmpty(dataIds))
                {
                    return;
                }
                List<string> chosen = values.Split(new[] { '\u0001' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                CatchSku sku = catchEntity.skuList == null ? null : catchEntity.skuList.Find(s =>
                {
                    List<string> specValues = s.Specs.Split(';').Select(p => p.Substring(p.IndexOf(':') + 1)).ToList();
                    return chosen.All(v => specValues.Contains(v));
                });
                skus.Add(new GetSkuEntity
                {
                    DataIds = dataIds,
                    Price = DataConvert.ToString(sku != null ? sku.Price : catchEntity.price),
                    Quantity = DataConvert.ToString(catchEntity.Num),
                    ThumbUrl = thumbUrl,
                    skuid = "",
                    skuCode = ""
                });
                return;
            }
            foreach (ItemPropertyInfo property in propertyList[index])
            {
                BuildSkuPropertyCombinations(proDic, propertyList, index + 1, skus,
                    string.IsNullOrEmpty(dataIds) ? property.Property_index : dataIds + ":" + property.Property_index,
                    values + "\u0001" + property.Property_value,
                    string.IsNullOrEmpty(thumbUrl) ? property.Imgurl : thumbUrl,
                    specIds, catchEntity);
            }
        }
    }
}
