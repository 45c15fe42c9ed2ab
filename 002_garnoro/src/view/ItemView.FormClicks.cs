/*
 * Event handlers for the item-editing dialog. They load bonded warehouses, show or hide the
 * country and warehouse pickers by goods type, and rebuild the spec panel when the spec tab opens.
 * They also add picture slots, bulk-edit the SKU grid and collect everything into itemAdd,
 * itemImgList, PropertyList and ItemSkuList for GetItemSvc().SaveItem. The spec-tab handler sets
 * isCateChange and tmpCid when it sees a new category id. The save handler checks isCateChange to
 * decide whether to validate SKU prices and rebuild sale properties and SKUs, or to pass the
 * existing ItemSkuList and a null crop map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommonUtil;
using garnoro.entity;
using garnoro.service;
using CCWin.SkinControl;
using garnoro.view.ItemControl;
using PDDSDK.Request;
using PDDSDK.Response;
using CCWin;

namespace garnoro.view
{
    public partial class ItemView : Skin_Mac
    {
        /// <summary>
        /// 获取商家保税仓
        /// </summary>
        /// <param name="shopid"></param>
        private void pddMallInfoBondedWarehouseGet(int shopid)
        {
            // Calls the API with an empty request for the given shop; if the response, its wrapper
            // or info_list is null, beans stays empty and the combo is drawn with no entries.
            PDDSDK.Response.pddMallInfoBondedWarehouseGetResponse rsp = APIUtil.pddMallInfoBondedWarehouseGet(new PDDSDK.Request.pddMallInfoBondedWarehouseGetRequest(), shopid);
            IList<Bean> beans = new List<Bean>();
            if (rsp != null && rsp.mall_info_bonded_warehouse_get_response != null && rsp.mall_info_bonded_warehouse_get_response.info_list != null)
            {
                foreach (BondedWarehouseInfo rule in rsp.mall_info_bonded_warehouse_get_response.info_list)
                {
                    // Each Bean pairs the warehouse display name with its key, and the key becomes
                    // the combo value.
                    beans.Add(new CommonUtil.Bean(rule.bonded_warehouse_name, rule.bonded_warehouse_key));
                }
            }
            // The combo is filled before SelectedValue is set, so the saved key can match a loaded
            // entry.
            this.cmbWarehouse.DrawPanel(beans);

            // The last chosen warehouse comes from user config section "item", key
            // "itemwarehouse"; an empty value falls back to "0".
            string warehosue = ConfigUtil.GetUserConfig("item", "itemwarehouse");
            this.cmbWarehouse.SelectedValue = string.IsNullOrEmpty(warehosue) ? "0" : warehosue;
        }

        /// <summary>
        /// 重置商品信息
        /// </summary>
        private void btnResetClick(object sender, EventArgs e)
        {
            // Reset rebinds the goods panel, discarding unsaved edits on it.
            this.BindingGoodsPanel();
        }
        /// <summary>
        /// 监听商品类型变更事件
        /// </summary>
        private void cmbGoodsTypeChanged(object sender, EventArgs e)
        {
            // A null selection, such as while the combo is being bound, changes nothing.
            if (this.cmbGoodsType.SelectedValue != null)
            {
                // Goods types "1", "19" and "20" hide both country and warehouse; any other type
                // shows the country picker, and only type "3" also shows and loads bonded
                // warehouses.
                if (this.cmbGoodsType.SelectedValue.ToString() == "1" || this.cmbGoodsType.SelectedValue.ToString() == "19" || this.cmbGoodsType.SelectedValue.ToString() == "20")
                {
                    this.cmbCountry.Visible = false;
                    this.cmbWarehouse.Visible = false;
                }
                else
                {
                    this.cmbCountry.Visible = true;
                    // Country locations are loaded only when a shop is selected.
                    int shopid = DataConvert.ToInt(cmbShops.SelectedValue);
                    if (cmbShops.SelectedValue != null)
                    {
                        this.pddMallGlobalLocationGet(shopid);
                    }

                    if (this.cmbGoodsType.SelectedValue.ToString() == "3")
                    {
                        this.cmbWarehouse.Visible = true;
                        pddMallInfoBondedWarehouseGet(shopid);
                    }
                    else
                    {
                        this.cmbWarehouse.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// 切换商品信息
        /// </summary>
        private void tabItemCategoryChanged(object sender, EventArgs e)
        {
            // Events from any sender other than a TabControl are ignored.
            TabControl control = sender as TabControl;
            if (control != null)
            {
                // The spec tab is recognised by its caption text, so a changed caption stops the
                // spec panel from ever being built here.
                if (control.SelectedTab.Text == "规格信息")
                {
                    // The fourth-level category is used when it is non-empty and positive,
                    // otherwise the third. Example: FouthCid "0" and ThirdCid "1234" give cid
                    // "1234".
                    string cid = string.IsNullOrEmpty(this.itemAdd.FouthCid) || DataConvert.ToInt(this.itemAdd.FouthCid) <= 0 ? this.itemAdd.ThirdCid : this.itemAdd.FouthCid;
                    // A zero or unparseable category blocks the spec tab by showing a message and
                    // switching back to the first tab.
                    if (DataConvert.ToLong(cid) == 0)
                    {
                        MessageBox.Show("类目选择有误！");
                        control.SelectedIndex = 0;
                        return;
                    }
                    // The spec panel is rebuilt only when the category differs from tmpCid, so
                    // reopening the tab keeps what the user entered; isCateChange tells
                    // btnAddClick to validate and save SKUs.
                    if (!string.IsNullOrEmpty(cid) && tmpCid != cid)
                    {
                        isCateChange = true;
                        tmpCid = cid;
                        // Layout is suspended while BindingSpecPanel adds controls, to avoid
                        // repeated relayout, and resumed afterwards.
                        this.specPanel.SuspendLayout();
                        BindingSpecPanel(cid);
                        this.specPanel.ResumeLayout();
                    }
                }
            }
        }

        /// <summary>
        /// 增加图片
        /// </summary>
        private void GoodsPnlAddPictureClick(object sender, EventArgs e)
        {

            // Adds an empty 160x200 picture slot with its delete, click and move-left/right
            // handlers wired to this form. Its position in GoodsPnl.Controls becomes its ImgIndex
            // when saving.
            PicControl control = new PicControl();
            control.SetWidth(160);
            control.SetHeight(200);
            control.SetLocation("");
            control.picDelClicked += new PicControl.picDelClickHandle(PicDelClicked);
            control.picBoxClicked += new PicControl.picBoxClickHandle(PicBoxClicked);
            control.btnToLeftClicked += new PicControl.btnToLeftClickHandle(btnToLeftClicked);
            control.btnToRightClicked += new PicControl.btnToRightClickHandle(btnToRightClicked);
            this.GoodsPnl.Controls.Add(control);
        }
        /// <summary>
        /// 保存商品
        /// </summary>
        private void btnAddClick(object sender, EventArgs e)
        {
            // Price checks run only when the spec panel has been built. checkSalePrice must pass
            // first, then each row's group price must be strictly below its single price.
            // Offending rows turn red and valid rows are reset to black so old marks clear.
            // Example: 团购价 10 and 单买价 10 is rejected.
            if (isCateChange)
            {
                if (!checkSalePrice())
                {
                    return;
                }
                bool isPriceValid = true;
                foreach (DataGridViewRow row in this.dataSkuGrid.Rows)
                {
                    if (DataConvert.ToDecimal(row.Cells["团购价"].Value) >= DataConvert.ToDecimal(row.Cells["单买价"].Value))
                    {
                        row.DefaultCellStyle.ForeColor = Color.Red;
                        isPriceValid = false;
                    }
                    else
                    {
                        row.DefaultCellStyle.ForeColor = Color.Black;
                    }

                }
                if (!isPriceValid)
                {
                    MessageBox.Show("部分sku单买价小于团购价，请修改后再进行保存");
                    return;
                }
            }

            // A non-positive shop id stops the save before anything is written into itemAdd.
            int shopId = DataConvert.ToInt(this.cmbShops.SelectedValue);
            if (shopId <= 0)
            {
                MessageBox.Show("店铺选择错误");
                return;
            }
            itemAdd.Shopid = shopId;
            itemAdd.CostTemplateId = DataConvert.ToString(this.cmbExpress.SelectedValue);
            // The medical-device image is copied only when one is loaded; otherwise itemAdd keeps
            // its previous value.
            if (!string.IsNullOrEmpty(this.pic_medicalDevice.ImageLocation))
            {
                itemAdd.MedicalDevice = this.pic_medicalDevice.ImageLocation;
            }

            // Shipment limits are in seconds: 86400 is 1 day, 172800 is 2 days, 604800 is 7 days.
            // With no radio checked, the existing value stays; the group-sale branch below can
            // override it.
            if (this.rb_countDown1d.Checked)
            {
                itemAdd.ShipmentLimitSecond = "86400";
            }
            else if (this.rb_countDown2d.Checked)
            {
                itemAdd.ShipmentLimitSecond = "172800";
            }
            else if (this.rb_countDown7d.Checked)
            {
                itemAdd.ShipmentLimitSecond = "604800";
            }

            // The discount text is passed through an int conversion and back to a string, so only
            // a whole number is stored.
            itemAdd.TwoPiecesDiscount = DataConvert.ToString(DataConvert.ToInt(this.txtPromotionRate.Text));//二件拆分优惠
            itemAdd.GoodsName = this.txtGoodsName.Text;
            itemAdd.GoodsDesc = this.txtGoodsDesc.Text;
            itemAdd.GoodsType = DataConvert.ToString(this.cmbGoodsType.SelectedValue);
            itemAdd.CountryId = DataConvert.ToInt(this.cmbCountry.SelectedValue);
            itemAdd.Warehouse = DataConvert.ToString(this.cmbWarehouse.SelectedValue);
            // The market price is stored as the raw text with no numeric check here.
            itemAdd.MarketPrice = this.txtMarketPrice.Text;
            itemAdd.OutGoodsId = this.txtThirdGoodsNo.Text;

            // Pre-sale wins over group pre-sale when both boxes are checked. PreSaleTime is the
            // picked date's midnight plus one day minus one second, i.e. 23:59:59 of that day,
            // formatted with DateTime.ToString.
            if (this.skin_CCheckBox1.Checked == true)
            {
                itemAdd.IsPreSale = "true";
                itemAdd.IsGroupPreSale = "false";
                itemAdd.PreSaleTime = DataConvert.ToDateTime(this.dtpSaleTime.Value.ToString("yyyy-MM-dd")).AddDays(1).AddSeconds(-1).ToString();
            }
            else if (this.ckbGroupSale.Checked == true)
            {
                itemAdd.IsPreSale = "false";
                itemAdd.IsGroupPreSale = "true";
                // Group pre-sale replaces any shipment limit chosen by the radio buttons above.
                itemAdd.ShipmentLimitSecond = DataConvert.ToString(cmbGroupShipmentLimitSecond.SelectedValue);//发起拼团必传，非发起拼团不用传
            }
            else
            {
                itemAdd.IsPreSale = "false";
                itemAdd.IsGroupPreSale = "false";
            }
            // Service-rule checkboxes are matched by control name; unrecognised names and
            // non-checkbox controls are skipped, and each flag is stored as the string form of
            // Checked.
            foreach (Control ctrl in this.pnlItemRule.Controls)
            {
                CheckBox ck = ctrl as CheckBox;
                if (ck != null)
                {
                    switch (ck.Name)
                    {
                        case "badClaimCkb"://果然赔付专区
                            itemAdd.BadFruitClaim = DataConvert.ToString(ck.Checked);
                            break;
                        case "foltRuleCkb":
                            itemAdd.IsFolt = DataConvert.ToString(ck.Checked);
                            break;
                        case "quanGuoLianBaoRuleCkb":
                            itemAdd.QuanGuoLianBao = DataConvert.ToString(ck.Checked);
                            break;
                        case "refundableRuleCkb":
                            itemAdd.IsRefundable = DataConvert.ToString(ck.Checked);
                            break;
                        case "zhiHuanBuXiuRuleCkb":
                            itemAdd.ZhiHuanBuXiu = DataConvert.ToString(ck.Checked);
                            break;
                        case "privacyDeliveryRuleCkb":
                            itemAdd.PrivacyDelivery = DataConvert.ToString(ck.Checked);
                            break;
                    }
                }
            }
            // The image list is rebuilt on every save: main pictures get Type 1 and long pictures
            // Type 2, each numbered from 1 in panel control order.
            itemImgList = new List<ItemImg>();
            int index = 1;
            foreach (Control ctrl in this.GoodsPnl.Controls)
            {
                PicControl picGoodsCtrl = ctrl as PicControl;
                if (picGoodsCtrl != null)
                {
                    ItemImg img = new ItemImg();
                    img.ImgPath = picGoodsCtrl.GetImg();
                    img.ImgIndex = index++;
                    img.Type = 1;
                    itemImgList.Add(img);
                }
            }
            index = 1;
            foreach (Control ctrl in this.longPicPanel.Controls)
            {
                PicControl picLongCtrl = ctrl as PicControl;
                if (picLongCtrl != null)
                {
                    ItemImg img = new ItemImg();
                    img.ImgPath = picLongCtrl.GetImg();
                    img.ImgIndex = index++;
                    img.Type = 2;
                    itemImgList.Add(img);
                }
            }

            //清空所有非销售属性
            for (int i = PropertyList.Count - 1; i > -1; i--)
            {
                // The loop runs backwards so removing an entry does not shift indexes not yet
                // visited; only sale properties (Issellprop not 0) survive for the panel rebuild
                // below.
                if (PropertyList[i].Issellprop == 0)
                {
                    PropertyList.Remove(PropertyList[i]);
                }

            }
            // Property controls are identified by their full runtime type name string, so a
            // renamed class or namespace makes that kind of control silently skipped.
            if (this.propertyPanel.Controls != null)
            {
                foreach (Control goodsPanel in this.propertyPanel.Controls)
                {
                    if (goodsPanel.GetType().ToString() == "garnoro.view.ItemControl.textPropertyControl")
                    {
                        ItemControl.textPropertyControl propertyControl = goodsPanel as ItemControl.textPropertyControl;
                        // Text properties with an empty value are left out.
                        if (propertyControl != null && propertyControl.Property != null && !string.IsNullOrEmpty(propertyControl.GetValue()))
                        {
                            ItemPropertyInfo item = new ItemPropertyInfo();
                            item.Property_name = propertyControl.Property.name_alias;
                            //长宽乘的符号修改下
                            if (propertyControl.Property.control_type == "12" || propertyControl.Property.control_type == "13")
                            {
                                // Control types "12" and "13" take dimensions: the value is
                                // lowercased and both x and * become commas. Example: "3X5*8"
                                // becomes "3,5,8". The hint text is stripped from the unit.
                                item.Property_value = propertyControl.GetValue().ToLower().Replace("x", ",").Replace("*", ",");
                                item.Property_value_Unit = propertyControl.GetUnit().Replace("(例如长乘宽为3*5则填写为 3,5 )", "").Replace("(例如长乘宽为3*5*8则填写为 3,5,8 )", "");
                            }
                            else
                            {
                                item.Property_value = propertyControl.GetValue();
                                item.Property_value_Unit = propertyControl.GetUnit();
                            }
                            item.Property_id = propertyControl.Property.id;
                            // Free-text properties carry value id "0" because they have no
                            // predefined value.
                            item.Property_valueid = "0";
                            item.Issellprop = 0;
                            item.RefPid = propertyControl.Property.ref_pid;
                            this.PropertyList.Add(item);
                        }
                    }
                    else if (goodsPanel.GetType().ToString() == "garnoro.view.ItemControl.dateTimePropertyControl")
                    {
                        ItemControl.dateTimePropertyControl propertyControl = goodsPanel as ItemControl.dateTimePropertyControl;
                        // Date properties are included when they are top-level (parent_id empty or
                        // "0") or currently visible; their value is not checked for emptiness.
                        if (propertyControl != null && propertyControl.Property != null && (string.IsNullOrEmpty(propertyControl.Property.parent_id) || propertyControl.Property.parent_id == "0" || propertyControl.Visible))
                        {
                            ItemPropertyInfo item = new ItemPropertyInfo();
                            item.Property_name = propertyControl.Property.name_alias;
                            item.Property_value = propertyControl.GetValue();
                            item.Property_valueid = "0";
                            item.Property_value_Unit = propertyControl.Property.value_unit;
                            item.Property_id = propertyControl.Property.id;
                            item.Issellprop = 0;
                            item.RefPid = propertyControl.Property.ref_pid;
                            this.PropertyList.Add(item);
                        }
                    }
                    else if (goodsPanel.GetType().ToString() == "garnoro.view.ItemControl.cmbPropertyControl")
                    {

                        ItemControl.cmbPropertyControl propertyControl = goodsPanel as ItemControl.cmbPropertyControl;
                        if (propertyControl != null && propertyControl.Property != null)
                        {
                            string itemPropertyValue = propertyControl.GetValue();
                            // The combo value has the form "id:text" and is kept only with exactly
                            // two parts and an id other than "0". Example: "101:红色" gives id 101
                            // and value 红色, while "0:请选择" is skipped.
                            if (!string.IsNullOrEmpty(itemPropertyValue) && itemPropertyValue.Split(':').Length == 2 && itemPropertyValue.Split(':')[0] != "0")
                            {
                                ItemPropertyInfo item = new ItemPropertyInfo();
                                item.Property_name = propertyControl.Property.name_alias;
                                item.Property_value = itemPropertyValue.Split(':')[1];
                                item.Property_valueid = itemPropertyValue.Split(':')[0];
                                item.Property_value_Unit = propertyControl.Property.value_unit;
                                item.Property_id = propertyControl.Property.id;
                                item.Issellprop = 0;
                                item.RefPid = propertyControl.Property.ref_pid;
                                this.PropertyList.Add(item);
                            }
                        }
                    }
                    else if (goodsPanel.GetType().ToString() == "garnoro.view.ItemControl.ckbPropertyControl")
                    {
                        ItemControl.ckbPropertyControl propertyControl = goodsPanel as ItemControl.ckbPropertyControl;
                        if (propertyControl != null && propertyControl.Property != null)
                        {
                            string itemPropertyValue = propertyControl.GetValue();
                            if (!string.IsNullOrEmpty(itemPropertyValue))
                            {
                                // Checkbox properties return ";"-separated "id:text" pairs, and
                                // each valid pair becomes its own entry under the same property
                                // id. Example: "1:A;2:B" adds two items.
                                foreach (string p in itemPropertyValue.Split(';'))
                                {
                                    if (!string.IsNullOrEmpty(p) && p.Split(':').Length == 2 && p.Split(':')[0] != "0")
                                    {
                                        ItemPropertyInfo item = new ItemPropertyInfo();
                                        item.Property_name = propertyControl.Property.name_alias;
                                        item.Property_value = p.Split(':')[1];
                                        item.Property_value_Unit = propertyControl.Property.value_unit;
                                        item.Property_id = propertyControl.Property.id;
                                        item.Property_valueid = p.Split(':')[0];
                                        item.Issellprop = 0;
                                        item.RefPid = propertyControl.Property.ref_pid;
                                        this.PropertyList.Add(item);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // cropInfo stays null when the spec panel was not built, and that null is passed on to
            // SaveItem.
            Dictionary<string, string> cropInfo = null;
            if (isCateChange)
            {
                List<double> listSkuAddPrice = new List<double>();
                List<double> listSkuSinglePrice = new List<double>();
                cropInfo = new Dictionary<string, string>();
                // Old sale properties (Issellprop 1) are removed so that only the ones now checked
                // in the spec controls are saved.
                for (int i = PropertyList.Count - 1; i > -1; i--)
                {
                    if (PropertyList[i].Issellprop == 1)
                    {
                        PropertyList.Remove(PropertyList[i]);
                    }
                }
                foreach (Control goodsPanelItem in this.specPanelList.Controls)
                {
                    SpecControl specPanelItem = goodsPanelItem as SpecControl;
                    if (specPanelItem != null)
                    {
                        Dictionary<string, string> _cropInfo = new Dictionary<string, string>();
                        // Each SpecControl returns its checked properties plus a crop map; keys
                        // from later controls overwrite the same keys from earlier ones.
                        IList<ItemPropertyInfo> list = specPanelItem.GetCheckedPropertyList(out _cropInfo);

                        foreach (string key in _cropInfo.Keys)
                        {
                            cropInfo[key] = _cropInfo[key];
                        }
                        if (list != null)
                        {
                            // The duplicate check covers one spec control at a time, so the same
                            // value in two different spec controls is not flagged.
                            IList<string> nameList = new List<string>();
                            foreach (ItemPropertyInfo propertyItem in list)
                            {
                                if (nameList.Contains(propertyItem.Property_value))
                                {
                                    MessageBox.Show("规格名称" + propertyItem.Property_value + "重复,保存失败");
                                    return;
                                }
                                else
                                {
                                    nameList.Add(propertyItem.Property_value);
                                }
                                PropertyList.Add(propertyItem);
                            }
                        }

                    }
                }

                IList<ItemSkuInfo> skuList = new List<ItemSkuInfo>();
                foreach (DataGridViewRow row in this.dataSkuGrid.Rows)
                {
                    ItemSkuInfo item = new ItemSkuInfo();
                    String propertyIds = "";
                    // row.Tag holds the SKU's property ids. Empty ids are skipped, the rest are
                    // joined with ':' and the trailing ':' is trimmed. Example: ["11", "", "12"]
                    // gives "11:12".
                    List<string> skuPropertyIdList = row.Tag as List<string>;
                    if (skuPropertyIdList != null)
                    {
                        foreach (string id in skuPropertyIdList)
                        {
                            if (!string.IsNullOrEmpty(id))
                            {
                                propertyIds += id + ":";
                            }
                        }
                    }
                    item.Propertyids = propertyIds.Trim(':');

                    // The on-sale checkbox maps to 1 or 0.
                    if (DataConvert.ToBoolean(row.Cells["是否上架"].Value))
                    {
                        item.Is_onsale = 1;
                    }
                    else
                    {
                        item.Is_onsale = 0;
                    }
                    item.Quantity = DataConvert.ToInt(row.Cells["库存"].Value);
                    item.Multi_price = DataConvert.ToDecimal(row.Cells["团购价"].Value);
                    item.Single_price = DataConvert.ToDecimal(row.Cells["单买价"].Value);
                    item.OldPrice = DataConvert.ToDecimal(row.Cells["sku原价"].Value);
                    item.Thumb_url = DataConvert.ToString(row.Cells["sku图"].Tag);
                    // Trailing whitespace is stripped from the merchant code; leading spaces are
                    // kept.
                    item.Out_sku_sn = Regex.Replace(DataConvert.ToString(row.Cells["商家编码"].Value), @"(\s|\t)+$", "");
                    skuList.Add(item);
                    listSkuAddPrice.Add(DataConvert.ToDouble(item.Multi_price));
                    listSkuSinglePrice.Add(DataConvert.ToDouble(item.Single_price));
                }


                // After an ascending sort, the first element is the minimum and the last is the
                // maximum. Example: group prices 8, 12, 10 give MinTeamPrice "8" and MaxTeamPrice
                // "12".
                listSkuAddPrice.Sort();
                listSkuSinglePrice.Sort();
                // An empty grid leaves the previous min and max prices in itemAdd unchanged.
                if (listSkuAddPrice != null && listSkuAddPrice.Count > 0)
                {
                    this.itemAdd.MinTeamPrice = listSkuAddPrice[0].ToString();
                    this.itemAdd.MaxTeamPrice = listSkuAddPrice[listSkuAddPrice.Count - 1].ToString();
                }
                if (listSkuSinglePrice != null && listSkuSinglePrice.Count > 0)
                {
                    this.itemAdd.MinSinglePrice = listSkuSinglePrice[0].ToString();
                    this.itemAdd.MaxSinglePrice = listSkuSinglePrice[listSkuSinglePrice.Count - 1].ToString();
                }
                // ItemSkuList is replaced only on this path; otherwise the list already held by
                // the form is saved.
                this.ItemSkuList = skuList;
            }
            // SaveItem gets isCateChange so it can tell whether SKUs and sale properties were
            // rebuilt. Setting DialogResult to OK then closes the modal dialog with a success
            // result.
            GetItemSvc().SaveItem(itemAdd, itemImgList, PropertyList, ItemSkuList, isCateChange, cropInfo);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// 重选类目
        /// </summary>
        private void btnCategoryChangedClick(object sender, EventArgs e)
        {
            // After confirmation, the category picker opens for the current shop, and itemAdd
            // changes only if the picker returns OK.
            if (MessageBox.Show("切换类目后，商品属性和销售属性可能会需要重新编辑，是否继续", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                CategoriesView view = new CategoriesView(DataConvert.ToInt(this.cmbShops.SelectedValue));
                if (view.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.itemAdd.FirstCid = view.Cat1Value;
                    this.itemAdd.FirstCname = view.Cat1Name;
                    this.itemAdd.SecondCid = view.Cat2Value;
                    this.itemAdd.SecondCname = view.Cat2Name;
                    this.itemAdd.ThirdCid = view.Cat3Value;
                    this.itemAdd.ThirdCname = view.Cat3Name;
                    this.itemAdd.FouthCid = view.Cat4Value;
                    this.itemAdd.FouthCname = view.Cat4Name;
                    this.itemAdd.CatId = view.CatId;
                    // The label joins the four levels with ">>", so an empty fourth level leaves a
                    // trailing ">>".
                    this.lblCategory.Text = itemAdd.FirstCname + ">>" + itemAdd.SecondCname + ">>" + itemAdd.ThirdCname + ">>" + itemAdd.FouthCname;
                    // Market and service options depend on the category, so they are rebound for
                    // the new CatId. tmpCid now differs from the new category, so reopening the
                    // spec tab rebuilds it.
                    this.bindWhatMarket(itemAdd.CatId);
                    this.bindServices(itemAdd.CatId);
                }
            }

        }

        private void btnCancelClick(object sender, EventArgs e)
        {
            // Closing here does not set DialogResult to OK, so the caller sees the edit as not
            // saved.
            this.Close();
        }


        /// <summary>
        /// sku表格数据错误
        /// </summary>
        private void dataSkuGridEditingControlShowing(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// 单价表格单击事件
        /// </summary>
        private void dataSkuGridClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only left clicks on real cells count; header clicks report a negative row or column
            // index.
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // Only the SKU image column, matched by name, opens the file picker.
            if (this.dataSkuGrid.Columns[e.ColumnIndex].Name == "sku图")
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";
                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string filePath = ofd.FileName;
                    Image img = Image.FromFile(filePath);
                    FileInfo skuFile = new FileInfo(filePath);
                    if (skuFile != null)
                    {
                        // The limit is 1,024,000 bytes. The message shows the size divided by
                        // 1024; for example, 1,100,000 bytes is reported as "1074k".
                        if (skuFile.Length > 1024 * 1000)
                        {
                            MessageBox.Show("上传的图片大小为" + (skuFile.Length / 1024).ToString() + "k, 要求图片大小应该为小于1M");
                            return;
                        }
                    }
                    // The picture must be at least 480 px wide and high and exactly square;
                    // 480x480 passes even though the messages say "greater than".
                    if (img.Width < 480)
                    {
                        MessageBox.Show("上传的图片宽为" + img.Width.ToString() + "px, 图片宽应该大于480px");
                        return;
                    }
                    if (img.Height < 480)
                    {
                        MessageBox.Show("上传的图片高为" + img.Height.ToString() + "px, 图片高应该大于480px");
                        return;
                    }
                    if (img.Width != img.Height)
                    {
                        MessageBox.Show("上传的图片必须等宽高，且大于480px");
                        return;
                    }
                    // The copy path is the configured image folder, a millisecond timestamp, six
                    // random characters and "copyimg.jpg", joined with no separator, so the folder
                    // setting needs its own trailing separator to land inside the folder.
                    string copyLocation = ConfigUtil.GetUserConfig("CatchSet", "ImgPath") + DateTime.Now.ToString("yyyyMMddHHmmssFFF") + RandomString(6) + "copyimg.jpg";
                    try
                    {
                        // If copying fails, the original file path is used. The File.Exists check
                        // then keeps whichever path actually exists.
                        File.Copy(ofd.FileName, copyLocation, true);
                    }
                    catch (Exception)
                    {
                        copyLocation = ofd.FileName;
                    }
                    if (File.Exists(copyLocation))
                    {
                        filePath = copyLocation;
                    }
                    // The cell Tag keeps the file path that btnAddClick saves as Thumb_url. The
                    // cell Value shows a 40x40 thumbnail, built before the source image is
                    // disposed.
                    this.dataSkuGrid.Rows[e.RowIndex].Cells["sku图"].Tag = filePath;
                    this.dataSkuGrid.Rows[e.RowIndex].Cells["sku图"].Value = new Bitmap(img, new Size(40, 40));
                    img.Dispose();
                }
            }

        }

        /// <summary>
        /// 生成随机字符串
        /// </summary>
        private string RandomString(int length)
        {
            string result = "";
            string chars = "abcdefghijklmnopqrstuvwxyz0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            // A new Random is created on each call and seeded from the system clock.
            Random random = new Random();
            for (int i = 0; i < length; i++)
            {
                // Next(62) returns an index from 0 to 61, covering every character in chars.
                int charIndex = random.Next(chars.Length);
                result += chars[charIndex].ToString();
            }
            return result;
        }

        /// <summary>
        /// 批量改价
        /// </summary>
        private void btnBatchSetPriceClick(object sender, EventArgs e)
        {
            // The selected Bean's value may hold several comma-separated property ids; an empty
            // value or "0" applies the batch to every row.
            string goodsPropertyId = "";
            Bean item = this.cmbPropertyList.SelectedItem as Bean;
            if (item != null)
            {
                goodsPropertyId = item.Value;
            }

            foreach (DataGridViewRow dr in this.dataSkuGrid.Rows)
            {
                List<string> skuProperty = dr.Tag as List<string>;
                if (string.IsNullOrEmpty(goodsPropertyId) || goodsPropertyId == "0" || CheckExInit(skuProperty, goodsPropertyId))
                {
                    // Only positive prices and stock and a non-blank merchant code are written;
                    // blank or zero fields leave the existing cell values.
                    if (DataConvert.ToDecimal(this.txtPrice.Text) > 0)
                    {
                        dr.Cells["团购价"].Value = this.txtPrice.Text;
                    }
                    if (DataConvert.ToDecimal(this.txtPriceSingle.Text) > 0)
                    {
                        dr.Cells["单买价"].Value = this.txtPriceSingle.Text;
                    }
                    if (DataConvert.ToDecimal(this.txtStock.Text) > 0)
                    {
                        dr.Cells["库存"].Value = this.txtStock.Text;
                    }
                    if (!string.IsNullOrEmpty(this.txtOutSkuSn.Text.Trim()))
                    {
                        dr.Cells["商家编码"].Value = this.txtOutSkuSn.Text.Trim();
                    }


                }
            }
            // checkSalePrice runs after the batch update so invalid prices are reported right
            // away.
            if (!checkSalePrice())
            {
                return;
            }
        }

        private bool CheckExInit(List<string> propertyIdList, string goodsPropertyId)
        {
            // Returns true when any non-empty id in the comma list appears in the row's property
            // ids; a null row list never matches.
            string[] idStrs = goodsPropertyId.Split(',');
            foreach (string p in idStrs)
            {
                if (!string.IsNullOrEmpty(p) && propertyIdList != null && propertyIdList.Contains(p))
                {
                    return true;
                }

            }
            return false;
        }


        /// <summary>
        /// 全上架
        /// </summary>
        private void btnOnSale_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in this.dataSkuGrid.Rows)
            {
                dr.Cells["是否上架"].Value = true;
            }
        }

        /// <summary>
        /// 全下架
        /// </summary>
        private void btnOffSale_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in this.dataSkuGrid.Rows)
            {
                dr.Cells["是否上架"].Value = false;
            }
        }
        private void txtGoodsName_TextChanged(object sender, EventArgs e)
        {
            // Length is counted in GBK bytes, so each Chinese character counts as 2. Example:
            // "abc中" shows "5/60".
            string s = GetLength(txtGoodsName.Text).ToString() + "/60";
            lblGoodsNameLength.Text = s;
        }
        private void txtGoodsDesc_TextChanged(object sender, EventArgs e)
        {
            // The description counter also uses GBK bytes, against a 500 limit.
            string s = Encoding.GetEncoding("GBK").GetByteCount(txtGoodsDesc.Text).ToString() + "/500";
            lblGoodsDescLength.Text = s;
        }


        private int GetLength(string str)
        {
            return Encoding.GetEncoding("GBK").GetByteCount(str);
        }
    }
}
