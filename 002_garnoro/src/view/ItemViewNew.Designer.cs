using System;
using System.Windows.Forms;
using CommonUtil;
using System.Collections.Generic;
using PDDSDK.Response;
using System.Linq;
using garnoro.service;
using Newtonsoft.Json;
using garnoro.entity;
using PDDSDK.Request;
using Newtonsoft.Json.Linq;
using System.Threading;
using System.Collections.Concurrent;

namespace garnoro.view
{
    /// <summary>
    /// 商品编辑窗口
    /// </summary>
    public partial class ItemViewNew : CCWin.Skin_Mac
    {
        private service.ItemService _itemService;

        private service.ItemListMainService _itemListService;

        /// <summary>
        /// 商品服务
        /// </summary>
        private service.ItemService itemService
        {
            get
            {
                if (this._itemService == null)
                {
                    this._itemService = new service.ItemService();
                }
                return this._itemService;
            }

            set
            {
                this._itemService = value;
            }
        }

        /// <summary>
        /// 商品列表服务
        /// </summary>
        private service.ItemListMainService itemListService
        {
            get
            {
                if (this._itemListService == null)
                {
                    this._itemListService = new service.ItemListMainService();
                }
                return this._itemListService;
            }

            set
            {
                this._itemListService = value;
            }
        }

        /// <summary>
        /// 原商品
        /// </summary>
        private Item Item;

        /// <summary>
        /// 原商品图片
        /// </summary>
        private IList<ItemImg> ItemImgList;

        /// <summary>
        /// 原商品属性
        /// </summary>
        private IList<entity.ItemPropertyInfo> PropertiesList;

        /// <summary>
        /// 原商品SKU
        /// </summary>
        private IList<entity.ItemSkuInfo> SkuList;

        /// <summary>
        /// SKU编辑标志
        /// </summary>
        bool skunum_edit = false;

        /// <summary>
        /// SKU状态
        /// </summary>
        bool sku_status_edit = false;

        /// <summary>
        /// 最低拼团人数编辑标志
        /// </summary>
        bool skuMingroup_edit = false;

        /// <summary>
        /// sku控件字典
        /// </summary>
        Dictionary<string, ItemControl.SpecControl> SpecDict;

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_main;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_basic;
        private System.Windows.Forms.Panel panel_shipment;
        private System.Windows.Forms.Label lblGoodsType;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.Label lblGoodsName;
        private System.Windows.Forms.Label lblGoodsDesc;
        private System.Windows.Forms.Label lblCostTemplate;
        private System.Windows.Forms.Label lblShop;
        private System.Windows.Forms.Label lblShipment;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_sku;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_spec;
        private System.Windows.Forms.Panel pnl_sku;
        private System.Windows.Forms.Label lblCategoryTitle;
        private System.Windows.Forms.Label lblMarketPrice;
        private System.Windows.Forms.Label lblOutGoodsId;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label lblSpec;
        private garnoro.view.ItemControl.SxkButton sxkButton1;
        private garnoro.view.ItemControl.SxkButton sxkButton2;
        private garnoro.view.ItemControl.SxkButton sxkButton3;
        private garnoro.view.ItemControl.SxkButton sxkButton4;
        private garnoro.view.ItemControl.SxkButton sxkButton5;
        private garnoro.view.ItemControl.SxkButton sxkButton6;
        private garnoro.view.ItemControl.SxkButton sxkButton7;
        private garnoro.view.ItemControl.SxkButton sxkButton8;
        private garnoro.view.ItemControl.SxkButton sxkButton9;
        private System.Windows.Forms.Label lblCatchPrice;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label lblCatchPrice2;
        private System.Windows.Forms.Label lblTwoPiecesDiscount;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label lblWarehouse;
        private System.Windows.Forms.Label lblPreSale;
        private System.Windows.Forms.Panel panel_preSale;
        private System.Windows.Forms.Label lblShipmenttime;
        private System.Windows.Forms.Panel panel_preSaleType;
        private System.Windows.Forms.Label lblPreSaleTime;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_pictures;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_banner;
        private System.Windows.Forms.Panel panel_bannerTool;
        private garnoro.view.ItemControl.SxkButton btnBannerAdd;
        private garnoro.view.ItemControl.SxkButton btnBannerClear;
        private System.Windows.Forms.Label lblBanner;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_detailPic;
        private System.Windows.Forms.Panel panel_detailTool;
        private garnoro.view.ItemControl.SxkButton btnDetailAdd;
        private garnoro.view.ItemControl.SxkButton btnDetailClear;
        private System.Windows.Forms.Label lblDetail;
        private garnoro.view.ItemControl.PicControlNew picControl2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_attributes;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_spu;
        private System.Windows.Forms.Panel panel_spuTool;
        private System.Windows.Forms.Label lblSpu;
        private garnoro.view.ItemControl.SxkButton sxkButton10;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Label lblPackageLabel;
        private System.Windows.Forms.Label lblMedicalDevice;
        private garnoro.view.ItemControl.SxkButton sxkButton11;

        /// <summary>
        /// 查看详情中显示的类目
        /// </summary>
        string ldetails = "";
        string lrestrict = "";

        public ItemViewNew()
        {
            InitializeComponent();
            this.Icon = common.CommonData.Icon;
            this.CaptionBackColorBottom = common.CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = common.CommonData.CaptionBackColorTop;
        }

        /// <summary>
        /// 编辑商品
        /// </summary>
        /// <param name="item"></param>
        public void EditItem(Item item, IList<ItemImg> imageList, IList<ItemPropertyInfo> propertyList, IList<ItemSkuInfo> skuList)
        {
            this.Item = item;
            this.ItemImgList = imageList;
            this.PropertiesList = propertyList;
            this.SkuList = skuList;

            //此延时，为了解决fomr展示出来无法将最大化/窗口化设置为可用 切换界面为可用 再切换回编辑界面后 商品编辑窗口中的控件样式变化的问题
            System.Windows.Forms.Timer timer_bind = new System.Windows.Forms.Timer();
            timer_bind.Interval = 100;
            //事件相应函数
            timer_bind.Tick += delegate (object s, EventArgs arg)
            {
                timer_bind.Stop();

                this.SuspendLayout();
                flowLayoutPanel1.HorizontalScroll.Visible = false;

                FindAttributes();

                //预售时间初始化
                Details_PropetyInitialize();

                tbBaseInfo.SuspendLayout();
                PlaceInitialize();

                //展示SPU属性 SKU
                if (CommonUtil.DataConvert.ToLong(this.Item.CatId) > 0)
                {
                    LoadGoodsServiceRules(this.Item.CatId);
                }
                tbBaseInfo.ResumeLayout();
                this.ResumeLayout();
            };
            timer_bind.Start();
        }
       
        /// <summary>
        /// 下拉框数据：店铺、商品类型（运费模板随店铺选择加载）
        /// </summary>
        private void FindAttributes()
        {
            InintComboboxMail();
            InitComboboxType();
        }

        /// <summary>
        /// 医疗器械注册证号/械字号属性
        /// </summary>
        private static bool IsMedicalDeviceProperty(GoodsProperty property)
        {
            return property.name != null && (property.name.Contains("注册证") || property.name.Contains("械字号"));
        }

        /// <summary>
        /// 预售时间及预售周期初始化
        /// </summary>
        private void Details_PropetyInitialize()
        {
            //时间默认值
            dtpresaleTime.Value = DateTime.Now.Date.AddDays(3);

            IList<Bean> preSaleTypeList = new List<Bean>();
            //预售周期
            for (var i = 3; i < 16; i++)
            {
                Bean preSaleTypeBean = new Bean(i.ToString(), CommonUtil.DataConvert.ToString(i * 24 * 60 * 60));
                preSaleTypeList.Add(preSaleTypeBean);
            }
            cmbSendDay.DrawPanel(preSaleTypeList);
        }

        /// <summary>
        /// 展示商品基本信息
        /// </summary>
        private void PlaceInitialize()
        {
            //店铺
            foreach (Bean bean in cmbShop.Items)
            {
                if (bean.Value == DataConvert.ToString(Item.Shopid))
                {
                    cmbShop.SelectedItem = bean;
                    break;
                }
            }

            //运费模板
            foreach (Bean bean in cmbTemplate.Items)
            {
                if (bean.Value == DataConvert.ToString(Item.CostTemplateId))
                {
                    cmbTemplate.SelectedItem = bean;
                    break;
                }
            }

            //采集价格
            if (Item.CatchMinPrice == Item.CatchMaxPrice)
            {
                txbCatchPrice.Text = Item.CatchMaxPrice;
                txbCatchPrice2.Text = Item.CatchMaxPrice;
            }
            else
            {
                txbCatchPrice.Text = Item.CatchMinPrice + "-" + Item.CatchMaxPrice;
                txbCatchPrice2.Text = Item.CatchMinPrice + "-" + Item.CatchMaxPrice;
            }

            //类目
            labelCat.Text = Item.FirstCname + ">>" + Item.SecondCname + ">>" + Item.ThirdCname + ">>" + Item.FouthCname;

            //商品类型
            foreach (Bean bean in cmbGoodsType.Items)
            {
                if (bean.Value == Item.GoodsType)
                {
                    cmbGoodsType.SelectedItem = bean;
                    break;
                }
            }

            //国家地区
            if (DataConvert.ToInt(Item.GoodsType) == 2 || DataConvert.ToInt(Item.GoodsType) == 3)
            {
                InintComboboxOrigin_country(Item.Shopid);
                foreach (Bean bean in cmbCountry.Items)
                {
                    if (bean.Value == DataConvert.ToString(Item.CountryId))
                    {
                        cmbCountry.SelectedItem = bean;
                        break;
                    }
                }
            }

            //仓库
            if (DataConvert.ToInt(Item.GoodsType) == 3)
            {
                foreach (Bean bean in cmbWareHouse.Items)
                {
                    if (bean.Value == Item.Warehouse)
                    {
                        cmbWareHouse.SelectedItem = bean;
                        break;
                    }
                }
            }

            //承诺发货时间
            if (Item.ShipmentLimitSecond == "86400")
            {
                rdb24H.Checked = true;
            }
            else
            {
                rdb48H.Checked = true;
            }

            if (Item.MedicalDevice != null)
            {
                medicalDevicePic.ImageLocation = Item.MedicalDevice;
            }

            txbItemName.Text = Item.GoodsName;
            txbItemDesc.Text = Item.GoodsDesc;
            txbMarketPrice.Text = Item.MarketPrice;
            txbItemCode.Text = Item.OutGoodsId;
            txbTwoPiecesDiscount.Text = DataConvert.ToString(DataConvert.ToInt(Item.TwoPiecesDiscount));

            //规则接口
            GetGoodsCatRuleResponse goodsCatRuleResp = APIUtil.GetGoodsCatRule(new GetGoodsCatRuleRequest() { cat_id = Item.CatId }, Item.Shopid);
            if (goodsCatRuleResp != null && goodsCatRuleResp.Response != null && goodsCatRuleResp.Response.GoodsPropertiesRule != null && goodsCatRuleResp.Response.GoodsPropertiesRule.properties != null)
            {
                if (goodsCatRuleResp.Response.GoodsPropertiesRule.properties.FirstOrDefault(IsMedicalDeviceProperty) != null)
                {
                    panelMedicalDevicePic.Visible = true;
                }
                else
                {
                    panelMedicalDevicePic.Visible = false;
                }

                //是否需要上传外包装标签
                if (goodsCatRuleResp.Response.GoodsServiceRule != null && goodsCatRuleResp.Response.GoodsServiceRule.GoodsServiceRuleMap != null
                    && goodsCatRuleResp.Response.GoodsServiceRule.GoodsServiceRuleMap.ContainsKey(DataConvert.ToInt(Item.GoodsType))
                    && DataConvert.ToBoolean(goodsCatRuleResp.Response.GoodsServiceRule.GoodsServiceRuleMap[DataConvert.ToInt(Item.GoodsType)].need_upload_package_label_required))
                {
                    panelPackageTitlePic.Visible = true;
                }
                else
                {
                    panelPackageTitlePic.Visible = false;
                }
            }

            if (!string.IsNullOrEmpty(Item.PackageTitlePic))
            {
                IList<string> packagePicList = JsonConvert.DeserializeObject<List<string>>(Item.PackageTitlePic);
                if (packagePicList != null && packagePicList.Count > 0)
                {
                    picBoxPackageTitle.ImageLocation = packagePicList[0];
                }
            }

            if (Item.MedicalDevice != null)
            {
                medicalDevicePic.ImageLocation = Item.MedicalDevice;
            }

            //预售
            if (DataConvert.ToBoolean(Item.IsPreSale))
            {
                rdbIsPreSale.Checked = true;
                dtpresaleTime.Value = DataConvert.ToDateTime(Item.PreSaleTime);
            }
            else if (DataConvert.ToBoolean(Item.IsGroupPreSale))
            {
                rdbIsGroupPreSale.Checked = true;
                cmbSendDay.SelectedValue = Item.ShipmentLimitSecond;
            }
            else
            {
                rdbNoPre.Checked = true;
            }
        }

        /// <summary>
        /// 加载图片
        /// </summary>
        private void Pictures_LoadImg()
        {
            if (this.ItemImgList != null)
            {
                flPanelLunbo.SuspendLayout();
                flPanelLunbo.Controls.Clear();

                flPanelXiangqing.SuspendLayout();
                flPanelXiangqing.Controls.Clear();

                for (int i = 0; i < this.ItemImgList.Count; i++)
                {
                    ItemImg itemImg = this.ItemImgList[i];

                    ItemControl.PicControlNew picControl = new ItemControl.PicControlNew();
                    picControl.SetWidth(160);
                    picControl.SetHeight(200);
                    picControl.SetLocation(itemImg.ImgPath);

                    //图片删除事件
                    picControl.picDelClicked += new ItemControl.PicControlNew.picDelClickHandle(gota_Click);
                    //图片点击事件
                    picControl.picBoxClicked += new ItemControl.PicControlNew.picBoxClickHandle(picShow_DoubleClick);

                    //图片左移事件
                    picControl.btnToLeftClicked += new ItemControl.PicControlNew.btnToLeftClickHandle(btnUp_Click);

                    //图片右移事件
                    picControl.btnToRightClicked += new ItemControl.PicControlNew.btnToRightClickHandle(btnDown_Click);

                    if (itemImg.Type == 1)
                    {
                        flPanelLunbo.Controls.Add(picControl);
                    }
                    else if (itemImg.Type == 2)
                    {
                        flPanelXiangqing.Controls.Add(picControl);
                    }
                }
            }
            flPanelLunbo.ResumeLayout();
            flPanelXiangqing.ResumeLayout();
        }

        /// <summary>
        /// 加载SPU属性
        /// </summary>
        /// <param name="cat_id"></param>
        private void Details_InitializeSPUSKU(string cat_id)
        {
            //SPU属性
            flpProperty.Controls.Clear();

            int shopId = CommonUtil.DataConvert.ToInt(cmbShop.SelectedValue);

            //规则接口
            GetGoodsCatRuleResponse goodsCatRuleResp = APIUtil.GetGoodsCatRule(new GetGoodsCatRuleRequest() { cat_id = cat_id }, shopId);
            if (goodsCatRuleResp != null && goodsCatRuleResp.Response != null && goodsCatRuleResp.Response.SpuRule != null && goodsCatRuleResp.Response.SpuRule.KeyProps != null && goodsCatRuleResp.Response.SpuRule.KeyProps.Count > 0)
            {
                //是标品强制开通填写SPU属性
                btnSPUCheck.Visible = true;
            }else
            {
                btnSPUCheck.Visible = false;
            }

            if (this.Item.IsSpu == 1 && !String.IsNullOrEmpty(this.Item.SpuDetail))
            {
                try
                {
                    pddGoodsSpuGetResponse PDD_SPU_Result = JsonConvert.DeserializeObject<pddGoodsSpuGetResponse>(this.Item.SpuDetail);
                    if (PDD_SPU_Result != null)
                    {
                        flpProperty.Controls.Clear();

                        Label label = new Label();
                        label.AutoSize = true;

                        string str = "";
                        str += "标品属性:";
                        str += Environment.NewLine;
                        foreach (bind_prop bindProp in PDD_SPU_Result.spu_get_response.bind_prop)
                        {
                            str += bindProp.pname + ":" + bindProp.value;
                            str += Environment.NewLine;
                        }

                        foreach (key_prop keyProp in PDD_SPU_Result.spu_get_response.key_prop)
                        {
                            str += keyProp.pname + ":" + keyProp.value;
                            str += Environment.NewLine;
                        }

                        label.Text = str;
                        flpProperty.Controls.Add(label);
                    }
                }
                catch(Exception ex)
                {

                }
                return;
            }
            else
            {
                pddGoodsCatTemplateGetResponse cat_attrributes = APIUtil.pddGoodsCatTemplateGet(new pddGoodsCatTemplateGetRequest() { cat_id = cat_id }, shopId);
                if (cat_attrributes != null && cat_attrributes.open_api_response != null && cat_attrributes.open_api_response.properties != null)
                {
                    foreach (PDDProperty pDDProperty in cat_attrributes.open_api_response.properties)
                    {
                        if (!DataConvert.ToBoolean(pDDProperty.is_sale))
                        {                          

                            //文本框类型属性
                            if (pDDProperty.control_type == "0" || pDDProperty.control_type == "3" || pDDProperty.control_type == "6" || pDDProperty.control_type == "7"||
                                pDDProperty.control_type == "12" || pDDProperty.control_type == "13")
                            {
                                ItemControl.textPropertyControl textProControl = new ItemControl.textPropertyControl();
                                textProControl.Property = pDDProperty;

                                string tmpName = pDDProperty.name_alias;
                                if (string.IsNullOrEmpty(tmpName))
                                {
                                    tmpName = pDDProperty.name;
                                }

                                if (DataConvert.ToBoolean(pDDProperty.required))
                                {
                                    tmpName = "*" + tmpName;
                                }

                                textProControl.SetPropertyName(tmpName);
                                textProControl.SetUnit(pDDProperty.value_unit);

                                if (DataConvert.ToLong(pDDProperty.parent_id) != 0)
                                {
                                    textProControl.Visible = false;

                                }
                                flpProperty.Controls.Add(textProControl);
                            }
                            //日期控件
                            else if (pDDProperty.control_type == "5")
                            {
                                ItemControl.dateTimePropertyControl dProControl = new ItemControl.dateTimePropertyControl();

                                string tmpName = pDDProperty.name_alias;
                                if (string.IsNullOrEmpty(tmpName))
                                {
                                    tmpName = pDDProperty.name;
                                }

                                if (DataConvert.ToBoolean(pDDProperty.required))
                                {
                                    tmpName = "*" + tmpName;
                                }

                                dProControl.SetPropertyName(tmpName);
                                dProControl.SetUnit(pDDProperty.value_unit);
                                dProControl.Property = pDDProperty;

                                if (DataConvert.ToLong(pDDProperty.parent_id) != 0)
                                {
                                    dProControl.Visible = false;
                                }
                                flpProperty.Controls.Add(dProControl);
                            }
                            //多选框
                            else if (pDDProperty.control_type == "1")
                            {
                                //choose_max_num键的值大于1的时候展示多个checkbox
                                if (DataConvert.ToInt(pDDProperty.choose_max_num) > 1)
                                {
                                    ItemControl.ckbPropertyControl cProControl = new ItemControl.ckbPropertyControl();
                                    string tmpName = pDDProperty.name_alias;
                                    if (string.IsNullOrEmpty(tmpName))
                                    {
                                        tmpName = pDDProperty.name;
                                    }

                                    if (DataConvert.ToBoolean(pDDProperty.required))
                                    {
                                        tmpName = "*" + tmpName;
                                    }

                                    cProControl.SetPropertyName(tmpName);
                                    cProControl.Property = pDDProperty;

                                    if (DataConvert.ToLong(pDDProperty.parent_id) != 0)
                                    {
                                        cProControl.Visible = false;
                                    }

                                    cProControl.InitCkb();

                                    flpProperty.Controls.Add(cProControl);
                                }
                                else
                                {
                                    ItemControl.cmbPropertyControl cmbProControl = new ItemControl.cmbPropertyControl();
                                    cmbProControl.cat_id = cat_id;
                                    cmbProControl.shopId = shopId;
                                    string tmpName = pDDProperty.name_alias;
                                    if (string.IsNullOrEmpty(tmpName))
                                    {
                                        tmpName = pDDProperty.name;
                                    }

                                    if (DataConvert.ToBoolean(pDDProperty.required))
                                    {
                                        tmpName = "*" + tmpName;
                                    }

                                    cmbProControl.SetPropertyName(tmpName);
                                    cmbProControl.SetUnit(pDDProperty.value_unit);
                                    cmbProControl.Property = pDDProperty;
                                    //只有SPU属性中选择的品牌可以启用级联
                                    cmbProControl.SelectChangedHandle += new ItemControl.cmbPropertyControl.cmbSelectChangedHandle(ItemPropertyChange);

                                    cmbProControl.InitCmb();
                                    if (DataConvert.ToLong(pDDProperty.parent_id) != 0)
                                    {
                                        cmbProControl.Visible = false;
                                    }
                                    flpProperty.Controls.Add(cmbProControl);
                                }
                            }
                        }
                    }
                }
                else
                {
                    Label label = new Label();
                    label.Text = "无属性";
                    flpProperty.Controls.Add(label);
                }
            }

            //规格
            IList<Bean> kuanColorList = new List<Bean>();
            Bean bean_default = new Bean();
            bean_default.Name = "全部规格";
            bean_default.Value = "0";
            kuanColorList.Add(bean_default);
            cmbSetSku.DrawPanel(kuanColorList);
        }

        /// <summary>
        /// 显示SPU填充数据
        /// </summary>
        private void showData()
        {
            foreach (Control c in flpProperty.Controls)
            {
                if (c.GetType().ToString() == "garnoro.view.ItemControl.textPropertyControl")
                {
                    ItemControl.textPropertyControl tmpControl = c as ItemControl.textPropertyControl;

                    if (tmpControl != null && tmpControl.Property != null)
                    {
                        //is_sale  1 销售属性   0 非销售属性
                        foreach (var itemPropertyInfo in PropertiesList)
                        {
                            if (itemPropertyInfo.Issellprop == 0 && itemPropertyInfo.Property_id == tmpControl.Property.id)
                            {
                                tmpControl.SetPropertyValue(itemPropertyInfo.Property_value);
                                tmpControl.SetPropertyUnit(itemPropertyInfo.Property_value_Unit);
                                break;
                            }
                        }
                    }
                }
                else if (c.GetType().ToString() == "garnoro.view.ItemControl.dateTimePropertyControl")
                {
                    ItemControl.dateTimePropertyControl tmpControl = c as ItemControl.dateTimePropertyControl;

                    if (tmpControl != null && tmpControl.Property != null)
                    {
                        foreach (ItemPropertyInfo itemPropertyInfo in PropertiesList)
                        {
                            if (itemPropertyInfo.Property_id == tmpControl.Property.id)
                            {
                                try
                                {
                                    string str = itemPropertyInfo.Property_value;
                                    if (str.Contains("至"))
                                    {
                                        str = str.Split('至')[0].Trim();
                                    }
                                    if (CommonUtil.DataConvert.ToDateTime(str) != CommonUtil.DataConvert.ToDateTime("0001-01-01 0:00:00"))
                                    {
                                        tmpControl.SetPropertyValue(str);
                                    }
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    break;
                                }
                            }
                        }
                    }

                }
                else if (c.GetType().ToString() == "garnoro.view.ItemControl.cmbPropertyControl")
                {
                    ItemControl.cmbPropertyControl tmpControl = c as ItemControl.cmbPropertyControl;
                    if (tmpControl != null && tmpControl.Property != null)
                    {
                        foreach (ItemPropertyInfo itemPropertyInfo in PropertiesList)
                        {
                            if (itemPropertyInfo.Issellprop == 0 && itemPropertyInfo.Property_id == tmpControl.Property.id)
                            {
                                if (itemPropertyInfo.Property_name == "品牌" || itemPropertyInfo.Property_name == "*品牌")
                                {
                                    tmpControl.SetBrandPropertyValue(itemPropertyInfo.Property_valueid, itemPropertyInfo.Property_value);
                                    break;
                                }

                                tmpControl.SetPropertyValue(itemPropertyInfo.Property_valueid);
                                break;
                            }
                        }
                    }
                }
                else if (c.GetType().ToString() == "garnoro.view.ItemControl.ckbPropertyControl")
                {
                    ItemControl.ckbPropertyControl tmpControl = c as ItemControl.ckbPropertyControl;
                    if (tmpControl != null && tmpControl.Property != null)
                    {
                        foreach (ItemPropertyInfo itemPropertyInfo in PropertiesList)
                        {
                            if (itemPropertyInfo.Issellprop == 0 && itemPropertyInfo.Property_id == tmpControl.Property.id)
                            {
                                tmpControl.SetPropertyValue(itemPropertyInfo.Property_valueid);
                            }
                        }
                    }
                }
            }
        }

    }
}
