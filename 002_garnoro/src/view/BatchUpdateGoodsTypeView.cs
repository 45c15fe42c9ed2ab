/*
 * Lets the user pick one goods type and apply it to a whole batch of Item records, saving each
 * one. A caller first passes the batch to IntitalView, which takes the shop id from the first item
 * and fills the goods-type list. Choosing a type then shows or hides the country panel and, when
 * it is shown, fetches the shop's country list through APIUtil. On OK, btnOk_Click reads the
 * shared combo selections, writes type, country and warehouse fields onto every item and saves it
 * through ItemService before closing. Both services are created lazily on first use.
 */
using CommonUtil;
using PDDSDK.Request;
using PDDSDK.Response;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace garnoro.view
{
    public partial class BatchUpdateGoodsTypeView : CCWin.Skin_Mac
    {
        /// <summary>
        /// Backing fields for the lazily created ItemService and ShopService properties near the
        /// end of the class.
        /// </summary>
        ItemService itemService;
        ShopService shopService;
        /// <summary>
        /// The batch given to IntitalView; while it is null, btnOk_Click saves nothing and just
        /// closes the form.
        /// </summary>
        IList<Item> Items;
        /// <summary>
        /// Shop of the batch, taken from the first item only; it stays 0 when the batch is empty,
        /// and it is the mall id passed to BindCountry.
        /// </summary>
        int ShopId = 0;
        public BatchUpdateGoodsTypeView()
        {
            // Builds the designer layout first, then applies the shared icon and caption colours
            // from CommonData.
            InitializeComponent();
            Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }
        /// <summary>
        /// Must be called before the form is used, because it stores the batch and shop id and
        /// fills the goods-type list, which the OK handler and the country lookup both rely on.
        /// </summary>
        public void IntitalView(IList<Item> items)
        {
            Items = items;
            // The loop reads only the first element and breaks, which takes the first item of an
            // IList that may be empty without indexing it; with no items ShopId keeps its value of
            // 0.
            foreach (Item item in items) {
                ShopId = item.Shopid;break;
            }
            InitialGoodsType();
        }
        /// <summary>
        /// Fills the goods-type list with a fixed set of name/value pairs; each Value is the type
        /// code that btnOk_Click writes to Item.GoodsType as a string.
        /// </summary>
        void InitialGoodsType() {

            IList<Bean> goodsTypes = new List<Bean>();
            // The placeholder comes first so that it is the initial selection; its value -1 makes
            // btnOk_Click show a prompt and stop instead of saving.
            goodsTypes.Add(new Bean("请选择商品类型", "-1"));
            goodsTypes.Add(new Bean("国内普通商品", "1"));
            goodsTypes.Add(new Bean("进口", "2"));
            goodsTypes.Add(new Bean("平台卡券", "19"));
            goodsTypes.Add(new Bean("处方药", "20"));
            cmbGoodsType.DataSource = goodsTypes;
            cmbGoodsType.DisplayMember = "Name";
            cmbGoodsType.ValueMember = "Value";
        }
        private void BindWarehouse(int mallId, int type)
        {
            Shop shop = ShopService.GetShopById(mallId);
            if (shop != null)
            {
                pddMallInfoBondedWarehouseGetResponse response = APIUtil.pddMallInfoBondedWarehouseGet(new pddMallInfoBondedWarehouseGetRequest(), mallId);
                if (response != null && response.mall_info_bonded_warehouse_get_response != null && response.mall_info_bonded_warehouse_get_response.info_list != null)
                {
                    IList<Bean> wareHouses = new List<Bean>();
                    foreach (BondedWarehouseInfo info in response.mall_info_bonded_warehouse_get_response.info_list)
                    {
                        if (type == 3)
                        {
                            if (!string.IsNullOrEmpty(info.bonded_warehouse_name) && info.bonded_warehouse_name != "直邮模式，无需保税仓")
                            {
                                Bean bean = new Bean();
                                bean.Value = info.bonded_warehouse_key;
                                bean.Name = info.bonded_warehouse_name;
                                wareHouses.Add(bean);
                            }
                        }
                        else if (type == 4)
                        {
                            if (!string.IsNullOrEmpty(info.bonded_warehouse_name) && info.bonded_warehouse_name == "直邮模式，无需保税仓")
                            {
                                Bean bean = new Bean();
                                bean.Value = info.bonded_warehouse_key;
                                bean.Name = info.customs_declaration_location;
                                wareHouses.Add(bean);
                            }
                        }
                    }
                    cmbWareHouse.DataSource = wareHouses;
                    cmbWareHouse.DisplayMember = "Name";
                    cmbWareHouse.ValueMember = "Value";
                }
            }
        }

        /// <summary>
        /// Asks the platform API for the given shop's country list and binds it to both the country
        /// and origin-country combos. Nothing is rebound when the shop is not found or any level of
        /// the response is null, so the combos keep whatever they held before.
        /// </summary>
        private void BindCountry(int mallId)
        {
            Shop shop = ShopService.GetShopById(mallId);
            if (shop != null)
            {
                pddGoodsCountryGetResponse response = APIUtil.pddGoodsCountryGet(new pddGoodsCountryGetRequest(), mallId);
                if (response != null && response.goods_country_get_response != null && response.goods_country_get_response.countryInfoList != null)
                {
                    IList<Bean> countrys = new List<Bean>();
                    // A second list of separate Bean objects gives the two combos different data
                    // sources; two ComboBoxes bound to the same list share one CurrencyManager in
                    // the form's BindingContext and would move their selections together.
                    IList<Bean> countrs = new List<Bean>();
                    foreach (countryInfo info in response.goods_country_get_response.countryInfoList)
                    {
                        Bean bean = new Bean();
                        bean.Value = info.country_id;
                        bean.Name = info.country_name;
                        countrys.Add(bean);
                        Bean bean2 = new Bean();
                        bean2.Value = info.country_id;
                        bean2.Name = info.country_name;
                        countrs.Add(bean2);
                    }
                    cmbCountry.DataSource = countrys;
                    cmbCountry.DisplayMember = "Name";
                    cmbCountry.ValueMember = "Value";
                    cmbOriginCountryId.DataSource = countrs;
                    cmbOriginCountryId.DisplayMember = "Name";
                    cmbOriginCountryId.ValueMember = "Value";
                }
            }
        }
        /// <summary>
        /// Shows the country panel for every selected type other than 1, 19 and 20, and fetches the
        /// countries again each time it does so.
        /// </summary>
        private void cmbGoodsType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the event unless a Bean with a non-null value is selected.
            if (cmbGoodsType.SelectedItem is Bean)
            {
                if (cmbGoodsType.SelectedValue != null)
                {
                    // Types 1, 19 and 20 need no country, so the panel is hidden and the country
                    // combo is disabled.
                    if (cmbGoodsType.SelectedValue.ToString() == "1" || cmbGoodsType.SelectedValue.ToString() == "19" || cmbGoodsType.SelectedValue.ToString() == "20")
                    {
                        panelCountry.Visible = false;
                        cmbCountry.Enabled = false;
                        cmbWareHouse.Visible = false;
                    }
                    else
                    {
                        // Every other value, including the -1 placeholder and 2 (import), reaches
                        // this branch; BindCountry calls the API again and, when the call
                        // succeeds, replaces both country lists, which resets the earlier country
                        // choice.
                        panelCountry.Visible = true;
                        cmbCountry.Enabled = true;
                        BindCountry(ShopId);
                        if (cmbGoodsType.SelectedValue.ToString() == "3")
                        {
                            cmbWareHouse.Visible = true;
                        }
                        else
                        {
                            cmbWareHouse.Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the selected type to every item in the batch, saves each one with
        /// ItemService.SaveItem, then closes. Every item reads from the same combos, so a missing
        /// required choice is caught on the first item, before anything is saved, and the method
        /// returns with the form still open. If no type is selected or IntitalView was never
        /// called, the form closes without saving.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            Bean b = cmbGoodsType.SelectedItem as Bean;
            if (b != null && Items != null)
            {
                foreach (Item item in Items)
                {
                    // Type 2 requires a country; the selected Bean's string Value is turned into
                    // the integer CountryId through DataConvert.ToInt.
                    if (b.Value == "2")
                    {
                        Bean bean = cmbCountry.SelectedItem as Bean;
                        if (bean != null)
                        {
                            item.GoodsType = "2";
                            item.CountryId = DataConvert.ToInt(bean.Value);
                        }
                        else
                        {
                            MessageBox.Show("进口商品请选择国家");
                            return;
                        }
                    }
                    else if (b.Value == "3")
                    {
                        // Types 3 and 4 need a country and a warehouse entry; the origin country
                        // is optional and, unlike CountryId, is stored as the raw Value string.
                        Bean bean = cmbCountry.SelectedItem as Bean;
                        Bean bean2 = cmbOriginCountryId.SelectedItem as Bean;
                        if (bean != null)
                        {
                            item.GoodsType = "3";
                            item.CountryId = DataConvert.ToInt(bean.Value);
                            if (bean2 != null)
                            {
                                item.OriginCountryId = bean2.Value;
                            }
                        }
                        else
                        {
                            MessageBox.Show("直供商品请选择国家");
                            return;
                        }
                        // The warehouse check runs after the country fields have already been
                        // written on the item, so a missing warehouse returns with those in-memory
                        // fields changed but nothing saved.
                        Bean bean3 = cmbWareHouse.SelectedItem as Bean;
                        if (bean3 != null)
                        {
                            item.Warehouse = bean3.Value;
                        }
                        else
                        {
                            MessageBox.Show("直供商品请选择保税仓");
                            return;
                        }
                    }
                    else if (b.Value == "4")
                    {
                        Bean bean = cmbCountry.SelectedItem as Bean;
                        Bean bean2 = cmbOriginCountryId.SelectedItem as Bean;
                        if (bean != null)
                        {
                            item.GoodsType = "4";
                            item.CountryId = DataConvert.ToInt(bean.Value);
                            if (bean2 != null)
                            {
                                item.OriginCountryId = bean2.Value;
                            }
                        }
                        else
                        {
                            MessageBox.Show("直邮商品请选择国家");
                            return;
                        }
                        Bean bean3 = cmbWareHouse.SelectedItem as Bean;
                        if (bean3 != null)
                        {
                            item.Warehouse = bean3.Value;
                        }
                        else
                        {
                            MessageBox.Show("直邮商品请选择报关海关");
                            return;
                        }
                    }
                    else if (b.Value == "1")
                    {
                        // Types without a country set CountryId to 0 and Warehouse to an empty
                        // string, so values left over from an earlier import type do not carry
                        // into the saved item.
                        item.GoodsType = "1";
                        item.CountryId = 0;
                        item.Warehouse = "";
                    }
                    else if (b.Value == "18")
                    {
                        item.GoodsType = "18";
                        item.CountryId = 0;
                        item.Warehouse = "";
                    }
                    else if (b.Value == "5")
                    {
                        item.GoodsType = "5";
                        item.CountryId = 0;
                        item.Warehouse = "";
                    }
                    else if (b.Value == "6")
                    {
                        item.GoodsType = "6";
                        item.CountryId = 0;
                        item.Warehouse = "";
                    }
                    else if (b.Value == "7")
                    {
                        item.GoodsType = "7";
                        item.CountryId = 0;
                        item.Warehouse = "";
                    }
                    else if (b.Value == "8")
                    {
                        item.GoodsType = "8";
                        item.CountryId = 0;
                        item.Warehouse = "";
                    }
                    else if (b.Value == "9")
                    {
                        item.GoodsType = "9";
                        item.CountryId = 0;
                        item.Warehouse = "";
                    }
                    else if (b.Value == "15")
                    {
                        item.GoodsType = "15";
                        item.CountryId = 0;
                        item.Warehouse = "";
                    }
                    else if (b.Value == "19")
                    {
                        item.GoodsType = "19";
                        item.CountryId = 0;
                        item.Warehouse = "";
                    }
                    else
                    {
                        // The fallback takes any other value, for example 20: the item gets
                        // GoodsType "20", CountryId 0 and an empty Warehouse; only the -1
                        // placeholder is rejected here.
                        if (b.Value == "-1")
                        {
                            MessageBox.Show("请选择商品类型");
                            return;
                        }
                        item.GoodsType = b.Value;
                        item.CountryId = 0;
                        item.Warehouse = "";
                    }
                    // Each item is saved as soon as its fields are set, with one call per item.
                    ItemService.SaveItem(item);
                }
            }
            // Reached after every item has been saved, or when nothing was selected; the
            // validation returns above skip it and leave the form open.
            this.Close();
        }

        /// <summary>
        /// Closes the form without changing or saving any item.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The combos use the owner-draw mode set in the designer, so each DrawItem handler passes
        /// the painting to the shared CommonHelper.CmbDrawItem; without a handler the items would
        /// not be drawn.
        /// </summary>
        private void cmbOriginCountryId_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbWareHouse_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbCountry_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbGoodsType_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// Created on first access and reused after that; the setter lets another instance replace
        /// it.
        /// </summary>
        private ItemService ItemService
        {
            get
            {
                if (itemService == null)
                    itemService = new ItemService();
                return itemService;
            }
            set
            {
                itemService = value;
            }
        }

        /// <summary>
        /// The same lazy pattern for ShopService, which BindCountry uses to check that the shop
        /// exists before it calls the API.
        /// </summary>
        private ShopService ShopService
        {
            get
            {
                if (shopService == null)
                    shopService = new ShopService();
                return shopService;
            }
            set
            {
                shopService = value;
            }
        }
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Disposes the designer container, which owns the EldaniaCombox instances created with
        /// this.components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
