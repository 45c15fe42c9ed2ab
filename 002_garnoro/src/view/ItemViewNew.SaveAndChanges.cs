/*
 * Turns what the user edited in the item form into Item, ItemImgList, PropertiesList and SkuList,
 * and hands them to itemService.SaveItem. It also holds the form's button, combo and tab handlers,
 * plus the SKU grid helpers. Opening the spec, picture or property tab sets a flag. When the save
 * runs, those flags decide whether SKUs, images and properties are rebuilt from the tab controls
 * or saved as already held. The spec and property tabs reload their controls only when the
 * effective category id differs from the one stored in cat_sku_id or cat_val_id. Both the save and
 * the batch-apply handler call CheckGroupPrices, and the save stops if it returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CCWin;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Drawing;
using CommonUtil;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;
using PDDSDK.Response;
using PDDSDK.Request;


namespace garnoro.view
{
    /// <summary>
    /// 编辑、新建商品视图
    /// </summary>
    public partial class ItemViewNew : Skin_Mac
    {
        /// <summary>
        /// 打开过规格、图片、属性页签后，保存时才按页签内容重建SKU、图片、属性
        /// </summary>
        private bool hasModifiedSku = false;
        /// <summary>
        /// Both flags are set to true only in tabControl1_SelectedIndexChanged. btnOk_Click reads
        /// them to choose between rebuilding ItemImgList and the non-sale entries of PropertiesList
        /// from the tab controls, or keeping the lists already held.
        /// </summary>
        private bool hasModifiedImgInfo = false;
        private bool hasModifiedProp = false;

        /// <summary>
        /// 规格页、属性页最后加载的类目
        /// </summary>
        private string cat_sku_id = "";
        /// <summary>
        /// These hold the category id the spec tab and the property tab last loaded. They start
        /// empty, so the first visit with a valid category always loads, and later visits reload
        /// only when the category id has changed.
        /// </summary>
        private string cat_val_id = "";

        /// <summary>
        /// Fills the bonded-warehouse combo with one Bean (name, key) per warehouse returned for
        /// the shop. If any level of the response is null, the combo is drawn with an empty list.
        /// The selection is then restored from the user config, falling back to "0".
        /// </summary>
        private void BindBondedWarehouse(int shopid)
        {
            var iwr = new pddMallInfoBondedWarehouseGetRequest();//请求参数实体
            var response = APIUtil.pddMallInfoBondedWarehouseGet(iwr, shopid);//向拼多多商家发起请求
            IList<Bean> beans = new List<Bean>();

            if (response != null && response.mall_info_bonded_warehouse_get_response != null && response.mall_info_bonded_warehouse_get_response.info_list != null)
            {
                foreach (BondedWarehouseInfo ware in response.mall_info_bonded_warehouse_get_response.info_list)
                {
                    beans.Add(new Bean(ware.bonded_warehouse_name, ware.bonded_warehouse_key));
                }
            }

            cmbWareHouse.DrawPanel(beans);
            // The last warehouse is read from the "item"/"itemwarehouse" user setting. An empty or
            // missing value selects "0".
            string warehouse = ConfigUtil.GetUserConfig("item", "itemwarehouse");
            cmbWareHouse.SelectedValue = string.IsNullOrEmpty(warehouse) ? "0" : warehouse;


        }

        #region 按键事件
        /// <summary>
        /// 添加图片按钮点击事件
        /// </summary>
        private void btnAddImg_Click(object sender, EventArgs e)
        {
            // Adds an empty 160x200 picture slot to the carousel panel. It wires the slot's
            // delete, preview and move-left/right events to the shared handlers, so the panel
            // order (which becomes ImgIndex on save) can be changed later.
            ItemControl.PicControlNew ctl = new ItemControl.PicControlNew();
            ctl.SetWidth(160);
            ctl.SetHeight(200);
            ctl.SetLocation("");
            ctl.picDelClicked += gota_Click;
            ctl.picBoxClicked += picShow_DoubleClick;
            ctl.btnToLeftClicked += btnUp_Click;
            ctl.btnToRightClicked += btnDown_Click;
            flPanelLunbo.Controls.Add(ctl);
        }

        /// <summary>
        /// 保存商品
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // SKU validation and rebuilding run only after the spec tab has been opened, because
            // opening it is what sets hasModifiedSku. Otherwise the SkuList already held is
            // saved unchanged.
            if (hasModifiedSku)
            {
                // The group prices are checked against the original price (CheckGroupPrices) first. If
                // that fails, the save stops before any field of item has been changed.
                if (!CheckGroupPrices())
                {
                    return;
                }
                // Every SKU row must have a group price strictly below its single price. Failing
                // rows turn red and passing rows are reset to black, so marks from an earlier
                // attempt clear. Example: group 10, single 10 gives 10 >= 10, so the row is red
                // and the save stops.
                bool priceok = true;
                foreach (DataGridViewRow row in dgvSku.Rows)
                {
                    if (CommonUtil.DataConvert.ToDecimal(row.Cells["团购价"].Value) >= CommonUtil.DataConvert.ToDecimal(row.Cells["单买价"].Value))
                    {
                        row.DefaultCellStyle.ForeColor = Color.Red;
                        priceok = false;
                    }
                    else
                    {
                        row.DefaultCellStyle.ForeColor = Color.Black;
                    }
                }
                if (priceok == false)
                {
                    MessageBox.Show("部分sku单买价小于团购价，请修改后再进行保存");
                    return;
                }

            }
            // The shop is checked before any field of Item is assigned, so a bad selection leaves
            // Item untouched.
            int shopId = CommonUtil.DataConvert.ToInt(cmbShop.SelectedValue);
            if (shopId <= 0)
            {
                MessageBox.Show("店铺选择错误");
                return;
            }
            this.Item.Shopid = shopId;

            this.Item.CostTemplateId = CommonUtil.DataConvert.ToString(cmbTemplate.SelectedValue);
            // The delivery-time radio buttons map to seconds: 24h = 86400, 48h = 172800, 7 days =
            // 604800. If none is checked, the value already on Item is kept. The pre-sale branch
            // below may overwrite it.
            if (rdb24H.Checked)
            {
                this.Item.ShipmentLimitSecond = "86400";//上架时间具体数值，单位：s(秒)
            }
            else if (rdb48H.Checked)
            {
                this.Item.ShipmentLimitSecond = "172800";//上架时间具体数值，单位：s(秒)
            }
            else if (rdb7Day.Checked)
            {
                this.Item.ShipmentLimitSecond = "604800";//上架时间具体数值，单位：s(秒)
            }
            // The discount text is passed through an integer conversion and back, so the stored
            // value is the integer form of what was typed.
            this.Item.TwoPiecesDiscount = CommonUtil.DataConvert.ToString(CommonUtil.DataConvert.ToInt(this.txbTwoPiecesDiscount.Text));
            this.Item.GoodsName = this.txbItemName.Text;
            this.Item.GoodsDesc = this.txbItemDesc.Text;
            this.Item.GoodsType = CommonUtil.DataConvert.ToString(cmbGoodsType.SelectedValue);
            this.Item.CountryId = CommonUtil.DataConvert.ToInt(cmbCountry.SelectedValue);
            this.Item.Warehouse = CommonUtil.DataConvert.ToString(cmbWareHouse.SelectedValue);//商品保税仓库，仅type=3 的商品必填
            this.Item.MarketPrice = this.txbMarketPrice.Text;
            this.Item.OutGoodsId = this.txbItemCode.Text;


            // The medical-device image replaces the stored value only when a location is set.
            // Otherwise the previous value stays.
            if (!string.IsNullOrEmpty(this.medicalDevicePic.ImageLocation))
            {
                this.Item.MedicalDevice = this.medicalDevicePic.ImageLocation;
            }
            if (this.rdbIsPreSale.Checked)
            {
                this.Item.IsPreSale = "true";
                this.Item.IsGroupPreSale = "false";
                // Dropping the time, adding one day and subtracting one second gives the last
                // second (23:59:59) of the picked day. The string format follows the current
                // culture's DateTime.ToString.
                this.Item.PreSaleTime = this.dtpresaleTime.Value.ToString("yyyy-MM-dd").ToDateTime().AddDays(1).AddSeconds(-1).ToString();
            }
            else if (rdbIsGroupPreSale.Checked)
            {
                this.Item.IsPreSale = "false";
                this.Item.IsGroupPreSale = "true";
                // For group pre-sale, the delivery time comes from cmbSendDay and overrides the
                // radio-button value set above, so this branch must stay after that block.
                this.Item.ShipmentLimitSecond = CommonUtil.DataConvert.ToString(this.cmbSendDay.SelectedValue);//成团后多少时间发货（当成团方式为预售成团时不能为-1）, {  "key":"172800",   "value":"2天"}
            }
            else
            {
                this.Item.IsPreSale = "false";
                this.Item.IsGroupPreSale = "false";
            }

            // Service-rule checkboxes are matched by control name and stored as the string form of
            // their Checked value. Non-checkbox controls and unknown names are ignored, so those
            // Item fields keep their earlier values.
            foreach (Control ctl in flPanelServer.Controls)
            {
                CheckBox chk = ctl as CheckBox;
                if (null != chk)
                {
                    switch (chk.Name)
                    {
                        case "badClaimCkb":
                            {
                                this.Item.BadFruitClaim = DataConvert.ToString(chk.Checked);
                            }
                            break;
                        case "foltRuleCkb":
                            {
                                this.Item.IsFolt = DataConvert.ToString(chk.Checked);
                            }
                            break;
                        case "quanGuoLianBaoRuleCkb":
                            {
                                this.Item.QuanGuoLianBao = DataConvert.ToString(chk.Checked);
                            }
                            break;
                        case "refundableRuleCkb":
                            {
                                this.Item.IsRefundable = DataConvert.ToString(chk.Checked);
                            }
                            break;
                        case "zhiHuanBuXiuRuleCkb":
                            {
                                this.Item.ZhiHuanBuXiu = DataConvert.ToString(chk.Checked);
                            }
                            break;
                        case "privacyDeliveryRuleCkb":
                            {
                                this.Item.PrivacyDelivery = DataConvert.ToString(chk.Checked);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // The image list is replaced entirely. Carousel slots get Type 1 and detail slots get
            // Type 2. ImgIndex restarts at 1 for each panel and follows the controls' order in the
            // panel. Controls that are not PicControlNew are skipped without using up an index.
            if (this.hasModifiedImgInfo)
            {
                this.ItemImgList = new List<ItemImg>();
                int index = 1;
                foreach (Control ctl in this.flPanelLunbo.Controls)
                {
                    PicControlNew pic = ctl as PicControlNew;
                    if (null != pic)
                    {
                        ItemImg img = new ItemImg();
                        img.ImgPath = pic.GetImg();
                        img.ImgIndex = index;
                        index++;
                        img.Type = 1;
                        this.ItemImgList.Add(img);//轮播图
                    }

                }

                index = 1;
                foreach (Control ctl in flPanelXiangqing.Controls)
                {
                    PicControlNew pic = ctl as PicControlNew;
                    if (null != pic)
                    {
                        ItemImg img = new ItemImg();
                        img.ImgPath = pic.GetImg();
                        img.ImgIndex = index;
                        index++;
                        img.Type = 2;
                        this.ItemImgList.Add(img);//详情图
                    }

                }
            }


            if (this.hasModifiedProp)
            {
                // Walks backwards so removing an element does not shift the next one past the
                // loop. Only non-sale properties (Issellprop 0) are dropped here; sale properties
                // are handled in the SKU block.
                for (int i = this.PropertiesList.Count - 1; i > -1; i--)
                {
                    if (this.PropertiesList[i].Issellprop == 0)
                    {
                        this.PropertiesList.Remove(this.PropertiesList[i]);
                    }
                }
                /*商品属性*/
                if (this.flpProperty.Controls != null)
                {
                    foreach (Control control in this.flpProperty.Controls)
                    {
                        // The controls are matched by exact full type name, so a subclass of one
                        // of these controls would match no branch and be skipped.
                        if (control.GetType().ToString() == "garnoro.view.ItemControl.textPropertyControl")
                        {
                            textPropertyControl ctl = control as textPropertyControl;

                            // A text property is saved only when its value is non-empty.
                            if (ctl != null && ctl.Property != null && !string.IsNullOrEmpty(ctl.GetValue()))
                            {
                                ItemPropertyInfo infoModel = new ItemPropertyInfo();
                                infoModel.Property_name = ctl.Property.name_alias;
                                // For control types 12 and 13, the value is lowercased and both
                                // "x" and "*" become commas. Example: "3X5*8" becomes "3,5,8". The
                                // example hint text is stripped from the unit.
                                if (ctl.Property.control_type == "12" || ctl.Property.control_type == "13")
                                {
                                    infoModel.Property_value = ctl.GetValue().ToLower().Replace("x", ",").Replace("*", ",");
                                    infoModel.Property_value_Unit = ctl.GetUnit().Replace("(例如长乘宽为3*5则填写为 3,5 )", "").Replace("(例如长乘宽为3*5*8则填写为 3,5,8 )", "");
                                }
                                else
                                {
                                    infoModel.Property_value = ctl.GetValue();
                                    infoModel.Property_value_Unit = ctl.GetUnit();
                                }
                                infoModel.Property_id = ctl.Property.id;
                                // Free text and dates have no value id, so "0" is stored.
                                infoModel.Property_valueid = "0";
                                infoModel.Issellprop = 0L;
                                infoModel.RefPid = ctl.Property.ref_pid;
                                this.PropertiesList.Add(infoModel);
                            }

                        }
                        else if (control.GetType().ToString() == "garnoro.view.ItemControl.dateTimePropertyControl")
                        {
                            dateTimePropertyControl ctl = control as dateTimePropertyControl;

                            // A date property is kept if it has no parent (empty or "0") or if its
                            // control is visible, so hidden dependent fields are left out. Its
                            // value is not checked for emptiness.
                            if (ctl != null && ctl.Property != null && (string.IsNullOrEmpty(ctl.Property.parent_id) || ctl.Property.parent_id == "0" || ctl.Visible))
                            {
                                ItemPropertyInfo infoModel = new ItemPropertyInfo();
                                infoModel.Property_name = ctl.Property.name_alias;
                                infoModel.Property_value = ctl.GetValue();
                                infoModel.Property_valueid = "0";
                                infoModel.Property_value_Unit = ctl.Property.value_unit;
                                infoModel.Property_id = ctl.Property.id;
                                infoModel.Issellprop = 0L;
                                infoModel.RefPid = ctl.Property.ref_pid;

                                this.PropertiesList.Add(infoModel);
                            }
                        }
                        else if (control.GetType().ToString() == "garnoro.view.ItemControl.cmbPropertyControl")
                        {
                            cmbPropertyControl ctl = control as cmbPropertyControl;
                            if (ctl != null && ctl.Property != null)
                            {
                                string value = ctl.GetValue();

                                // The combo value has the form "id:text". It is kept only with
                                // exactly two parts and an id other than "0". Example: "123:abc"
                                // gives valueid 123 and value abc. A text that itself contains a
                                // colon fails the two-part check and is dropped.
                                if (!string.IsNullOrEmpty(value) && value.Split(':').Length == 2 && value.Split(':')[0] != "0")
                                {
                                    ItemPropertyInfo infoModel = new ItemPropertyInfo();
                                    infoModel.Property_name = ctl.Property.name_alias;
                                    infoModel.Property_value = value.Split(':')[1];
                                    infoModel.Property_valueid = value.Split(':')[0];
                                    infoModel.Property_value_Unit = ctl.Property.value_unit;
                                    infoModel.Property_id = ctl.Property.id;
                                    infoModel.Issellprop = 0L;
                                    infoModel.RefPid = ctl.Property.ref_pid;
                                    this.PropertiesList.Add(infoModel);
                                }
                            }
                        }
                        else if (control.GetType().ToString() == "garnoro.view.ItemControl.ckbPropertyControl")
                        {
                            ckbPropertyControl ctl = control as ckbPropertyControl;
                            if (ctl != null && ctl.Property != null)
                            {
                                string value = ctl.GetValue();
                                if (!string.IsNullOrEmpty(value))
                                {
                                    // Checkbox values are ';'-separated "id:text" pairs, and each
                                    // valid pair becomes its own entry under the same Property_id.
                                    // Example: "1:a;2:b" adds two entries.
                                    string[] list = value.Split(';');
                                    foreach (string v in list)
                                    {
                                        if (!string.IsNullOrEmpty(v) && v.Split(':').Length == 2 && v.Split(':')[0] != "0")
                                        {
                                            ItemPropertyInfo infoModel = new ItemPropertyInfo();
                                            infoModel.Property_name = ctl.Property.name_alias;
                                            infoModel.Property_value = v.Split(':')[1];
                                            infoModel.Property_value_Unit = ctl.Property.value_unit;
                                            infoModel.Property_id = ctl.Property.id;
                                            infoModel.Property_valueid = v.Split(':')[0];
                                            infoModel.Issellprop = 0L;
                                            infoModel.RefPid = ctl.Property.ref_pid;
                                            this.PropertiesList.Add(infoModel);
                                        }
                                    }
                                }
                            }
                        }

                    }

                }
            }

            /*sku*/
            Dictionary<string, string> specGalleryDic = null;
            // Sale properties (Issellprop 1) are removed and then re-added from the checked values
            // of each SpecControl. When only the property tab was opened, the old sale properties
            // stay as they were.
            if (hasModifiedSku)
            {
                List<double> multiPrice = new List<double>();
                List<double> singlePrice = new List<double>();
                specGalleryDic = new Dictionary<string, string>();

                for (int i = this.PropertiesList.Count - 1; i > -1; i--)
                {
                    if (this.PropertiesList[i].Issellprop == 1)
                    {
                        this.PropertiesList.Remove(this.PropertiesList[i]);
                    }
                }
                foreach (Control control in this.flpSpec.Controls)
                {
                    SpecControl ctl = control as SpecControl;
                    if (ctl != null)
                    {
                        // The gallery maps from every spec control are merged into one dictionary.
                        // If a key repeats, the later control's entry replaces the earlier one.
                        var specGalleryDicTmp = new Dictionary<string, string>();
                        IList<ItemPropertyInfo> list = ctl.GetCheckedPropertyList(out specGalleryDicTmp);
                        foreach (var pair in specGalleryDicTmp.Keys)
                        {
                            specGalleryDic[pair] = specGalleryDicTmp[pair];
                        }
                        if (list != null)
                        {
                            IList<string> nameList = new List<string>();
                            foreach (ItemPropertyInfo prop in list)
                            {
                                // A spec value repeated within one spec control aborts the whole
                                // save. Changes already made to item and PropertiesList stay in
                                // memory.
                                if (nameList.Contains(prop.Property_value))
                                {
                                    MessageBox.Show("规格名称" + prop.Property_value + "重复,保存失败");
                                    return;
                                }
                                nameList.Add(prop.Property_value);
                                this.PropertiesList.Add(prop);
                            }

                        }
                    }
                }
                // One ItemSkuInfo is built per grid row, in row order. Prices, stock and on-sale
                // state are read from the named cells.
                IList<ItemSkuInfo> itemSkuInfos = new List<ItemSkuInfo>();
                foreach (DataGridViewRow row in dgvSku.Rows)
                {
                    ItemSkuInfo itemSku = new ItemSkuInfo();
                    string skupropertys = "";
                    /*判断是否有下拉和多选带出来的属性*/
                    List<string> spec_propertys = row.Tag as List<string>;
                    // The row Tag lists the property ids of the row's spec combination. They are
                    // joined with ":" with empty ids skipped, then the trailing colon is trimmed.
                    // Example: ["11","","22"] gives "11:22:", which becomes "11:22".
                    if (spec_propertys != null)
                    {
                        foreach (string i in spec_propertys)
                        {
                            if (!string.IsNullOrEmpty(i))
                            {
                                skupropertys = skupropertys + i + ":";
                            }
                        }
                    }

                    /*sku属性*/
                    itemSku.Propertyids = skupropertys.Trim(':');
                    if (CommonUtil.DataConvert.ToBoolean(row.Cells["是否上架"].Value))
                    {
                        itemSku.Is_onsale = 1;
                    }
                    else
                    {
                        itemSku.Is_onsale = 0;
                    }
                    itemSku.Quantity = CommonUtil.DataConvert.ToInt(row.Cells["库存"].Value);
                    itemSku.Multi_price = CommonUtil.DataConvert.ToDecimal(row.Cells["团购价"].Value);
                    itemSku.Single_price = CommonUtil.DataConvert.ToDecimal(row.Cells["单买价"].Value);
                    itemSku.OldPrice = CommonUtil.DataConvert.ToDecimal(row.Cells["sku原价"].Value);
                    // The SKU image path is read from the cell Tag, which
                    // dataGridView1_CellContentClick sets; the cell Value holds only the
                    // thumbnail.
                    itemSku.Thumb_url = CommonUtil.DataConvert.ToString(row.Cells["sku图"].Tag);
                    // Only trailing whitespace is removed from the merchant code. Leading spaces
                    // are kept.
                    itemSku.Out_sku_sn = Regex.Replace(CommonUtil.DataConvert.ToString(row.Cells["商家编码"].Value), @"(\s|\t)+$", "");
                    itemSkuInfos.Add(itemSku);

                    multiPrice.Add(itemSku.Multi_price.ToDouble());
                    singlePrice.Add(itemSku.Single_price.ToDouble());
                }

                // After sorting, the first element is the minimum and the last is the maximum.
                // Example: group prices 9.9, 12, 8 sort to 8, 9.9, 12, giving MinTeamPrice "8" and
                // MaxTeamPrice "12". With no rows the min/max fields keep their old values, and
                // the empty SkuList is rejected below.
                multiPrice.Sort();
                singlePrice.Sort();
                if (multiPrice != null && multiPrice.Count > 0)
                {
                    Item.MinTeamPrice = multiPrice[0].ToString();
                    Item.MaxTeamPrice = multiPrice[multiPrice.Count - 1].ToString();
                }
                if (singlePrice != null && singlePrice.Count > 0)
                {
                    Item.MinSinglePrice = singlePrice[0].ToString();
                    Item.MaxSinglePrice = singlePrice[singlePrice.Count - 1].ToString();
                }
                this.SkuList = itemSkuInfos;
            }

            // These checks run on SkuList whether it was just rebuilt or already held. Code 001
            // means there are no SKUs. Code 002 means an on-sale SKU has a null or negative
            // quantity.
            if (this.SkuList == null || this.SkuList.Count <= 0)
            {
                MessageBox.Show("sku有误,代码001，请核实后再进行保存");
                return;
            }
            if (this.SkuList.ToList().Find(c => c.Is_onsale > 0 && (c.Quantity == null || c.Quantity < 0)) != null)
            {
                MessageBox.Show("sku有误，代码002，请核实后再进行保存");
                return;
            }

            // specGalleryDic is null unless the spec tab was opened, and hasModifiedSku tells the
            // service whether the SKU data was rebuilt. Setting DialogResult afterwards signals
            // success to the code that opened this form.
            itemService.SaveItem(this.Item, this.ItemImgList, this.PropertiesList, this.SkuList, this.hasModifiedSku, specGalleryDic);
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 选择类目按钮点击事件
        /// </summary>
        private void btnGoodsCat_Click(object sender, EventArgs e)
        {
            // After the user confirms and picks a category, the four category levels and CatId are
            // copied onto Item. The label shows them joined by ">>". Service rules and properties
            // are then reloaded for the new CatId.
            if (MessageBox.Show("切换类目后，商品属性和销售属性可能会需要重新编辑，是否继续", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                CategoriesView view = new CategoriesView(CommonUtil.DataConvert.ToInt(cmbShop.SelectedValue));
                if (view.ShowDialog() == DialogResult.OK)
                {
                    this.Item.FirstCid = view.Cat1Value;
                    this.Item.FirstCname = view.Cat1Name;
                    this.Item.SecondCid = view.Cat2Value;
                    this.Item.SecondCname = view.Cat2Name;
                    this.Item.ThirdCid = view.Cat3Value;
                    this.Item.ThirdCname = view.Cat3Name;
                    this.Item.FouthCid = view.Cat4Value;
                    this.Item.FouthCname = view.Cat4Name;
                    this.Item.CatId = view.CatId;
                    labelCat.Text = this.Item.FirstCname + ">>" + this.Item.SecondCname + ">>" + this.Item.ThirdCname + ">>" + this.Item.FouthCname;

                    //重新绑定信息
                    LoadGoodsServiceRules(Item.CatId);
                    // cat_sku_id and cat_val_id are not updated here. Because the tab handler
                    // compares them with the new category id, the spec and property tabs reload on
                    // their next visit.
                    Details_InitializeSPUSKU(Item.CatId);
                }
            }

        }

        /// <summary>
        /// 关闭商品窗口
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 其他事件
        /// <summary>
        /// 选择商品属性类别
        /// </summary>
        private void cmbGoodsType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Goods types 1, 19 and 20 hide both the country and warehouse combos. Any other type
            // shows the country combo and reloads origin countries. Type 3 also shows and fills
            // the bonded-warehouse combo for the selected shop.
            if (cmbGoodsType.SelectedValue != null)
            {
                if (cmbGoodsType.SelectedValue.ToString() == "1" || cmbGoodsType.SelectedValue.ToString() == "19" || cmbGoodsType.SelectedValue.ToString() == "20")
                {
                    cmbCountry.Visible = false;
                    cmbWareHouse.Visible = false;
                }
                else
                {
                    cmbCountry.Visible = true;
                    //判断货源地是直邮货源地还是保税仓，直邮有商品属性
                    int shopId = CommonUtil.DataConvert.ToInt(cmbShop.SelectedValue);
                    if (cmbShop.SelectedValue != null)
                    {
                        InintComboboxOrigin_country(shopId);
                    }
                    if (cmbGoodsType.SelectedValue.ToString() == "3")
                    {
                        cmbWareHouse.Visible = true;
                        BindBondedWarehouse(shopId);
                    }
                    else
                    {
                        cmbWareHouse.Visible = false;
                    }

                }



                // The category rule for the item's category and shop is fetched. The package-label
                // picture panel is shown when the rule entry for the selected goods type marks the
                // label as required, and hidden otherwise.
                PDDSDK.Response.GetGoodsCatRuleResponse resp = APIUtil.GetGoodsCatRule(new PDDSDK.Request.GetGoodsCatRuleRequest() { cat_id = this.Item.CatId }, this.Item.Shopid);

                if (resp != null && resp.Response != null && resp.Response.GoodsPropertiesRule != null && resp.Response.GoodsPropertiesRule.properties != null)
                {
                    if (CommonUtil.DataConvert.ToBoolean(resp.Response.GoodsServiceRule.GoodsServiceRuleMap[CommonUtil.DataConvert.ToInt(cmbGoodsType.SelectedValue)].need_upload_package_label_required))
                    {
                        panelPackageTitlePic.Visible = true;
                    }
                    else
                    {
                        panelPackageTitlePic.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// 选择店铺事件
        /// </summary>
        private void cmbShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the shop rebinds the freight templates, because templates belong to a shop.
            SetYunfeiTemplete();//绑定运费模版

        }


        /// <summary>
        /// 单击了Tab选项卡切换事件
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabControl tab = sender as TabControl;
            if (tab != null)
            {
                if (tab.SelectedTab.Text == "规格信息")
                {
                    //根据类目加载属性列
                    string cat_id = string.IsNullOrEmpty(this.Item.FouthCid) || CommonUtil.DataConvert.ToInt(this.Item.FouthCid) <= 0 ? this.Item.ThirdCid : this.Item.FouthCid;
                    // A missing or zero category shows a message and sends the user back to the
                    // first tab without loading anything.
                    if (CommonUtil.DataConvert.ToLong(cat_id) == 0)
                    {
                        MessageBox.Show("类目选择有误！");
                        tab.SelectedIndex = 0;
                        return;
                    }
                    // Spec controls are rebuilt only when the category differs from the last one
                    // loaded. Only then is hasModifiedSku set, which makes the next save rebuild
                    // the SKUs from the grid.
                    if (!string.IsNullOrEmpty(cat_id) && this.cat_sku_id != cat_id)
                    {
                        this.hasModifiedSku = true;
                        this.cat_sku_id = cat_id;
                        this.tbProperty.SuspendLayout();
                        LoadSpecControls(cat_id);
                        this.tbProperty.ResumeLayout();
                    }
                }
                else if (tab.SelectedTab.Text == "图片信息")
                {
                    // Unlike the other tabs, the picture tab reloads its images on every visit.
                    // Any visit sets the flag that makes the save rebuild ItemImgList.
                    this.hasModifiedImgInfo = true;
                    this.tbProperty.SuspendLayout();
                    Pictures_LoadImg();
                    this.tbProperty.ResumeLayout();
                }
                if (tab.SelectedTab.Text == "商品属性")
                {
                    //根据类目加载属性列
                    string cat_id = string.IsNullOrEmpty(this.Item.FouthCid) || CommonUtil.DataConvert.ToInt(this.Item.FouthCid) <= 0 ? this.Item.ThirdCid : this.Item.FouthCid;
                    if (CommonUtil.DataConvert.ToLong(cat_id) == 0)
                    {
                        MessageBox.Show("类目选择有误！");
                        tab.SelectedIndex = 0;
                        return;
                    }
                    if (!string.IsNullOrEmpty(cat_id) && this.cat_val_id != cat_id)
                    {
                        this.hasModifiedProp = true;
                        this.cat_val_id = cat_id;
                        this.tbProperty.SuspendLayout();
                        // Property controls are built for the category first, and showData then
                        // runs after them.
                        Details_InitializeSPUSKU(cat_id);
                        showData();
                        this.tbProperty.ResumeLayout();
                    }
                }
            }
        }


        #endregion

        #region 规格子表
        /// <summary>
        /// 选择图片
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            // Only left clicks on real cells are handled. Header clicks, which have negative
            // indexes, are ignored.
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (dgvSku.Columns[e.ColumnIndex].Name == "sku图")
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string imagePath = ofd.FileName;
                    // Checks run in this order: file size at most 1,024,000 bytes, width and
                    // height at least 480 px, and a square shape. Example: a 1,100,000-byte file
                    // is rejected with 1100000/1024 = 1074k in the message.
                    Image image = Image.FromFile(imagePath);
                    FileInfo file = new FileInfo(imagePath);
                    if (file != null && file.Length > (1024000))
                    {
                        MessageBox.Show("上传的图片大小为" + ((file.Length) / 1024) + "k, 要求图片大小应该为小于1M");
                        return;
                    }
                    if (image.Width < 480)
                    {
                        MessageBox.Show("上传的图片宽为" + image.Width + "px, 图片宽应该大于480px");
                        return;
                    }
                    if (image.Height < 480)
                    {
                        MessageBox.Show("上传的图片高为" + image.Height + "px, 图片高应该大于480px");
                        return;
                    }
                    if (image.Width != image.Height)
                    {
                        MessageBox.Show("上传的图片必须等宽高，且大于480px");
                        return;
                    }
                    // The picked file is copied into the configured image folder under a name
                    // built from a millisecond timestamp, six random characters and a fixed
                    // suffix. If the copy throws, the original path is used instead. The Exists
                    // check then picks whichever path is present.
                    string imgPath_ = ConfigUtil.GetUserConfig("CatchSet", "ImgPath") + DateTime.Now.ToString("yyyyMMddHHmmssFFF") + GetRandomString(6) + "copyimg.jpg";
                    try
                    {
                        File.Copy(ofd.FileName, imgPath_, true);
                    }
                    catch (Exception)
                    {
                        imgPath_ = ofd.FileName;
                    }

                    if (File.Exists(imgPath_))
                    {
                        imagePath = imgPath_;
                    }
                    // The Tag keeps the full-size path, which the save reads as Thumb_url, while
                    // the Value shows a 40x40 thumbnail in the grid.
                    this.dgvSku.Rows[e.RowIndex].Cells["sku图"].Tag = imagePath;
                    this.dgvSku.Rows[e.RowIndex].Cells["sku图"].Value = new Bitmap(image, new Size(40, 40));
                    image.Dispose();
                }
            }
        }

        /// <summary>
        /// 生成指定长度的随机字符串
        /// </summary>
        private string GetRandomString(int length)
        {
            // Picks each character at random from a 62-character alphabet (lowercase, digits,
            // uppercase). A new Random is created on every call.
            string result = "";
            string chars = "abcdefghijklmnopqrstuvwxyz0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            Random random = new Random();
            for (int i = 0; i < length; i++)
            {
                int index = random.Next(chars.Length);
                result += chars[index].ToString();
            }
            return result;
        }

        /// <summary>
        /// 单元格数据验证
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// 批量设置价格
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // The selected Bean value picks the target rows. Empty or "0" means every row;
            // otherwise it is a comma-separated list of property ids matched against each row's
            // Tag by hasProp.
            string value = "";
            CommonUtil.Bean bean = cmbSetSku.SelectedItem as CommonUtil.Bean;
            if (bean != null)
            {
                value = bean.Value;
            }

            foreach (DataGridViewRow row in dgvSku.Rows)
            {
                List<string> tag = row.Tag as List<string>;
                if (string.IsNullOrEmpty(value) || value == "0" || hasProp(tag, value))
                {
                    // Only positive numbers and non-blank codes are written, so a blank field
                    // leaves that column unchanged in every targeted row.
                    if (CommonUtil.DataConvert.ToDecimal(txbTeamPrice.Text) > 0)
                    {
                        row.Cells["团购价"].Value = txbTeamPrice.Text;
                    }
                    if (CommonUtil.DataConvert.ToDecimal(txbSinglePrice.Text) > 0)
                    {
                        row.Cells["单买价"].Value = txbSinglePrice.Text;
                    }
                    if (CommonUtil.DataConvert.ToDecimal(txbNum.Text) > 0)
                    {
                        row.Cells["库存"].Value = txbNum.Text;
                    }
                    if (!string.IsNullOrEmpty(txbSkuOuterCode.Text.Trim()))
                    {
                        row.Cells["商家编码"].Value = txbSkuOuterCode.Text.Trim();
                    }
                }
            }
            // CheckGroupPrices runs after the new values are written, and its result is not used
            // here.
            this.CheckGroupPrices();
        }

        /// <summary>
        /// 判断子集中是否包含该属性
        /// </summary>
        private bool hasProp(List<string> tag, string value)
        {
            // Returns true on the first non-empty id from the comma-separated value found in the
            // row's tag list. A null tag always gives false. Example: value "5,7" and tag
            // ["7","9"] gives true.
            foreach (string str in value.Split(','))
            {
                if (!string.IsNullOrEmpty(str) && tag != null && tag.Contains(str))
                {
                    return true;
                }
            }
            return false;
        }


        #endregion

    }
}
