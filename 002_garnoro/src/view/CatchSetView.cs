/*
 * Shows and saves the collection settings that are stored as one JSON-serialized CatchSetEntity
 * inside the record returned by PddItemSettingInfoService.GetSettingInfo. The constructor resolves
 * a shop id, loads the stored entity or the service's default, fills the combo boxes, and then
 * copies every field into the controls through InitData2UI. Picking a goods type reloads the
 * country list from the platform API, and for value "3" also the bonded-warehouse list.
 * btnOK_Click checks the price formulas, builds a fresh entity from the controls and writes its
 * JSON back to the same record. Other handlers open related dialogs, choose folders or watermark
 * files, empty cache folders, and store browser-login cookies in text files.
 */
using CommonUtil;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using PDDSDK.Response;
using PDDSDK.Request;

namespace garnoro.view
{
    public partial class CatchSetView : CCWin.Skin_Mac
    {
        /// <summary>
        /// Backing field for pPWService. It stays null until the getter first runs, so every read
        /// goes through the property rather than this field.
        /// </summary>
        private PddItemSettingInfoService settingInfoService;
        /// <summary>
        /// Settings as loaded when the form opened. The Init methods read it; btnOK_Click does not
        /// write to it, because it builds and saves a separate entity.
        /// </summary>
        private CatchSetEntity catchSetEntity;
        /// <summary>
        /// Passed to the bonded-warehouse request, and to InitCountry as its mode argument. It
        /// stays 0 when the constructor finds no shop.
        /// </summary>
        private int currentShopId;
        /// <summary>
        /// Filled by the WithCookies17 callback while a login browser is open. All three login
        /// handlers share it and reset it to empty first, so a cookie from an earlier login cannot
        /// be saved under another file name.
        /// </summary>
        private string cookie = "";

        /// <summary>
        /// Lazily creates one PddItemSettingInfoService on first access and reuses it afterwards.
        /// The setter can swap in another instance, and later calls then go to that instance.
        /// </summary>
        private PddItemSettingInfoService pPWService
        {
            get
            {
                if (settingInfoService == null)
                {
                    settingInfoService = new PddItemSettingInfoService();
                }
                return settingInfoService;
            }
            set
            {
                settingInfoService = value;
            }
        }

        /// <summary>
        /// Takes the shop id used for bonded-warehouse lookups and for InitCountry. A zero id falls
        /// back to the first shop returned by GetShopBySysid((int)SysidEnum.拼多多); if none comes back, it stays 0.
        /// </summary>
        public CatchSetView(int shopId)
        {
            currentShopId = shopId;

            // Zero means no shop was supplied. The first shop returned for that system id is used
            // instead; if the list is null or empty, the id stays 0.
            if (currentShopId == 0)
            {
                ShopService shopService = new ShopService();
                IList<Shop> list = shopService.GetShopBySysid((int)SysidEnum.拼多多);
                if (list != null && list.Count > 0)
                {
                    currentShopId = list[0].Id;
                }
            }

            // Must run before anything touches the controls, since it creates them and wires the
            // event handlers, including cmbGoodsType_SelectedIndexChanged.
            InitializeComponent();


            Icon = CommonData.Icon;
            CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            CaptionBackColorTop = CommonData.CaptionBackColorTop;

            //获取抓取设置
            PddItemSettingInfo info = pPWService.GetSettingInfo();
            // Stored settings win. The service default is used only when no record exists or the
            // stored JSON deserializes to null.
            if (info != null)
                catchSetEntity = Newtonsoft.Json.JsonConvert.DeserializeObject<CatchSetEntity>(info.Value);
            // From here on catchSetEntity is expected to be non-null; every Init method below
            // dereferences it without a check.
            if (catchSetEntity == null)
                catchSetEntity = pPWService.GetCatchSetEntity();

            // Goods types are filled first. Setting their SelectedValue can raise
            // SelectedIndexChanged, whose handler calls InitCountry and InitWareHouse, and both of
            // those read catchSetEntity and currentShopId, so those two must already be set.
            InitGoodsType();

            InitLocation();

            InitXqLocation();

            InitData2UI();
        }

        /// <summary>
        /// Fills the goods-type list with fixed name/value pairs, where "-1" is the placeholder
        /// entry. It then selects the stored type, or "1" when nothing is stored.
        /// </summary>
        private void InitGoodsType()
        {
            IList<Bean> goodsTypeList = new List<Bean>();
            goodsTypeList.Add(new Bean("请选择商品类型", "-1"));
            goodsTypeList.Add(new Bean("国内普通商品", "1"));
            goodsTypeList.Add(new Bean("进口", "2"));
            goodsTypeList.Add(new Bean("保税仓BBC直供", "3"));
            goodsTypeList.Add(new Bean("平台卡券", "19"));
            goodsTypeList.Add(new Bean("处方药", "20"));

            // Items must be loaded before SelectedValue is assigned, or there would be nothing for
            // the value to match.
            cmbGoodsType.DrawPanel(goodsTypeList);
            string select = catchSetEntity.ItemGoodsType;
            // Example: a stored ItemGoodsType of "3" selects the bonded-warehouse entry. Through
            // the change handler this also enables the country list and shows the warehouse list.
            cmbGoodsType.SelectedValue = string.IsNullOrEmpty(select) ? "1" : select;
        }

        /// <summary>
        /// Rebuilds the country list on every call, starting with the "-1" placeholder and followed
        /// by whatever the API returns. The argument, named isMall, is passed straight to
        /// APIUtil.pddGoodsCountryGet.
        /// </summary>
        private void InitCountry(int isMall)
        {
            IList<Bean> countryList = new List<Bean>();
            Bean bean = new Bean("请选择国家", "-1");
            countryList.Add(bean);
            // Each link in the response chain is checked for null. A missing or empty country list
            // leaves only the placeholder in the combo box.
            pddGoodsCountryGetResponse countryResponse = APIUtil.pddGoodsCountryGet(new pddGoodsCountryGetRequest(), isMall);
            if (countryResponse != null && countryResponse.goods_country_get_response != null &&
                    countryResponse.goods_country_get_response.countryInfoList != null &&
                    countryResponse.goods_country_get_response.countryInfoList.Count > 0)
            {
                // Each API entry becomes one Bean, with the country name shown as text and the
                // country id used as the value.
                foreach (countryInfo countryInfo in countryResponse.goods_country_get_response.countryInfoList)
                {
                    Bean beanTemp = new Bean();
                    beanTemp.Name = countryInfo.country_name;
                    beanTemp.Value = countryInfo.country_id;
                    countryList.Add(beanTemp);
                }
            }
            if (countryList.Count > 0)
            {
                cmbCountry.DrawPanel(countryList);
                // A stored country is selected only when one was saved. Otherwise the combo box
                // keeps whatever selection DrawPanel left.
                string select = catchSetEntity.Countryid;
                if (!string.IsNullOrEmpty(select))
                {
                    cmbCountry.SelectedValue = select;
                }
            }
        }

        /// <summary>
        /// Loads the bonded warehouses for currentShopId and selects the stored key. Unlike the
        /// other lists it has no placeholder entry, so an empty response gives an empty combo box.
        /// </summary>
        private void InitWareHouse()
        {
            // Runs only from the goods-type handler when value "3" is selected, so it makes one
            // API call each time that type is chosen.
            pddMallInfoBondedWarehouseGetResponse warehouseResponse = APIUtil.pddMallInfoBondedWarehouseGet(new pddMallInfoBondedWarehouseGetRequest(), currentShopId);

            IList<Bean> infoList = new List<Bean>();
            if (warehouseResponse != null && warehouseResponse.mall_info_bonded_warehouse_get_response != null && warehouseResponse.mall_info_bonded_warehouse_get_response.info_list != null)
            {
                foreach (BondedWarehouseInfo info in warehouseResponse.mall_info_bonded_warehouse_get_response.info_list)
                {
                    infoList.Add(new Bean(info.bonded_warehouse_name, info.bonded_warehouse_key));
                }
            }

            cmbWareHouse.DrawPanel(infoList);
            string select = catchSetEntity.ItemWareHouse;
            // "0" is used as the default key when nothing is stored. If no entry has that key,
            // nothing matching gets selected.
            cmbWareHouse.SelectedValue = string.IsNullOrEmpty(select) ? "0" : select;
        }

        /// <summary>
        /// Fills the carousel watermark position list with four corners, each using the same text
        /// as name and value, and selects the first. InitData2UI may later overwrite that choice
        /// with the stored position.
        /// </summary>
        private void InitLocation()
        {
            IList<Bean> locationList = new List<Bean>();
            locationList.Add(new Bean("左上角", "左上角"));
            locationList.Add(new Bean("右上角", "右上角"));
            locationList.Add(new Bean("左下角", "左下角"));
            locationList.Add(new Bean("右下角", "右下角"));

            cmbLbLocation.DrawPanel(locationList);
            cmbLbLocation.SelectedIndex = 0;
        }

        /// <summary>
        /// Same four corners for the detail-image watermark position. InitData2UI replaces the
        /// selection only when the stored mark type is XiangqingImageMark.
        /// </summary>
        private void InitXqLocation()
        {
            IList<Bean> locationList = new List<Bean>();
            locationList.Add(new Bean("左上角", "左上角"));
            locationList.Add(new Bean("右上角", "右上角"));
            locationList.Add(new Bean("左下角", "左下角"));
            locationList.Add(new Bean("右下角", "右下角"));

            cmbXqLocation.DrawPanel(locationList);
            cmbXqLocation.SelectedIndex = 0;
        }

        /// <summary>
        /// Copies every CatchSetEntity field into its control. Each radio group maps a stored
        /// string to one button, and an empty or unknown string falls back to a fixed button for
        /// that group.
        /// </summary>
        private void InitData2UI()
        {
            var entity = catchSetEntity;
            // Keeps the shown thread count within 1–5. For example, 3 shows "3", while 0 or 7 show
            // "5".
            if (entity.CatchThreadCount > 0 && entity.CatchThreadCount <= 5)
                txbThreadCount.Text = entity.CatchThreadCount.ToString();
            else
                txbThreadCount.Text = "5";
            txbSingleMultipliedBy.Text = entity.SingleMultipliedBy;
            txbSingleAddTo.Text = entity.SingleAddTo;
            txbMarketMultipliedBy.Text = entity.MarketMultipliedBy;
            txbMarketAddTo.Text = entity.MarketAddTo;
            txbLowSKUMultipliedBy.Text = entity.LowSKUMultipliedBy;
            txbLowSKUAddBy.Text = entity.LowSKUAddBy;
            ckbCatchPostfee.Checked = entity.CkbCatchPostfee;
            var v = entity.PostFee;
            // Always checked here, whatever AlbbConsign holds. The box is disabled and hidden in
            // the designer, so btnOK_Click saves AlbbConsign as true unless code changes the box.
            chkCatchAlbbConsign.Checked = true;
            string set = entity.XiangqingSet;
            // Only "cutImage" selects the screenshot option; empty, "image" and any other value
            // all select original images.
            if (string.IsNullOrEmpty(set))
            { rdbImage.Checked = true; }
            else
            {
                switch (set)
                {
                    case "image":
                        rdbImage.Checked = true;
                        break;
                    case "cutImage":
                        rdbCutImage.Checked = true;
                        break;
                    default:
                        rdbImage.Checked = true;
                        break;
                }
            }

            txbImgPath.Text = entity.ImgPath;
            txbVideoPath.Text = entity.VideoPath;
            ckb7Day.Checked = entity.Ckb7Day;
            ckbIsFolt.Checked = entity.CkbIsFolt;
            ckbIsSecondHand.Checked = entity.CkbIsSecondHand;
            ckbIsQuanguolianbao.Checked = entity.CkbIsQuanguolianbao;
            ckbIsBadfruit.Checked = entity.CkbIsBadfruit;
            chkCheckGoodRepeat.Checked = entity.CheckGoodRepeat;
            ckbIsDelFirstLunbo.Checked = entity.CkbIsDelFirstLunbo;
            ckbIsDelEndLunbo.Checked = entity.CkbIsDelEndLunbo;
            ckbIsDelFirstXiangqing.Checked = entity.CkbIsDelFirstXiangqing;
            ckbIsDelEndXiangqing.Checked = entity.CkbIsDelEndXiangqing;
            ckbAddlunboTo10.Checked = entity.CkbAddlunboTo10;
            txtZhutuIndex.Text = entity.ZhutuIndex;
            ckUpSetLunBoIndex.Checked = entity.CkbUpSetLunboIndex;
            txbDelXQImgNum.Text = entity.DelXQImgNum;
            txbDelXQImgNumEnd.Text = entity.DelXQImgEndNum;
            txbMaxImgWidthPx.Text = entity.MaxImgWidthPx;
            txbMaxImgHeightPx.Text = entity.MaxImgHeightPx;
            string kucuns = entity.KucunSet;
            // The four stock modes map one-to-one onto the radio buttons in panel2. The threshold
            // text boxes below are filled no matter which mode is chosen.
            if (string.IsNullOrEmpty(kucuns))
            {
                rdbKucunNoSet.Checked = true;
            }
            else
            {
                switch (kucuns)
                {
                    case "NoSet":
                        rdbKucunNoSet.Checked = true;
                        break;
                    case "AllSet"://统一修改库存为
                        rdbKucunAllSet.Checked = true;
                        break;
                    case "MoreSet"://高于设置的库存时修改为
                        rdbKucunMoreSet.Checked = true;
                        break;
                    case "LessSet"://低于设置的库存时修改为
                        rdbKucunLessSet.Checked = true;
                        break;
                    default:
                        rdbKucunNoSet.Checked = true;
                        break;
                }
            }
            txbKucunAllSetNum.Text = entity.KucunAllSetNum;
            txbKucunMoreNum.Text = entity.KucunMoreNum;
            txbKucunMoreSetNum.Text = entity.KucunMoreSetNum;
            txbKucunLessNum.Text = entity.KucunLessNum;
            txbKucunLessSetNum.Text = entity.KucunLessSetNum;
            string spec = entity.SpecLongSet;
            // Empty selects cut-first, but an unrecognised value selects NoSet. The two fallbacks
            // differ, so an old or mistyped value is shown as no processing.
            if (string.IsNullOrEmpty(spec))
            {
                rdbSpecCutFisrt18.Checked = true;
            }
            else
            {
                switch (spec)
                {
                    case "NoSet":
                        rdbSpecNoSet.Checked = true;
                        break;
                    case "CutFisrt18":
                        rdbSpecCutFisrt18.Checked = true;
                        break;
                    case "CutEnd18":
                        rdbSpecCutEnd18.Checked = true;
                        break;
                    default:
                        rdbSpecNoSet.Checked = true;
                        break;
                }
            }

            ckbSpecSetRandom.Checked = entity.CkbSpecSetRandom;

            string price = entity.PriceSet;
            if (string.IsNullOrEmpty(price))
            {
                rdbPriceFen.Checked = true;
            }
            else
            {
                switch (price)
                {
                    case "Fen":
                        rdbPriceFen.Checked = true;
                        break;
                    case "Jiao":
                        rdbPriceJiao.Checked = true;
                        break;
                    case "Yuan":
                        rdbPriceYuan.Checked = true;
                        break;
                    default:
                        rdbPriceFen.Checked = true;
                        break;
                }
            }

            string name = entity.NameLongSet;
            // As with spec names: empty means cut-first-30, while any value other than the three
            // listed shows NoSet.
            if (string.IsNullOrEmpty(name))
            {
                rdbNameCutFisrt30.Checked = true;
            }
            else
            {
                switch (name)
                {
                    case "NoSet":
                        rdbNameNoSet.Checked = true;
                        break;
                    case "CutFisrt30":
                        rdbNameCutFisrt30.Checked = true;
                        break;
                    case "CutEnd30":
                        rdbNameCutEnd30.Checked = true;
                        break;
                    default:
                        rdbNameNoSet.Checked = true;
                        break;
                }
            }

            string shipment = entity.ShipmentLimitSecond;
            // Values are seconds: 86400 is 24 × 3600, which is 24 hours, and 172800 is 48 hours.
            // Anything else, including empty, selects 48 hours.
            if (string.IsNullOrEmpty(shipment))
            {
                rdb48H.Checked = true;
            }
            else
            {
                switch (shipment)
                {
                    case "86400":
                        rdb24H.Checked = true;
                        break;
                    case "172800":
                        rdb48H.Checked = true;
                        break;
                    default:
                        rdb48H.Checked = true;
                        break;
                }
            }

            // Both buttons are set from the flag: PC when it is true, mobile otherwise.
            rdbUsePcPrice.Checked = entity.useTBPCPrice;
            rdbUserMobilePrice.Checked = !entity.useTBPCPrice;
            ckbSetXiangqingNum.Checked = entity.useXiangqingNum;
            txbSetXiangqingNum.Text = entity.XiangqingNum.ToString();

            // The image path and position are restored only for an image mark, and the text only
            // for a text mark. Data belonging to the other type stays in the entity but is not
            // shown.
            string lunbo = entity.LunboImageMarkType;
            if (string.IsNullOrEmpty(lunbo))
            {
                rdbLunboMarkNoSet.Checked = true;
            }
            else
            {
                switch (lunbo)
                {
                    case "LunboNoSet":
                        rdbLunboMarkNoSet.Checked = true;
                        break;
                    case "LunboImageMark":
                        rdbLunboImageMark.Checked = true;
                        // When LunboImageLocation matches none of the four corner values, the
                        // selection made by InitLocation is not restored by this assignment.
                        var path = entity.LunboImageMarkPath;
                        txtLunboImageMarkPath.Text = path;
                        cmbLbLocation.SelectedValue = entity.LunboImageLocation;
                        break;
                    case "LunboTextMark":
                        rdbLunboTextMark.Checked = true;
                        var text = entity.LunboTextMarkValue;
                        txtLunboTextMarkValue.Text = text;
                        break;
                    default:
                        rdbLunboMarkNoSet.Checked = true;
                        break;
                }
            }

            string lunboXq = entity.XiangqingImageMarkType;
            if (string.IsNullOrEmpty(lunboXq))
            {
                rdbXiangqingMarkNoSet.Checked = true;
            }
            else
            {
                switch (lunboXq)
                {
                    case "XiangqingNoSet":
                        rdbXiangqingMarkNoSet.Checked = true;
                        break;
                    case "XiangqingImageMark":
                        rdbXiangqingImageMark.Checked = true;
                        var path = entity.XiangqingImageMarkPath;
                        txtXiangqingImageMarkPath.Text = path;
                        cmbXqLocation.SelectedValue = entity.XiangqingImageLocation;
                        break;
                    case "XiangqingTextMark":
                        rdbXiangqingTextMark.Checked = true;
                        var text = entity.XiangqingTextMarkValue;
                        txtXiangqingTextMarkValue.Text = text;
                        break;
                    default:
                        rdbXiangqingMarkNoSet.Checked = true;
                        break;
                }
            }

            


            var sku = entity.SkuMultiple;
            // Only the exact string "NotSet" turns off automatic handling; any other value,
            // including null, selects it.
            if (sku == "NotSet")
            {
                rdbMultipleNotSet.Checked = true;
            }
            else
            {
                rdbMultipleSet.Checked = true;
            }

            string skuType = entity.SkuMultipleSetType;
            // Off-sale of low-priced SKUs is the default for any value other than
            // "OffSaleHighSku".
            if (skuType == "OffSaleLowSku")
            {
                rdbOffSaleLowSku.Checked = true;
            }
            else if (skuType == "OffSaleHighSku")
            {
                rdbOffSaleHighSku.Checked = true;
            }
            else
            {
                rdbOffSaleLowSku.Checked = true;
            }

            // Only "NumLimit" selects automatic handling of the spec count limit; every other
            // value shows "not processed".
            string num = entity.SkuNumLimitSet;
            if (num == "NumLimit")
            {
                rdbNumLimit.Checked = true;
            }
            else
            {
                rdbNumLimitNotSet.Checked = true;
            }


            string mdCount = entity.GroupNum;
            txtgroupNum.Text = mdCount;

            // Selects the goods type a second time, after InitGoodsType already did. With a null
            // ItemGoodsType this assignment does not fall back to "1" the way InitGoodsType does.
            cmbGoodsType.SelectedValue = entity.ItemGoodsType;

            if (!string.IsNullOrEmpty(entity.Countryid))
            {
                cmbCountry.SelectedValue = entity.Countryid;
            }

            ckbCatchVideo.Checked = entity.IsCatchVideo;
            ckbJinghanliang.Checked = entity.IsUsingJinghanliang;
            txbTwoPiecesDiscount.Text = entity.TwoPiecesDiscount;

            // "Name" and "Custom" pick their buttons; anything else, including null, selects
            // generation from properties, which btnOK_Click saves as "Prop".
            string descBy = entity.DescType;
            if (descBy == "Name")
            {
                rdbDescByName.Checked = true;
            }
            else if (descBy == "Custom")
            {
                rdbDescBySet.Checked = true;
            }
            else
            {
                rdbDescByProp.Checked = true;
            }

            // Only "18" selects the 18-character length; any other value shows 30.
            if (entity.SpecNum == "18")
            {
                rdbspec18.Checked = true;
            }
            else
            {
                rdbspec30.Checked = true;
            }

            ckbKeepLowSku.Checked = entity.KeepLowSku;
            ckbUpdateLowSkuNum.Checked = entity.CkbUpdateLowSkuNum;
            txbLowSkuNum.Text = entity.txbLowSkuNum;

            ckbHuoHaoEmpty.Checked = entity.HuohaoEmpty;
            ckbTask.Checked = entity.IsStartTask;
            ckbEmptySkuOuterCode.Checked = entity.CkbEmptySkuOuterCode;
        }



        /// <summary>
        /// Validates the two price formulas, then builds a new CatchSetEntity from every control
        /// and saves its JSON into the stored settings record.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Both prices are linear in the group price, so the formulas are compared at base
            // prices 10 and 100. Example: single ×1 + 5 against market ×1.2 + 0 gives 15 ≥ 12 at
            // base 10, so it is rejected. Single ×1.1 + 0 against market ×1.2 + 0 gives 11 < 12
            // here and 110 < 120 below, so it passes.
            if ((10 * CommonUtil.DataConvert.ToDecimal(txbSingleMultipliedBy.Text) + CommonUtil.DataConvert.ToDecimal(txbSingleAddTo.Text))
                >= (10 * CommonUtil.DataConvert.ToDecimal(txbMarketMultipliedBy.Text) + CommonUtil.DataConvert.ToDecimal(txbMarketAddTo.Text)))
            {
                MessageBox.Show("当前价格设置有误，市场价必须大于单买价，请核实价格设置");
                return;
            }
            // Second check point. Two lines that differ only in slope can cross between the two
            // points. Example: single ×1 + 5 against market ×1.1 + 0 gives 15 ≥ 11 at base 10,
            // even though 105 < 110 at base 100.
            if ((100 * CommonUtil.DataConvert.ToDecimal(txbSingleMultipliedBy.Text) + CommonUtil.DataConvert.ToDecimal(txbSingleAddTo.Text))
                >= (100 * CommonUtil.DataConvert.ToDecimal(txbMarketMultipliedBy.Text) + CommonUtil.DataConvert.ToDecimal(txbMarketAddTo.Text)))
            {
                MessageBox.Show("当前价格设置有误，市场价必须大于单买价，请核实价格设置");
                return;
            }

            //保存抓取设置
            var info = pPWService.GetSettingInfo();
            // Built from scratch. Any CatchSetEntity field not assigned below keeps its type
            // default instead of the stored value; RemoveAndCatchValue is copied across explicitly
            // further down.
            var entity = new CatchSetEntity();
            entity.CatchThreadCount = CommonUtil.DataConvert.ToInt(txbThreadCount.Text);
            entity.SingleMultipliedBy = txbSingleMultipliedBy.Text;
            entity.SingleAddTo = txbSingleAddTo.Text;
            entity.MarketMultipliedBy = txbMarketMultipliedBy.Text;
            entity.MarketAddTo = txbMarketAddTo.Text;
            entity.CkbCatchPostfee = ckbCatchPostfee.Checked;
            entity.AlbbConsign = chkCatchAlbbConsign.Checked;

            // Always saved as "image"; the radio buttons for this setting are not read.
            entity.XiangqingSet = "image";

            entity.ImgPath = txbImgPath.Text;
            entity.VideoPath = txbVideoPath.Text;
            entity.Ckb7Day = ckb7Day.Checked;
            entity.CkbIsFolt = ckbIsFolt.Checked;
            entity.CkbIsSecondHand = ckbIsSecondHand.Checked;
            entity.CkbIsQuanguolianbao = ckbIsQuanguolianbao.Checked;
            entity.CkbIsBadfruit = ckbIsBadfruit.Checked;
            entity.CheckGoodRepeat = chkCheckGoodRepeat.Checked;
            entity.CkbIsDelFirstLunbo = ckbIsDelFirstLunbo.Checked;
            entity.CkbIsDelEndLunbo = ckbIsDelEndLunbo.Checked;
            entity.CkbIsDelFirstXiangqing = ckbIsDelFirstXiangqing.Checked;
            entity.CkbIsDelEndXiangqing = ckbIsDelEndXiangqing.Checked;
            entity.CkbAddlunboTo10 = ckbAddlunboTo10.Checked;
            entity.ZhutuIndex = txtZhutuIndex.Text;
            entity.CkbUpSetLunboIndex = ckUpSetLunBoIndex.Checked;
            entity.DelXQImgNum = txbDelXQImgNum.Text;
            entity.DelXQImgEndNum = txbDelXQImgNumEnd.Text;
            entity.MaxImgWidthPx = txbMaxImgWidthPx.Text;
            entity.MaxImgHeightPx = txbMaxImgHeightPx.Text;
            // Each radio group is written as the string that InitData2UI reads back. If no button
            // in a group is checked, that field keeps its default.
            if (rdbKucunNoSet.Checked)
            {
                entity.KucunSet = "NoSet";
            }
            else if (rdbKucunAllSet.Checked)
            {
                entity.KucunSet = "AllSet";
            }
            else if (rdbKucunMoreSet.Checked)
            {
                entity.KucunSet = "MoreSet";
            }
            else if (rdbKucunLessSet.Checked)
            {
                entity.KucunSet = "LessSet";
            }
            entity.KucunAllSetNum = txbKucunAllSetNum.Text;
            entity.KucunMoreNum = txbKucunMoreNum.Text;
            entity.KucunMoreSetNum = txbKucunMoreSetNum.Text;
            entity.KucunLessNum = txbKucunLessNum.Text;
            entity.KucunLessSetNum = txbKucunLessSetNum.Text;
            if (rdbSpecNoSet.Checked)
            {
                entity.SpecLongSet = "NoSet";
            }
            else if (rdbSpecCutFisrt18.Checked)
            {
                entity.SpecLongSet = "CutFisrt18";
            }
            else if (rdbSpecCutEnd18.Checked)
            {
                entity.SpecLongSet = "CutEnd18";
            }
            entity.CkbSpecSetRandom = ckbSpecSetRandom.Checked;

            // Stored as "Fen", "Jiao" or "Yuan", matching the three rounding choices in panel5.
            if (rdbPriceFen.Checked)
            {
                entity.PriceSet = "Fen";
            }
            else if (rdbPriceJiao.Checked)
            {
                entity.PriceSet = "Jiao";
            }
            else if (rdbPriceYuan.Checked)
            {
                entity.PriceSet = "Yuan";
            }

            if (rdbNameNoSet.Checked)
            {
                entity.NameLongSet = "NoSetNoSet";
            }
            else if (rdbNameCutFisrt30.Checked)
            {
                entity.NameLongSet = "CutFisrt30";
            }
            else if (rdbNameCutEnd30.Checked)
            {
                entity.NameLongSet = "CutEnd30";
            }
            // Seconds again: 24 hours is 86400 and 48 hours is 172800, the same values InitData2UI
            // switches on.
            if (rdb24H.Checked)
            {
                entity.ShipmentLimitSecond = "86400";
            }
            else if (rdb48H.Checked)
            {
                entity.ShipmentLimitSecond = "172800";
            }

            if (rdbUsePcPrice.Checked)
            {
                entity.useTBPCPrice = true;
            }
            else if (rdbUserMobilePrice.Checked)
            {
                entity.useTBPCPrice = false;
            }

            entity.useXiangqingNum = ckbSetXiangqingNum.Checked;
            entity.XiangqingNum = txbSetXiangqingNum.Text;

            // Path and position are written only for an image mark, and the text only for a text
            // mark. The fields of an unchosen mark type stay null in the new entity.
            if (rdbLunboMarkNoSet.Checked)
            {
                entity.LunboImageMarkType = "LunboNoSet";
            }
            else if (rdbLunboImageMark.Checked)
            {
                entity.LunboImageMarkType = "LunboImageMark";
                var path = txtLunboImageMarkPath.Text;
                entity.LunboImageMarkPath = path;
                // InitLocation selects index 0, so the combo box normally has a value here even
                // when the user never opened it.
                entity.LunboImageLocation = cmbLbLocation.SelectedValue.ToString();
            }
            else if (rdbLunboTextMark.Checked)
            {
                entity.LunboImageMarkType = "LunboTextMark";
                var text = txtLunboTextMarkValue.Text;
                entity.LunboTextMarkValue = text;
            }

            if (rdbXiangqingMarkNoSet.Checked)
            {
                entity.XiangqingImageMarkType = "XiangqingNoSet";
            }
            if (rdbXiangqingImageMark.Checked)
            {
                entity.XiangqingImageMarkType = "XiangqingImageMark";
                var path = txtXiangqingImageMarkPath.Text;
                entity.XiangqingImageMarkPath = path;
                entity.XiangqingImageLocation = cmbXqLocation.SelectedValue.ToString();
            }
            else if (rdbXiangqingTextMark.Checked)
            {
                entity.XiangqingImageMarkType = "XiangqingTextMark";
                var text = txtXiangqingTextMarkValue.Text;
                entity.XiangqingTextMarkValue = text;
            }


            // Anything other than "not processed" is saved as "MultipleSet", and InitData2UI reads
            // every value except "NotSet" back as automatic.
            if (rdbMultipleNotSet.Checked)
            {
                entity.SkuMultiple = "NotSet";
            }
            else
            {
                entity.SkuMultiple = "MultipleSet";
            }

            if (rdbOffSaleLowSku.Checked)
            {
                entity.SkuMultipleSetType = "OffSaleLowSku";
            }
            else if (rdbOffSaleHighSku.Checked)
            {
                entity.SkuMultipleSetType = "OffSaleHighSku";
            }


            // InitData2UI treats every value other than "NumLimit" as not processed, so the exact
            // string saved for the off case is not matched on load.
            if (rdbNumLimitNotSet.Checked)
            {
                entity.SkuNumLimitSet = "NotSetNotSet";
            }
            else
            {
                entity.SkuNumLimitSet = "NumLimit";
            }
            var grNumValue = txtgroupNum.Text;
            entity.GroupNum = grNumValue;

            // Each combo value is saved only when something is selected; otherwise the field stays
            // null and InitData2UI's defaults apply on the next load.
            if (cmbGoodsType.SelectedValue != null)
            {
                string goodsType = cmbGoodsType.SelectedValue.ToString();
                entity.ItemGoodsType = goodsType;
            }
            if (cmbCountry.SelectedValue != null)
            {
                string wareHouse = cmbCountry.SelectedValue.ToString();
                entity.Countryid = wareHouse;
            }
            if (cmbWareHouse.SelectedValue != null)
            {
                string wareHouse = cmbWareHouse.SelectedValue.ToString();
                entity.ItemWareHouse = wareHouse;
            }

            // Passing the text through an int and back stores the discount as an integer string;
            // for example "95" is saved as "95". The label allows 0–100, with 0 meaning no
            // discount.
            entity.TwoPiecesDiscount = CommonUtil.DataConvert.ToString(CommonUtil.DataConvert.ToInt(txbTwoPiecesDiscount.Text));
            entity.IsCatchVideo = ckbCatchVideo.Checked;
            entity.IsUsingJinghanliang = ckbJinghanliang.Checked;
            if (rdbDescByName.Checked)
            {
                entity.DescType = "Name";
            }
            else if (rdbDescBySet.Checked)
            {
                entity.DescType = "Custom";
            }
            else
            {
                entity.DescType = "Prop";
            }

            if (rdbspec18.Checked)
            {
                entity.SpecNum = "18";
            }
            else
            {
                entity.SpecNum = "30";
            }

            // RemoveAndCatchValue has no control on this form, so it is taken from the currently
            // stored JSON to keep it unchanged. A null deserialization result stores false.
            CatchSetEntity setEntity = Newtonsoft.Json.JsonConvert.DeserializeObject<CatchSetEntity>(pPWService.GetSettingInfo().Value);
            if (setEntity != null)
            {
                entity.RemoveAndCatchValue = setEntity.RemoveAndCatchValue;
            }
            else
            {
                entity.RemoveAndCatchValue = false;
            }
            entity.KeepLowSku = ckbKeepLowSku.Checked;
            entity.CkbUpdateLowSkuNum = ckbUpdateLowSkuNum.Checked;
            entity.txbLowSkuNum = txbLowSkuNum.Text;

            entity.LowSKUMultipliedBy = txbLowSKUMultipliedBy.Text;
            entity.LowSKUAddBy = txbLowSKUAddBy.Text;

            entity.CkbEmptySkuOuterCode = ckbEmptySkuOuterCode.Checked;
            entity.HuohaoEmpty = ckbHuoHaoEmpty.Checked;
            entity.IsStartTask = ckbTask.Checked;
            
            // The whole entity replaces the record's Value, and Modifytime is stamped with the
            // local time before the service saves the record.
            string josn = Newtonsoft.Json.JsonConvert.SerializeObject(entity);
            info.Value = josn;
            info.Modifytime = DateTime.Now;
            pPWService.SavePddItemSettingInfo(info);
            MessageBox.Show("保存成功！");
        }

        /// <summary>
        /// Wired to the close button. It closes the form without saving.
        /// </summary>
        private void btnShopSet_Click(object sender, EventArgs e)
        {
            
            Close();
        }

        //打开预设属性
        private void btnPreSetProperty_Click(object sender, EventArgs e)
        {
            // Opened modally, so this form waits until the properties dialog closes. The false
            // argument is passed to PreSetPropertyView unchanged.
            PreSetPropertyView view = new PreSetPropertyView(false);
            view.ShowDialog();
        }

        //打开设置关键词
        private void btnKeyWordSet_Click(object sender, EventArgs e)
        {
            KeyWordSetView view = new KeyWordSetView();
            view.ShowDialog();
        }

        /// <summary>
        /// Keeps the carousel text-mark box editable only while the text-mark option is selected.
        /// </summary>
        private void rdbLunboTextMark_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbLunboTextMark.Checked)
            {
                txtLunboTextMarkValue.Enabled = true;
            }
            else
            {
                txtLunboTextMarkValue.Enabled = false;
            }
        }

        /// <summary>
        /// Lets the user pick the image cache folder. Cancelling leaves the current text unchanged,
        /// and the new path is saved only when OK is pressed on this form.
        /// </summary>
        private void btnChangeImgePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();//创建文件夹用于选择文件路径    
            dialog.Description = "请选择文件路径";//对话框描述
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txbImgPath.Text = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// Picks the carousel watermark image. Multiselect is on, but only FileName, the first
        /// selected file, goes into the path box.
        /// </summary>
        private void btnLunboMarkImage_Click(object sender, EventArgs e)
        {
            //新建打开文件对话框
            OpenFileDialog openfd = new OpenFileDialog();
            //判断是否可以选择多个文件
            openfd.Multiselect = true;
            openfd.Title = "请选择文件";
            openfd.Filter = "所有文件(*.*)|*.*";
            //当点击对话框中的“确定”按钮时
            if (openfd.ShowDialog() == DialogResult.OK)
            {
                //获得打开文件的路径
                txtLunboImageMarkPath.Text = openfd.FileName;
            }
        }

        /// <summary>
        /// Same as btnLunboMarkImage_Click, but for the detail-image watermark path; again only the
        /// first selected file is kept.
        /// </summary>
        private void btnXiangqingMarkImage_Click(object sender, EventArgs e)
        {
            //新建打开文件对话框
            OpenFileDialog openfd = new OpenFileDialog();
            //判断是否可以选择多个文件
            openfd.Multiselect = true;
            openfd.Title = "请选择文件夹";
            openfd.Filter = "所有文件(*.*)|*.*";
            //当点击对话框中的“确定”按钮时
            if (openfd.ShowDialog() == DialogResult.OK)
            {
                //获得打开文件的路径
                txtXiangqingImageMarkPath.Text = openfd.FileName;
            }
        }



        /// <summary>
        /// Enables or hides the country and warehouse lists to suit the selected goods type, and
        /// reloads them from the API when they are needed.
        /// </summary>
        private void cmbGoodsType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbGoodsType.SelectedValue != null)
            {
                // Types "1", "19" and "20" need neither a country nor a warehouse. Every other
                // value, including the "-1" placeholder, enables the country list.
                if (cmbGoodsType.SelectedValue.ToString() == "1" || cmbGoodsType.SelectedValue.ToString() == "19" || cmbGoodsType.SelectedValue.ToString() == "20")
                {
                    cmbCountry.Enabled = false;
                    cmbWareHouse.Visible = false;
                }
                else
                {
                    cmbCountry.Enabled = true;
                    // Refetches countries on every qualifying change, then reselects the stored
                    // Countryid when there is one.
                    InitCountry(currentShopId);
                    // Only type "3" uses a bonded warehouse. The warehouse list is shown and
                    // reloaded for it and hidden for the others.
                    if (cmbGoodsType.SelectedValue.ToString() == "3")
                    {
                        cmbWareHouse.Visible = true;
                        InitWareHouse();
                    }
                    else
                    {
                        cmbWareHouse.Visible = false;
                    }
                }
            }
        }

        private void btnKaquan_Click(object sender, EventArgs e)
        {
            KaquanView v = new KaquanView();
            v.ShowDialog();
        }

        private void btnChangeVideoPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();//创建文件夹用于选择文件路径    
            dialog.Description = "请选择文件路径";//对话框描述
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txbVideoPath.Text = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// After confirmation, clears both cache folders through a progress-bar wrapper. The done
        /// message is shown whatever ClearImage returns.
        /// </summary>
        private void btnClearImg_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("您确定要清除图片缓存吗?清除后未上传的商品将无法上传。", "操作提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // ClearImage is passed as a callback with an empty argument array. It takes no
                // arguments and reads the folder paths from the text boxes.
                ExcuteUseProgessBar.Excute("清理缓存", false, ClearImage, new object[0]);
                MessageBox.Show("清理完毕！");
            }
        }

        /// <summary>
        /// Empties the image folder and then the video folder by deleting each recursively and
        /// recreating it empty. It uses the paths currently typed in the boxes, not the saved ones.
        /// Returns true on success; any exception is logged and returns false.
        /// </summary>
        private object ClearImage(object[] pas)
        {
            try
            {
                string imgPath = txbImgPath.Text;
                // A folder that does not exist is skipped, not created.
                if (Directory.Exists(imgPath))
                {
                    Directory.Delete(imgPath, true);
                    Directory.CreateDirectory(imgPath);
                }
                imgPath = txbVideoPath.Text;
                if (Directory.Exists(imgPath))
                {
                    Directory.Delete(imgPath, true);
                    Directory.CreateDirectory(imgPath);
                }
                return true;

            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                return false;
            }

        }

        /// <summary>
        /// All five owner-drawn combo boxes hand painting to the same CommonHelper.CmbDrawItem
        /// routine.
        /// </summary>
        private void cmbCountry_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbWareHouse_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbLbLocation_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbXqLocation_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbGoodsType_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void btnSetDesc_Click(object sender, EventArgs e)
        {
            GoodDescSetView v = new GoodDescSetView();
            v.ShowDialog();
        }

        /// <summary>
        /// Opens an embedded browser at a login page, waits for the modal dialog to close, and
        /// writes any cookie string the browser reported to a text file in the application
        /// directory.
        /// </summary>
        private void btnLogin17_Click(object sender, EventArgs e)
        {
            string cookieCode = "";
            string CookiePath = AppConfig.CurrentDomainDirectory + "\\17cookie.txt";

            CefWebBrowser.CefWebBrowserBYCookies cefWebBrowser = new CefWebBrowser.CefWebBrowserBYCookies();//调用CefWebBrowserBYCookies通过Cookies登录并获得Cookies信息
            string url = "https://pp.17zwd.com/login"; //登录地址
            // Cleared before the dialog opens, so a cookie left over from an earlier login cannot
            // be written to this file.
            cookie = "";

            // WithCookies17 is the callback that stores the cookie string in the cookie field.
            cefWebBrowser.InitView(WithCookies17, null, url, "https://vip.17zwd.com/", null, "17zwd.com", 1000);//初始化CefWebBrowserBYCookies控件，其中WithCookies17返回获取的Cookies信息
            cefWebBrowser.TopMost = true;
            cefWebBrowser.ShowDialog();
            Thread.Sleep(500);

            // Nothing is written when the callback never ran or reported an empty string, so the
            // file from any earlier login stays as it was.
            if (!string.IsNullOrEmpty(cookie))
            {
                cookieCode = cookie;

                if (!File.Exists(CookiePath))//判断该文件是否存在，如果不存在则创建
                {
                    FileStream fs1 = new FileStream(CookiePath, FileMode.Create, FileAccess.Write);//创建写入文件       
                    fs1.Close();
                }

                if (File.Exists(CookiePath))
                {
                    // StreamWriter with only a path overwrites the file, so the file always holds
                    // just the latest cookie string.
                    StreamWriter writer = new StreamWriter(CookiePath);//创建写入流对象,以覆盖的方式
                    writer.Write(cookieCode);//写入要存储的内容
                    writer.Close();//关闭写入流
                }
            }
        }

        /// <summary>
        /// The callback shared by all three login handlers. It just records the last string it
        /// received.
        /// </summary>
        private void WithCookies17(string json)//用于获得Cookies信息
        {
            cookie = json;
        }

        /// <summary>
        /// After confirmation, clears only the video cache folder. The done message is shown
        /// whatever ClearVideo returns.
        /// </summary>
        private void btnClearVideo_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("您确定要清除视频缓存吗?", "操作提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                ExcuteUseProgessBar.Excute("清理缓存", false, ClearVideo, new object[0]);
                MessageBox.Show("清理完毕！");
            }
        }

        /// <summary>
        /// Deletes and recreates the folder named in the video path box. Unlike ClearImage it does
        /// not check that the folder exists first, so an exception from a missing folder is logged
        /// and false is returned.
        /// </summary>
        private object ClearVideo(object[] pas)
        {
            try
            {
                string imgPath = txbVideoPath.Text;
                Directory.Delete(imgPath, true);
                Directory.CreateDirectory(imgPath);
                return true;

            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                return false;
            }

        }

        /// <summary>
        /// Same flow as btnLogin17_Click, written to wsycookie.txt. It shares the cookie field,
        /// which is cleared before the browser opens.
        /// </summary>
        private void btnLoginWSY_Click(object sender, EventArgs e)
        {
            string cookieCode = "";
            string CookiePath = AppConfig.CurrentDomainDirectory + "\\wsycookie.txt";

            CefWebBrowser.CefWebBrowserBYCookies cefWebBrowser = new CefWebBrowser.CefWebBrowserBYCookies();//调用CefWebBrowserBYCookies通过Cookies登录并获得Cookies信息
            string url = "https://www.wsy.com/member/login.htm?f=top&redirectURL=http%3A%2F%2Fwww.wsy.com%2F"; //登录地址
            cookie = "";

            cefWebBrowser.InitView(WithCookies17, null, url, "", null, "", 1000);//初始化CefWebBrowserBYCookies控件，其中WithCookies17返回获取的Cookies信息
            cefWebBrowser.TopMost = true;
            cefWebBrowser.ShowDialog();
            Thread.Sleep(500);

            if (!string.IsNullOrEmpty(cookie))
            {
                cookieCode = cookie;

                if (!File.Exists(CookiePath))//判断该文件是否存在，如果不存在则创建
                {
                    FileStream fs1 = new FileStream(CookiePath, FileMode.Create, FileAccess.Write);//创建写入文件       
                    fs1.Close();
                }

                if (File.Exists(CookiePath))
                {
                    StreamWriter writer = new StreamWriter(CookiePath);//创建写入流对象,以覆盖的方式
                    writer.Write(cookieCode);//写入要存储的内容
                    writer.Close();//关闭写入流
                }
            }
        }

        /// <summary>
        /// Same flow as btnLogin17_Click with a different login page and its own cookie file. It
        /// also clears and reuses the shared cookie field through WithCookies17.
        /// </summary>
        private void btnLoginJD_Click(object sender, EventArgs e)
        {
            string cookieCode = "";
            string CookiePath = AppConfig.CurrentDomainDirectory + "\\JDcookie.txt";

            CefWebBrowser.CefWebBrowserBYCookies cefWebBrowser = new CefWebBrowser.CefWebBrowserBYCookies();//调用CefWebBrowserBYCookies通过Cookies登录并获得Cookies信息
            string url = "https://passport.jd.com/new/login.aspx?ReturnUrl=https%3A%2F%2Fwww.jd.com%2F"; //登录地址
            cookie = "";

            cefWebBrowser.InitView(WithCookies17, null, url, "", null, "", 1000);//初始化CefWebBrowserBYCookies控件，其中WithCookies17返回获取的Cookies信息
            cefWebBrowser.TopMost = true;
            cefWebBrowser.ShowDialog();
            Thread.Sleep(500);

            if (!string.IsNullOrEmpty(cookie))
            {
                cookieCode = cookie;

                if (!File.Exists(CookiePath))//判断该文件是否存在，如果不存在则创建
                {
                    FileStream fs1 = new FileStream(CookiePath, FileMode.Create, FileAccess.Write);//创建写入文件       
                    fs1.Close();
                }

                if (File.Exists(CookiePath))
                {
                    StreamWriter writer = new StreamWriter(CookiePath);//创建写入流对象,以覆盖的方式
                    writer.Write(cookieCode);//写入要存储的内容
                    writer.Close();//关闭写入流
                }
            }
        }
    }
}
