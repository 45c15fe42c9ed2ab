/*
 * Lets the user pick a source shop, load all of its products page by page through APIUtil, tick
 * some of them in the grid, and copy them to a chosen target shop. The copy also takes a freight
 * template, a category path and price settings. InitView fills both shop boxes, then uses a
 * one-shot timer to load the target shop's templates and top-level categories. Changing a category
 * box loads the next level into the box to its right. Search fills showlistdata, the category
 * filter list DYItemCat and the shared categoryDic cache, and each grid row keeps its product in
 * Tag so GetSelectedItems can rebuild the ticked list for btnOK_Click and CopyItem.
 */
using CommonControl;
using CommonUtil;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using RedBookSDK.Request.Common;
using RedBookSDK.Request.Product;
using RedBookSDK.Response.Product;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace garnoro.view
{
    public partial class XHSToPddView : CCWin.Skin_Mac
    {

        /// <summary>
        /// Cache from category id to category name, shared by the grid binding, the product search
        /// and the category filter. An id is stored only when CommonZdyGetCategories returns at
        /// least one category, so an id with no result is requested again each time it is met.
        /// </summary>
        private Dictionary<string, string> categoryDic = new Dictionary<string, string>();
        private ShopService shopService;
        private ItemListMainService itemListMainService;
        private CopyXHSToPddService copyXHSToPddService;
        /// <summary>
        /// Full, unfiltered result of the last Search; cmbDyCat_SelectedIndexChanged filters from
        /// this list, so filtering never calls the product API again.
        /// </summary>
        private IList<ItemDetailV3Response> showlistdata = null;
        /// <summary>
        /// Items for the category filter box, rebuilt by every search: a "-1" entry meaning all
        /// categories, then one Bean per distinct category id found among the loaded products.
        /// </summary>
        private IList<Bean> DYItemCat = new List<Bean>();

        /// <summary>
        /// Created on first read and kept for the life of the form; the setter lets another
        /// instance be put in its place.
        /// </summary>
        private ShopService CurrentShopService
        {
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
        /// Same lazy pattern as CurrentShopService: used for freight templates, shop categories and
        /// the trial-shop check.
        /// </summary>
        private ItemListMainService CurrentItemListMainService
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
        /// Same lazy pattern; the service that performs the copy in CopyItem.
        /// </summary>
        private CopyXHSToPddService CurrentCopyXHSToPddService
        {
            get
            {
                if (copyXHSToPddService == null)
                {
                    copyXHSToPddService = new CopyXHSToPddService();
                }
                return copyXHSToPddService;
            }
            set
            {
                copyXHSToPddService = value;
            }
        }

        public XHSToPddView() : base()
        {
            InitializeComponent();
            Type dgvType = dgvItem.GetType();
            categoryDic = new Dictionary<string, string>();
            // DoubleBuffered is a non-public DataGridView property, so it can only be switched on
            // through reflection; it reduces flicker when many rows are redrawn.
            dgvType.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dgvItem, true, null);
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        /// <summary>
        /// Entry point the caller uses after constructing the form, passing the source and target
        /// shop lists; either list may be null, which leaves that box empty.
        /// </summary>
        public void InitView(   
            IList<Shop> dyShopList,
            IList<Shop> pddShopList)
        {
            InitDYShop(dyShopList);
            InitPddShop(pddShopList);
            // 定时器
            var timer = new Timer { Interval = 100 };
            // The WinForms timer ticks on the UI thread; stopping it inside the first tick makes
            // this a single deferred run about 100 ms after InitView, so template and category
            // lookups start after the window has had a chance to show.
            timer.Tick += (d, e) =>
            {
                (d as Timer).Stop();
                InitLogisticsTemplate();
                // 加载商品类目
                LoadDYItemCat("Cat1", "0");
            };
            timer.Start();
        }

        /// <summary>
        /// Turns each shop into a Bean of (shop name, shop id as text) for the source box; unlike
        /// InitPddShop it selects nothing, so SelectedValue stays null until the user picks a shop.
        /// </summary>
        public void InitDYShop(IList<Shop> shopList)
        {
            IList<Bean> shoplistBean = new List<Bean>();
            if (shopList != null)
            {
                foreach (Shop shop in shopList)
                {
                    Bean bean = new Bean(shop.ShopName, DataConvert.ToString(shop.Id));
                    shoplistBean.Add(bean);
                }
            }
            cmbXHSShop.DrawPanel(shoplistBean);
            ComboBoxResizingForContent(cmbXHSShop);
        }

        /// <summary>
        /// 刷新拼多多店铺
        /// </summary>
        /// <param name="shopList"></param>
        public void InitPddShop(IList<Shop> shopList)
        {
            IList<Bean> shoplistBean = new List<Bean>();
            if (shopList != null)
            {
                foreach (Shop shop in shopList)
                {
                    // The label gets Remark2 in brackets when present, e.g. shop "A" with remark
                    // "main" shows as "A(main)"; the value is the shop id used by template,
                    // category and copy calls.
                    Bean bean = new Bean(shop.ShopName + (string.IsNullOrEmpty(shop.Remark2) ? "" : "(" + shop.Remark2 + ")"), DataConvert.ToString(shop.Id));
                    shoplistBean.Add(bean);
                }
            }
            //为combobox1的下拉表赋值
            cmbPddShop.DrawPanel(shoplistBean);
            // Selecting the first shop gives InitLogisticsTemplate and LoadDYItemCat a shop id to
            // work with; with an empty list nothing is selected and those methods return early.
            if (shoplistBean.Count > 0)
            {
                //combobox1默认选定第一个选项
                cmbPddShop.SelectedIndex = 0;
            }
            ComboBoxResizingForContent(cmbPddShop);
        }
        /// <summary>
        /// Widens the drop-down list so the longest item name fits. Every item must be a Bean,
        /// because the loop casts each entry. The measured width is converted to whole pixels, e.g.
        /// 153.4 becomes 153.
        /// </summary>
        private void ComboBoxResizingForContent(ComboBox comboBox)
        {
            Graphics graphics = comboBox.CreateGraphics();
            float newWidth = 0;

            foreach (Bean comboBoxItem in comboBox.Items)
            {
                if (newWidth < graphics.MeasureString(comboBoxItem.Name, comboBox.Font).Width)
                {
                    newWidth = graphics.MeasureString(comboBoxItem.Name, comboBox.Font).Width;
                }
            }
            // Only ever widens; a shorter list keeps the wider drop-down from a previous fill.
            if (newWidth > comboBox.DropDownWidth)
            {
                comboBox.DropDownWidth = Convert.ToInt32(newWidth);
            }
            graphics.Dispose();
        }
        /// <summary>
        /// 刷新运费模板
        /// </summary>
        public void InitLogisticsTemplate()
        {
            // Loads the freight templates of the selected target shop; with no shop selected (id 0
            // or below) the template box is left as it was.
            int shopId = 0;
            shopId = shopId = DataConvert.ToInt(cmbPddShop.SelectedValue);
            if (shopId <= 0)
            {
                return;
            }

            IList<Bean> _templateBeans = CurrentItemListMainService.GetLogisticsTemplate(shopId);

            if (_templateBeans != null && _templateBeans.Count > 0)
            {
                cmbTemplate.DrawPanel(_templateBeans);

                // The last template stored in the user config under item/itemtemplate is restored
                // if present; if that value is not among the loaded templates, the selection is
                // left as the combo box decides.
                string lastselected = ConfigUtil.GetUserConfig("item", "itemtemplate");
                if (!string.IsNullOrEmpty(lastselected))
                {
                    cmbTemplate.SelectedValue = lastselected;
                }
                else
                {
                    // Without a saved choice, a list of one template selects index 0 and a longer
                    // list selects index 1; e.g. three templates give the second one.
                    cmbTemplate.SelectedIndex = _templateBeans.Count == 1 ? 0 : 1;
                }

            }
            ComboBoxResizingForContent(cmbTemplate);

        }
        /// <summary>
        /// Pushes DYItemCat into the filter box; it must run after Search(object[]) has rebuilt
        /// DYItemCat, and an empty list leaves the box unchanged.
        /// </summary>
        private void BindCategory()
        {
            if (DYItemCat != null && DYItemCat.Count > 0)
            {
                cmbDdCat.DrawPanel(DYItemCat);
                ComboBoxResizingForContent(cmbDdCat);
            }
        }
        /// <summary>
        /// Loads the child categories of parentId for the selected target shop into the box named
        /// by type ("Cat1" to "Cat4"); parentId "0" is what the callers pass for the top level.
        /// </summary>
        private void LoadDYItemCat(string type, string parentId)
        {
            // 当type等于Cat1 店铺id等于cmbPddShop的选中值
            var plat = DataConvert.ToInt(cmbPddShop.SelectedValue);
            if (plat > 0)
            {
                // 查询店铺类目信息
                IList<Bean> cats = CurrentItemListMainService.GetShopCat(parentId, plat);

                if (cats != null && cats.Count > 0)
                {
                    if (type == "Cat1")
                    {
                        cmbCat1.DrawPanel(cats);
                        ComboBoxResizingForContent(cmbCat1);
                    }
                    else if (type == "Cat2")
                    {
                        cmbCat2.DrawPanel(cats);
                        // Setting SelectedIndex on Cat2 or Cat3 raises its SelectedIndexChanged,
                        // which loads the next level, so one change at Cat1 cascades down to Cat4.
                        // Cat1 itself gets no default selection here.
                        cmbCat2.SelectedIndex = 0;
                        ComboBoxResizingForContent(cmbCat2);
                    }
                    else if (type == "Cat3")
                    {
                        cmbCat3.DrawPanel(cats);
                        cmbCat3.SelectedIndex = 0;
                        ComboBoxResizingForContent(cmbCat3);
                    }
                    else if (type == "Cat4")
                    {
                        cmbCat4.DrawPanel(cats);
                        cmbCat4.SelectedIndex = 0;
                        ComboBoxResizingForContent(cmbCat4);
                    }
                }
            }


        }

        /// <summary>
        /// 绑定商品列表
        /// </summary>
        /// <param name="productDatas"></param>
        public void BindDataGridView(IList<ItemDetailV3Response> productDatas)
        {

            // Rebuilds the grid from scratch each call, so row ticks are lost on every rebind,
            // including when the filter box changes.
            dgvItem.Rows.Clear();
            if (productDatas != null)
            {
               // The count label is only refreshed for a non-null list; a null list clears the
               // rows but keeps the old count text.
               lableCount.Text = "共" + productDatas.Count.ToString() + "条商品";
                foreach (ItemDetailV3Response product in productDatas)
                {
                    int rowIndex = dgvItem.Rows.Add();
                    DataGridViewRow dataGridViewRow = dgvItem.Rows[rowIndex];
                    // The row Tag keeps the product object; GetSelectedItems reads it back instead
                    // of rebuilding products from cell text.
                    dataGridViewRow.Tag = product;
                    dataGridViewRow.Cells["colItemName"].Value = product.Name;
                    dataGridViewRow.Cells["colID"].Value = product.Id;
                    // 根据商品类目id获取类目名称
                    var category = "";

                    // Looks up the category name once per unseen id and caches it; products
                    // without a CategoryId, or whose lookup fails, get an empty category cell.
                    if (product.CategoryId != null && !categoryDic.ContainsKey(product.CategoryId))
                    {
                        var responseCategory = APIUtil.CommonZdyGetCategories(new CommonZdyGetCategoriesRequest() { CategoryId = product.CategoryId });
                        if (responseCategory!=null&& responseCategory.Data!=null&&responseCategory.Data.CategoryV3s!=null&&responseCategory.Data.CategoryV3s.Count>0)
                        {
                            categoryDic[product.CategoryId] = responseCategory.Data.CategoryV3s[0].Name;
                        }
                    }
                    if (product.CategoryId != null && categoryDic.ContainsKey(product.CategoryId))
                    {
                        category = categoryDic[product.CategoryId];
                    }
                    // Leading and trailing '>' characters are stripped from the name, e.g.
                    // ">Clothing>Shirts>" is shown as "Clothing>Shirts".
                    dataGridViewRow.Cells["colDYCategory"].Value = category.Trim(new char[] { '>' });
                }

            }
        }

        /// <summary>
        /// 获取商品数据
        /// </summary>
        public void Search()
        {
            // 启用多线程
            var list=(CommonUtil.ExcuteUseProgessBar.Excute("查询小红书商品信息", false, new CommonUtil.ExcuteDelegate(Search), new object[] { }) as IList<ItemDetailV3Response>);
            // The overload is passed as a delegate to ExcuteUseProgessBar, and its return value is
            // cast back with "as", so any other return value reaches here as null. The result is
            // kept for filtering, then the filter box and grid are filled; BindCategory must
            // follow the search because the search rebuilds DYItemCat.
            showlistdata = list;
            BindCategory();
            BindDataGridView(list);
        }
        /// <summary>
        /// Does the actual fetch for Search(); the object array argument is not read. Returns all
        /// products of the selected source shop as one list, and rebuilds DYItemCat and extends
        /// categoryDic as a side effect.
        /// </summary>
        public object Search(object[] obj)
        {
            // The "-1" entry is the value cmbDyCat_SelectedIndexChanged treats as "show all".
            DYItemCat.Clear();
            DYItemCat.Add(new Bean() { Name = "全部类目", Value = "-1" });
            // With no source shop selected the id passed to the API is 0.
            var dyShopId = cmbXHSShop.SelectedValue != null ? DataConvert.ToInt(cmbXHSShop.SelectedValue) : 0;
            // 查询商品
            string type=string.Empty;
            // The status boxes are hidden in the designer, so normally neither is checked and the
            // last branch gives "0". Both checked give "0,1", which makes the loop below run
            // twice.
            if(chkOnsale.Checked&&chkNotOnsale.Checked)
            {
                type = "0,1";
            }
            else if (chkOnsale.Checked)
            {
                type = "0";
            }
            else if(chkNotOnsale.Checked)
            {
                type = "1";
            }
            else
            {
                type = "0";//未选中上架状态默认可显示上架中的商品
            }
            string[] typels = type.Split(',');
            IList<ItemDetailV3Response> listdata = new List<ItemDetailV3Response>(); ;
            // One pass per status entry; each pass starts again from page 1 with 100 products per
            // page.
            foreach (var itemtype in typels)
            {
                int page = 0;
                var request = new ProductSearchItemListRequest();
                request.PageNo = 1;
                request.PageSize = 100;
                var response = APIUtil.ProductSearchItemList(request, dyShopId);
                if (response != null && response.Data != null && response.Data.ItemDetailV3s != null && response.Data.ItemDetailV3s.Count > 0)
                {   
                    // Page count is the total divided by 100, rounded up: 250 products give 2 full
                    // pages plus 50 left over, so 3 pages; a total of 0 gives 0 pages and the loop
                    // is skipped.
                    int total = response.Data.Total;
                    //根据商品数量除以100计算获取的页数
                    page = total / 100;
                    if (total % 100 > 0)
                    {
                        page++;
                    }
                    for (int pagenum = 1; pagenum <= page; pagenum++)
                    {
                        // Page 1 was already fetched to learn the total, so its response is reused
                        // and only pages 2 and later are requested again.
                        if (pagenum!=1)
                        {
                            request.PageNo = pagenum;
                            response = APIUtil.ProductSearchItemList(request, dyShopId);
                        }
                        if (response != null && response.Data != null && response.Data.ItemDetailV3s != null && response.Data.ItemDetailV3s.Count > 0)
                        {
                            foreach (ItemDetailV3Response productData in response.Data.ItemDetailV3s)
                            {
                                listdata.Add(productData);
                                if (productData.CategoryId != null)
                                {
                                    string catId = productData.CategoryId;
                                    // 根据类目id获取类目名称
                                    var category = "";
                                    // Resolves the category name through the shared cache, calling
                                    // CommonZdyGetCategories only for ids not yet cached.
                                    if (!categoryDic.ContainsKey(productData.CategoryId))
                                    {
                                        var responseCategory = APIUtil.CommonZdyGetCategories(new CommonZdyGetCategoriesRequest() { CategoryId = productData.CategoryId });
                                        if (responseCategory != null && responseCategory.Data != null && responseCategory.Data.CategoryV3s != null && responseCategory.Data.CategoryV3s.Count > 0)
                                        {
                                            categoryDic[productData.CategoryId] = responseCategory.Data.CategoryV3s[0].Name;
                                        }
                                    }
                                    if (categoryDic.ContainsKey(productData.CategoryId))
                                    {
                                        category = categoryDic[productData.CategoryId];
                                    }
                                    // 新建一个catId 和 category的键值对
                                    if (!string.IsNullOrEmpty(catId) && !string.IsNullOrEmpty(category) && DYItemCat.ToList().Find(p => p.Value == catId) == null)
                                    {
                                        // Added only when both id and name are non-empty and the
                                        // id is not yet in the list, so each category appears once
                                        // in the filter box however many products share it.
                                        DYItemCat.Add(new Bean() { Name = category, Value = catId });
                                    }
                                }

                            }

                        }
                      
                    }
                }
              
            }
            

            return listdata;
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            // Closes without copying anything.
            this.Close();
        }
        /// <summary>
        /// 获取已勾选的商品
        /// </summary>
        /// <returns></returns>
        public IList<ItemDetailV3Response> GetSelectedItems()
        {
            // 获取dgvItem已选择的行
            IList<ItemDetailV3Response> datalist = new List<ItemDetailV3Response>();
           
            // Walks every row and collects the Tag of each ticked row; the result is an empty list
            // when nothing is ticked.
            for (int i = 0; i < dgvItem.Rows.Count; i++)
            {
                // EditedFormattedValue of the checkbox column is read instead of Value, so an
                // untouched row with a null Value still casts to false.
                if ((Boolean)dgvItem.Rows[i].Cells[0].EditedFormattedValue)
                {
                    ItemDetailV3Response item = (dgvItem.Rows[i].Tag) as ItemDetailV3Response;
                    datalist.Add(item);
                }
            }
            return datalist;

        }
        #region 绑定事件
        /// <summary>
        /// A new target shop needs its own templates and top-level categories, so both are
        /// reloaded.
        /// </summary>
        private void cmbPddShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitLogisticsTemplate();
            LoadDYItemCat("Cat1", "0");
            // 获取运费模板
        }

        /// <summary>
        /// Each category box loads its child level into the next box using its own selected value
        /// as parent id; Cat4 has no handler because it is the last level.
        /// </summary>
        private void cmbDYCat1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string parentId = DataConvert.ToString(cmbCat1.SelectedValue);
            LoadDYItemCat("Cat2", parentId);
        }

        private void cmbDYCat2_SelectedIndexChanged(object sender, EventArgs e)
        {
            string parentId = DataConvert.ToString(cmbCat2.SelectedValue);
            LoadDYItemCat("Cat3", parentId);
        }

        private void cmbDYCat3_SelectedIndexChanged(object sender, EventArgs e)
        {
            string parentId = DataConvert.ToString(cmbCat3.SelectedValue);
            LoadDYItemCat("Cat4", parentId);
        }

        /// <summary>
        /// 刷新小红书店铺
        /// </summary>
        /// <returns></returns>
        public IList<Bean> RlushShop()
        {
            // Reloads the source shops from the shop service by the fixed system id and maps them
            // to (name, id) Beans, in the same form InitDYShop builds.
            IList<Shop> shopList = CurrentShopService.GetShopBySysid(998);
            IList<Bean> shoplistBean = new List<Bean>();
            if (shopList != null)
            {
                foreach (Shop shop in shopList)
                {
                    Bean bean = new Bean(shop.ShopName, DataConvert.ToString(shop.Id));
                    shoplistBean.Add(bean);
                }
            }
            return shoplistBean;
        }

        /// <summary>
        /// 配置小红书店铺
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button14_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the setup window closes, and the shop list is then reloaded
            // regardless of how the window was closed.
            SetXHSTokenView view = new SetXHSTokenView();
            view.ShowDialog();
            IList<Bean> shoplistBean = RlushShop();
            cmbXHSShop.DrawPanel(shoplistBean);
            ComboBoxResizingForContent(cmbXHSShop);
        }

        /// <summary>
        /// 修改当前店铺
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button11_Click(object sender, EventArgs e)
        {
            // Uses the same dialog and reload as button14_Click.
            SetXHSTokenView view = new SetXHSTokenView();
            view.ShowDialog();
            IList<Bean> shoplistBean = RlushShop();
            cmbXHSShop.DrawPanel(shoplistBean);
            ComboBoxResizingForContent(cmbXHSShop);
        }

        /// <summary>
        /// 删除当前店铺
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button10_Click(object sender, EventArgs e)
        {
            int shopId = 0;
            // A missing selection converts to 0 and stops here with a message; otherwise the shop
            // is deleted and the source box is refilled without it.
            shopId = shopId = DataConvert.ToInt(cmbXHSShop.SelectedValue);
            if (shopId <= 0)
            {
                MessageBox.Show("请先选择需要删除的抖音店铺");
                return;
            }
            CurrentShopService.DelShopById(shopId);
            IList<Bean> shoplistBean = RlushShop();
            cmbXHSShop.DrawPanel(shoplistBean);
            ComboBoxResizingForContent(cmbXHSShop);
        }

        /// <summary>
        /// 获取商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetItems_Click(object sender, EventArgs e)
        {
            // Loads products for the currently selected source shop.
            Search();
        }


        /// <summary>
        /// 复制商品到拼多多
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 判断选择的运费模板不能为空
            var template = DataConvert.ToString(cmbTemplate.SelectedValue);
            // A box without a selection gives an empty id; "-1" is treated below as no choice as
            // well.
            var cat1 = cmbCat1.SelectedValue == null ? string.Empty : DataConvert.ToString(cmbCat1.SelectedValue);
            var cat2 = cmbCat2.SelectedValue == null ? string.Empty : DataConvert.ToString(cmbCat2.SelectedValue);
            var cat3 = cmbCat3.SelectedValue == null ? string.Empty : DataConvert.ToString(cmbCat3.SelectedValue);
            var cat4 = cmbCat4.SelectedValue == null ? string.Empty : DataConvert.ToString(cmbCat4.SelectedValue);
            // A freight template is always required, whatever the category mode.
            if (string.IsNullOrEmpty(template) || template=="-1")
            {
                MessageBox.Show("未选择运费模板，请先选择！");
                return;
            }
            #region 如果不是全自动获取类目的情况下
            // Only when automatic category matching is off must the first three levels be chosen;
            // Cat4 is never required.
            if (!ckbAutoCat.Checked)
            {
                if (string.IsNullOrEmpty(cat1) || cat1=="-1" || string.IsNullOrEmpty(cat2) || cat2 == "-1" || string.IsNullOrEmpty(cat3) || cat3 == "-1")
                {
                    MessageBox.Show("未选择商品类目，请先选择！");
                    return;
                }
            }
            #endregion
            var dyShopId = cmbXHSShop.SelectedValue != null ? DataConvert.ToInt(cmbXHSShop.SelectedValue) : 0;
            var pddShopId = cmbPddShop.SelectedValue != null ? DataConvert.ToInt(cmbPddShop.SelectedValue) : 0;
            var itemcat1bean = cmbCat1.SelectedItem as Bean;
            var itemcat2bean = cmbCat2.SelectedItem as Bean;
            var itemcat3bean = cmbCat3.SelectedItem as Bean;
            var itemcat4bean = cmbCat4.SelectedItem as Bean;
            // Name is taken from SelectedText when that is non-empty, otherwise from the selected
            // Bean's Name; if neither exists the name stays empty.
            var cat1Text = string.IsNullOrEmpty(cmbCat1.SelectedText)?string.Empty: cmbCat1.Text.Trim();
            var cat2Text = string.IsNullOrEmpty(cmbCat2.SelectedText)?string.Empty: cmbCat2.Text.Trim();
            var cat3Text = string.IsNullOrEmpty(cmbCat3.SelectedText)?string.Empty: cmbCat3.Text.Trim();
            var cat4Text = string.IsNullOrEmpty(cmbCat4.SelectedText)?string.Empty: cmbCat4.Text.Trim();
           
            if (string.IsNullOrEmpty(cat1Text)&&itemcat1bean!=null)
            {
                cat1Text = itemcat1bean.Name;
            }
            if (string.IsNullOrEmpty(cat2Text) && itemcat2bean != null)
            {
                cat2Text = itemcat2bean.Name;
            }
            if (string.IsNullOrEmpty(cat3Text) && itemcat3bean != null)
            {
                cat3Text = itemcat3bean.Name;
            }

            if (string.IsNullOrEmpty(cat4Text) && itemcat4bean != null)
            {
                cat4Text = itemcat4bean.Name;
            }
            #region 团购相关
            // 团购相关
            bool isPreSale = ckbIsPreSale.Checked;
            // The picked day is cut to midnight, moved one day forward, then back one second,
            // giving the last second of that day: day D becomes D 23:59:59.
            var presaletime = dtpresaleTime.Value;
            presaletime = DataConvert.ToDateTime(presaletime.ToString("yyyy-MM-dd"));
            presaletime = presaletime.AddDays(1);
            var preSaleTime = presaletime.AddSeconds(-1);
            // Both price fields are passed on as raw text; no number check happens here.
            string multipliedBy = txbMultipliedBy.Text;
            string addto = txbAddTo.Text;
            #endregion
            #region 组织CatchCommonEntity
            CatchCommonEntity entity = new CatchCommonEntity();
            entity.Cat1Id = cat1;
            entity.Cat2Id = cat2;
            entity.Cat3Id = cat3;
            entity.Cat4Id = cat4;
            entity.Cat1Name = cat1Text;
            entity.Cat2Name = cat2Text;
            entity.Cat3Name = cat3Text;
            entity.Cat4Name = cat4Text;
            entity.AddTo = addto;
            entity.MultipliedBy = multipliedBy;
            entity.ShopId = pddShopId;
            entity.OtherShopId = dyShopId;
            entity.TemplateId = template;
            entity.IsPreSale = isPreSale;
            entity.PreSaleTime = preSaleTime;
            entity.GoodsType = "1";
            // Tells the copy service whether to match categories itself; in that case the category
            // ids above may be empty.
            entity.IsAutoCategory = ckbAutoCat.Checked;
            #endregion
            // 获取已选中的商品列表
            var data = GetSelectedItems();
            // Stops before CopyItem when nothing is ticked; CopyItem reads the ticked rows again
            // itself.
            if (data == null || data.Count == 0)
            {
                MessageBox.Show("请先勾选需要复制的商品");
                return;
            }
            CopyItem(entity);
        }
        /// <summary>
        /// 复制商品到拼多多
        /// </summary>
        /// <param name="entity"></param>
        private void CopyItem(CatchCommonEntity entity)
        {
            // Any exception in the check or the copy is written to the log and not shown to the
            // user.
            try
            {
                var items = GetSelectedItems();
                if (items == null || items.Count == 0)
                {
                    MessageBox.Show("请先勾选需要复制的商品;");
                    return;
                }
                int total = items.Count;

                // 增加判断，如果是未用户购买则 选中其数量是否大于5个，有跳出提示先购买
                string message = "";
                string mallid = "";
                // Returns whether the target shop is on trial, with the shop name in message and
                // the mall id in mallid; the limit check below runs only when both the flag and
                // mallid are set.
                var result = CurrentItemListMainService.CheckShopOnprobation(entity.ShopId, out message, out mallid);

                if (result && !string.IsNullOrEmpty(mallid))
                {
                    var responseCheck = APIUtil.EldaniaShNumCheck(new PDDSDK.Request.Goods.EldaniaShNumCheckRequest() { mallid = DataConvert.ToLong(mallid) });
                    if (responseCheck != null)
                    {
                        // The remaining allowance is 5 minus the count already used: with 3 used,
                        // 2 remain, so ticking 4 products stops the copy while ticking 2 lets it
                        // go on. A negative TotalCount skips the check.
                        if (responseCheck.TotalCount >= 0)
                        {
                            // 剩余的复制数量
                            int num = 5 - DataConvert.ToInt(responseCheck.TotalCount);
                            if (num < items.Count)
                            {
                                // With more than 5 already used, the remainder would be negative;
                                // it is shown as 0.
                                if (num < 0)
                                {
                                    num = 0;
                                }
                                MessageBox.Show("店铺" + message + "为试用版，试用版最多复制5个商品，当前剩余" + num.ToString() + "个商品，选择" + items.Count.ToString() + "个商品。" + Environment.NewLine + "订购正式版或高级版后将解除限制，并累加试用订购时间，高级版无需登录，更快抓取。");
                                // After the message the purchase page opens in the default browser
                                // and no product is copied.
                                CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(garnoro.common.CommonInfo.GoodBuyUrl);
                                return;
                            }
                        }
                    }
                }
                // The service receives the ticked products together with the settings entity, and
                // its int array result decides the summary below.
                var executestatus = CurrentCopyXHSToPddService.CopyItem(items, entity);
                int copySuccess = 0;
                // The success count is read from index 1 only when the array has more than two
                // elements; a two-element result counts as 0 successes.
                if (executestatus.Length > 2)
                {
                    copySuccess = executestatus[1];
                }
                // A single 0 ends quietly without the summary message.
                if (executestatus.Length == 1 && executestatus[0] == 0)
                {
                    return;
                }

                // Failures are ticked minus successes: 10 ticked with 7 copied reports 7 succeeded
                // and 3 failed.
                MessageBox.Show("共选择了" + total.ToString() + "条商品进行复制，成功" + copySuccess.ToString() + "条，失败" + (items.Count - copySuccess).ToString() + "条");

            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }

        }
        private void linkSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Sets Value directly on every row; the grid is read-only, so ticks change only
            // through code like this and the cell click handler.
            for (int i = 0; i < dgvItem.Rows.Count; i++)
            {
                dgvItem.Rows[i].Cells[0].Value = true;
            }

        }

        private void linkNotSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            for (int i = 0; i < dgvItem.Rows.Count; i++)
            {
                dgvItem.Rows[i].Cells[0].Value = false;
            }
        }
        /// <summary>
        /// A click on any cell of a data row toggles that row's tick, so the user need not hit the
        /// checkbox itself.
        /// </summary>
        private void dgvItem_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the column header row, which has no checkbox to toggle.
            if (e.RowIndex == -1)
            {
                return;
            }
            //判断并且如果某列行0 则触发自身事件
            if (e.ColumnIndex >= 0)
            {
                // A never-touched cell holds null, so the first click sets true instead of
                // negating.
                if (dgvItem.Rows[e.RowIndex].Cells[0].Value == null)
                {
                    dgvItem.Rows[e.RowIndex].Cells[0].Value = true;
                }
                else
                {
                    dgvItem.Rows[e.RowIndex].Cells[0].Value = !Convert.ToBoolean(dgvItem.Rows[e.RowIndex].Cells[0].Value);
                }

            }
        }

        /// <summary>
        /// Wired to the refresh-template button's Click as well; it reloads the templates for the
        /// current target shop.
        /// </summary>
        private void cmbDYTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitLogisticsTemplate();
        }



        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Each owner-drawn combo box hands its drawing to CommonHelper.CmbDrawItem, which is why
        /// their DrawMode is OwnerDrawVariable.
        /// </summary>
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

        private void cmbPddShop_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbDyCat_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }
        #endregion

        /// <summary>
        /// Filters the last search result by the category chosen in the filter box and rebinds the
        /// grid, which also updates the count label.
        /// </summary>
        private void cmbDyCat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 遍历showlistdata 获取 对应cmbDyCat.SelectedValue的type等于选择的数据
            if (showlistdata != null && showlistdata.Count > 0)
            {
                // 获取cmbDdCat的选中值
                var catId = DataConvert.ToString(cmbDdCat.SelectedValue);
                IList<ItemDetailV3Response> listdata = new List<ItemDetailV3Response>();
                // 如果catId等于-1则显示全部数据
                if (catId == "-1")
                {
                    // "-1" is the all-categories entry added first by Search(object[]), so the
                    // full list is shown.
                    listdata = showlistdata;
                }
                else
                {
                    foreach (ItemDetailV3Response data in showlistdata)
                    {
                        if (data.CategoryId != null)
                        {
                            string scatId = data.CategoryId;
                            string cat = "";
                            if (!categoryDic.ContainsKey(data.CategoryId))
                            {
                                var responseCategory = APIUtil.CommonZdyGetCategories(new CommonZdyGetCategoriesRequest() { CategoryId = data.CategoryId });
                                if (responseCategory != null && responseCategory.Data != null && responseCategory.Data.CategoryV3s != null && responseCategory.Data.CategoryV3s.Count > 0)
                                {
                                    categoryDic[data.CategoryId] = responseCategory.Data.CategoryV3s[0].Name;
                                }
                            }
                            if (categoryDic.ContainsKey(data.CategoryId))
                            {
                                cat = categoryDic[data.CategoryId];
                            }
                            // A product matches when its category id equals the chosen id and a
                            // name exists for it, from the cache or from the lookup just above; a
                            // product whose name cannot be resolved is left out.
                            if (!string.IsNullOrEmpty(catId) && !string.IsNullOrEmpty(cat) && scatId == catId)
                            {
                                listdata.Add(data);
                            }
                        }
                    }
                }
                // Rebinding clears all current ticks, so products must be ticked after choosing
                // the filter.
                BindDataGridView(listdata);
            }
        }
    }
}
