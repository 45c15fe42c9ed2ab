/*
 * Produces a PddToPddSetting object. It reads a stored JSON string through
 * ConfigUtil.GetBigDataConfig under the key "PddToPddSetting" and deserializes it with Json.NET.
 * When nothing is stored, it builds an object filled with fixed default values instead. Each call
 * reads the config again and returns a new object, so one caller's changes never reach another
 * caller's result.
 */
using Newtonsoft.Json;
using garnoro.service;
using System.Runtime.CompilerServices;

namespace garnoro.entity
{
    public static class GetPddToPddSettingUtil
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PddToPddSetting GetPddToPddSetting()
        {
            // The raw stored text is returned here; a null or empty result is treated below as "no
            // saved settings".
            string pddSetContent = ConfigUtil.GetBigDataConfig("PddToPddSetting");

            // Only null and the empty string take the default branch; any other text, including
            // whitespace, goes to the deserializer.
            if (string.IsNullOrEmpty(pddSetContent))
            {
                // Defaults are assigned explicitly instead of relying on the class's own initial
                // values: flags off, numeric codes 0, text fields empty.
                PddToPddSetting setting = new PddToPddSetting();
                setting.MinSKUSetType = 0;
                setting.MinSKUPriceType = 0;
                // MinSkuNum is the only value here set to a non-zero number literal, 10.
                setting.MinSkuNum = 10;
                setting.TitleStart = "";
                setting.TitleEnd = "";
                setting.PassKeywords = "";
                setting.PassGoodsid = "";
                setting.ReplaceKeyWords = "";
                setting.NotCopyGoodsCode = false;
                setting.NotCopySKUGoodsCode = false;
                setting.UsePassByPrice = false;
                setting.UsePassByMinMaxPrice = false;
                // Several choices are stored as string codes such as "MinGreater", "IN" and
                // "CutFisrt30", copied exactly as spelled, so any code comparing against them must
                // use the same spelling.
                setting.PassByMinMaxPriceType = "MinGreater";
                setting.PassByMinMaxPriceValue = "";
                setting.PassPriceType = "IN";
                setting.PassHasCode = false;
                setting.PassNotHasCode = false;
                setting.IntervalMinPrice = "";
                setting.IntervalMaxPrice = "";
                setting.PassOneSku = false;
                setting.GoodsNameCutType= "CutFisrt30";
                setting.PreSaleType = "NotChange";
                setting.PreSaleData = "";
                setting.PreSaleDay = "";
                // The value is kept as a string of seconds: 172800 / 3600 gives 48 hours.
                setting.ShipmentLimitSecond = "172800";
                setting.NotCopyBrand = false;
                setting.SpecStart = "";
                setting.SpecEnd = "";
                setting.SpecReplaceKeyWords = "";
                setting.SpecCutType = "CutFisrt30";
                setting.MaterialBaidi = false;
                setting.MaterialChangtu = false;
                setting.Video = false;
                setting.IsLunboRandom = false;
                setting.AddlunboTo10 = false;
                setting.Lunbo4To1 = false;
                setting.SKU4To1 = false;
                setting.DelSpecByCount = false;
                setting.RandomDelSpec = false;
                setting.GoodSkuOuterCodeType = 0;
                setting.GoodSkuOuterCodeType = 0;
                setting.TwoPiecesDiscountType = 0;
                setting.CatChange = false;
                setting.DescType = 0;
                setting.PriceRoundingType = 0;
                setting.OffSaleMaxPriceSku = false;
                setting.ReplaceTitleStart = false;
                setting.ReplaceTitleEnd = false;
                setting.UseLunboToPackageTitle = false;
                setting.PassPackageTitle = false;
                setting.IsFoltType = 0;
                setting.Filter3C = false;
                setting.AutoSetMarketPrice = false;
                // Amounts here are strings ("5", then "1" below), so whatever reads them has to
                // parse them.
                setting.AutoSetMarketPriceValue = "5";
                setting.AutoSetSinglePrice = false;
                setting.AutoSetSinglePriceAddValue = "1";
                setting.KucunSet = "NoSet";
                setting.AutoSetPackageTitleImage = false;
                return setting;
            }
            // With stored JSON, none of the defaults above apply: properties absent from the JSON
            // keep the type's own initial values, and malformed JSON makes Json.NET throw.
            return JsonConvert.DeserializeObject<PddToPddSetting>(pddSetContent);
        }
    }
}
