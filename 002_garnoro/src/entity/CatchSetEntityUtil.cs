/*
 * Builds a CatchSetEntity from the "CatchSet" section of the user configuration, reading one key
 * at a time with ConfigUtil.GetUserConfig. When a stored value is null or empty, most keys fall
 * back to a hardcoded default. Numeric and mode settings stay strings and are copied without
 * validation, while flag settings pass through DataConvert.ToBoolean. A few keys have no fallback,
 * and their properties receive whatever the configuration returns or keep the entity's own initial
 * value. Each call rereads the configuration and returns a fresh entity, so nothing is cached or
 * shared between calls.
 */
using garnoro.service;
using CommonUtil;

namespace garnoro.entity
{
    /// <summary>
    /// 淘宝抓取设置参数
    /// </summary>
    public static class CatchSetEntityUtil
    {
        /// <summary>
        /// 获取抓取配置
        /// </summary>
        public static CatchSetEntity GetCatchSetEntity()
        {
            // A new entity is filled on every call, so a saved setting shows up the next time this
            // method runs.
            CatchSetEntity entity = new CatchSetEntity();
            // Each setting follows the same pattern: read the raw string, then use the default
            // only when the string is null or empty. Whitespace or a malformed number is passed
            // through unchanged.
            string SingleMultipliedBy = ConfigUtil.GetUserConfig("CatchSet", "SingleMultipliedBy");
            if (string.IsNullOrEmpty(SingleMultipliedBy))
            {
                // The default multiplier is "1", and SingleAddTo below also defaults to "1". Both
                // are stored as text, and parsing is left to whoever reads the entity.
                entity.SingleMultipliedBy = "1";
            }
            else
            {
                entity.SingleMultipliedBy = SingleMultipliedBy;
            }
            string SingleAddTo = ConfigUtil.GetUserConfig("CatchSet", "SingleAddTo");
            if (string.IsNullOrEmpty(SingleAddTo))
            {
                entity.SingleAddTo = "1";
            }
            else
            {
                entity.SingleAddTo = SingleAddTo;
            }
            string MarketMultipliedBy = ConfigUtil.GetUserConfig("CatchSet", "MarketMultipliedBy");
            if (string.IsNullOrEmpty(MarketMultipliedBy))
            {
                entity.MarketMultipliedBy = "1";
            }
            else
            {
                entity.MarketMultipliedBy = MarketMultipliedBy;
            }
            string MarketAddTo = ConfigUtil.GetUserConfig("CatchSet", "MarketAddTo");
            if (string.IsNullOrEmpty(MarketAddTo))
            {
                // MarketAddTo defaults to "10", unlike SingleAddTo, whose default is "1".
                entity.MarketAddTo = "10";
            }
            else
            {
                entity.MarketAddTo = MarketAddTo;
            }
            string ckbCatchPostfee = ConfigUtil.GetUserConfig("CatchSet", "ckbCatchPostfee");
            if (string.IsNullOrEmpty(ckbCatchPostfee))
            {
                entity.CkbCatchPostfee = false;
            }
            else
            {
                // The flag is true or false depending on how DataConvert.ToBoolean interprets the
                // stored text. If the key is absent, the flag is off.
                entity.CkbCatchPostfee = CommonUtil.DataConvert.ToBoolean(ckbCatchPostfee);
            }
            string PostFee = ConfigUtil.GetUserConfig("CatchSet", "PostFee");
            // This is the same fallback written as a conditional expression: an empty or missing
            // PostFee becomes "0".
            entity.PostFee = string.IsNullOrEmpty(PostFee) ? "0" : PostFee;

            string XiangqingSet = ConfigUtil.GetUserConfig("CatchSet", "XiangqingSet");
            if (string.IsNullOrEmpty(XiangqingSet))
            {
                entity.XiangqingSet = "image";
            }
            else
            {
                entity.XiangqingSet = XiangqingSet;
            }
            string ImgPath = ConfigUtil.GetUserConfig("CatchSet", "ImgPath");
            if (string.IsNullOrEmpty(ImgPath))
            {
                // If no image folder is configured, the default is a "Pic" folder under the
                // application's current domain directory.
                entity.ImgPath = AppConfig.CurrentDomainDirectory + "/Pic";
            }
            else
            {
                entity.ImgPath = ImgPath;
            }
            string ckb7Day = ConfigUtil.GetUserConfig("CatchSet", "ckb7Day");
            if (string.IsNullOrEmpty(ckb7Day))
            {
                // Unlike most flags here, Ckb7Day defaults to true when the key is missing. Only a
                // stored value that converts to false turns it off. CkbIsFolt, CkbIsQuanguolianbao
                // and CkbIsBadfruit below follow the same opt-out rule.
                entity.Ckb7Day = true;
            }
            else
            {
                entity.Ckb7Day = DataConvert.ToBoolean(ckb7Day);
            }
            string ckbIsFolt = ConfigUtil.GetUserConfig("CatchSet", "ckbIsFolt");
            if (string.IsNullOrEmpty(ckbIsFolt))
            {
                entity.CkbIsFolt = true;
            }
            else
            {
                entity.CkbIsFolt = DataConvert.ToBoolean(ckbIsFolt);
            }
            string ckbIsSecondHand = ConfigUtil.GetUserConfig("CatchSet", "ckbIsSecondHand");
            if (string.IsNullOrEmpty(ckbIsSecondHand))
            {
                // Second-hand filtering is off unless the key is set.
                entity.CkbIsSecondHand = false;
            }
            else
            {
                entity.CkbIsSecondHand = DataConvert.ToBoolean(ckbIsSecondHand);
            }
            string ckbIsQuanguolianbao = ConfigUtil.GetUserConfig("CatchSet", "ckbIsQuanguolianbao");
            if (string.IsNullOrEmpty(ckbIsQuanguolianbao))
            {
                entity.CkbIsQuanguolianbao = true;
            }
            else
            {
                entity.CkbIsQuanguolianbao = DataConvert.ToBoolean(ckbIsQuanguolianbao);
            }
            string ckbIsBadfruit = ConfigUtil.GetUserConfig("CatchSet", "ckbIsBadfruit");
            if (string.IsNullOrEmpty(ckbIsBadfruit))
            {
                entity.CkbIsBadfruit = true;
            }
            else
            {
                entity.CkbIsBadfruit = DataConvert.ToBoolean(ckbIsBadfruit);
            }

            string ckbIsDelFirstLunbo = ConfigUtil.GetUserConfig("CatchSet", "ckbIsDelFirstLunbo");
            if (string.IsNullOrEmpty(ckbIsDelFirstLunbo))
            {
                // All four delete-first/delete-last flags for Lunbo and Xiangqing default to
                // false, so nothing is removed unless explicitly configured.
                entity.CkbIsDelFirstLunbo = false;
            }
            else
            {
                entity.CkbIsDelFirstLunbo = DataConvert.ToBoolean(ckbIsDelFirstLunbo);
            }
            string ckbIsDelEndLunbo = ConfigUtil.GetUserConfig("CatchSet", "ckbIsDelEndLunbo");
            if (string.IsNullOrEmpty(ckbIsDelEndLunbo))
            {
                entity.CkbIsDelEndLunbo = false;
            }
            else
            {
                entity.CkbIsDelEndLunbo = DataConvert.ToBoolean(ckbIsDelEndLunbo);
            }
            string ckbIsDelFirstXiangqing = ConfigUtil.GetUserConfig("CatchSet", "ckbIsDelFirstXiangqing");
            if (string.IsNullOrEmpty(ckbIsDelFirstXiangqing))
            {
                entity.CkbIsDelFirstXiangqing = false;
            }
            else
            {
                entity.CkbIsDelFirstXiangqing = DataConvert.ToBoolean(ckbIsDelFirstXiangqing);
            }
            string ckbIsDelEndXiangqing = ConfigUtil.GetUserConfig("CatchSet", "ckbIsDelEndXiangqing");
            if (string.IsNullOrEmpty(ckbIsDelEndXiangqing))
            {
                entity.CkbIsDelEndXiangqing = false;
            }
            else
            {
                entity.CkbIsDelEndXiangqing = DataConvert.ToBoolean(ckbIsDelEndXiangqing);
            }

            //ckbAddlunboTo10
            string ckbAddlunboTo10 = ConfigUtil.GetUserConfig("CatchSet", "ckbAddlunboTo10");
            if (string.IsNullOrEmpty(ckbAddlunboTo10))
            {
                // When the key is missing, this flag is false.
                entity.CkbAddlunboTo10 = false;
            }
            else
            {
                entity.CkbAddlunboTo10 = DataConvert.ToBoolean(ckbAddlunboTo10);
            }
            string zhutuIndex = ConfigUtil.GetUserConfig("CatchSet", "zhutuIndex");
            // ZhutuIndex has no fallback, so it may be null or empty if the key was never saved.
            entity.ZhutuIndex = zhutuIndex;

           
            //UpSetLunboIndex
            string UpSetLunboIndex = ConfigUtil.GetUserConfig("CatchSet", "UpSetLunboIndex");
            if (string.IsNullOrEmpty(UpSetLunboIndex))
            {
                entity.CkbUpSetLunboIndex = false;
            }
            else
            {
                // The key is read as "UpSetLunboIndex", but it fills CkbUpSetLunboIndex. The
                // config key string must stay as written for stored settings to load.
                entity.CkbUpSetLunboIndex = DataConvert.ToBoolean(UpSetLunboIndex);
            }
            string DelXQImgNum = ConfigUtil.GetUserConfig("CatchSet", "DelXQImgNum");
            if (string.IsNullOrEmpty(DelXQImgNum))
            {
                // Both DelXQImg counts default to "0".
                entity.DelXQImgNum = "0";
            }
            else
            {
                entity.DelXQImgNum = DelXQImgNum;
            }
            string DelXQImgNumEnd = ConfigUtil.GetUserConfig("CatchSet", "DelXQImgNumEnd");
            if (string.IsNullOrEmpty(DelXQImgNumEnd))
            {
                entity.DelXQImgEndNum = "0";
            }
            else
            {
                // The key "DelXQImgNumEnd" maps to the property DelXQImgEndNum. The two names
                // differ in word order, and the key string is what must match the stored setting.
                entity.DelXQImgEndNum = DelXQImgNumEnd;
            }
            string MaxImgWidthPx = ConfigUtil.GetUserConfig("CatchSet", "MaxImgWidthPx");
            if (string.IsNullOrEmpty(MaxImgWidthPx))
            {
                // The default limits are a width of "480" and, below, a height of "50", both as
                // strings.
                entity.MaxImgWidthPx = "480";
            }
            else
            {
                entity.MaxImgWidthPx = MaxImgWidthPx;
            }
            string MaxImgHeightPx = ConfigUtil.GetUserConfig("CatchSet", "MaxImgHeightPx");
            if (string.IsNullOrEmpty(MaxImgHeightPx))
            {
                entity.MaxImgHeightPx = "50";
            }
            else
            {
                entity.MaxImgHeightPx = MaxImgHeightPx;
            }
            string KucunSet = ConfigUtil.GetUserConfig("CatchSet", "KucunSet");
            if (string.IsNullOrEmpty(KucunSet))
            {
                // "NoSet" is the default stock mode when KucunSet is missing.
                entity.KucunSet = "NoSet";
            }
            else
            {
                entity.KucunSet = KucunSet;
            }

            string KucunAllSetNum = ConfigUtil.GetUserConfig("CatchSet", "KucunAllSetNum");
            if (string.IsNullOrEmpty(KucunAllSetNum))
            {
                // If no value is configured, KucunAllSetNum defaults to "100".
                entity.KucunAllSetNum = "100";
            }
            else
            {
                entity.KucunAllSetNum = KucunAllSetNum;
            }


            string KucunMoreNum = ConfigUtil.GetUserConfig("CatchSet", "KucunMoreNum");
            if (!string.IsNullOrEmpty(KucunMoreNum))
            {
                // The four KucunMore/KucunLess values are assigned only when present. Otherwise
                // the property keeps whatever CatchSetEntity initialised it with, rather than a
                // default set here.
                entity.KucunMoreNum = KucunMoreNum;
            }
            string KucunMoreSetNum = ConfigUtil.GetUserConfig("CatchSet", "KucunMoreSetNum");
            if (!string.IsNullOrEmpty(KucunMoreSetNum))
            {
                entity.KucunMoreSetNum = KucunMoreSetNum;
            }
            string KucunLessNum = ConfigUtil.GetUserConfig("CatchSet", "KucunLessNum");
            if (!string.IsNullOrEmpty(KucunLessNum))
            {
                entity.KucunLessNum = KucunLessNum;
            }
            string KucunLessSetNum = ConfigUtil.GetUserConfig("CatchSet", "KucunLessSetNum");
            if (!string.IsNullOrEmpty(KucunLessSetNum))
            {
                entity.KucunLessSetNum = KucunLessSetNum;
            }
            string SpecLongSet = ConfigUtil.GetUserConfig("CatchSet", "SpecLongSet");
            if (string.IsNullOrEmpty(SpecLongSet))
            {
                // The default long-spec mode is the literal "CutFisrt18", kept exactly as written.
                entity.SpecLongSet = "CutFisrt18";
            }
            else
            {
                entity.SpecLongSet = SpecLongSet;
            }

            string ckbSpecSetRandom = ConfigUtil.GetUserConfig("CatchSet", "ckbSpecSetRandom");
            if (string.IsNullOrEmpty(ckbSpecSetRandom))
            {
                // Spec randomisation defaults to on when the key is missing.
                entity.CkbSpecSetRandom = true;
            }
            else
            {
                entity.CkbSpecSetRandom = DataConvert.ToBoolean(ckbSpecSetRandom);
            }
            string PriceSet = ConfigUtil.GetUserConfig("CatchSet", "PriceSet");
            if (string.IsNullOrEmpty(PriceSet))
            {
                // "Fen" is the default PriceSet mode.
                entity.PriceSet = "Fen";
            }
            else
            {
                entity.PriceSet = PriceSet;
            }

            string NameLongSet = ConfigUtil.GetUserConfig("CatchSet", "NameLongSet");
            if (string.IsNullOrEmpty(NameLongSet))
            {
                // The default long-name mode is the literal "CutFisrt30".
                entity.NameLongSet = "CutFisrt30";
            }
            else
            {
                entity.NameLongSet = NameLongSet;
            }

            string ShipmentLimitSecond = ConfigUtil.GetUserConfig("CatchSet", "ShipmentLimitSecond");
            if (string.IsNullOrEmpty(ShipmentLimitSecond))
            {
                // The default is 172800 seconds, which is 48 × 3600, or 48 hours.
                entity.ShipmentLimitSecond = "172800";
            }
            else
            {
                entity.ShipmentLimitSecond = ShipmentLimitSecond;
            }
            string useTbpcPrice = ConfigUtil.GetUserConfig("CatchSet", "useTBPCPrice");
            entity.useTBPCPrice = true;
            // The net result is that useTBPCPrice is true unless the stored "useTBPCPrice" value
            // converts to false. Both a missing key and a true value leave it on.
            if (string.IsNullOrEmpty(useTbpcPrice))
            {
                entity.useTBPCPrice = true;
            }
            else if (DataConvert.ToBoolean(useTbpcPrice) == true)
            {
                entity.useTBPCPrice = true;
            }
            else
            {
                entity.useTBPCPrice = false;
            }
            // The checkbox key "ckbSetXiangqingNum" fills useXiangqingNum, which defaults to true.
            string useXiangqingNum = ConfigUtil.GetUserConfig("CatchSet", "ckbSetXiangqingNum");
            if (string.IsNullOrEmpty(useXiangqingNum))
            {
                entity.useXiangqingNum = true;
            }
            else
            {
                entity.useXiangqingNum = DataConvert.ToBoolean(useXiangqingNum);
            }
            string XiangqingNum = ConfigUtil.GetUserConfig("CatchSet", "txbSetXiangqingNum");
            if (string.IsNullOrEmpty(XiangqingNum))
            {
                // The local variable is replaced with "50" before assignment, so XiangqingNum is
                // never null or empty.
                XiangqingNum = "50";
            }
            entity.XiangqingNum = XiangqingNum;

            string LunboImageMarkSet = ConfigUtil.GetUserConfig("CatchSet", "LunboImageMarkSet");
            string LunboTextMarkValue = ConfigUtil.GetUserConfig("CatchSet", "LunboTextMarkValue");
            string LunboImageMarkPath = ConfigUtil.GetUserConfig("CatchSet", "LunboImageMarkPath");

            if (string.IsNullOrEmpty(LunboImageMarkSet))
            {
                // "LunboNoSet" is the default mark type. The text and image-path values below are
                // copied as-is even when the default applies, so they may be null.
                entity.LunboImageMarkType = "LunboNoSet";
            }
            else
            {
                entity.LunboImageMarkType = LunboImageMarkSet;
            }
            entity.LunboTextMarkValue = LunboTextMarkValue;
            entity.LunboImageMarkPath = LunboImageMarkPath;

            string XiangqingImageMarkSet = ConfigUtil.GetUserConfig("CatchSet", "XiangqingImageMarkSet");
            string XiangqingTextMarkValue = ConfigUtil.GetUserConfig("CatchSet", "XiangqingTextMarkValue");
            string XiangqingImageMarkPath = ConfigUtil.GetUserConfig("CatchSet", "XiangqingImageMarkPath");

            if (string.IsNullOrEmpty(XiangqingImageMarkSet))
            {
                // This uses the same scheme for Xiangqing marks, with "XiangqingNoSet" as the
                // default type.
                entity.XiangqingImageMarkType = "XiangqingNoSet";
            }
            else
            {
                entity.XiangqingImageMarkType = XiangqingImageMarkSet;
            }
            entity.XiangqingTextMarkValue = XiangqingTextMarkValue;
            entity.XiangqingImageMarkPath = XiangqingImageMarkPath;


            string SkuMultipleSet = ConfigUtil.GetUserConfig("CatchSet", "SkuMultipleSet");
            // SkuMultiple has no fallback and may be null or empty.
            entity.SkuMultiple = SkuMultipleSet;

            //IsCatchVideo
            if (string.IsNullOrEmpty(ConfigUtil.GetUserConfig("CatchSet", "IsCatchVideo")))
            {
                entity.IsCatchVideo = true;
            }
            else
            {
                // IsCatchVideo is read from the configuration twice, once for the emptiness test
                // and once for conversion, and it defaults to true when missing.
                entity.IsCatchVideo = CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("CatchSet", "IsCatchVideo"));
            }
            string VideoPath = ConfigUtil.GetUserConfig("CatchSet", "VideoPath");
            if (string.IsNullOrEmpty(VideoPath))
            {
                // If no video folder is configured, the default is a "Video" location built from
                // AppConfig.CurrentDomainDirectory.
                entity.VideoPath = AppConfig.CurrentDomainDirectory + "Video";
            }
            else
            {
                entity.VideoPath = VideoPath;
            }

            // TwoPiecesDiscount is copied without a fallback.
            entity.TwoPiecesDiscount = ConfigUtil.GetUserConfig("CatchSet", "TwoPiecesDiscount");

            string DescBy = ConfigUtil.GetUserConfig("CatchSet", "DescBy");
            //    image:图片描述 所有宝贝详情图：Image text：文本描述Text PropText：属性+文本描述
            if (!string.IsNullOrEmpty(DescBy))
            {
                entity.DescType = DescBy;
            }
            else
            {
                // The key is "DescBy", but it fills DescType, which defaults to "Prop" when the
                // key is missing.
                entity.DescType = "Prop";
            }
            string SpecNum = ConfigUtil.GetUserConfig("CatchSet", "SpecNum");
            if (!string.IsNullOrEmpty(SpecNum))
            {
                entity.SpecNum = SpecNum;
            }
            else
            {
                // The default spec count is "30".
                entity.SpecNum = "30";
            }

            // The returned entity is not stored anywhere, so callers that need the settings again
            // must either keep this instance or call the method again.
            return entity;
        }

    }
}
