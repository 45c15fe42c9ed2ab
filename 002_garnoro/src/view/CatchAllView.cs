/*
 * Lets the user collect product links from a whole shop or from chosen shop categories, and hands
 * them back as newline-joined text in Urls after OK. On load, a one-shot timer fills the source
 * combo. Two of its entries are added only when CatchAllService.IsWhite passes. The selected
 * source code then switches which fetch mode and login controls are usable. Whole-shop fetching
 * runs GetUrls through the progress-bar executor. Category mode first builds a checked TreeView,
 * then GetCategoryUrlList fetches products for checked leaf nodes. Each grid row's Tag holds its
 * UrlEntity, which btnOK_Click reads. Login opens an embedded browser whose callback fills Cookie,
 * and the cookie is then saved to a file in the app directory.
 */
using CommonControl;
using CommonUtil;
using CCWin;
using GetShopUrlUtil;
using GetShopUrlUtil.Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using garnoro.common;
using garnoro.service;

namespace garnoro.view
{
    /// <summary>
    /// Setting DialogResult in the OK and Cancel handlers closes the form when it was shown with
    /// ShowDialog; Urls is assigned only on OK.
    /// </summary>
    public class CatchAllView : Skin_Mac
    {
        /// <summary>
        /// Backing field of Urls; stays null until btnOK_Click assigns it.
        /// </summary>
        private string mUrls;
        private IContainer components;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private TextBox txtShopUrl;
        private Label label1;
        private RadioButton rdbPart;
        private RadioButton rdbAll;
        private TreeView tvCategory;
        private SplitContainer splitContainer3;
        private DataGridView dgvCatchUrls;
        private SplitContainer splitContainer4;
        private garnoro.view.ItemControl.SxkButton btnOK;
        private garnoro.view.ItemControl.SxkButton btnGetAll;
        private garnoro.view.ItemControl.SxkButton btnGetCategoryUrl;
        private garnoro.view.ItemControl.SxkButton btnGetCategory;
        private garnoro.view.ItemControl.SxkButton btnCancel;
        private EldaniaCombox cmbShopSource;
        private Label label2;
        private garnoro.view.ItemControl.SxkButton btnLogin;
        private Label lblTip;
        private Label label3;

        /// <summary>
        /// Holds the cookie string delivered by the login browser through SendCookieStr. It is
        /// cleared before each login, so an empty value afterwards means no cookie arrived.
        /// </summary>
        public string Cookie = "";

        /// <summary>
        /// CreateColumn must run after InitializeComponent, because it adds columns to the grid
        /// that InitializeComponent creates.
        /// </summary>
        public CatchAllView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;

            // The part radio stays disabled until cmbShopSource_SelectedIndexChanged enables it
            // for a source other than "3" or "5".
            this.rdbAll.Checked = true;
            this.rdbPart.Checked = false;
            this.rdbPart.Enabled = false;

            this.btnGetCategory.Enabled = false;
            this.btnGetCategoryUrl.Enabled = false;

            // BindDataGridView and btnOK_Click look cells up by the column names "colName" and
            // "colUrl" added here.
            CreateColumn();
        }

        /// <summary>
        /// Each link is followed by Environment.NewLine, so a non-empty value ends with a line
        /// break.
        /// </summary>
        public string Urls
        {
            get { return this.mUrls; }
            set { this.mUrls = value; }
        }

        /// <summary>
        /// Builds the list of source codes "1" to "4". Codes "1" and "2" are added only when
        /// IsWhite returns true, so index 0 is "1" in that case and "3" otherwise.
        /// </summary>
        public void InitalShopSource()
        {
            CatchAllService catchAllService = new CatchAllService();
            bool isWhite = catchAllService.IsWhite();
            IList<Bean> shopSourceList = new List<Bean>();
            if (isWhite)
            {
                shopSourceList.Add(new Bean("淘宝", "1"));
                shopSourceList.Add(new Bean("天猫", "2"));
            }
            shopSourceList.Add(new Bean("阿里巴巴", "3"));
            shopSourceList.Add(new Bean("搜款网", "4"));
            // The designer already subscribed this handler. Removing it here keeps the binding and
            // the index-0 selection from running the enable/disable logic, and re-adding it below
            // leaves exactly one subscription.
            this.cmbShopSource.SelectedIndexChanged -= new EventHandler(this.cmbShopSource_SelectedIndexChanged);
            //绑定VIEW选择框
            this.cmbShopSource.DrawPanel(shopSourceList);
            //绑定默认的选中项
            this.cmbShopSource.SelectedIndex = 0;
            this.cmbShopSource.SelectedIndexChanged += new EventHandler(this.cmbShopSource_SelectedIndexChanged);
        }
        /// <summary>
        /// Keeps the two radios mirrored and enables one mode's buttons. Part mode enables the
        /// category buttons and disables whole-shop fetch; the else branch restores whole-shop
        /// mode.
        /// </summary>
        private void rdbPart_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbPart.Checked)
            {
                this.rdbAll.Checked = false;
                this.btnGetAll.Enabled = false;
                this.rdbPart.Checked = true;
                this.btnGetCategory.Enabled = true;
                this.btnGetCategoryUrl.Enabled = true;
            }
            else
            {
                this.rdbAll.Checked = true;
                this.btnGetAll.Enabled = true;
                this.rdbPart.Checked = false;
                this.btnGetCategory.Enabled = false;
                this.btnGetCategoryUrl.Enabled = false;
            }
        }

        /// <summary>
        /// Maps source codes to category fetchers: "1" and "2" use two methods of GetTBCategory,
        /// and "4" uses GetVVICCategory. Any other code, such as "3", returns null, and
        /// BindTreeView then shows an empty tree.
        /// </summary>
        public IList<TBCategoryEntity> GetCategory(string shopUrl, string shopSource)
        {
            IList<TBCategoryEntity> shopCategory = null;
            if (shopSource == "1")
            {
                shopCategory = GetTBCategory.GetTBCategoryEntities(shopUrl);
            }
            else if (shopSource == "2")
            {
                shopCategory = GetTBCategory.GetTMCategoryEntities(shopUrl);
            }
            else if (shopSource == "4")
            {
                shopCategory = GetVVICCategory.GetVVICCategoryEntities(shopUrl);
            }
            return shopCategory;
        }

        /// <summary>
        /// Clears the tree, then adds each category as a checked node with its href in Tag;
        /// GetCategoryUrlList later reads that Tag as a string. ExpandAll shows the full hierarchy.
        /// </summary>
        public void BindTreeView(string shopUrl, string shopSource)
        {
            IList<TBCategoryEntity> shopCategory = this.GetCategory(shopUrl, shopSource);
            this.tvCategory.Nodes.Clear();
            this.tvCategory.CheckBoxes = true;
            if (shopCategory != null && shopCategory.Count > 0)
            {
                foreach (TBCategoryEntity entity in shopCategory)
                {
                    TreeNode parentNode = this.tvCategory.Nodes.Add(entity.categroyName);
                    parentNode.Tag = entity.href;
                    parentNode.Checked = true;
                    if (entity.sonCategoryList != null && entity.sonCategoryList.Count > 0)
                    {
                        this.AddSonNodes(entity.sonCategoryList, parentNode);
                    }
                }
            }
            this.tvCategory.ExpandAll();
            this.tvCategory.Show();
        }

        /// <summary>
        /// Recurses depth-first over child lists, creating one checked node per entity with its
        /// href as Tag, the same as top-level nodes.
        /// </summary>
        public void AddSonNodes(IList<TBCategoryEntity> sonEntityList, TreeNode treeNode)
        {
            foreach (TBCategoryEntity entity in sonEntityList)
            {
                TreeNode node = treeNode.Nodes.Add(entity.categroyName);
                node.Tag = entity.href;
                node.Checked = true;
                if (entity.sonCategoryList != null && entity.sonCategoryList.Count > 0)
                {
                    this.AddSonNodes(entity.sonCategoryList, node);
                }
            }
        }

        /// <summary>
        /// The address overrides the combo. An address containing ".taobao.com" is treated as code
        /// "1" and one containing ".tmall.com" as "2", whatever source is selected. For example, an
        /// address with ".tmall.com" and "4" selected still loads categories with code "2".
        /// </summary>
        private void btnGetCategory_Click(object sender, EventArgs e)
        {
            string str = this.txtShopUrl.Text;
            if (string.IsNullOrEmpty(str))
            {
                MessageBox.Show("请先输入店铺地址");
            }
            else
            {
                string shopSource = this.cmbShopSource.SelectedValue.ToString();
                if (str.Contains(".taobao.com"))
                {
                    shopSource = "1";
                }
                else if (str.Contains(".tmall.com"))
                {
                    shopSource = "2";
                }
                this.BindTreeView(str, shopSource);
            }
        }

        /// <summary>
        /// Sets the row height to 0x1c (28), which replaces the designer's 23. It then adds two
        /// read-only columns that fill the grid width.
        /// </summary>
        public void CreateColumn()
        {
            this.dgvCatchUrls.RowTemplate.Height = 0x1c;

            DataGridViewCellStyle col1Style = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter
            };
            dgvCatchUrls.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colName", HeaderText = "商品名称", ReadOnly = true, MinimumWidth = 80, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgvCatchUrls.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colUrl", HeaderText = "商品链接", ReadOnly = true, MinimumWidth = 80, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
        }

        /// <summary>
        /// Replaces all rows with one row per UrlEntity and tags each row with its entity. A null
        /// shop leaves the grid empty, and product names are trimmed before display.
        /// </summary>
        public void BindDataGridView(ShopUrlEntity shopUrlEntity)
        {
            this.dgvCatchUrls.Rows.Clear();
            if (shopUrlEntity != null)
            {
                foreach (UrlEntity urlEntity in shopUrlEntity.urlList)
                {
                    int index = this.dgvCatchUrls.Rows.Add();
                    DataGridViewRow row = this.dgvCatchUrls.Rows[index];
                    row.Tag = urlEntity;
                    row.Cells["colName"].Value = urlEntity.goodsName.Trim();
                    row.Cells["colUrl"].Value = urlEntity.url;
                }
            }
        }

        /// <summary>
        /// Flattens several results into one grid. Null entries and entries without urlList are
        /// skipped, which matters because GetCategoryUrlList can add null results.
        /// </summary>
        public void BindDataGridView(IList<ShopUrlEntity> shopUrlEntity)
        {
            this.dgvCatchUrls.Rows.Clear();
            if (shopUrlEntity != null)
            {
                foreach (ShopUrlEntity entity in shopUrlEntity)
                {
                    if (entity == null || entity.urlList == null)
                    {
                        continue;
                    }
                    foreach (UrlEntity urlEntity in entity.urlList)
                    {
                        int index = this.dgvCatchUrls.Rows.Add();
                        DataGridViewRow row = this.dgvCatchUrls.Rows[index];
                        row.Tag = urlEntity;
                        row.Cells["colName"].Value = urlEntity.goodsName.Trim();
                        row.Cells["colUrl"].Value = urlEntity.url;
                    }
                }
            }
        }

        /// <summary>
        /// Passes the address and the source code to GetUrls as an object array through the
        /// progress executor. The result is cast with "as", so a null or other-typed return binds
        /// as null and just clears the grid.
        /// </summary>
        private void btnGetAll_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtShopUrl.Text))
            {
                MessageBox.Show("请先输入店铺地址");
            }
            else
            {
                string shopSource = this.cmbShopSource.SelectedValue.ToString();
                string shopUrl = this.txtShopUrl.Text;
                ShopUrlEntity shopUrlEntity = CommonUtil.ExcuteUseProgessBar.Excute("抓取整店信息", false, new CommonUtil.ExcuteDelegate(this.GetUrls), new object[] { shopUrl, shopSource }) as ShopUrlEntity;
                this.BindDataGridView(shopUrlEntity);
            }
        }

        /// <summary>
        /// Dispatches on the source code: "4", "3" (paged) and "5" each have their own fetcher, and
        /// anything else, including "1" and "2", goes to GetTBItemUrls. Any exception is logged and
        /// the method returns null.
        /// </summary>
        public ShopUrlEntity GetUrls(object[] obj)
        {
            ShopUrlEntity shopUrlEntity = null;
            try
            {
                string shopUrl = CommonUtil.DataConvert.ToString(obj[0]);
                string shopSource = CommonUtil.DataConvert.ToString(obj[1]);
                if (shopSource == "4")
                {
                    shopUrlEntity = GetVVICUrl.GetVVICShopUrlEntities(shopUrl);
                }
                else if (shopSource == "3")
                {
                    // Page 1 is fetched with page size 30 to learn totalCount, and the page count
                    // is its ceiling division. For example, 65 items give 65/30 = 2 with remainder
                    // 5, so 3 pages. Page 1's items are reused instead of being fetched again.
                    int totalPage = 0;
                    string error = string.Empty;
                    IList<UrlEntity> urlEntityList = new List<UrlEntity>();
                    shopUrlEntity = Get1688ItemUrlsByShop.Get1688ShopUrlEntities(shopUrl, 1, 30, ref error);
                    if (shopUrlEntity != null)
                    {
                        int totalCount = shopUrlEntity.totalCount;
                        totalPage = totalCount / 30;
                        if ((totalCount % 30) > 0)
                        {
                            totalPage++;
                        }
                        for (int page = 1; page <= totalPage; page++)
                        {
                            if (page == 1)
                            {
                                foreach (UrlEntity entity in shopUrlEntity.urlList)
                                {
                                    urlEntityList.Add(entity);
                                }
                            }
                            else
                            {
                                ShopUrlEntity pageEntity = Get1688ItemUrlsByShop.Get1688ShopUrlEntities(shopUrl, page, 30, ref error);
                                // A page that returns null is skipped, so its items are missing
                                // but later pages still load.
                                if (pageEntity == null)
                                {
                                    continue;
                                }
                                // shopUrlEntity ends up as the last page fetched without error.
                                // Only its urlList is replaced below, so its other fields come
                                // from that page.
                                shopUrlEntity = pageEntity;

                                foreach (UrlEntity entity in shopUrlEntity.urlList)
                                {
                                    urlEntityList.Add(entity);
                                }
                            }
                        }
                        // With totalCount 0 the loop does not run and urlList becomes an empty
                        // list.
                        shopUrlEntity.urlList = urlEntityList;
                    }
                }
                else if (shopSource == "5")
                {
                    shopUrlEntity = GetDYItemUrlsByShop.GetDYItemUrlsEntities(shopUrl);
                }
                else
                {
                    shopUrlEntity = GetTBItemUrls.GetTBShopUrlEntities(shopUrl);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("抓取整店信息失败", ex);
            }
            return shopUrlEntity;
        }

        /// <summary>
        /// Collects the url of every row that has a colUrl value, in grid order, each followed by
        /// Environment.NewLine. The link comes from the row's Tag UrlEntity, not from the cell.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string urls = string.Empty;
            foreach (DataGridViewRow dataGridViewRow in this.dgvCatchUrls.Rows)
            {
                if (dataGridViewRow.Cells["colUrl"].Value != null)
                {
                    UrlEntity urlEntity = dataGridViewRow.Tag as UrlEntity;
                    urls += urlEntity.url + Environment.NewLine;
                }
            }
            this.Urls = urls;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Passes no arguments, because GetCategoryUrlList reads the tree directly.
        /// </summary>
        private void btnGetCategoryUrl_Click(object sender, EventArgs e)
        {
            IList<ShopUrlEntity> shopUrlEntity = CommonUtil.ExcuteUseProgessBar.Excute("抓取类目下商品信息", false, new CommonUtil.ExcuteDelegate(this.GetCategoryUrlList), new object[0]) as IList<ShopUrlEntity>;
            this.BindDataGridView(shopUrlEntity);
        }

        /// <summary>
        /// Only leaf nodes are fetched. A node with children is never fetched itself, even when
        /// checked; GetSonNodesUrl collects its checked descendants instead. Each checked leaf
        /// appends its result, possibly null, in tree order.
        /// </summary>
        public IList<ShopUrlEntity> GetCategoryUrlList(object[] obj)
        {
            IList<ShopUrlEntity> shopUrlEntityList = new List<ShopUrlEntity>();
            foreach (TreeNode node in this.tvCategory.Nodes)
            {
                if (node.Nodes.Count > 0)
                {
                    this.GetSonNodesUrl(node, shopUrlEntityList);
                }
                else if (node.Checked)
                {
                    string href = node.Tag as string;
                    ShopUrlEntity categoryUrl = this.GetCategoryUrl(href);
                    shopUrlEntityList.Add(categoryUrl);
                }
            }
            return shopUrlEntityList;
        }

        /// <summary>
        /// Applies the same leaf-only rule recursively and appends to the shared list from
        /// GetCategoryUrlList.
        /// </summary>
        public void GetSonNodesUrl(TreeNode treeNode, IList<ShopUrlEntity> shopUrlEntityList)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                if (node.Nodes.Count > 0)
                {
                    this.GetSonNodesUrl(node, shopUrlEntityList);
                }
                else if (node.Checked)
                {
                    string href = node.Tag as string;
                    ShopUrlEntity categoryUrl = this.GetCategoryUrl(href);
                    shopUrlEntityList.Add(categoryUrl);
                }
            }
        }

        /// <summary>
        /// Hrefs containing the domain string checked below go to GetVVICUrl. Other hrefs must
        /// contain "category-&lt;digits&gt;.htm" to yield a catId, or null is returned. "[^\D]"
        /// matches digits only. When there are several matches the last one wins, so
        /// "category-12.htm?a=category-34.htm" gives "34".
        /// </summary>
        public ShopUrlEntity GetCategoryUrl(string href)
        {
            ShopUrlEntity shopUrlEntity = null;
            if (href.Contains("vvic.com"))
            {
                shopUrlEntity = GetVVICUrl.GetVVICShopUrlEntities(href);
            }
            else
            {

                string catId = string.Empty;
                Regex rcat = new Regex(@"category-(?<catId>[^\D]+)\.htm");
                MatchCollection mcat = rcat.Matches(href);
                if (mcat != null && mcat.Count > 0)
                {
                    foreach (Match mat in mcat)
                    {
                        if (mat != null && mat.Success && !string.IsNullOrEmpty(mat.Groups["catId"].Value))
                        {
                            catId = mat.Groups["catId"].Value;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(catId))
                {
                    shopUrlEntity = GetTBItemUrls.GetTBShopCategoryUrlEntities(href, catId);
                }
            }
            return shopUrlEntity;
        }

        /// <summary>
        /// Copies a node's checked state to its direct children. Each child's change raises
        /// AfterCheck again, so the state cascades through the whole subtree.
        /// </summary>
        private void tvCategory_AfterCheck(object sender, TreeViewEventArgs e)
        {
            TreeNode currNode = e.Node;
            if (currNode.Nodes.Count > 0)
            {
                foreach (TreeNode node in currNode.Nodes)
                {
                    node.Checked = currNode.Checked;
                }
            }
        }

        /// <summary>
        /// For "3" or "5", category mode is unchecked and disabled and the login controls are
        /// shown. For other codes, whole-shop mode is forced and the part radio becomes selectable,
        /// with login shown only for "1" and "2". Both branches disable the category buttons until
        /// the part radio is checked.
        /// </summary>
        private void cmbShopSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbShopSource.SelectedValue.ToString() == "3" || this.cmbShopSource.SelectedValue.ToString() == "5")
            {
                this.rdbPart.Checked = false;
                this.rdbPart.Enabled = false;
                this.btnGetCategory.Enabled = false;
                this.btnGetCategoryUrl.Enabled = false;
                this.lblTip.Visible = true;
                this.btnLogin.Visible = true;
            }
            else
            {
                this.rdbAll.Checked = true;
                this.btnGetAll.Enabled = true;
                this.rdbPart.Enabled = true;
                this.btnGetCategory.Enabled = false;
                this.btnGetCategoryUrl.Enabled = false;
                if (this.cmbShopSource.SelectedValue.ToString() == "1" || this.cmbShopSource.SelectedValue.ToString() == "2")
                {
                    this.lblTip.Visible = true;
                    this.btnLogin.Visible = true;
                }
                else
                {
                    this.lblTip.Visible = false;
                    this.btnLogin.Visible = false;
                }

            }
        }

        /// <summary>
        /// For "1"/"2" and for "3", opens a modal browser at a login address, with a landing page
        /// and a cookie domain; SendCookieStr receives the cookie. After the dialog closes and a
        /// 500 ms pause, a non-empty Cookie is written to tbcookie.txt or 1688cookie.txt. Other
        /// sources do nothing.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            var shopSource = this.cmbShopSource.SelectedValue.ToString();
            if (shopSource == "1" || shopSource == "2")
            {
                string strResult = "";
                string file = CommonUtil.AppConfig.CurrentDomainDirectory + "\\tbcookie.txt";                
                
                CefWebBrowser.CefWebBrowserBYCookies login = new CefWebBrowser.CefWebBrowserBYCookies();
                // Cleared before the browser opens, so a cookie from an earlier login is not saved
                // again if this one delivers none.
                this.Cookie = "";
                var url = "https://login.taobao.com";
                login.InitView(SendCookieStr, null, url, "https://i.taobao.com/my_taobao.htm", null, "taobao.com", 1000);
                login.TopMost = true;
                login.ShowDialog();

                Thread.Sleep(500);
                if (!string.IsNullOrEmpty(Cookie))
                {
                    strResult = Cookie;

                    // The file is created empty if absent. StreamWriter then overwrites any
                    // previous content, because it opens the path without append.
                    if (!File.Exists(file))
                    {
                        var f = new FileStream(file, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                        f.Close();
                    }

                    if (File.Exists(file))
                    {
                        var sw = new StreamWriter(file);
                        sw.Write(strResult);
                        sw.Close();
                    }

                   
                }               
            }
            else if (shopSource == "3")
            {

                string strResult = "";
                string file = CommonUtil.AppConfig.CurrentDomainDirectory + "\\1688cookie.txt";
                // Cleared for the same reason as in the first branch: an empty Cookie after the
                // dialog means this login delivered nothing.
                this.Cookie = "";

                CefWebBrowser.CefWebBrowserBYCookies login = new CefWebBrowser.CefWebBrowserBYCookies();
                var url = "https://havanalogin.taobao.com/mini_login.htm?lang=zh_CN&appName=wap1688&appEntrance=h5&isMobile=true&showWelcomePage=true&hideItem=false&bizTraceId=a425713384b0443f9c5564cff6c8541c&returnUrl=https%3A%2F%2Fb2bi.1688.com%2Fpass.html%3Fdone%3DVW5ib3VuZGVkUHJlZml4aHR0cHM6Ly9haXIuMTY4OC5jb20vcGFnZXMvenNoL3pzaC9kNzVmdWY3czEvaW5kZXguaHRtbD9zcG09YTI2MzB3LjI0MDA0MzAwYTI2MzB3LjExNTA4NDIwMDk4ODguMCZ3aF9waGE9dHJ1ZSZ3aF9waWQ9MTUxNTUzMyZfX3BhZ2VJZF9fPTE1MTU1MzMmdHJhY2VJZD0yMTMyZTY3MTE2NTU5NTMwMjQyNzE0NzExZWJlZDgmX190cmFja191dWlkPTExNTA4NDIwMDk4ODgabcdefg%26__wapatid__%3Da425713384b0443f9c5564cff6c8541c%26__wapalf__%3D1";
                login.InitView(SendCookieStr, null, url, "https://work.1688.com/", null, "1688.com", 1000);
                login.TopMost = true;
                login.ShowDialog();

                Thread.Sleep(500);
                if (!string.IsNullOrEmpty(Cookie))
                {
                    strResult = Cookie;

                    if (!File.Exists(file))
                    {
                        var f = new FileStream(file, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                        f.Close();
                    }

                    if (File.Exists(file))
                    {
                        var sw = new StreamWriter(file);
                        sw.Write(strResult);
                        sw.Close();
                    }                    
                }
            }
        }

        /// <summary>
        /// Callback handed to InitView; each call overwrites Cookie, so the last value delivered is
        /// the one saved.
        /// </summary>
        private void SendCookieStr(string cookie)
        {
            this.Cookie = cookie;
        }

        /// <summary>
        /// Defers InitalShopSource with a 50 ms timer, so it runs on the UI thread after the Load
        /// handler has returned.
        /// </summary>
        private void CatchAllView_Load(object sender, EventArgs e)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer()
            {
                Interval = 50
            };
            timer.Tick += new EventHandler(this.timer_Tick);
            timer.Start();
        }

        /// <summary>
        /// The timer is stopped first, so the source list is filled only once.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.Timer).Stop();
            InitalShopSource();
        }

        /// <summary>
        /// Needed because the designer sets DrawMode to OwnerDrawVariable; CommonHelper.CmbDrawItem
        /// paints each item.
        /// </summary>
        private void cmbShopSource_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// Disposes the components container, which the combo box was created with, before the base
        /// form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Nested horizontal splitters place the source and address inputs above the mode, button
        /// and tree panel, and the grid above the OK/Cancel row. Every event handler above is wired
        /// here, including the combo's SelectedIndexChanged that InitalShopSource detaches and
        /// re-adds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CatchAllView));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.cmbShopSource = new CommonControl.EldaniaCombox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.txtShopUrl = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnLogin = new garnoro.view.ItemControl.SxkButton();
            this.lblTip = new System.Windows.Forms.Label();
            this.btnGetCategoryUrl = new garnoro.view.ItemControl.SxkButton();
            this.btnGetCategory = new garnoro.view.ItemControl.SxkButton();
            this.btnGetAll = new garnoro.view.ItemControl.SxkButton();
            this.tvCategory = new System.Windows.Forms.TreeView();
            this.rdbPart = new System.Windows.Forms.RadioButton();
            this.rdbAll = new System.Windows.Forms.RadioButton();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.dgvCatchUrls = new System.Windows.Forms.DataGridView();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.btnOK = new garnoro.view.ItemControl.SxkButton();
            this.btnCancel = new garnoro.view.ItemControl.SxkButton();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCatchUrls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(4, 32);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(904, 663);
            this.splitContainer1.SplitterDistance = 360;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer2.Panel1.Controls.Add(this.cmbShopSource);
            this.splitContainer2.Panel1.Controls.Add(this.label2);
            this.splitContainer2.Panel1.Controls.Add(this.txtShopUrl);
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer2.Panel2.Controls.Add(this.label3);
            this.splitContainer2.Panel2.Controls.Add(this.btnLogin);
            this.splitContainer2.Panel2.Controls.Add(this.lblTip);
            this.splitContainer2.Panel2.Controls.Add(this.btnGetCategoryUrl);
            this.splitContainer2.Panel2.Controls.Add(this.btnGetCategory);
            this.splitContainer2.Panel2.Controls.Add(this.btnGetAll);
            this.splitContainer2.Panel2.Controls.Add(this.tvCategory);
            this.splitContainer2.Panel2.Controls.Add(this.rdbPart);
            this.splitContainer2.Panel2.Controls.Add(this.rdbAll);
            this.splitContainer2.Size = new System.Drawing.Size(902, 358);
            this.splitContainer2.SplitterDistance = 80;
            this.splitContainer2.TabIndex = 0;
            // 
            // cmbShopSource
            // 
            this.cmbShopSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShopSource.FormattingEnabled = true;
            this.cmbShopSource.Location = new System.Drawing.Point(84, 13);
            this.cmbShopSource.Name = "cmbShopSource";
            this.cmbShopSource.Size = new System.Drawing.Size(193, 20);
            this.cmbShopSource.TabIndex = 70;
            this.cmbShopSource.SelectedIndexChanged += new System.EventHandler(this.cmbShopSource_SelectedIndexChanged);
            this.cmbShopSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShopSource.DisplayMember = "Name";
            this.cmbShopSource.ValueMember = "Value";
            this.cmbShopSource.CType = RedrawStyleTypeEnum.BSS;
            this.cmbShopSource.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbShopSource.SelectBackColor = Color.FromArgb(255, 153, 102);
            this.cmbShopSource.DrawItem += new DrawItemEventHandler(cmbShopSource_DrawItem);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 69;
            this.label2.Text = "店铺来源：";
            // 
            // txtShopUrl
            // 
            this.txtShopUrl.Location = new System.Drawing.Point(84, 45);
            this.txtShopUrl.Name = "txtShopUrl";
            this.txtShopUrl.Size = new System.Drawing.Size(574, 21);
            this.txtShopUrl.TabIndex = 45;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 44;
            this.label1.Text = "店铺地址：";
            // 
            // btnLogin
            // 
            this.btnLogin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLogin.BackgroundImage")));
            this.btnLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLogin.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnLogin.FlatAppearance.BorderSize = 0;
            this.btnLogin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnLogin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogin.ForeColor = System.Drawing.Color.White;
            this.btnLogin.Location = new System.Drawing.Point(795, 3);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(104, 23);
            this.btnLogin.TabIndex = 31;
            this.btnLogin.Tag = ((object)(0));
            this.btnLogin.Text = "登录账号";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.ForeColor = System.Drawing.Color.Magenta;
            this.lblTip.Location = new System.Drawing.Point(417, 9);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(377, 12);
            this.lblTip.TabIndex = 30;
            this.lblTip.Text = "如遇到无法获取的情况，请点击右侧按钮，登录账号后再进行获取链接";
            // 
            // btnGetCategoryUrl
            // 
            this.btnGetCategoryUrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGetCategoryUrl.BackgroundImage")));
            this.btnGetCategoryUrl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGetCategoryUrl.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnGetCategoryUrl.FlatAppearance.BorderSize = 0;
            this.btnGetCategoryUrl.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnGetCategoryUrl.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnGetCategoryUrl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetCategoryUrl.ForeColor = System.Drawing.Color.White;
            this.btnGetCategoryUrl.Location = new System.Drawing.Point(268, 31);
            this.btnGetCategoryUrl.Name = "btnGetCategoryUrl";
            this.btnGetCategoryUrl.Size = new System.Drawing.Size(129, 23);
            this.btnGetCategoryUrl.TabIndex = 29;
            this.btnGetCategoryUrl.Tag = ((object)(0));
            this.btnGetCategoryUrl.Text = "获取选择类目下商品";
            this.btnGetCategoryUrl.UseVisualStyleBackColor = true;
            this.btnGetCategoryUrl.Click += new System.EventHandler(this.btnGetCategoryUrl_Click);
            // 
            // btnGetCategory
            // 
            this.btnGetCategory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGetCategory.BackgroundImage")));
            this.btnGetCategory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGetCategory.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnGetCategory.FlatAppearance.BorderSize = 0;
            this.btnGetCategory.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnGetCategory.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnGetCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetCategory.ForeColor = System.Drawing.Color.White;
            this.btnGetCategory.Location = new System.Drawing.Point(153, 31);
            this.btnGetCategory.Name = "btnGetCategory";
            this.btnGetCategory.Size = new System.Drawing.Size(104, 23);
            this.btnGetCategory.TabIndex = 28;
            this.btnGetCategory.Tag = ((object)(0));
            this.btnGetCategory.Text = "获取店铺类目";
            this.btnGetCategory.UseVisualStyleBackColor = true;
            this.btnGetCategory.Click += new System.EventHandler(this.btnGetCategory_Click);
            // 
            // btnGetAll
            // 
            this.btnGetAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGetAll.BackgroundImage")));
            this.btnGetAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGetAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnGetAll.FlatAppearance.BorderSize = 0;
            this.btnGetAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnGetAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnGetAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetAll.ForeColor = System.Drawing.Color.White;
            this.btnGetAll.Location = new System.Drawing.Point(246, 3);
            this.btnGetAll.Name = "btnGetAll";
            this.btnGetAll.Size = new System.Drawing.Size(104, 23);
            this.btnGetAll.TabIndex = 27;
            this.btnGetAll.Tag = ((object)(0));
            this.btnGetAll.Text = "获取整店商品";
            this.btnGetAll.UseVisualStyleBackColor = true;
            this.btnGetAll.Click += new System.EventHandler(this.btnGetAll_Click);
            // 
            // tvCategory
            // 
            this.tvCategory.Location = new System.Drawing.Point(25, 57);
            this.tvCategory.Name = "tvCategory";
            this.tvCategory.Size = new System.Drawing.Size(597, 214);
            this.tvCategory.TabIndex = 24;
            this.tvCategory.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvCategory_AfterCheck);
            // 
            // rdbPart
            // 
            this.rdbPart.AutoSize = true;
            this.rdbPart.Location = new System.Drawing.Point(25, 34);
            this.rdbPart.Name = "rdbPart";
            this.rdbPart.Size = new System.Drawing.Size(119, 16);
            this.rdbPart.TabIndex = 1;
            this.rdbPart.TabStop = true;
            this.rdbPart.Text = "根据店铺类目抓取";
            this.rdbPart.UseVisualStyleBackColor = true;
            this.rdbPart.CheckedChanged += new System.EventHandler(this.rdbPart_CheckedChanged);
            // 
            // rdbAll
            // 
            this.rdbAll.AutoSize = true;
            this.rdbAll.Location = new System.Drawing.Point(25, 7);
            this.rdbAll.Name = "rdbAll";
            this.rdbAll.Size = new System.Drawing.Size(215, 16);
            this.rdbAll.TabIndex = 0;
            this.rdbAll.TabStop = true;
            this.rdbAll.Text = "抓取所有商品(部分商品不在类目中)";
            this.rdbAll.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.dgvCatchUrls);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer3.Size = new System.Drawing.Size(902, 297);
            this.splitContainer3.SplitterDistance = 258;
            this.splitContainer3.TabIndex = 0;
            // 
            // dgvCatchUrls
            // 
            this.dgvCatchUrls.AllowUserToAddRows = false;
            this.dgvCatchUrls.AllowUserToDeleteRows = false;
            this.dgvCatchUrls.BackgroundColor = System.Drawing.Color.White;
            this.dgvCatchUrls.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCatchUrls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCatchUrls.Location = new System.Drawing.Point(0, 0);
            this.dgvCatchUrls.Name = "dgvCatchUrls";
            this.dgvCatchUrls.RowTemplate.Height = 23;
            this.dgvCatchUrls.Size = new System.Drawing.Size(902, 258);
            this.dgvCatchUrls.TabIndex = 1;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.btnOK);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.btnCancel);
            this.splitContainer4.Size = new System.Drawing.Size(902, 35);
            this.splitContainer4.SplitterDistance = 500;
            this.splitContainer4.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(0, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(500, 35);
            this.btnOK.TabIndex = 2;
            this.btnOK.Tag = ((object)(0));
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(398, 35);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = ((object)(0));
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Magenta;
            this.label3.Location = new System.Drawing.Point(417, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(341, 12);
            this.label3.TabIndex = 32;
            this.label3.Text = "登陆后依然无法获取的情况,请切换账号登陆后,在进行获取链接";
            // 
            // CatchAllView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 699);
            this.Controls.Add(this.splitContainer1);
            this.Name = "CatchAllView";
            this.Text = "整店抓取";
            this.Load += new System.EventHandler(this.CatchAllView_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCatchUrls)).EndInit();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
