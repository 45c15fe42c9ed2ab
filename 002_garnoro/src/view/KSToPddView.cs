/*
 * Lets the user pick items from a KS shop and copy them into a chosen Pdd shop with a freight
 * template, a category, a price rule and a presale setting. InitView fills the two shop lists and
 * then, on a short timer, loads the freight templates and the top-level categories. The category
 * combos cascade: choosing a level loads the next one through InitCat. btnGetItems runs Search,
 * which pages through the KS item list, keeps the full result in allItemList and builds the
 * category filter list in beanList. cmbDdCat then filters that cached list into the grid, and
 * btnOK checks the inputs, packs them into a CatchCommonEntity and passes the ticked rows to
 * CopyItem.
 */
using CommonControl;
using CommonUtil;
using KSSDK.Response;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace garnoro.view
{
    public partial class KSToPddView : CCWin.Skin_Mac
    {
        /// <summary>
        /// Backing field for ShopServiceInstance; it stays null until the property is first read.
        /// </summary>
        ShopService shopService;

        /// <summary>
        /// 店铺服务（延迟创建）
        /// </summary>
        private ShopService ShopServiceInstance
        {
            // Creates the service on the first read and returns the same instance afterwards; the
            // setter can replace it, and a null assignment causes a fresh instance on the next
            // read.
            get
            {
                if (shopService == null)
                {
                    shopService = new ShopService();
                }
                return shopService;
            }
            set
            {
                shopService = value;
            }
        }

        /// <summary>
        /// Backing field for ItemListMainServiceInstance, which supplies freight templates, Pdd
        /// categories and the shop trial check.
        /// </summary>
        ItemListMainService itemListMainService;

        /// <summary>
        /// 商品列表服务（延迟创建）
        /// </summary>
        private ItemListMainService ItemListMainServiceInstance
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

        /// <summary>
        /// Backing field for CopyKSToPddServiceInstance, which CopyItem uses to do the copy.
        /// </summary>
        CopyKSToPddService copyKSToPddService;

        /// <summary>
        /// 复制服务（延迟创建）
        /// </summary>
        private CopyKSToPddService CopyKSToPddServiceInstance
        {
            get
            {
                if (copyKSToPddService == null)
                {
                    copyKSToPddService = new CopyKSToPddService();
                }
                return copyKSToPddService;
            }
            set
            {
                copyKSToPddService = value;
            }
        }

        /// <summary>
        /// Category filter entries for cmbDdCat. Search(object[]) rebuilds the list, so after a
        /// search it always starts with the "-1" entry that means all categories.
        /// </summary>
        private IList<Bean> beanList = new List<Bean>() ;

        /// <summary>
        /// Unfiltered result of the last search. cmbDdCat_SelectedIndexChanged filters from this
        /// list, so switching categories never calls the API again.
        /// </summary>
        private IList<OpenItem> allItemList;


        /// <summary>
        /// Designer setup must run first, because the reflection below and the caption settings act
        /// on controls that InitializeComponent creates.
        /// </summary>
        public KSToPddView()
        {
            InitializeComponent();

            // DoubleBuffered is a protected member of Control, so reflection is the only way to
            // set it from outside the grid; this cuts flicker when many rows are redrawn.
            Type dgvType = this.dgvItem.GetType();
            PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            pi.SetValue(this.dgvItem, true, null);

            // Icon and caption colours come from the shared CommonData values, so this form
            // matches the other forms.
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }


        /// <summary>
        /// Entry point that callers use after construction. The shop lists are drawn at once, while
        /// the template and category loads, which make service calls, are deferred.
        /// </summary>
        public void InitView(IList<Shop> ksShopList , IList<Shop> pddShopList)
        {
            //初始化快手店铺下拉列表
            this.InitKSShop(ksShopList);
            
            //初始化拼多多店铺下拉列表
            this.InitPddShop(pddShopList);

            //定时器
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            // One-shot timer: the Tick handler stops it at once, so the template and Cat1 loads
            // run a single time, on the UI thread, after InitView has returned.
            timer.Interval = 100;
            timer.Tick += delegate(object sender, EventArgs e)
            {
                //停止计时器
                (sender as System.Windows.Forms.Timer).Stop();

                //初始化默认运费模板
                InitLogisticsTemplate();

                // Parent id "0" asks for the top-level categories of the Pdd shop that is selected
                // at this moment.
                this.InitCat("Cat1", "0");
            };
            timer.Start();
        }


        /// <summary>
        /// 初始化快手店铺
        /// </summary>
        public void InitKSShop(IList<Shop> shopList)
        {
            // This local list hides the beanList field, so filling the KS shop combo never touches
            // the category filter list.
            IList<Bean> beanList = new List<Bean>();
            if (shopList != null)
            {
                foreach (Shop shop in shopList)
                {
                    Bean bean = new Bean(shop.ShopName, DataConvert.ToString(shop.Id));
                    beanList.Add(bean);
                }
            }
            // Each Bean carries the shop name as Name and the shop Id as a string Value, which
            // matches the combo's DisplayMember and ValueMember.
            this.cmbKSShop.DrawPanel(beanList);

            //设置宽度自适应
            this.SetDropDownWidth(this.cmbKSShop);
        }

        /// <summary>
        /// 初始化拼多多店铺列表
        /// </summary>
        public void InitPddShop(IList<Shop> shopList)
        {
            IList<Bean> beanList = new List<Bean>();
            if (shopList != null)
            {
                foreach (Shop shop in shopList)
                {
                    // The Pdd entry appends Remark2 in parentheses when it is set, so two shops
                    // with the same name can still be told apart.
                    Bean bean = new Bean(shop.ShopName + (string.IsNullOrEmpty(shop.Remark2)? "": "(" + shop.Remark2 + ")"),
                        DataConvert.ToString(shop.Id));
                    beanList.Add(bean);
                }
            }
            this.cmbPddShop.DrawPanel(beanList);
            // The first shop is selected only when the list is not empty; otherwise SelectedValue
            // stays null and later loads exit because the shop id is 0 or less.
            if (beanList.Count > 0)
            {
                this.cmbPddShop.SelectedIndex = 0;
            }

            //设置宽度自适应
            this.SetDropDownWidth(this.cmbPddShop);
        }


        /// <summary>
        /// 使下拉列表宽度自适应
        /// </summary>
        private void SetDropDownWidth(ComboBox cbb)
        {
            // Measures every entry with the combo's own font and widens the drop-down to fit the
            // longest. For example, with a current width of 128 and a longest entry of 150.4, the
            // width becomes 150. The width only grows here and never shrinks. Every item must be a
            // Bean because of the typed foreach.
            using (System.Drawing.Graphics g = cbb.CreateGraphics())
            {
                float maxWidth = 0;
                foreach (Bean bean in cbb.Items)
                {
                    // The same string is measured twice when it is wider; both calls give the same
                    // width.
                    if (maxWidth < g.MeasureString(bean.Name, cbb.Font).Width)
                    {
                        maxWidth = g.MeasureString(bean.Name, cbb.Font).Width;
                    }
                }
                if (maxWidth > cbb.DropDownWidth)
                {
                    cbb.DropDownWidth = Convert.ToInt32(maxWidth);
                }
            }
        }

        /// <summary>
        /// 初始化拼多多运费模板
        /// </summary>
        public void InitLogisticsTemplate()
        {
            // A null or non-numeric selection converts to an id of 0 or less, and the method then
            // returns without touching the template combo.
            int shopId = DataConvert.ToInt(this.cmbPddShop.SelectedValue);
            if (shopId <= 0)
            {
                return;
            }
            IList<Bean> templateList = this.ItemListMainServiceInstance.GetLogisticsTemplate(shopId);
            if (templateList != null && templateList.Count > 0)
            {
                this.cmbTemplate.DrawPanel(templateList);

                // A saved user setting takes priority. If it is set, the combo is matched to it by
                // value; if no template has that value, the combo keeps whatever selection the
                // assignment leaves.
                string itemTemplate = ConfigUtil.GetUserConfig("item", "itemtemplate");
                if (!string.IsNullOrEmpty(itemTemplate))
                {
                    this.cmbTemplate.SelectedValue = itemTemplate;
                }
                else
                {
                    // With no saved setting, a single template is selected at index 0; otherwise
                    // index 1 is chosen. For example, with 3 templates the second entry is
                    // selected.
                    this.cmbTemplate.SelectedIndex = templateList.Count == 1 ? 0 : 1;
                }
            }

            // Runs even when no templates came back, so the width then depends on the items
            // already in the combo.
            this.SetDropDownWidth(this.cmbTemplate);
        }


        /// <summary>
        /// 刷新类目下拉列表
        /// </summary>
        private void RlushGoodsCat()
        {
            // Redraws the filter combo only when entries exist. After any search this always
            // holds, because Search(object[]) adds the "all categories" entry first.
            if (this.beanList != null && this.beanList.Count > 0)
            {
                this.cmbDdCat.DrawPanel(this.beanList);
                this.SetDropDownWidth(this.cmbDdCat);
            }
        }

        /// <summary>
        /// 初始化拼多多商品类目
        /// </summary>
        private void InitCat(string catName , string parentId)
        {
            // Loads the children of parentId for the selected Pdd shop into the combo named by
            // catName. An unknown name, an empty result or no shop leaves every combo unchanged.
            int shopId = DataConvert.ToInt(this.cmbPddShop.SelectedValue);
            if (shopId > 0)
            {
                //类目下拉列表
                IList<Bean> catList = this.ItemListMainServiceInstance.GetShopCat(
                    parentId, shopId);
                if (catList != null && catList.Count > 0)
                {

                    // No index is set for Cat1 here, so the cascade to Cat2 waits for the combo's
                    // own selection change.
                    if (catName == "Cat1")
                    {
                        this.cmbCat1.DrawPanel(catList);
                        this.SetDropDownWidth(this.cmbCat1);
                    }
                    else if (catName == "Cat2")
                    {
                        this.cmbCat2.DrawPanel(catList);
                        // Setting index 0 raises SelectedIndexChanged, which loads the next level;
                        // the chain cmbCat2 to cmbCat3 to cmbCat4 therefore fills down in one
                        // pass. cmbCat4 has no such handler, so the chain stops there.
                        this.cmbCat2.SelectedIndex = 0;
                        this.SetDropDownWidth(this.cmbCat2);
                    }
                    else if (catName == "Cat3")
                    {
                        this.cmbCat3.DrawPanel(catList);
                        this.cmbCat3.SelectedIndex = 0;
                        this.SetDropDownWidth(this.cmbCat3);
                    }
                    else if (catName == "Cat4")
                    {
                        this.cmbCat4.DrawPanel(catList);
                        this.cmbCat4.SelectedIndex = 0;
                        this.SetDropDownWidth(this.cmbCat4);
                    }
                }
            }
        }

        /// <summary>
        /// 绑定列表
        /// </summary>
        public void BindDataGridView(IList<OpenItem> items)
        {
            // Rows are cleared first, so each call shows exactly the given list. A null list
            // leaves the grid empty and lableCount keeps its previous text.
            this.dgvItem.Rows.Clear();
            if (items != null)
            {
                // The count reflects the list passed in, so after filtering by category it shows
                // the filtered number.
                this.lableCount.Text = "共" + items.Count.ToString() + "条商品";
                foreach (OpenItem spu in items)
                {
                    int index = this.dgvItem.Rows.Add();
                    DataGridViewRow row = this.dgvItem.Rows[index];
                    row.Tag = spu;
                    row.Cells["colItemName"].Value = spu.title;
                    // Each row's Tag keeps the OpenItem, which GetSelectedItems later returns. Any
                    // itemType other than "1" is labelled as the second type.
                    if (spu.itemType == "1")
                    {
                        row.Cells["colType"].Value = "自建商品";
                    }
                    else
                    {
                        row.Cells["colType"].Value = "闪电购商品";
                    }
                    row.Cells["colKSCategory"].Value = spu.categoryName;

                    // Collects the SKU sale prices so the cell can show a range when they differ.
                    List<decimal> priceList = new List<decimal>();
                    if (spu.skuList != null)
                    {
                        foreach (KSSDK.Response.ItemSkuInfo sku in spu.skuList)
                        {
                            priceList.Add(DataConvert.ToDecimal(sku.skuSalePrice));
                        }
                    }
                    // After sorting, the first and last entries are the minimum and maximum. With
                    // no SKUs, the item's own price is used for both ends.
                    priceList.Sort();
                    decimal minPrice = default(decimal);
                    decimal maxPrice = default(decimal);
                    if (priceList.Count > 0)
                    {
                        minPrice = priceList[0];
                        maxPrice = priceList[priceList.Count - 1];
                    }
                    else
                    {
                        minPrice = DataConvert.ToDecimal(spu.price);
                        maxPrice = DataConvert.ToDecimal(spu.price);
                    }
                    // Prices are divided by 100 for display. For example, SKU prices 1990 and 2590
                    // show as "19.9-25.9", while equal prices show a single value.
                    if (minPrice != maxPrice)
                    {
                        row.Cells["colPrice"].Value = (minPrice / 100).ToString() + "-" + (maxPrice / 100).ToString();
                    }
                    else
                    {
                        row.Cells["colPrice"].Value = DataConvert.ToString(minPrice / 100);
                    }
                }
            }
        }

        /// <summary>
        /// 搜索商品
        /// </summary>
        public void Search()
        {
            // Runs the paging search through the progress-bar helper and casts its result. Any
            // result that is not an IList<OpenItem> becomes null, which still clears the grid.
            IList<OpenItem> items = ExcuteUseProgessBar.Excute("查询快手商品信息" , false , Search , new object[1]) as IList<OpenItem>;
            // The cache is replaced before the filter combo is redrawn, so any filter change that
            // the redraw triggers reads the new items.
            this.allItemList = items;
            this.RlushGoodsCat();
            //绑定列表
            BindDataGridView(items);
        }

        /// <summary>
        /// 获取商品列表
        /// </summary>
        public object Search(object[] obj)
        {
            // The filter list is rebuilt on every search, and "-1" is reserved for the "all
            // categories" entry that cmbDdCat_SelectedIndexChanged checks for.
            this.beanList.Clear();
            this.beanList.Add(new Bean() { Name = "全部类目", Value = "-1" });

            //快手店铺ID
            int shopId = (this.cmbKSShop.SelectedValue != null ? DataConvert.ToInt(this.cmbKSShop.SelectedValue) : 0);
            string itemType = string.Empty;
            // Turns the two type checkboxes into a comma list of item types. If neither box is
            // ticked, type "1" is used, the same default that btnOK_Click applies.
            if (this.chkZJItem.Checked && this.chkSDGItem.Checked)
            {
                itemType = "1,2";
            }
            else if (this.chkZJItem.Checked)
            {
                itemType = "1";
            }
            else if (this.chkSDGItem.Checked)
            {
                itemType = "2";
            }
            else
            {
                itemType = "1";
            }
            // One full paged query runs per type, and results are appended in type order.
            string[] tpyeArr = itemType.Split(',');

            IList<OpenItem> items = new List<OpenItem>();
            foreach (string itemtypestr in tpyeArr)
            {
                //总页数
                int totalCount = 0;

                KSSDK.Request.OpenItemListGetRequest pqRequest = new KSSDK.Request.OpenItemListGetRequest();
                pqRequest.pageNumber = 1;
                pqRequest.pageSize = 100;
                pqRequest.itemType = CommonUtil.DataConvert.ToInt(itemtypestr);
                OpenItemListGetResponse response = APIUtil.OpenItemListGet(pqRequest, shopId);
                if (response != null && response.data != null && response.data.items != null && response.data.items.Count > 0)
                {
                    // Page count is the total divided by the page size, rounded up. For example,
                    // 250 items at 100 per page gives 2 with a remainder of 50, so 3 pages.
                    int percount = response.data.totalItemCount;
                    totalCount = percount / pqRequest.pageSize;
                    if (percount % pqRequest.pageSize > 0)
                    {
                        totalCount++;
                    }

                    for (int i = 1; i <= totalCount; i++)
                    {
                        // Page 1 reuses the response that was already fetched to read the total,
                        // so only the later pages make a new call.
                        if (i != 1)
                        {
                            pqRequest.pageNumber++;
                            response = APIUtil.OpenItemListGet(pqRequest, shopId);
                        }

                        if (response != null && response.data != null && response.data.items != null && response.data.items.Count > 0)
                        {
                            foreach (OpenItem openItem in response.data.items)
                            {
                                items.Add(openItem);

                                // Each categoryId enters the filter list only once; the check is a
                                // linear search over a copy of the list for every item.
                                if (this.beanList.ToList().Find(p => p.Value == openItem.categoryId) == null)
                                {
                                    this.beanList.Add(
                                        new Bean() { Name = openItem.categoryName , Value = openItem.categoryId });
                                }
                            }
                        }
                    }
                }
            }
            return items;
        }


        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// 获取用户选择的商品
        /// </summary>
        public IList<OpenItem> GetSelectedItems()
        {
            IList<OpenItem> items = new List<OpenItem>();
            for (int i = 0; i < this.dgvItem.Rows.Count; i++)
            {
                // Reads EditedFormattedValue, which includes a pending edit, and returns items in
                // grid row order using the OpenItem stored in each row's Tag.
                if ((bool)this.dgvItem.Rows[i].Cells[0].EditedFormattedValue)
                {
                    OpenItem spu = this.dgvItem.Rows[i].Tag as OpenItem;
                    items.Add(spu);
                }
            }
            return items;
        }

        /// <summary>
        /// 拼多多商铺改变
        /// </summary>
        private void cmbPddShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new Pdd shop invalidates both the templates and the categories, so both are
            // reloaded for it from the top level.
            this.InitLogisticsTemplate();

            this.InitCat("Cat1", "0");
        }

        /// <summary>
        /// 一级类目
        /// </summary>
        private void cmbCat1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected Cat1 value becomes the parent id for Cat2; the handlers for levels 2
            // and 3 follow the same pattern one level down.
            string parentId = DataConvert.ToString(this.cmbCat1.SelectedValue);
            this.InitCat("Cat2", parentId);
        }

        /// <summary>
        /// 二级类目
        /// </summary>
        private void cmbCat2_SelectedIndexChanged(object sender, EventArgs e)
        {
            string parentId = DataConvert.ToString(this.cmbCat2.SelectedValue);
            this.InitCat("Cat3", parentId);
        }

        /// <summary>
        /// 三级类目
        /// </summary>
        private void cmbCat3_SelectedIndexChanged(object sender, EventArgs e)
        {
            string parentId = DataConvert.ToString(this.cmbCat3.SelectedValue);
            this.InitCat("Cat4", parentId);
        }

        /// <summary>
        /// 刷新快手店铺
        /// </summary>
        public IList<CommonUtil.Bean> RlushShop()
        {
            // Fetches the shops stored under sys id 9 and formats them the way InitPddShop does,
            // with Remark2 in parentheses when it is set.
            IList<Shop> shopList = this.ShopServiceInstance.GetShopBySysid(9);
            IList<CommonUtil.Bean> beanList = new List<CommonUtil.Bean>();
            if (shopList != null)
            {
                foreach (Shop shop in shopList)
                {
                    CommonUtil.Bean bean = new CommonUtil.Bean(shop.ShopName + (string.IsNullOrEmpty(shop.Remark2) ? "" : "(" + shop.Remark2 + ")")
                        , CommonUtil.DataConvert.ToString(shop.Id));
                    beanList.Add(bean);
                }
            }
            return beanList;
        }


        /// <summary>
        /// 配置快手店铺
        /// </summary>
        private void btnSetKSShop_Click(object sender, EventArgs e)
        {
            SetKSTokenView setKSTokenView = new SetKSTokenView();
            setKSTokenView.ShowDialog();
            // The shop combo is rebuilt after the dialog closes, whatever the dialog's result, so
            // shops added or changed there appear at once.
            IList<CommonUtil.Bean> beanList = RlushShop();
            this.cmbKSShop.DrawPanel(beanList);
            this.SetDropDownWidth(this.cmbKSShop);
        }

        /// <summary>
        /// 修改快手店铺
        /// </summary>
        private void btnUpdateKSShop_Click(object sender, EventArgs e)
        {
            SetKSTokenView setKSTokenView = new SetKSTokenView();
            setKSTokenView.ShowDialog();
            IList<CommonUtil.Bean> beanList = RlushShop();
            this.cmbKSShop.DrawPanel(beanList);
            this.SetDropDownWidth(this.cmbKSShop);
        }

        /// <summary>
        /// 删除快手店铺
        /// </summary>
        private void btnDeleteKSShop_Click(object sender, EventArgs e)
        {
            // A missing or non-numeric selection gives an id of 0 or less, which stops the delete
            // before the service is called.
            int shopId = DataConvert.ToInt(this.cmbKSShop.SelectedValue);
            if (shopId <= 0)
            {
                MessageBox.Show("清先选择需要删除的快手店铺");
                return;
            }
            // The shop is deleted with no confirmation prompt, and the combo is then redrawn from
            // the stored shops.
            this.ShopServiceInstance.DelShopById(shopId);

            IList<CommonUtil.Bean> beanList = RlushShop();
            this.cmbKSShop.DrawPanel(beanList);
            this.SetDropDownWidth(this.cmbKSShop);
        }

        /// <summary>
        /// 刷新拼多多运费模板
        /// </summary>
        private void btnRlushTemplate_Click(object sender, EventArgs e)
        {
            this.InitLogisticsTemplate();
        }

        /// <summary>
        /// 获取快手商品
        /// </summary>
        private void btnGetItems_Click(object sender, EventArgs e)
        {
            this.Search();
        }


        /// <summary>
        /// 确定
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Template and category ids are read first; a null SelectedValue becomes an empty
            // string, which the checks below reject.
            string templateId = DataConvert.ToString(this.cmbTemplate.SelectedValue);

            string cat1 = (this.cmbCat1.SelectedValue == null ? string.Empty : DataConvert.ToString(this.cmbCat1.SelectedValue));
            string cat2 = (this.cmbCat2.SelectedValue == null ? string.Empty : DataConvert.ToString(this.cmbCat2.SelectedValue));
            string cat3 = (this.cmbCat3.SelectedValue == null ? string.Empty : DataConvert.ToString(this.cmbCat3.SelectedValue));
            string cat4 = (this.cmbCat4.SelectedValue == null ? string.Empty : DataConvert.ToString(this.cmbCat4.SelectedValue));
            // A template is always required; "-1" is treated the same as no selection.
            if (string.IsNullOrEmpty(templateId) || templateId == "-1")
            {
                MessageBox.Show("未选择运费模板，请先选择！");
                return;
            }
            // Manual category choice requires the first three levels; level 4 may stay empty. With
            // auto matching ticked, these category checks are skipped.
            if (!this.ckbAutoCat.Checked)
            {
                if (string.IsNullOrEmpty(cat1) || cat1 == "-1" ||
                    string.IsNullOrEmpty(cat2) || cat2 == "-1" ||
                    string.IsNullOrEmpty(cat3) || cat3 == "-1")
                {
                    MessageBox.Show("未选择商品类目，请先选择！");
                    return;
                }
            }
            //快手店铺ID
            int otherShopId = (this.cmbKSShop.SelectedValue != null ? DataConvert.ToInt(this.cmbKSShop.SelectedValue) : 0);
            int shopId = (this.cmbPddShop.SelectedValue != null ? DataConvert.ToInt(this.cmbPddShop.SelectedValue) : 0);
            Bean item1 = (this.cmbCat1.SelectedItem as Bean);
            Bean item2 = (this.cmbCat2.SelectedItem as Bean);
            Bean item3 = (this.cmbCat3.SelectedItem as Bean);
            Bean item4 = (this.cmbCat4.SelectedItem as Bean);
            // A level's name comes from the combo Text only when SelectedText is not empty;
            // otherwise the selected Bean's Name is used. A level with neither keeps an empty
            // string.
            string cat1Name = (string.IsNullOrEmpty(this.cmbCat1.SelectedText) ? string.Empty : this.cmbCat1.Text.Trim());
            string cat2Name = (string.IsNullOrEmpty(this.cmbCat2.SelectedText) ? string.Empty : this.cmbCat2.Text.Trim());
            string cat3Name = (string.IsNullOrEmpty(this.cmbCat3.SelectedText) ? string.Empty : this.cmbCat3.Text.Trim());
            string cat4Name = (string.IsNullOrEmpty(this.cmbCat4.SelectedText) ? string.Empty : this.cmbCat4.Text.Trim());
            if (string.IsNullOrEmpty(cat1Name) && item1 != null)
            {
                cat1Name = item1.Name;
            }
            if (string.IsNullOrEmpty(cat2Name) && item2 != null)
            {
                cat2Name = item2.Name;
            }
            if (string.IsNullOrEmpty(cat3Name) && item3 != null)
            {
                cat3Name = item3.Name;
            }
            if (string.IsNullOrEmpty(cat4Name) && item4 != null)
            {
                cat4Name = item4.Name;
            }

          


            //是否预售
            bool isPreSale = this.ckbIsPreSale.Checked;
            //预售時間

            DateTime dtime = this.dtpresaleTime.Value;
            // Cuts the picked value to its date, adds one day and subtracts one second, so
            // preSaleTime is 23:59:59 on the chosen day.
            dtime = CommonUtil.DataConvert.ToDateTime(dtime.ToString("yyyy-MM-dd"));
            dtime = dtime.AddDays(1);
            DateTime preSaleTime = dtime.AddSeconds(-1);

            //倍数
            string multipliedBy = this.txbMultipliedBy.Text;
            //在此基础上加价
            string addTo = this.txbAddTo.Text;

            //商品类型（1-自建商品；2-闪电购商品；默认为自建商品）
            string goodsType = string.Empty;
            // Same rule as in Search(object[]): both boxes give "1,2", and none gives "1".
            if (this.chkZJItem.Checked && this.chkSDGItem.Checked)
            {
                goodsType = "1,2";
            }
            else if (this.chkZJItem.Checked)
            {
                goodsType = "1";
            }
            else if (this.chkSDGItem.Checked)
            {
                goodsType = "2";
            }
            else
            {
                goodsType = "1";
            }

            // Carries every form setting to the copy service. The multiplier and add-on are passed
            // as raw text, and parsing is left to the service.
            CatchCommonEntity catchCommonEntity = new CatchCommonEntity();
            catchCommonEntity.Cat1Id = cat1;
            catchCommonEntity.Cat2Id = cat2;
            catchCommonEntity.Cat3Id = cat3;
            catchCommonEntity.Cat4Id = cat4;
            catchCommonEntity.Cat1Name = cat1Name;
            catchCommonEntity.Cat2Name = cat2Name;
            catchCommonEntity.Cat3Name = cat3Name;
            catchCommonEntity.Cat4Name = cat4Name;
            catchCommonEntity.AddTo = addTo;
            catchCommonEntity.MultipliedBy = multipliedBy;
            catchCommonEntity.ShopId = shopId;
            catchCommonEntity.OtherShopId = otherShopId;
            catchCommonEntity.TemplateId = templateId;
            catchCommonEntity.IsPreSale = isPreSale;
            catchCommonEntity.PreSaleTime = preSaleTime;
            catchCommonEntity.GoodsType = goodsType;
            catchCommonEntity.IsAutoCategory = this.ckbAutoCat.Checked;

            // The selection is checked after the other inputs, so the template and category
            // messages appear before this one.
            IList<OpenItem> items = this.GetSelectedItems();
            if (items == null || items.Count == 0)
            {
                MessageBox.Show("请先勾选需要复制的商品");
                return;
            }

            this.CopyItem(catchCommonEntity);
        }


        /// <summary>
        /// 拷贝商品
        /// </summary>
        private void CopyItem(CatchCommonEntity catchCommonEntity)
        {
            try
            {
                // Reads the ticked rows again, because the entity passed in holds only settings
                // and no items.
                IList<OpenItem> items = GetSelectedItems();
                if (items == null || items.Count == 0)
                {
                    MessageBox.Show("请先勾选需要复制的商品;");
                    return;
                }
                int allCount = items.Count;

                //复制到的拼多多店铺
                string pddShopName = "";
                //复制到的拼多多店铺
                string pddMallid = "";
                //检查体验版
                if (this.ItemListMainServiceInstance.CheckShopOnprobation(catchCommonEntity.ShopId, out pddShopName, out pddMallid))
                {
                    // When the Pdd shop is flagged by the trial check and a mall id came back, the
                    // number of items already in the shop is fetched to enforce the trial limit.
                    if (!string.IsNullOrEmpty(pddMallid))
                    {
                        PDDSDK.Response.EldaniaShNumCheckResponse checkSxkShopResult = APIUtil.EldaniaShNumCheck(new PDDSDK.Request.Goods.EldaniaShNumCheckRequest { mallid = CommonUtil.DataConvert.ToLong(pddMallid) });
                        if (checkSxkShopResult != null && checkSxkShopResult.TotalCount >= 0)
                        {
                            // Remaining quota is 5 minus the count already in the shop. For
                            // example, with 3 used and 4 ticked the quota is 2, so the copy is
                            // refused.
                            int maxCopyNum = 5 - CommonUtil.DataConvert.ToInt(checkSxkShopResult.TotalCount);
                            if (maxCopyNum < items.Count)
                            {
                                // A negative quota is shown as 0 in the message only; the refusal
                                // itself depends on the unclamped value.
                                if (maxCopyNum < 0)
                                    maxCopyNum = 0;
                                MessageBox.Show("店铺" + pddShopName + "为试用版，试用版最多复制5个商品，当前剩余"
                                    + maxCopyNum.ToString() + "个商品，选择" + items.Count.ToString()
                                    + "个商品。" + Environment.NewLine + "订购正式版或高级版后将解除限制，并累加试用订购时间，高级版无需登录，更快抓取。");
                                // After the message, the default browser opens the purchase page
                                // from CommonInfo and nothing is copied.
                                CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(garnoro.common.CommonInfo.GoodBuyUrl);
                                return;
                            }
                        }
                    }
                }
                // The success count is read from element 1, and only when the result has more than
                // two elements; otherwise it stays 0.
                int[] copyIndex = this.CopyKSToPddServiceInstance.CopyItem(items, catchCommonEntity);
                int successCount = 0;
                if (copyIndex.Length > 2)
                {
                    successCount = copyIndex[1];
                }
                // A single-element result of 0 ends the method with no summary message.
                if (copyIndex.Length == 1 && copyIndex[0] == 0)
                {
                    return;
                }
                // The failure count is the selected count minus the success count. For example, 10
                // selected and 7 succeeded shows 3 failed.
                MessageBox.Show("共选择了" + allCount.ToString() + "条商品进行复制，成功" + successCount
                    + "条，失败" + (items.Count - successCount) + "条");
                return;
            }
            catch (Exception ex)
            {
                // Any exception is logged only; the user sees no message for it.
                CommonUtil.Log.WriteLog(ex);
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void linkSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            for (int i = 0; i < this.dgvItem.Rows.Count; i++)
            {
                // Writes Value directly on every row; filtered-out items are not in the grid and
                // are not affected.
                this.dgvItem.Rows[i].Cells[0].Value = true;
            }
        }

        /// <summary>
        /// 全不选
        /// </summary>
        private void linkNotSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            for (int i = 0; i < this.dgvItem.Rows.Count; i++)
            {
                this.dgvItem.Rows[i].Cells[0].Value = false;
            }
        }

        /// <summary>
        /// 不需要确定、取消的时候，点击cell，勾选checkbox
        /// </summary>
        private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row (index -1) changes no checkbox.
            if (e.RowIndex == -1)
            {
                return;
            }
            if (e.ColumnIndex >= 0)
            {
                // The grid is read-only, so ticking is done here. A click on any column of the row
                // toggles the box, and a never-set cell becomes true on the first click.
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
        /// Close handler for btnCancle, as wired in the designer.
        /// </summary>
        private void btnCancle_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmbKSShop_DrawItem(object sender, DrawItemEventArgs e)
        {
            // All the owner-drawn combos, including cmbDdCat, which is wired to cmbCat1_DrawItem,
            // share CommonHelper.CmbDrawItem for painting.
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbPddShop_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbCat1_DrawItem(object sender, DrawItemEventArgs e)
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

        private void cmbDdCat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Filtering needs a prior search; before one, or after an empty result, the grid is
            // left as it is.
            if (this.allItemList != null && this.allItemList.Count > 0)
            {
                string categoryId = DataConvert.ToString(this.cmbDdCat.SelectedValue);

                IList<OpenItem> list = new List<OpenItem>();

                // "-1" shows the cached list itself, while any other id builds a new list of items
                // whose categoryId matches exactly.
                if (categoryId == "-1")
                {
                    list = this.allItemList;
                }
                else
                {
                    foreach (OpenItem openitem in this.allItemList)
                    {
                        if (openitem.categoryId == categoryId)
                        {
                            list.Add(openitem);
                        }
                    }
                }
                //绑定列表
                this.BindDataGridView(list);
            }
        }
    }
}
