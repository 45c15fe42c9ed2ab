/*
 * Edit form for a single product. EditItem stores the item, its images, properties and SKUs, then
 * hands all control setup to a one-shot 100 ms timer. On the tick, controls and lookup data are
 * initialised and the pre-sale controls filled. BindItem then copies the item's fields into the
 * basic tab. When the category id is positive, the spec and property editors are built from
 * category data fetched through APIUtil. FillProperties runs last and pushes the stored values in
 * propertyList into the property controls LoadProperties built, so it depends on that order.
 */
using CommonUtil;
using Newtonsoft.Json;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace garnoro.view
{
    public partial class ItemView : CCWin.Skin_Mac
    {
        /// <summary>
        /// 商品信息
        /// </summary>
        private ItemService itemService;

        /// <summary>
        /// 商品信息(主店同步)
        /// </summary>
        private ItemListMainService itemListMainService;

        /// <summary>
        /// 商品信息
        /// </summary>
        private Item currentItem;

        /// <summary>
        /// 商品图片
        /// </summary>
        private IList<ItemImg> imageList;

        /// <summary>
        /// 商品属性
        /// </summary>
        private IList<ItemPropertyInfo> propertyList;

        /// <summary>
        /// 商品SKU
        /// </summary>
        private IList<ItemSkuInfo> skuList;

        private bool isModified;

        private Dictionary<string,
            ItemControl.SpecControl> specControls;

        private IContainer components;
        private TabControl tabControl;
        private TabPage tabPageBasic;
        private TabPage tabPageSku;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panelMain;
        private FlowLayoutPanel flowLayoutPanel2;
        private Panel panelShipment;
        private RadioButton rdoShipment48h;
        private RadioButton rdoShipment24h;
        private CommonControl.SxkCombox cmbCountry;
        private CommonControl.SxkCombox cmbGoodsType;
        private Label label1;
        private Label label2;
        private TextBox txtGoodsName;
        private Label label3;
        private Label label4;
        private TextBox txtGoodsDesc;
        private Label label5;
        private Label label6;
        private CommonControl.SxkCombox cmbCostTemplate;
        private Label label7;
        private CommonControl.SxkCombox cmbShop;
        private Label label8;
        private FlowLayoutPanel flowLayoutPanel3;
        private Panel panel1;
        private Label label9;
        private FlowLayoutPanel flowLayoutPanel4;
        private Panel panel2;
        private PicControl picControl1;
        private FlowLayoutPanel flowLayoutPanel5;
        private Panel panel3;
        private Label label10;
        private PicControl picControl2;
        private FlowLayoutPanel flpProperties;
        private CheckBox checkBox1;
        private FlowLayoutPanel flpMainPics;
        private FlowLayoutPanel flpSubPics;
        private FlowLayoutPanel flowLayoutPanel6;
        private FlowLayoutPanel flowLayoutPanel7;
        private SpecControl specControl1;
        private Panel panel4;
        private DataGridView dgvSku;
        private Label lblCategory;
        private Label label11;
        private TextBox txtMarketPrice;
        private TextBox txtOutGoodsId;
        private Label label12;
        private Label label13;
        private Label label14;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private Label label15;
        private Label label16;
        private Label label17;
        private CommonControl.SxkCombox cmbSpecGroup;
        private Label label18;
        private SxkButton button1;
        private SxkButton button2;
        private SxkButton button3;
        private SxkButton button4;
        private SxkButton button5;
        private SxkButton button6;
        private SxkButton button7;
        private SxkButton button8;
        private SxkButton button9;
        private SxkButton button10;
        private SxkButton button11;
        private Label label19;
        private TextBox textBox4;
        private SxkButton btnSpu;
        private SxkButton button12;
        private SxkButton button13;
        private TextBox txtCatchPrice;
        private Label label20;
        private TextBox txtSellPrice;
        private Label label21;
        private RadioButton radioButton1;
        private TextBox txtTwoPiecesDiscount;
        private Label label22;
        private Label label23;
        private CommonControl.SxkCombox cmbWarehouse;
        private Label label24;
        private Panel panel5;
        private Label label25;
        private CommonControl.SxkCombox cmbShipmentLimit;
        private Label label26;
        private Panel panel6;
        private RadioButton rdoGroupPreSale;
        private RadioButton rdoPreSale;
        private RadioButton rdoNormal;
        private DateTimePicker dtpPreSaleTime;
        private Label label27;
        private SxkButton button14;
        private PictureBox picMedicalDevice;
        private Label label28;
        private Label label29;
        private Label label30;

        /// <summary>
        /// Lazily creates an ItemService on first read and reuses it afterwards. Assigning null
        /// through the setter makes the next read build a fresh instance.
        /// </summary>
        private ItemService GoodsService
        {
            get
            {
                if (itemService == null)
                {
                    itemService = new ItemService();
                }
                return itemService;
            }
            set
            {
                itemService = value;
            }
        }

        /// <summary>
        /// Same lazy pattern as GoodsService, for the main-shop item service.
        /// </summary>
        private ItemListMainService MainGoodsService
        {
            get
            {
                if (itemListMainService == null)
                {
                    itemListMainService = new ItemListMainService();
                }
                return itemListMainService;
            }
            set
            {
                itemListMainService = value;
            }
        }

        private string lastValue = "";

        /// <summary>
        /// InitializeComponent has to run first so the form exists before the shared icon and
        /// caption gradient colours from CommonData are applied to it.
        /// </summary>
        public ItemView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="item"></param>
        /// <param name="imageList"></param>
        /// <param name="propertyList"></param>
        /// <param name="skuList"></param>
        public void EditItem(Item item, IList<ItemImg> imageList, IList<ItemPropertyInfo> propertyList, IList<ItemSkuInfo> skuList)
        {
            // 赋值
            currentItem = item;
            // The lists are kept as references, not copies, so changes the caller makes to them
            // before the timer fires are seen when the controls are filled.
            this.imageList = imageList;
            this.propertyList = propertyList;
            this.skuList = skuList;

            // The work is deferred to a WinForms timer tick on the UI thread, so EditItem returns
            // at once and the API calls and control building run about 100 ms later. Each call
            // creates its own timer, so calling EditItem twice runs the whole setup twice.
            var timer = new Timer()
            {
                Interval = 100
            };
            timer.Tick += EditTimer_Tick;
            timer.Start();
        }

        /// <summary>
        /// Stopping the sending timer first makes this a one-shot handler; without it the whole
        /// form would be rebuilt every 100 ms.
        /// </summary>
        private void EditTimer_Tick(object sender, EventArgs e)
        {
            (sender as Timer).Stop();

            // Layout stays suspended across the whole rebuild and is resumed only at the end, so
            // the many controls added below are laid out once instead of once per addition.
            this.SuspendLayout();
            panelMain.HorizontalScroll.Visible = false;
            // 初始化
            this.InitControls();
            this.InitData();
            this.InitPreSaleControls();

            // BindItem only selects entries that already exist in the shop, cost-template,
            // goods-type and warehouse combo boxes, so it has to come after the initialisation
            // calls above; a value with no matching entry leaves that box unselected.
            tabPageBasic.SuspendLayout();
            // 赋值
            this.BindItem();
            // With no positive category id, the spec and property editors are not built, yet
            // FillProperties still walks whatever controls flpProperties holds.
            if (DataConvert.ToLong(currentItem.CatId) > 0)
            {
                // LoadProperties reads the shop id from cmbShop.SelectedValue, which BindItem has
                // just set, so the category APIs are queried for the item's own shop.
                this.LoadSpecs(currentItem.CatId);
                // 属性初始化
                this.LoadProperties(currentItem.CatId);
            }
            // 初始化商品属性
            this.FillProperties();
            tabPageBasic.ResumeLayout();

            this.ResumeLayout();
        }

        /// <summary>
        /// 赋值
        /// </summary>
        private void InitPreSaleControls()
        {
            // The default pre-sale date is midnight three days after today, whatever the current
            // time of day.
            this.dtpPreSaleTime.Value = DateTime.Now.Date.AddDays(3);

            // 延长发货时间
            IList<Bean> cbxDataSource = new List<Bean>();
            // Builds 13 entries for 3 to 15 days. Each is named by its day count and carries its
            // length in seconds, e.g. 3 gives "259200" and 15 gives "1296000".
            for (var i = 3; i < 16; i++)
            {
                var bean = new Bean(i.ToString(), DataConvert.ToString(i * 24 * 60 * 60));
                cbxDataSource.Add(bean);
            }
            this.cmbShipmentLimit.DrawPanel(cbxDataSource);
        }
        /// <summary>
        /// 赋值
        /// </summary>
        private void BindItem()
        {
            // 店铺默认值赋值
            foreach (Bean bean in cmbShop.Items)
            {
                // Shopid is converted to text because Bean.Value is compared as a string. The
                // first match wins, and no match leaves the current selection untouched.
                if (bean.Value == DataConvert.ToString(currentItem.Shopid))
                {
                    cmbShop.SelectedItem = bean;
                    break;
                }
            }

            // 运费模板默认值赋值
            foreach (Bean bean in cmbCostTemplate.Items)
            {
                // Same string match as the shop box, applied to the cost template id.
                if (bean.Value == DataConvert.ToString(currentItem.CostTemplateId))
                {
                    cmbCostTemplate.SelectedItem = bean;
                    break;
                }
            }

            // 价格
            if (currentItem.CatchMinPrice == currentItem.CatchMaxPrice)
            {
                // Prices are compared as strings. Equal bounds show one price; otherwise both
                // boxes show a range, e.g. "9.9" and "19.9" become "9.9-19.9". "10" and "10.00"
                // count as different and would show as a range.
                txtCatchPrice.Text = currentItem.CatchMaxPrice;
                txtSellPrice.Text = currentItem.CatchMaxPrice;
            }
            else
            {
                txtCatchPrice.Text = currentItem.CatchMinPrice + "-" + currentItem.CatchMaxPrice;
                txtSellPrice.Text = currentItem.CatchMinPrice + "-" + currentItem.CatchMaxPrice;
            }

            // 资质
            if (currentItem.MedicalDevice != null)
            {
                // ImageLocation makes the picture box load the image from that path. A null value
                // skips the assignment, so whatever image the box already held stays.
                picMedicalDevice.ImageLocation = currentItem.MedicalDevice;
            }

            // 分类
            lblCategory.Text = currentItem.FirstCname + ">>" + currentItem.SecondCname + ">>" + currentItem.ThirdCname + ">>" + currentItem.FouthCname;

            // GoodsType is compared directly with Bean.Value as text. The numeric checks below
            // convert it with DataConvert.ToInt instead.
            foreach (Bean bean in cmbGoodsType.Items)
            {
                if (bean.Value == currentItem.GoodsType)
                {
                    cmbGoodsType.SelectedItem = bean;
                    break;
                }
            }

            // For goods types 2 and 3 the country box is repopulated for the item's shop first,
            // because the saved CountryId can only be selected once the list is loaded.
            if (DataConvert.ToInt(currentItem.GoodsType) == 2 || DataConvert.ToInt(currentItem.GoodsType) == 3)
            {
                this.LoadCountries(currentItem.Shopid);

                // 国家地区
                foreach (var item in cmbCountry.Items)
                {
                    // Combo items are stored as objects and cast to Bean so their Value can be
                    // compared with the item's country id as text.
                    if (((Bean)item).Value == DataConvert.ToString(currentItem.CountryId))
                    {
                        cmbCountry.SelectedItem = item;
                        break;
                    }
                }
            }

            // 保税区
            if (DataConvert.ToInt(currentItem.GoodsType) == 3)
            {
                // The warehouse is only selected for goods type 3; for other types cmbWarehouse
                // keeps its current state.
                foreach (Bean bean in cmbWarehouse.Items)
                {
                    if (bean.Value == currentItem.Warehouse)
                    {
                        cmbWarehouse.SelectedItem = bean;
                        break;
                    }
                }
            }
            // Only the exact string "86400" (24 × 60 × 60 seconds) selects the 24-hour option. Any
            // other value, including empty or null, selects 48 hours.
            if (currentItem.ShipmentLimitSecond == "86400")
            {
                rdoShipment24h.Checked = true;
            }
            else
            {
                rdoShipment48h.Checked = true;
            }

            // 商品名称
            txtGoodsName.Text = currentItem.GoodsName;
            // 商品描述
            txtGoodsDesc.Text = currentItem.GoodsDesc;
            // 商品市场价
            txtMarketPrice.Text = currentItem.MarketPrice;
            // 商家编码
            txtOutGoodsId.Text = currentItem.OutGoodsId;
            // 两件使用金额
            txtTwoPiecesDiscount.Text = DataConvert.ToString(DataConvert.ToInt(currentItem.TwoPiecesDiscount));

            // Pre-sale is checked before group pre-sale, so an item with both flags set shows as
            // plain pre-sale and its ShipmentLimitSecond is not applied to cmbShipmentLimit.
            if (DataConvert.ToBoolean(currentItem.IsPreSale))
            {
                rdoPreSale.Checked = true;
                // PreSaleTime is converted and overrides the three-day default set in
                // InitPreSaleControls.
                dtpPreSaleTime.Value = DataConvert.ToDateTime(currentItem.PreSaleTime);
            }
            else if (DataConvert.ToBoolean(currentItem.IsGroupPreSale))
            {
                rdoGroupPreSale.Checked = true;
                // The stored seconds string is handed to cmbShipmentLimit, whose entries carry
                // second counts such as "432000" for 5 days.
                this.cmbShipmentLimit.SelectedValue = currentItem.ShipmentLimitSecond;
            }
            else
            {
                rdoNormal.Checked = true;
            }

            // 图片列表
            if (imageList != null)
            {
                // Both picture panels are cleared before being refilled, so binding the same item
                // again does not add duplicate tiles.
                this.flpMainPics.SuspendLayout();
                this.flpMainPics.Controls.Clear();
                this.flpSubPics.SuspendLayout();
                this.flpSubPics.Controls.Clear();

                // Tiles are added in list order, so the order of imageList becomes the on-screen
                // order within each panel.
                for (var i = 0; i < imageList.Count; i++)
                {
                    var item = imageList[i];

                    // 初始化商品控件列表
                    var picControl = new PicControl();
                    // Each tile is 160 × 200 and subscribes this form's handlers for delete,
                    // click, and move left and move right.
                    picControl.SetWidth(160);
                    picControl.SetHeight(200);
                    picControl.SetLocation(item.ImgPath);
                    picControl.picDelClicked += PicControl_PicDelClicked;
                    picControl.picBoxClicked += PicControl_PicBoxClicked;
                    picControl.btnToLeftClicked += PicControl_BtnToLeftClicked;
                    picControl.btnToRightClicked += PicControl_BtnToRightClicked;
                    // Type 1 images go to the main-picture panel and type 2 to the sub-picture
                    // panel. An image of any other type is dropped without a tile.
                    if (item.Type == 1)
                    {
                        this.flpMainPics.Controls.Add(picControl);
                    }
                    else if (item.Type == 2)
                    {
                        this.flpSubPics.Controls.Add(picControl);
                    }
                }
            }

            this.flpMainPics.ResumeLayout();
            this.flpSubPics.ResumeLayout();
        }

        /// <summary>
        /// 属性
        /// </summary>
        private void LoadProperties(string catId)
        {
            // The panel is emptied first, so switching category replaces the old property editors
            // instead of appending to them.
            flpProperties.Controls.Clear();
            // The shop id comes from the currently selected shop, so BindItem's shop selection
            // decides which shop the category API calls use.
            var shopId = DataConvert.ToInt(this.cmbShop.SelectedValue);

            // 标品判断
            var catRule = APIUtil.GetGoodsCatRule(new PDDSDK.Request.GetGoodsCatRuleRequest()
            {
                cat_id = catId
            }, shopId);

            // The standard-product button shows only when the category rule has at least one key
            // property. A null at any point in the response chain hides it.
            if (catRule != null && catRule.Response != null
                && catRule.Response.SpuRule != null && catRule.Response.SpuRule.KeyProps != null
                && catRule.Response.SpuRule.KeyProps.Count > 0)
            {
                this.btnSpu.Visible = true;
            }
            else
            {
                this.btnSpu.Visible = false;
            }

            // 不为空
            if (currentItem.IsSpu == 1 && !string.IsNullOrEmpty(currentItem.SpuDetail))
            {
                // For items flagged IsSpu == 1 that have stored SpuDetail JSON, properties are not
                // editable. The JSON is parsed and shown as one label with bind properties, then
                // key properties, as "name:value" lines. Any exception while parsing or reading
                // the lists is swallowed, leaving the panel cleared.
                try
                {
                    var result = JsonConvert.DeserializeObject<PDDSDK.Response.pddGoodsSpuGetResponse>(currentItem.SpuDetail);
                    if (result != null)
                    {
                        flpProperties.Controls.Clear();
                        var item = new Label();
                        item.AutoSize = true;
                        var text = "";
                        text += "标品属性:";
                        text += Environment.NewLine;
                        foreach (var bind_prop in result.spu_get_response.bind_prop)
                        {
                            text += bind_prop.pname + ":" + bind_prop.value;
                            text += Environment.NewLine;
                        }
                        foreach (var key_prop in result.spu_get_response.key_prop)
                        {
                            text += key_prop.pname + ":" + key_prop.value;
                            text += Environment.NewLine;
                        }
                        item.Text = text;
                        flpProperties.Controls.Add(item);
                    }
                }
                catch (System.Exception)
                {
                }
                // Returning here skips the template fetch and leaves cmbSpecGroup unfilled for
                // standard products, so FillProperties finds only the label and sets nothing.
                return;
            }

            // The attribute template is fetched for the same category and shop that were used for
            // the rule request.
            var template = APIUtil.pddGoodsCatTemplateGet(new PDDSDK.Request.pddGoodsCatTemplateGetRequest()
            {
                cat_id = catId
            }, shopId);

            // 添加属性
            // 控件类型:0-文本输入,1-单选,3-数值输入，5-日期输入，6-大文本输入框，7-数字范围输入框，12-输入文案控件，13-长文输入
            if (template != null && template.open_api_response != null && template.open_api_response.properties != null)
            {
                // 属性列表
                foreach (var property in template.open_api_response.properties)
                {
                    // Properties marked as sale properties get no editor here, so only non-sale
                    // attributes appear in this panel.
                    if (DataConvert.ToBoolean(property.is_sale))
                    {
                        continue;
                    }
                    // 文本输入控件（0文本输入12大文本输入13长文本输入）
                    if (property.control_type == "0"
                        || property.control_type == "3"
                        || property.control_type == "6"
                        || property.control_type == "7"
                        || property.control_type == "12"
                        || property.control_type == "13")
                    {
                        // Control types 0, 3, 6, 7, 12 and 13 all share the text editor. The label
                        // is the alias or, when empty, the name, with "*" in front when required;
                        // e.g. a required property with no alias named Material shows "*Material".
                        // FillProperties matches on Property.id, not on this text.
                        var control = new textPropertyControl();
                        control.Property = property;
                        var txt = property.name_alias;
                        if (string.IsNullOrEmpty(txt))
                        {
                            txt = property.name;
                        }
                        if (DataConvert.ToBoolean(property.required))
                        {
                            txt = "*" + txt;
                        }
                        control.SetPropertyName(txt);
                        control.SetUnit(property.value_unit);
                        // Properties with a non-zero parent_id start hidden.
                        if (DataConvert.ToLong(property.parent_id) != 0)
                        {
                            control.Visible = false;
                        }
                        flpProperties.Controls.Add(control);
                    }
                    // 时间控件（5）
                    else if (property.control_type == "5")
                    {
                        // Type 5 gets a date editor built with the same label rules as the text
                        // editor.
                        var control = new dateTimePropertyControl();
                        var txt = property.name_alias;
                        if (string.IsNullOrEmpty(txt))
                        {
                            txt = property.name;
                        }
                        if (DataConvert.ToBoolean(property.required))
                        {
                            txt = "*" + txt;
                        }
                        control.SetPropertyName(txt);
                        control.SetUnit(property.value_unit);
                        control.Property = property;
                        if (DataConvert.ToLong(property.parent_id) != 0)
                        {
                            control.Visible = false;
                        }
                        flpProperties.Controls.Add(control);
                    }
                    // 单选控件（1）
                    else if (property.control_type == "1")
                    {
                        // 多选情况下
                        if (DataConvert.ToInt(property.choose_max_num) > 1)
                        {
                            // A choose_max_num above 1 gets the multi-select checkbox editor; 1, 0
                            // or an unconvertible value falls through to the single-choice combo
                            // editor.
                            var control = new ckbPropertyControl();
                            var txt = property.name_alias;
                            if (string.IsNullOrEmpty(txt))
                            {
                                txt = property.name;
                            }
                            if (DataConvert.ToBoolean(property.required))
                            {
                                txt = "*" + txt;
                            }
                            control.SetPropertyName(txt);
                            control.Property = property;
                            if (DataConvert.ToLong(property.parent_id) != 0)
                            {
                                control.Visible = false;
                            }
                            // InitCkb is called only after Property has been assigned.
                            control.InitCkb();
                            flpProperties.Controls.Add(control);
                        }
                        else
                        {
                            // The combo editor also receives the category and shop ids. Its change
                            // handler is attached before InitCmb runs. Control types other than
                            // those listed above get no editor at all.
                            var control = new cmbPropertyControl();
                            control.cat_id = catId;
                            control.shopId = shopId;
                            var txt = property.name_alias;
                            if (string.IsNullOrEmpty(txt))
                            {
                                txt = property.name;
                            }
                            if (DataConvert.ToBoolean(property.required))
                            {
                                txt = "*" + txt;
                            }
                            control.SetPropertyName(txt);
                            control.SetUnit(property.value_unit);
                            control.Property = property;
                            control.SelectChangedHandle += PropertyControl_SelectChanged;
                            control.InitCmb();
                            if (DataConvert.ToLong(property.parent_id) != 0)
                            {
                                control.Visible = false;
                            }
                            flpProperties.Controls.Add(control);
                        }
                    }
                }
            }
            else
            {
                // When the template, its response or its property list is null, a single "no
                // attributes" label is shown instead of editors.
                var lab = new Label();
                lab.Text = "无属性";
                flpProperties.Controls.Add(lab);
            }

            //产品组
            var cbxDataSource = new List<Bean>();
            // The spec group box gets a single entry, value "0", meaning all specs.
            var bean0 = new Bean();
            bean0.Name = "全部规格";
            bean0.Value = "0";
            cbxDataSource.Add(bean0);
            this.cmbSpecGroup.DrawPanel(cbxDataSource);
        }

        /// <summary>
        /// Pairs each property editor with stored entries from propertyList by matching
        /// Property.id. propertyList has to be non-null whenever the panel holds an editor with a
        /// Property, because each branch loops over it.
        /// </summary>
        private void FillProperties()
        {
            // 商品属性，单品
            foreach (Control control in flpProperties.Controls)
            {
                // Editors are recognised by their exact fully-qualified type name, so only these
                // four classes are filled. Any other control, such as the "no attributes" label,
                // is skipped.
                if (control.GetType().ToString() == "garnoro.view.ItemControl.textPropertyControl")
                {
                    var item0 = control as textPropertyControl;
                    if (item0 != null && item0.Property != null)
                    {
                        // Only non-sale entries count, and the first one with the same id wins,
                        // setting both the value and the unit.
                        foreach (var propertyItem in propertyList)
                        {
                            // 单品判断
                            if (propertyItem.Issellprop == 0 && propertyItem.Property_id == item0.Property.id)
                            {
                                item0.SetPropertyValue(propertyItem.Property_value);
                                item0.SetPropertyUnit(propertyItem.Property_value_Unit);
                                break;
                            }
                        }
                    }
                }
                else if (control.GetType().ToString() == "garnoro.view.ItemControl.dateTimePropertyControl")
                {
                    var item0 = control as dateTimePropertyControl;
                    if (item0 != null && item0.Property != null)
                    {
                        foreach (var propertyItem in propertyList)
                        {
                            // Unlike the other branches, the date branch does not check
                            // Issellprop. The loop stops at the first entry with a matching id,
                            // whether or not its value was applied.
                            if (propertyItem.Property_id == item0.Property.id)
                            {
                                try
                                {
                                    var propvalue = propertyItem.Property_value;
                                    // A range stored as "start 至 end" keeps only the trimmed start
                                    // part.
                                    if (propvalue.Contains("至"))
                                    {
                                        propvalue = propvalue.Split('至')[0].Trim();
                                    }
                                    // A value that converts to 0001-01-01 00:00 is not applied,
                                    // leaving the date editor at its own default. An exception
                                    // while reading the value ends the search for that editor.
                                    if (DataConvert.ToDateTime(propvalue) != DataConvert.ToDateTime("0001-01-01 0:00:00"))
                                    {
                                        item0.SetPropertyValue(propvalue);
                                    }
                                    break;
                                }
                                catch (Exception)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (control.GetType().ToString() == "garnoro.view.ItemControl.cmbPropertyControl")
                {
                    var item0 = control as cmbPropertyControl;
                    if (item0 != null && item0.Property != null)
                    {
                        foreach (var propertyItem in propertyList)
                        {
                            // 单品判断
                            if (propertyItem.Issellprop == 0 && propertyItem.Property_id == item0.Property.id)
                            {
                                // Brand entries, named with or without the "*" prefix, pass both
                                // the value id and the display text. Every other single-choice
                                // property passes only the value id.
                                if (propertyItem.Property_name == "品牌" || propertyItem.Property_name == "*品牌")
                                {
                                    item0.SetBrandPropertyValue(propertyItem.Property_valueid, propertyItem.Property_value);
                                    break;
                                }
                                else
                                {
                                    item0.SetPropertyValue(propertyItem.Property_valueid);
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (control.GetType().ToString() == "garnoro.view.ItemControl.ckbPropertyControl")
                {
                    var item0 = control as ckbPropertyControl;
                    if (item0 != null && item0.Property != null)
                    {
                        foreach (var propertyItem in propertyList)
                        {
                            // 单品判断
                            if (propertyItem.Issellprop == 0 && propertyItem.Property_id == item0.Property.id)
                            {
                                // There is no break here, so every matching non-sale entry is
                                // applied in turn, which lets one checkbox editor receive several
                                // selected value ids.
                                item0.SetPropertyValue(propertyItem.Property_valueid);
                            }
                        }
                    }
                }
            }
        }
    }
}
