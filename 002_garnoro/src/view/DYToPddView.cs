/*
 * Drives a window that loads products from a DY shop and copies the ticked ones to a PDD shop.
 * InitView fills the two shop combos, then a one-shot timer loads the PDD shop's shipping
 * templates and its first category level, and each category combo's selection change loads the
 * next level down. Search pages through the product list API for the chosen statuses, keeps the
 * results in ProductDatas and gathers category keys into categoryList, which feeds the cmbDdCat
 * filter that rebinds the grid. btnOK_Click validates the form, checks the target shop's quotas
 * and builds a CatchCommonEntity; CopyItems then applies a trial limit and hands the ticked rows
 * to CopyDYToPddService.
 */
using CommonUtil;
using CommonControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using garnoro.service;
using garnoro.entity;
using garnoro.common;
using PDDSDK.Response;
using DYSDK.Response.Product;
using garnoro.view.ItemControl;

namespace garnoro.view
{
    public partial class DYToPddView : CCWin.Skin_Mac
    {
        /// <summary>
        /// The caller must use InitView after construction to fill the shop combos and start the
        /// deferred loading; the constructor only builds controls and applies the shared icon and
        /// caption colours.
        /// </summary>
        public DYToPddView()
        {
            InitializeComponent();
            this.Icon = common.CommonData.Icon;
            // DoubleBuffered is a protected property of Control, so it is set through reflection
            // to turn on double buffering for the grid, which can hold thousands of rows after a
            // search.
            this.dgvItem.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this.dgvItem, true, null);
            this.CaptionBackColorBottom = common.CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = common.CommonData.CaptionBackColorTop;
        }

        /// <summary>
        /// Backing field for the lazily created ShopService; it stays null until the property is
        /// first read.
        /// </summary>
        garnoro.service.ShopService _ShopService;
        /// <summary>
        /// Created on first read and reused afterwards; the setter lets another instance be put in
        /// its place.
        /// </summary>
        private garnoro.service.ShopService ShopService
        {
            get
            {
                if (_ShopService == null)
                {
                    _ShopService = new garnoro.service.ShopService();
                }
                return _ShopService;
            }
            set
            {
                _ShopService = value;
            }
        }

        /// <summary>
        /// Backing field for ItemListMainService, created on first use by the property below.
        /// </summary>
        garnoro.service.ItemListMainService _ItemListMainService;
        /// <summary>
        /// Supplies shipping templates, category levels and the trial-shop check, creating the
        /// service on first read.
        /// </summary>
        private garnoro.service.ItemListMainService ItemListMainService
        {
            get
            {
                if (_ItemListMainService == null)
                {
                    _ItemListMainService = new garnoro.service.ItemListMainService();
                }
                return _ItemListMainService;
            }
            set
            {
                _ItemListMainService = value;
            }
        }

        /// <summary>
        /// Backing field for the copy service used only by CopyItems.
        /// </summary>
        garnoro.service.CopyDYToPddService _CopyDyToPddService;
        /// <summary>
        /// Lazily created the same way as the other service properties, so CopyItems always gets an
        /// instance.
        /// </summary>
        private garnoro.service.CopyDYToPddService CopyDyToPddService
        {
            get
            {
                if (_CopyDyToPddService == null)
                {
                    _CopyDyToPddService = new garnoro.service.CopyDYToPddService();
                }
                return _CopyDyToPddService;
            }
            set
            {
                _CopyDyToPddService = value;
            }
        }

        /// <summary>
        /// Fills both shop combos, sets the time-range pickers to one month back through now, then
        /// starts a 100 ms timer so that template and category loading happen on a later tick
        /// instead of inside this call.
        /// </summary>
        public void InitView(IList<garnoro.entity.Shop> dyShopList, IList<garnoro.entity.Shop> pddShopList)
        {
            this.InitDYShop(dyShopList);
            this.InitPddShop(pddShopList);
            this.dtStartTime.Value = System.DateTime.Now.AddMonths(-1);
            this.dtEndTime.Value = System.DateTime.Now;
            // The timer is local; Timer1_Tick stops it through the sender on its first tick, so it
            // fires only once.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += Timer1_Tick;
            timer.Start();
        }

        /// <summary>
        /// Holds the full result of the last Search; cmbDdCat_SelectedIndexChanged filters this
        /// list, so it must be kept unfiltered.
        /// </summary>
        IList<DYSDK.Response.Product.ProductData> ProductDatas;
        /// <summary>
        /// Shared between Search(object[]), which clears and refills it, and ResetShopCat, which
        /// draws it into cmbDdCat; its first entry is always the "-1" all-categories choice.
        /// </summary>
        IList<Bean> categoryList = new List<Bean> { };
        /// <summary>
        /// Runs once: stopping the timer first keeps later ticks from reloading the templates and
        /// first-level categories.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            Timer t = sender as Timer;
            t.Stop();
            this.InitLogisticsTemplate();
            // "0" is passed as the parent id to request the top category level of the selected PDD
            // shop.
            this.InitShopCat("Cat1", "0");
        }

        /// <summary>
        /// Turns each shop into a Bean with the shop name as text and the Id as value; unlike
        /// InitPddShop, no item is selected here, so cmbDYShop may start with no selection. A null
        /// list yields an empty combo.
        /// </summary>
        public void InitDYShop(IList<garnoro.entity.Shop> shopList)
        {
            IList<Bean> list = new List<Bean>();
            if (shopList != null)
            {
                foreach (garnoro.entity.Shop o in shopList)
                {
                    Bean b = new Bean(o.ShopName, Convert.ToString(o.Id));
                    list.Add(b);
                }
            }
            this.cmbDYShop.DrawPanel(list);
            this.SetCombox(this.cmbDYShop);
        }

        /// <summary>
        /// Builds the target-shop list, appending Remark2 in parentheses when it is set, so a shop
        /// with Remark2 "main" shows as "Name(main)".
        /// </summary>
        public void InitPddShop(IList<garnoro.entity.Shop> shopList)
        {
            IList<Bean> list = new List<Bean>();
            if (shopList != null)
            {
                foreach (garnoro.entity.Shop o in shopList)
                {
                    Bean b = new Bean(o.ShopName + (string.IsNullOrEmpty(o.Remark2) ? "" : "(" + o.Remark2 + ")"), Convert.ToString(o.Id));
                    list.Add(b);
                }
            }
            this.cmbPddShop.DrawPanel(list);

            // Selecting the first shop raises cmbPddShop's SelectedIndexChanged, which the form
            // wires to cmbTemplate_SelectedIndexChanged, so templates and first-level categories
            // load for that shop.
            if (list.Count > 0)
            {
                cmbPddShop.SelectedIndex = 0;
            }
            this.SetCombox(this.cmbPddShop);
        }

        /// <summary>
        /// 按最长选项文字调整下拉宽度
        /// </summary>
        private void SetCombox(ComboBox combox)
        {
            // Every item in the combo must be a Bean, because the loop below casts each one; the
            // width is measured with the combo's own font.
            Graphics graphics = combox.CreateGraphics();
            float maxWidth = 0f;
            foreach (Bean b in combox.Items)
            {
                if (maxWidth < graphics.MeasureString(b.Name, combox.Font).Width)
                {
                    maxWidth = graphics.MeasureString(b.Name, combox.Font).Width;
                }
            }
            // Only widens the drop-down: if the longest text measures 180 pixels and the drop-down
            // is 128 wide it becomes 180, while a shorter longest text leaves it unchanged.
            if (maxWidth > combox.DropDownWidth)
            {
                combox.DropDownWidth = Convert.ToInt32(maxWidth);
            }
            graphics.Dispose();
        }

        /// <summary>
        /// Returns early when no PDD shop is selected (id 0 or less), leaving the template combo as
        /// it was.
        /// </summary>
        public void InitLogisticsTemplate()
        {
            int shopId = CommonUtil.DataConvert.ToInt(this.cmbPddShop.SelectedValue);
            if (shopId <= 0)
            {
                return;
            }
            IList<Bean> list = this.ItemListMainService.GetLogisticsTemplate(shopId);
            if (list != null && list.Count > 0)
            {
                this.cmbTemplate.DrawPanel(list);
                // A saved template id from the user config takes priority; if it is not among the
                // loaded values, the selection is left to the combo's own handling.
                string Templated = ConfigUtil.GetUserConfig("item", "itemtemplate");
                if (!string.IsNullOrEmpty(Templated))
                {
                    this.cmbTemplate.SelectedValue = Templated;
                }
                else
                {
                    // With no saved template, a one-entry list selects index 0 and a longer list
                    // selects index 1, skipping the first entry.
                    this.cmbTemplate.SelectedIndex = list.Count == 1 ? 0 : 1;
                }
            }
            // Runs even when no templates came back, resizing the drop-down from whatever items
            // the combo already has.
            this.SetCombox(this.cmbTemplate);
        }

        /// <summary>
        /// Redraws the category filter combo from categoryList after a search; an empty or null
        /// list leaves cmbDdCat untouched, keeping the previous entries.
        /// </summary>
        private void ResetShopCat()
        {
            if(categoryList!=null && categoryList.Count > 0)
            {
                cmbDdCat .DrawPanel(categoryList);
                this.SetCombox(this.cmbDdCat);
            }
        }
        /// <summary>
        /// Loads child categories of ParentCatId for the selected PDD shop into the combo named by
        /// CatNum ("Cat1" to "Cat4"); any other CatNum, no selected shop, or an empty result
        /// changes nothing, so deeper combos can keep entries from an earlier parent.
        /// </summary>
        private void InitShopCat(string CatNum, string ParentCatId)
        {
            int shopId = CommonUtil.DataConvert.ToInt(this.cmbPddShop.SelectedValue);
            if (shopId > 0)
            {
                IList<Bean> list = this.ItemListMainService.GetShopCat(ParentCatId, shopId);
                if (list != null && list.Count > 0)
                {
                    if (CatNum == "Cat1")
                    {
                        // Level 1 is drawn without forcing a selection, so the cascade to lower
                        // levels starts only when the user or the combo picks a level-1 entry.
                        this.cmbCat1.DrawPanel(list);
                        this.SetCombox(this.cmbCat1);
                    }
                    else if (CatNum == "Cat2")
                    {
                        this.cmbCat2.DrawPanel(list);
                        // Selecting index 0 raises cmbCat2's SelectedIndexChanged when the index
                        // changes, which loads level 3 for this entry, which in turn loads level
                        // 4.
                        this.cmbCat2.SelectedIndex = 0;
                        this.SetCombox(this.cmbCat2);
                    }
                    else if (CatNum == "Cat3")
                    {
                        this.cmbCat3.DrawPanel(list);
                        // Selecting the first level-3 entry triggers loading of level 4 through
                        // cmbCat3_SelectedIndexChanged.
                        this.cmbCat3.SelectedIndex = 0;
                        this.SetCombox(this.cmbCat3);
                    }
                    else if (CatNum == "Cat4")
                    {
                        // Level 4 is the last level; no handler is attached to cmbCat4, so the
                        // cascade stops here.
                        this.cmbCat4.DrawPanel(list);
                        this.cmbCat4.SelectedIndex = 0;
                        this.SetCombox(this.cmbCat4);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the grid and adds one row per product, storing the product in the row's Tag so
        /// GetSelectedItems can return it. On null input the grid is emptied but lableCount keeps
        /// its previous text.
        /// </summary>
        public void BindDataGridView(IList<DYSDK.Response.Product.ProductData> productDatas)
        {
            this.dgvItem.Rows.Clear();
            if (productDatas != null)
            {
                this.lableCount.Text = "共" + productDatas.Count.ToString() + "条商品";
                foreach (DYSDK.Response.Product.ProductData m in productDatas)
                {
                    int index = this.dgvItem.Rows.Add();
                    DataGridViewRow r = this.dgvItem.Rows[index];
                    r.Tag = m;
                    r.Cells["colItemName"].Value = m.name;
                    // Only product_type values 0, 3, 6 and 7 get a text; any other value leaves
                    // the type cell empty.
                    if (m.product_type == 0)
                    {
                        r.Cells["colType"].Value = "普通商品";
                    }
                    else if (m.product_type == 3)
                    {
                        r.Cells["colType"].Value = "虚拟商品";
                    }
                    else if (m.product_type == 6)
                    {
                        r.Cells["colType"].Value = "玉石闪购";
                    }
                    else if (m.product_type == 7)
                    {
                        r.Cells["colType"].Value = "云闪购";
                    }
                    // Joins the non-empty category names with ">", then trims a trailing
                    // separator, so first "A", second "B" and third "C" with no fourth give
                    // "A>B>C".
                    string catName = "";
                    if(m.category_detail!=null)
                    {
                        if (!string.IsNullOrEmpty(m.category_detail.first_cname))
                        {
                            catName = catName + m.category_detail.first_cname + ">";
                        }
                        if (!string.IsNullOrEmpty(m.category_detail.second_cname))
                        {
                            catName = catName + m.category_detail.second_cname + ">";
                        }
                        if (!string.IsNullOrEmpty(m.category_detail.third_cname))
                        {
                            catName = catName + m.category_detail.third_cname + ">";
                        }
                        if (!string.IsNullOrEmpty(m.category_detail.fourth_cname))
                        {
                            catName = catName + m.category_detail.fourth_cname;
                        }
                    }
                    r.Cells["colDYCategory"].Value = catName.Trim(new char[] { '>' });
                    // The price shown is discount_price divided by 100, so 1999 shows as 19.99.
                    r.Cells["colPrice"].Value = DataConvert.ToDecimal(m.discount_price)/100;
                }
            }
        }

        /// <summary>
        /// Runs the search through ExcuteUseProgessBar, which calls the object[] overload below;
        /// the result is cast back, and anything else becomes null, which clears the grid.
        /// </summary>
        public void Search()
        {
            IList<DYSDK.Response.Product.ProductData> catchItems = ExcuteUseProgessBar.Excute("查询抖音商品信息", false, this.Search, new object[1]) as IList<DYSDK.Response.Product.ProductData>;
            // ProductDatas and categoryList must both be set before the grid and filter combo are
            // refreshed, because the cmbDdCat handler reads ProductDatas when ResetShopCat redraws
            // it.
            this.ProductDatas = catchItems;
            this.ResetShopCat();
            this.BindDataGridView(catchItems);
        }

        /// <summary>
        /// Fetches products for the chosen DY shop, paging 100 at a time for each requested status,
        /// and rebuilds categoryList from the products seen. Returns an empty list, never null.
        /// </summary>
        public object Search(object[] obj)
        {
            categoryList.Clear();
            // The "-1" entry stands for all categories; cmbDdCat_SelectedIndexChanged shows every
            // product when it is selected.
            categoryList.Add(new Bean() { Name = "全部类目", Value = "-1" });
            int shopId = 0;
            if (this.cmbDYShop.SelectedValue != null)
            {
                shopId = CommonUtil.DataConvert.ToInt(this.cmbDYShop.SelectedValue);
            }
            string status = string.Empty;
            // The on-sale box maps to status 0 and the off-sale box to status 1; both give "0,1"
            // and two separate passes, and neither falls back to status 0.
            if (this.chkOnsale.Checked && this.chkNotOnsale.Checked)
            {
                status = "0,1";
            }
            else if (this.chkOnsale.Checked)
            {
                status = "0";
            }
            else if (this.chkNotOnsale.Checked)
            {
                status = "1";
            }
            else
            {
                status = "0";
            }

            string[] statusArray = status.Split(',');

            IList<ProductData> productDatas = new List<ProductData>();
            foreach (string i in statusArray)
            {
                // A new request is built for each status so paging from one status does not carry
                // into the next.
                DYXDSDK.Request.ProductListV2Request request = new DYXDSDK.Request.ProductListV2Request();
                request.page = 1;
                request.size = 100;
                request.status = DataConvert.ToInt(i);
                // check_status is set only for status 0; status 1 requests leave it at its
                // default.
                if(request.status==0)
                {
                    request.check_status = 3;
                }
                // The time range is applied only when ckbGetByTime is ticked; the pickers are
                // converted with ConvertDateTimeInt before sending.
                if (this.ckbGetByTime.Checked)
                {
                    request.start_time = common.CommonHelper.ConvertDateTimeInt(this.dtStartTime.Value);
                    request.end_time = common.CommonHelper.ConvertDateTimeInt(this.dtEndTime.Value);
                }
                // The first page is fetched up front to read the total; its data is reused as page
                // 1 in the loop below.
                DYSDK.Response.Product.ProductListV2Response response= APIUtil.ProductListV2(request,shopId);
                int totalCount = 0;
                int pageCount = 0;
                if (response != null && response.Data!=null && response.Data.Data != null && response.Data.Data.Count > 0)
                {
                    totalCount = response.Data.total;
                    // Page count is the total divided by 100, rounded up: a total of 250 gives 2
                    // plus 1 for the remainder 50, so 3 pages.
                    pageCount = totalCount / 100;
                    if (totalCount % 100 > 0)
                    {
                        pageCount = pageCount + 1;
                    }
                    for (int section = 1; section <= pageCount; section++)
                    {
                        // Page 1 was already fetched, so only pages 2 and later trigger another
                        // request with the same filters.
                        if (section != 1)
                        {
                            request.page = section;
                            response = APIUtil.ProductListV2(request, shopId);
                        }
                        // A page with no data is skipped while later pages are still requested.
                        if (response != null && response.Data != null && response.Data.Data != null && response.Data.Data.Count > 0)
                        {
                            foreach (DYSDK.Response.Product.ProductData temp in response.Data.Data)
                            {
                                productDatas.Add(temp);
                                // Products without category_detail are still returned and shown,
                                // but add nothing to the category filter.
                                if (temp.category_detail != null)
                                {
                                    //获取类目，拼装
                                    string catId = "";
                                    string catName = "";

                                    // The name is joined with ">" from the non-empty levels, and
                                    // catId takes the field assigned by the deepest non-empty
                                    // level from second to fourth; a product with only a first
                                    // level gets no key and is left out of the filter list.
                                    if (!string.IsNullOrEmpty(temp.category_detail.first_cname))
                                    {
                                        catName = catName + temp.category_detail.first_cname;
                                    }
                                    if (!string.IsNullOrEmpty(temp.category_detail.second_cname))
                                    {
                                        catName = catName + ">" + temp.category_detail.second_cname;
                                        catId = temp.category_detail.second_cname;
                                    }
                                    if (!string.IsNullOrEmpty(temp.category_detail.third_cname))
                                    {
                                        catName = catName + ">" + temp.category_detail.third_cname;
                                        catId = temp.category_detail.third_cid;
                                    }
                                    if (!string.IsNullOrEmpty(temp.category_detail.fourth_cname))
                                    {
                                        catName = catName + ">" + temp.category_detail.fourth_cname;
                                        catId = temp.category_detail.fourth_cid;
                                    }

                                    // Entries are de-duplicated by key, so the first product seen
                                    // for a key decides the name shown for it.
                                    if (!string.IsNullOrEmpty(catId) && !string.IsNullOrEmpty(catName))
                                    {
                                        // cmbDdCat_SelectedIndexChanged rebuilds the key from each
                                        // product in the same way, so any change to how catId is
                                        // derived here must be mirrored there or filtering will
                                        // match nothing.
                                        Bean b = categoryList.ToList().Find(p => p.Value == catId);
                                        if (b == null)
                                        {
                                            categoryList.Add(new Bean()
                                            {
                                                Name = catName,
                                                Value = catId
                                            });
                                        }
                                    }
                                }
                            }
                        }


                    }
                }
            }
            return productDatas;
        }

        /// <summary>
        /// 关闭当前窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 获取已选择的临时商品
        /// </summary>
        /// <returns></returns>
        public IList<DYSDK.Response.Product.ProductData> GetSelectedItems()
        {
            
            IList<DYSDK.Response.Product.ProductData> listitem = new List<DYSDK.Response.Product.ProductData>();
            for (int i = 0; i < this.dgvItem.Rows.Count; i++)
            {
                if ((bool)this.dgvItem.Rows[i].Cells[0].EditedFormattedValue)
                {
                    DYSDK.Response.Product.ProductData item = this.dgvItem.Rows[i].Tag as DYSDK.Response.Product.ProductData;
                    listitem.Add(item);
                }
            }
            return listitem;
        }

        /// <summary>
        /// Attached in the form to cmbPddShop's selection change, so choosing another PDD shop
        /// reloads its templates and level-1 categories.
        /// </summary>
        private void cmbTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitLogisticsTemplate();
            this.InitShopCat("Cat1", "0");
        }

        /// <summary>
        /// Each category level's change loads the children of the selected value into the next
        /// combo.
        /// </summary>
        private void cmbCat1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string parentId = CommonUtil.DataConvert.ToString(this.cmbCat1.SelectedValue);
            this.InitShopCat("Cat2", parentId);
        }

        private void cmbCat2_SelectedIndexChanged(object sender, EventArgs e)
        {
            string parentId = CommonUtil.DataConvert.ToString(this.cmbCat2.SelectedValue);
            this.InitShopCat("Cat3", parentId);
        }

        private void cmbCat3_SelectedIndexChanged(object sender, EventArgs e)
        {
            string parentId = CommonUtil.DataConvert.ToString(this.cmbCat3.SelectedValue);
            this.InitShopCat("Cat4", parentId);
        }

        /// <summary>
        /// After the token dialog closes, the DY shop list is reloaded from storage and redrawn,
        /// whatever the dialog's result.
        /// </summary>
        private void btnSetDYShop_Click(object sender, EventArgs e)
        {
            SetDYTokenView view = new SetDYTokenView();
            view.ShowDialog();
            //重新加载店铺信息
            IList<Bean> dyShopList = this.RlushShop();
            this.cmbDYShop.DrawPanel(dyShopList);
            this.SetCombox(this.cmbDYShop);
        }

        /// <summary>
        /// Opens the same token dialog as btnSetDYShop_Click and reloads the DY shop list the same
        /// way afterwards.
        /// </summary>
        private void btnUpdateDYShop_Click(object sender, EventArgs e)
        {
            SetDYTokenView view = new SetDYTokenView();
            view.ShowDialog();
            //重新加载店铺信息
            IList<Bean> dyShopList = this.RlushShop();
            this.cmbDYShop.DrawPanel(dyShopList);
            this.SetCombox(this.cmbDYShop);
        }

        /// <summary>
        /// Reads shops with GetShopBySysid(10) and maps each to a Bean of name and Id, returning an
        /// empty list when the service returns null.
        /// </summary>
        public IList<Bean> RlushShop()
        {
            IList<garnoro.entity.Shop> dyShopList = this.ShopService.GetShopBySysid(10);
            IList<Bean> list = new List<Bean>();
            if (dyShopList != null)
            {
                foreach (garnoro.entity.Shop o in dyShopList)
                {
                    Bean b = new Bean(o.ShopName, Convert.ToString(o.Id));
                    list.Add(b);
                }
            }
            return list;
        }

        /// <summary>
        /// Needs a selected DY shop with a positive id; otherwise a message is shown and nothing is
        /// deleted.
        /// </summary>
        private void btnDeleteDYShop_Click(object sender, EventArgs e)
        {
            int shopId = CommonUtil.DataConvert.ToInt(this.cmbDYShop.SelectedValue);
            if (shopId <= 0)
            {
                MessageBox.Show("请先选择需要删除的抖音店铺");
                return;
            }
            this.ShopService.DelShopById(shopId);
            //重新加载店铺信息
            IList<Bean> dyShopList = this.RlushShop();
            this.cmbDYShop.DrawPanel(dyShopList);
            this.SetCombox(this.cmbDYShop);
        }

        private void btnRlushTemplate_Click(object sender, EventArgs e)
        {
            this.InitLogisticsTemplate();
        }

        private void btnGetItems_Click(object sender, EventArgs e)
        {
            this.Search();
        }

        /// <summary>
        /// Validates inputs, checks the target shop's monthly quotas and builds the copy settings
        /// before CopyItems runs; any failed check shows a message and returns without copying.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string templateId = CommonUtil.DataConvert.ToString(this.cmbTemplate.SelectedValue);
            // A null selected value becomes an empty string so the "-1" and empty checks below
            // treat an unselected combo as missing.
            string selectcat4 = this.cmbCat4.SelectedValue == null ? string.Empty : CommonUtil.DataConvert.ToString(this.cmbCat4.SelectedValue);
            string selectcat3 = this.cmbCat3.SelectedValue == null ? string.Empty : CommonUtil.DataConvert.ToString(this.cmbCat3.SelectedValue);
            string selectcat2 = this.cmbCat2.SelectedValue == null ? string.Empty : CommonUtil.DataConvert.ToString(this.cmbCat2.SelectedValue);
            string selectcat1 = this.cmbCat1.SelectedValue == null ? string.Empty : CommonUtil.DataConvert.ToString(this.cmbCat1.SelectedValue);

            // A template is always required: an empty value or the "-1" entry stops here.
            if (string.IsNullOrEmpty(templateId) || templateId=="-1")
            {
                MessageBox.Show("未选择运费模板，请先选择！");
                return;
            }
            // Manual categories need levels 1 to 3; level 4 is optional, and with automatic
            // matching on no level is checked.
            if (!this.ckbAutoCat.Checked)
            {
                if (string.IsNullOrEmpty(selectcat1) || selectcat1 == "-1")
                {
                    MessageBox.Show("未选择商品类目，请先选择！");
                    return;
                }
                if (string.IsNullOrEmpty(selectcat2) || selectcat2 == "-1")
                {
                    MessageBox.Show("未选择商品类目，请先选择！");
                    return;
                }
                if (string.IsNullOrEmpty(selectcat3) || selectcat3 == "-1")
                {
                    MessageBox.Show("未选择商品类目，请先选择！");
                    return;
                }
            }



            int otherShopId = 0;
            if (this.cmbDYShop.SelectedValue != null)
            {
                otherShopId = CommonUtil.DataConvert.ToInt(this.cmbDYShop.SelectedValue);
            }
            int shopId = 0;
            if (this.cmbPddShop.SelectedValue != null)
            {
                shopId = CommonUtil.DataConvert.ToInt(this.cmbPddShop.SelectedValue);
            }

            Bean cat1 = this.cmbCat1.SelectedItem as Bean;
            Bean cat2 = this.cmbCat2.SelectedItem as Bean;
            Bean cat3 = this.cmbCat3.SelectedItem as Bean;
            Bean cat4 = this.cmbCat4.SelectedItem as Bean;
            // When SelectedText is empty, the name falls back to the selected Bean's Name, so a
            // name is passed whenever a Bean is selected.
            string selectcatName1 = string.IsNullOrEmpty(this.cmbCat1.SelectedText) ? string.Empty : this.cmbCat1.Text.Trim();
            string selectcatName2 = string.IsNullOrEmpty(this.cmbCat2.SelectedText) ? string.Empty : this.cmbCat2.Text.Trim();
            string selectcatName3 = string.IsNullOrEmpty(this.cmbCat3.SelectedText) ? string.Empty : this.cmbCat3.Text.Trim();
            string selectcatName4 = string.IsNullOrEmpty(this.cmbCat4.SelectedText) ? string.Empty : this.cmbCat4.Text.Trim();
            if (string.IsNullOrEmpty(selectcatName1) && cat1 != null)
            {
                selectcatName1 = cat1.Name;
            }
            if (string.IsNullOrEmpty(selectcatName2) && cat2 != null)
            {
                selectcatName2 = cat2.Name;
            }
            if (string.IsNullOrEmpty(selectcatName3) && cat3 != null)
            {
                selectcatName3 = cat3.Name;
            }
            if (string.IsNullOrEmpty(selectcatName4) && cat4 != null)
            {
                selectcatName4 = cat4.Name;
            }
            bool isPreSale = this.ckbIsPreSale.Checked;
            DateTime time = this.dtpresaleTime.Value;
            // Cuts the picked pre-sale time to its date, adds a day and takes one second off, so a
            // day picked at 10:30 becomes that same day at 23:59:59.
            time = CommonUtil.DataConvert.ToDateTime(time.ToString("yyyy-MM-dd"));
            time = time.AddDays(1);
            DateTime presaleTime = time.AddSeconds(-1);
            // Both price fields are passed as the raw text the user typed, without parsing here.
            string multipliedBy = this.txbMultipliedBy.Text;
            string addTo = this.txbAddTo.Text;

            CatchCommonEntity CatchCommonEntity = new CatchCommonEntity();
            CatchCommonEntity.Cat1Id = selectcat1;
            CatchCommonEntity.Cat2Id = selectcat2;
            CatchCommonEntity.Cat3Id = selectcat3;
            CatchCommonEntity.Cat4Id = selectcat4;
            CatchCommonEntity.Cat1Name = selectcatName1;
            CatchCommonEntity.Cat2Name = selectcatName2;
            CatchCommonEntity.Cat3Name = selectcatName3;
            CatchCommonEntity.Cat4Name = selectcatName4;
            CatchCommonEntity.AddTo = addTo;
            CatchCommonEntity.MultipliedBy = multipliedBy;
            CatchCommonEntity.ShopId = shopId;
            CatchCommonEntity.OtherShopId = otherShopId;

            CatchCommonEntity.TemplateId = templateId;



            CatchCommonEntity.IsPreSale = isPreSale;
            CatchCommonEntity.PreSaleTime = presaleTime;
            CatchCommonEntity.GoodsType = "1";
            CatchCommonEntity.IsAutoCategory = this.ckbAutoCat.Checked;

            // The selection is checked after the entity is built; CopyItems checks it again before
            // copying.
            IList<DYSDK.Response.Product.ProductData> items = this.GetSelectedItems();
            if (items == null || items.Count == 0)
            {
                MessageBox.Show("请先勾选需要复制的商品");
                return;
            }

            //店铺每月上传、获取次数 及剩余次数
            garnoro.entity.Shop shop = this.ShopService.GetShopById(shopId);
            // Quotas are checked only when the target shop is found and its version response
            // reports an AllMaxCount above zero; otherwise the copy goes ahead without this check.
            if (shop != null)
            {
                PDDSDK.Response.EldaniaShGetVessionResponse response = this.ShopService.GetEldaniaShGetVession(shop.ShopCode);
                if (response != null && response.AllMaxCount > 0)
                {
                    //获取操作
                    int catchCount = response.RemainingCatchNumber;
                    int catchAllCount = response.RemainingCatchAllNumber;
                    // With both remaining counts positive, the selection must fit within
                    // RemainingCatchNumber: 30 left with 40 ticked stops here. Zero or less in the
                    // total blocks; otherwise the single count is the blocker.
                    if (catchCount > 0 && catchAllCount > 0)
                    {
                        if (items.Count > catchCount)
                        {
                            MessageBox.Show("店铺当前剩余商品获取额度不足，剩余：" + catchCount + "，当前获取数量为：" + items.Count + "请减少选择商品后再进行操作！");
                            return;
                        }
                    }
                    else if (catchAllCount <= 0)
                    {
                        MessageBox.Show("店铺当前月商品获取额度已用完，共使用了" + catchAllCount + "条商品获取额度！");
                        return;
                    }
                    else
                    {
                        MessageBox.Show("店铺当前剩余商品获取额度不足，剩余：" + catchCount + "，当前商品获取数量为：" + items.Count + "，请减少选择商品后再进行操作！");
                        return;
                    }
                    //上传操作
                    int updateCount = response.RemainingUpdateNumber;
                    int updateAllCount = response.RemainingCatchAllNumber;
                    if (updateCount > 0 && updateAllCount > 0)
                    {
                        if (items.Count > updateCount)
                        {
                            MessageBox.Show("店铺当前店铺剩余商品上传额度不足，剩余：" + updateCount + "，当前获取数量为：" + items.Count + "请减少选择商品后再进行操作！");
                            return;
                        }
                    }
                    else if (catchAllCount <= 0)
                    {
                        MessageBox.Show("店铺当前月商品上传额度已用完，共使用了" + catchAllCount + "条商品获取额度！");
                        return;
                    }
                    else
                    {
                        MessageBox.Show("店铺当前剩余商品上传额度不足，剩余：" + updateCount + "，当前商品获取数量为：" + items.Count + "，请减少选择商品后再进行操作！");
                        return;
                    }
                }
            }

            // Reached only when every check above passed or the quota checks were skipped.
            this.CopyItems(CatchCommonEntity);

        }

        /// <summary>
        /// Re-reads the ticked rows, applies the trial-shop limit, runs the copy and reports
        /// counts; any exception is written to the log without a message to the user.
        /// </summary>
        private void CopyItems(CatchCommonEntity CatchCommonEntity)
        {
            try
            {
                IList<DYSDK.Response.Product.ProductData> items = this.GetSelectedItems();
                if (items == null || items.Count == 0)
                {
                    MessageBox.Show("请先勾选需要复制的商品;");
                    return;
                }

                int itemCount = items.Count;
                string shopName = "";
                string mallId = "";
                // The trial limit applies only when the shop is reported as on trial and a mall id
                // came back.
                if (this.ItemListMainService.CheckShopOnprobation(CatchCommonEntity.ShopId, out shopName, out mallId) && !string.IsNullOrEmpty(mallId))
                {
                    PDDSDK.Response.EldaniaShNumCheckResponse result = APIUtil.EldaniaShNumCheck(new PDDSDK.Request.Goods.EldaniaShNumCheckRequest()
                    {
                        mallid = DataConvert.ToLong(mallId)
                    });
                    if (result != null && result.TotalCount >= 0)
                    {
                        // A trial shop may copy 5 items in total: a TotalCount of 3 leaves 2, so
                        // ticking 4 blocks the copy and opens the purchase page. A negative
                        // remainder, from a TotalCount above 5, is shown as 0.
                        int shenyuCount = 5 - CommonUtil.DataConvert.ToInt(result.TotalCount);
                        if (shenyuCount < items.Count)
                        {
                            if (shenyuCount < 0)
                            {
                                shenyuCount = 0;
                            }
                            MessageBox.Show("店铺" + shopName + "为试用版，试用版最多复制5个商品，当前剩余" + shenyuCount + "个商品，选择" + items.Count + "个商品。" + Environment.NewLine + "订购正式版或高级版后将解除限制，并累加试用订购时间，高级版无需登录，更快抓取。");
                            CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(garnoro.common.CommonInfo.GoodBuyUrl);
                            return;
                        }
                    }
                }

                // The success count is read from index 1 only when the returned array has more
                // than two entries; otherwise it stays 0.
                int[] success1 = CopyDyToPddService.CopyItem(items, CatchCommonEntity);

                int successCount = 0;
                if (success1.Length > 2)
                {
                    successCount = success1[1];
                }
                // A single-entry array holding 0 ends silently with no summary message.
                if (success1.Length == 1 && success1[0] == 0)
                {
                    return;
                }
                else
                {
                    // Failures are the ticked count minus successes, so 10 ticked with 7 successes
                    // reports 3 failed.
                    MessageBox.Show("共选择了" + itemCount + "条商品进行复制，成功" + successCount + "条，失败" + (items.Count - successCount) + "条");
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog(ex);
            }
        }

        /// <summary>
        /// Sets every check cell to true directly; the grid is read-only, so ticking is done in
        /// code.
        /// </summary>
        private void linkSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            for (int i = 0; i < this.dgvItem.Rows.Count; i++)
            {
                this.dgvItem.Rows[i].Cells[0].Value = true;
            }
        }

        /// <summary>
        /// Clears every check cell, the counterpart of linkSelectAll_LinkClicked.
        /// </summary>
        private void linkNotSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            for (int i = 0; i < this.dgvItem.Rows.Count; i++)
            {
                this.dgvItem.Rows[i].Cells[0].Value = false;
            }
        }

        /// <summary>
        /// Clicking any cell of a data row toggles that row's check cell; clicks on the header row
        /// (index -1) are ignored.
        /// </summary>
        private void dgvItem_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }

            if (e.ColumnIndex >= 0)
            {
                // An untouched check cell holds null and is treated as unchecked, so the first
                // click sets it to true.
                if (this.dgvItem.Rows[e.RowIndex].Cells[0].Value == null)
                {
                    this.dgvItem.Rows[e.RowIndex].Cells[0].Value = true;
                }
                else
                {
                    this.dgvItem.Rows[e.RowIndex].Cells[0].Value = !(bool)this.dgvItem.Rows[e.RowIndex].Cells[0].Value;
                }
            }
        }

        /// <summary>
        /// The handler the form attaches to the cancel button; it closes the window.
        /// </summary>
        private void btnCancle_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// All owner-drawn combos delegate painting to CommonHelper.CmbDrawItem; this handler also
        /// serves cmbDdCat.
        /// </summary>
        private void ckCat1_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbCat2_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbCat3_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbCat4_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbTemplate_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbDYShop_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbPddShop_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// Filters the grid by the category chosen in cmbDdCat without a new request; nothing
        /// happens until a search has filled ProductDatas.
        /// </summary>
        private void cmbDdCat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ProductDatas != null && this.ProductDatas.Count > 0)
            {
                string catId = DataConvert.ToString(this.cmbDdCat.SelectedValue);
                IList<DYSDK.Response.Product.ProductData> list = new List<DYSDK.Response.Product.ProductData>();
                // The "-1" entry shows the full last search result.
                if (catId == "-1")
                {
                    list = this.ProductDatas;
                }
                else
                {
                    foreach(DYSDK.Response.Product.ProductData d in this.ProductDatas)
                    {
                        // Products without category_detail never match a specific category and are
                        // hidden under any filter other than "-1".
                        if(d.category_detail!=null)
                        {
                            //获取类目，拼装
                            string itemCatId = "";
                            // The key is rebuilt exactly as Search(object[]) built it for
                            // categoryList, so a product matches when its deepest-level key equals
                            // the selected value.
                            string itemCatName = "";

                            if (!string.IsNullOrEmpty(d.category_detail.first_cname))
                            {
                                itemCatName = itemCatName + d.category_detail.first_cname;
                            }
                            if (!string.IsNullOrEmpty(d.category_detail.second_cname))
                            {
                                itemCatName = itemCatName + ">" + d.category_detail.second_cname;
                                itemCatId = d.category_detail.second_cname;
                            }
                            if (!string.IsNullOrEmpty(d.category_detail.third_cname))
                            {
                                itemCatName = itemCatName + ">" + d.category_detail.third_cname;
                                itemCatId = d.category_detail.third_cid;
                            }
                            if (!string.IsNullOrEmpty(d.category_detail.fourth_cname))
                            {
                                itemCatName = itemCatName + ">" + d.category_detail.fourth_cname;
                                itemCatId = d.category_detail.fourth_cid;
                            }

                            if (!string.IsNullOrEmpty(catId) && !string.IsNullOrEmpty(itemCatName) && itemCatId == catId)
                            {
                                list.Add(d);
                            }
                        }
                    }
                }
                this.BindDataGridView(list);
            }
        }

        private void dgvItem_MouseClick(object sender, MouseEventArgs e)
        {

        }
    }
}
