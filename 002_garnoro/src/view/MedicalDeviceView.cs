/*
 * A WinForms dialog for attaching a medical-certificate image to each product of a chosen shop.
 * Picking a shop and sale state loads one page of products through the online goods service;
 * Display fills the grid and starts background downloads of any stored certificate images.
 * Clicking the link column lets the user pick a local image, which is checked, uploaded through
 * the platform API with the shop the list was loaded for, saved with UpdateMedicalDevice and then
 * shown in the row. The sync button downloads goods for the selected shop and reloads the first
 * page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CCWin;
using CommonControl;
using CommonUtil;
using Newtonsoft.Json;
using garnoro.common;
using garnoro.entity;
using garnoro.service;

namespace garnoro.view
{
    public class MedicalDeviceView : Skin_Mac
    {
        ShopService m_shopService = null;
        private PDDToPDDServiceNew m_pddService = null;
        OnlineGoodNewService m_onlinService = null;
        OnlineGoodControlNewService m_onlinControlService = null;

        private System.ComponentModel.IContainer components = null;
        private DataGridViewAndPage dgvItem;
        private EldaniaCombox cmbFromShop;
        private Label label1;
        private TextBox txbGoodsId;
        private Label label5;
        private EldaniaCombox cmbIsOnsale;
        private Label label4;
        private ItemControl.SxkButton btnFlushItem;
        private ItemControl.SxkButton btnCancel;
        private ItemControl.SxkButton btnUpdate;

        /// <summary>
        /// Page size for loads started by the query button, the state combo and the sync button;
        /// loads started by the pager use the size the pager passes in.
        /// </summary>
        private int m_pageSize = 500;
        /// <summary>
        /// Shop id of the list currently shown, written only after a load passes the shop check, so
        /// uploads go to the shop whose goods are on screen.
        /// </summary>
        private int m_listShopId = 0;
        public MedicalDeviceView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            m_shopService = new ShopService();
            m_pddService = new PDDToPDDServiceNew();
            m_onlinService = new OnlineGoodNewService();
            m_onlinControlService = new OnlineGoodControlNewService();
            InitView();
        }

        /// <summary>
        /// Fills the shop combo with a "0" entry ahead of every shop for the platform value, fills
        /// the sale-state combo with values 1 and 0, builds the columns, then hooks the pager
        /// search and the grid click.
        /// </summary>
        public void InitView()
        {
            IList<Shop> shopList = m_shopService.GetShopBySysid((int)SysidEnum.拼多多);
            IList<Bean> source = new List<Bean>();
            source.Add(new Bean("未选择", "0"));
            foreach (Shop item in shopList)
            {
                source.Add(new Bean(item.ShopName, item.Id.ToString()));
            }
            this.cmbFromShop.DrawPanel(source);
            //初始化在架状态
            cmbIsOnsale.SelectedIndexChanged -= new EventHandler(cmbIsOnsale_SelectedIndexChanged);
            IList<Bean> saleSource = new List<Bean>();
            saleSource.Add(new Bean("已上架", "1"));
            saleSource.Add(new Bean("已下架", "0"));
            cmbIsOnsale.DrawPanel(saleSource);
            cmbIsOnsale.SelectedIndexChanged += new EventHandler(cmbIsOnsale_SelectedIndexChanged);
            CreateColumn();
            dgvItem.SearchDataEvent += new CommonSearchData(CommonSearchData);
            dgvItem.MyDataGridView.CellMouseClick += new DataGridViewCellMouseEventHandler(dgvMedicalDevice_CellMouseClick);
        }

        /// <summary>
        /// Builds the six grid columns; cell values are later read and written by these names, so a
        /// rename must also change Display and the click handler.
        /// </summary>
        public void CreateColumn()
        {
            dgvItem.MyDataGridView.RowTemplate.Height = 28;
            DataGridViewCellStyle dgvcsGoodImage = new DataGridViewCellStyle();
            dgvcsGoodImage.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colGoodName", HeaderText = "商品名称", ReadOnly = true, MinimumWidth = 80, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colGoodId", HeaderText = "商品id", ReadOnly = true });
            dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colcreateTime", HeaderText = "创建时间", Width = 120, ReadOnly = true });
            dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colIsOnsale", HeaderText = "上架状态", Width = 100, ReadOnly = true });
            dgvItem.MyDataGridView.Columns.Add(new DataGridViewImageColumn() { Name = "colGoodImage", HeaderText = "医疗凭证", ReadOnly = true, MinimumWidth = 60, Width = 60 });
            dgvItem.MyDataGridView.Columns.Add(new DataGridViewLinkColumn() { Name = "colEdit", HeaderText = "设置医疗凭证", Width = 120, ReadOnly = true});
        }

        /// <summary>
        /// Header clicks have a negative index and are ignored; only left clicks on rows that carry
        /// a SpyhGood in their Tag, which Display sets, go on to the upload steps.
        /// </summary>
        private void dgvMedicalDevice_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Left && dgvItem.MyDataGridView.Rows[e.RowIndex].Tag is SpyhGood)
            {
                DataGridViewRow selectedRow = dgvItem.MyDataGridView.Rows[e.RowIndex];
                if (dgvItem.MyDataGridView.Columns[e.ColumnIndex].Name == "colEdit")
                {
                    //打开文件窗体选择照片;
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.Filter = "jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png|jpeg(*.jpeg)|*.jpeg";
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string filePath = openFileDialog.FileName;
                        Image img = Image.FromFile(filePath);
                        FileInfo fileInfo = new FileInfo(filePath);
                        // The limit is 2,048,000 bytes; the message shows the size in units of
                        // 1024 bytes, so a 3,145,728-byte file reports 3072k.
                        if (fileInfo != null && fileInfo.Length > 2048000)
                        {
                            MessageBox.Show("上传的图片大小为" + (fileInfo.Length / 1024).ToString() + "k, 要求图片大小应该为小于2M");
                            return;
                        }

                        // Accepts square images or 3:4 width to height: 600x800 gives 2400 == 2400
                        // and passes, while 800x600 gives 3200 against 1800 and is rejected.
                        if (img.Width != img.Height && img.Width * 4 != img.Height * 3)
                        {
                            MessageBox.Show("上传的图片宽高必须是1：1或者3：4");
                            return;
                        }

                        // The data-URI prefix always says image/jpeg, even for gif or png files
                        // picked through the filter. The shop used for the upload is the shop the
                        // list was loaded with, not whatever the shop combo holds at click time.
                        PDDSDK.Response.pddGoodsPictureUploadResponse response = APIUtil.pddGoodsPictureUpload(new PDDSDK.Request.pddGoodsPictureUploadRequest() { image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64String(filePath) }, m_listShopId);
                        // Success means a non-empty url in the upload result; anything else,
                        // including a null response, shows the failure message.
                        if (response != null && response.UploadResult != null && !string.IsNullOrEmpty(response.UploadResult.url))
                        {
                            MedicalDevice mc = new MedicalDevice();
                            mc.Shopid = m_listShopId;
                            mc.Goodsid = CommonUtil.DataConvert.ToString(selectedRow.Cells["colGoodId"].Value);
                            mc.GoodsName = CommonUtil.DataConvert.ToString(selectedRow.Cells["colGoodName"].Value);
                            mc.ImageUrl = response.UploadResult.url;
                            // The service result replaces the local object; only a non-null result
                            // leads to the grid being updated.
                            mc = m_onlinService.UpdateMedicalDevice(mc);
                            if (mc != null)
                            {
                                // The url is kept in the cell Tag, and the row index is passed as
                                // the download state so DownloadDataCompleted knows which row's
                                // image cell to fill.
                                selectedRow.Cells["colGoodImage"].Tag = mc.ImageUrl;
                                using (System.Net.WebClient webClient = new System.Net.WebClient())
                                {
                                    webClient.DownloadDataCompleted += new System.Net.DownloadDataCompletedEventHandler(DownloadDataCompleted);
                                    webClient.DownloadDataAsync(new Uri(mc.ImageUrl), e.RowIndex);
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("上传失败");
                            return;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Builds a string of the given length by picking characters from the 62-character alphabet
        /// with a fresh Random; a length of 0 returns an empty string.
        /// </summary>
        private string randStr(int length)
        {
            var ret = "";
            string source = "abcdefghijklmnopqrstuvwxyz0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            int number;
            char code;
            Random rd = new Random();
            for (int i = 0; i < length; i++)
            {
                number = rd.Next(source.Length);
                code = source[number];
                ret = ret + code;
            }
            return ret;
        }

        /// <summary>
        /// Pager callback: reloads with the page number and size chosen in the pager and the
        /// current state and search text.
        /// </summary>
        private void CommonSearchData(int pageNum, int pageSize)
        {
            GetGoodsList(pageNum, pageSize, CommonUtil.DataConvert.ToInt(cmbIsOnsale.SelectedValue), txbGoodsId.Text);
        }

        private void btnFlushItem_Click(object sender, EventArgs e)
        {
            GetGoodsList(1, m_pageSize, CommonUtil.DataConvert.ToInt(cmbIsOnsale.SelectedValue), txbGoodsId.Text);
        }

        private void cmbIsOnsale_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetGoodsList(1, m_pageSize, CommonUtil.DataConvert.ToInt(cmbIsOnsale.SelectedValue), txbGoodsId.Text);
        }

        /// <summary>
        /// Reads the shop from the combo and stops with a prompt when it is 0 or less, which covers
        /// the leading "0" entry. Otherwise it fetches one page with the service's out totals,
        /// copies the paging figures to the pager, records the shop for uploads and redraws the
        /// grid.
        /// </summary>
        private void GetGoodsList(int pageNum, int pageSize, int isOnsale, string searchKey)
        {
            int shopId = CommonUtil.DataConvert.ToInt(cmbFromShop.SelectedValue);
            if (shopId <= 0)
            {
                MessageBoxEx.Show("请先选择店铺");
                return;
            }
            int totalCount = 0;
            int pageCount = 0;
            string key = searchKey;
            IList<SpyhGood> goodList = m_onlinService.GetGoodsByCondition(isOnsale, shopId, pageNum, pageSize, out totalCount, out pageCount, key);
            dgvItem.TotalCount = totalCount;
            dgvItem.PageCount = pageCount;
            dgvItem.PageSize = pageSize;
            dgvItem.PageNum = pageNum;
            m_listShopId = shopId;
            Display(goodList);
            dgvItem.DisplayTotalInfo();
        }

        /// <summary>
        /// Clears the grid and adds one row per good, tagging each row with its SpyhGood and
        /// looking up its stored certificate in a single batch query for all goods ids on the page;
        /// a null list leaves the grid empty.
        /// </summary>
        public void Display(IList<SpyhGood> itemList)
        {
            //解决datagridview加载数据闪屏问题
            dgvItem.MyDataGridView.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(dgvItem.MyDataGridView, true, null);
            Application.DoEvents();
            dgvItem.MyDataGridView.SuspendLayout();
            dgvItem.MyDataGridView.Rows.Clear();
            if (itemList != null)
            {
                IList<string> goodids = itemList.Select(g => g.GoodsId).ToList<string>();
                IList<MedicalDevice> mcList = m_onlinService.GetMedicalDeviceListByGoodsidList(goodids);

                foreach (SpyhGood good in itemList)
                {
                    int index = dgvItem.MyDataGridView.Rows.Add();
                    DataGridViewRow row = dgvItem.MyDataGridView.Rows[index];
                    row.Tag = good;
                    row.Cells["colGoodName"].Value = good.GoodsName;
                    row.Cells["colGoodId"].Value = good.GoodsId;
                    row.Cells["colcreateTime"].Value = good.CreateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    row.Cells["colIsOnsale"].Value = good.IsOnsale == 1 ? "已上架" : "已下架";
                    row.Cells["colEdit"].Value = "配置";
                    // Matching is by goods id string; goods with no stored record keep an empty
                    // image cell and show only the link.
                    MedicalDevice mc = mcList.FirstOrDefault(m => m.Goodsid == CommonUtil.DataConvert.ToString(good.GoodsId));
                    if (mc != null)
                    {
                        row.Cells["colGoodImage"].Tag = mc.ImageUrl;
                        using (System.Net.WebClient webClient = new System.Net.WebClient())
                        {
                            webClient.DownloadDataCompleted += new System.Net.DownloadDataCompletedEventHandler(DownloadDataCompleted);
                            // The row index returned by Rows.Add is sent as the user state and
                            // used by the completion handler to find the cell.
                            webClient.DownloadDataAsync(new Uri(mc.ImageUrl), index);
                        }
                    }

                }
            }
            dgvItem.MyDataGridView.ResumeLayout();
        }

        /// <summary>
        /// Runs when an image download ends. Only a download with no error, not cancelled and with
        /// bytes is decoded; the image is scaled to 40x40 for the grid cell, and any exception,
        /// such as bytes that are not an image or a row index outside the grid, is logged instead
        /// of thrown.
        /// </summary>
        private void DownloadDataCompleted(object sender, System.Net.DownloadDataCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null && !e.Cancelled && e.Result.Length > 0)
                {
                    Image img = Image.FromStream(new System.IO.MemoryStream(e.Result));
                    dgvItem.MyDataGridView.Rows[Convert.ToInt32(e.UserState)].Cells["colGoodImage"].Value = new Bitmap(img, new Size(40, 40));
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
        }

        private void cmbFromShop_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbIsOnsale_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// Opens the download-options dialog for the selected shop and, on OK, downloads goods once
        /// for each chosen status, then shows all result messages and reloads page 1.
        /// </summary>
        private async void updateGood_Click(object sender, EventArgs e)
        {
            int shopId = CommonUtil.DataConvert.ToInt(cmbFromShop.SelectedValue);
            DownloadStateView statusView = new DownloadStateView(true, shopId);
            if (statusView.ShowDialog() == DialogResult.OK)
            {
                // The dialog returns statuses as a comma-separated string, for example "1,0"
                // becomes [1, 0].
                int[] statusList = statusView.Status.Split(',').Select(p=>CommonUtil.DataConvert.ToInt(p)).ToArray();
                bool IsByTime = statusView.IsByTime;
                DateTime startTime = statusView.StartTime;
                DateTime endTime = statusView.EndTime;
                Dictionary<int, int> dictUpImgCount = new Dictionary<int, int>();

                // The list holds only the shop from the combo, so the inner loop runs once per
                // status.
                List<int> shopIdList = new List<int>();
                shopIdList.Add(shopId);
                List<string> resultList = new List<string>();
                foreach (int status in statusList)
                {
                    // Only statuses 0 and 1 are downloaded; others in the list are skipped.
                    if (status < 0 || status > 1) continue;
                    foreach (int sId in shopIdList)
                    {
                        //设置下载进度条
                        string result =await m_onlinControlService.DownLoadGood(status, sId, IsByTime, startTime, endTime,true);
                        resultList.Add(result);
                    }
                }
                MessageBox.Show(string.Join(Environment.NewLine, resultList));
                CommonSearchData(1, m_pageSize);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Disposes the container that owns the designer components, including both combos, before
        /// the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates and places the controls and wires the combo DrawItem handlers,
        /// the state combo change handler and the three button clicks; the grid events are wired in
        /// InitView instead.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicalDeviceView));
            this.dgvItem = new DataGridViewAndPage();
            this.cmbFromShop = new EldaniaCombox(this.components);
            this.label1 = new Label();
            this.txbGoodsId = new TextBox();
            this.label5 = new Label();
            this.cmbIsOnsale = new EldaniaCombox(this.components);
            this.label4 = new Label();
            this.btnUpdate = new ItemControl.SxkButton();
            this.btnCancel = new ItemControl.SxkButton();
            this.btnFlushItem = new ItemControl.SxkButton();
            this.SuspendLayout();
            // 
            // dgvItem
            // 
            this.dgvItem.BackColor = Color.White;
            this.dgvItem.BackgroundImageLayout = ImageLayout.Stretch;
            this.dgvItem.DataName = null;
            this.dgvItem.InfoVisible = true;
            this.dgvItem.Location = new Point(12, 75);
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.PageCount = 0;
            this.dgvItem.PageNum = 0;
            this.dgvItem.PageSize = 0;
            this.dgvItem.Size = new Size(887, 534);
            this.dgvItem.TabIndex = 7;
            this.dgvItem.TotalCount = 0;
            // 
            // cmbFromShop
            // 
            this.cmbFromShop.CType = default(RedrawStyleTypeEnum);
            this.cmbFromShop.DataSourceImg = null;
            this.cmbFromShop.DisplayMember = "Name";
            this.cmbFromShop.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbFromShop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFromShop.FormattingEnabled = true;
            this.cmbFromShop.itemListHeight = 0;
            this.cmbFromShop.itemListWidth = 0;
            this.cmbFromShop.Location = new Point(71, 43);
            this.cmbFromShop.Name = "cmbFromShop";
            this.cmbFromShop.SelectBackColor = Color.FromArgb(255, 153, 102);
            this.cmbFromShop.Size = new Size(147, 22);
            this.cmbFromShop.TabIndex = 65;
            this.cmbFromShop.ValueMember = "Value";
            this.cmbFromShop.DrawItem += new DrawItemEventHandler(this.cmbFromShop_DrawItem);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 48);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 64;
            this.label1.Text = "店铺名称";
            // 
            // txbGoodsId
            // 
            this.txbGoodsId.Location = new Point(354, 43);
            this.txbGoodsId.Name = "txbGoodsId";
            this.txbGoodsId.Size = new Size(130, 21);
            this.txbGoodsId.TabIndex = 110;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(224, 48);
            this.label5.Name = "label5";
            this.label5.Size = new Size(137, 12);
            this.label5.TabIndex = 109;
            this.label5.Text = "商品ID/名称/商家编码：";
            // 
            // cmbIsOnsale
            // 
            this.cmbIsOnsale.CType = default(RedrawStyleTypeEnum);
            this.cmbIsOnsale.DataSourceImg = null;
            this.cmbIsOnsale.DisplayMember = "Name";
            this.cmbIsOnsale.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbIsOnsale.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIsOnsale.FormattingEnabled = true;
            this.cmbIsOnsale.itemListHeight = 0;
            this.cmbIsOnsale.itemListWidth = 0;
            this.cmbIsOnsale.Location = new Point(553, 43);
            this.cmbIsOnsale.Name = "cmbIsOnsale";
            this.cmbIsOnsale.SelectBackColor = Color.FromArgb(255, 153, 102);
            this.cmbIsOnsale.Size = new Size(109, 22);
            this.cmbIsOnsale.TabIndex = 108;
            this.cmbIsOnsale.ValueMember = "Value";
            this.cmbIsOnsale.DrawItem += new DrawItemEventHandler(this.cmbIsOnsale_DrawItem);
            this.cmbIsOnsale.SelectedIndexChanged += new EventHandler(this.cmbIsOnsale_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(492, 48);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 12);
            this.label4.TabIndex = 107;
            this.label4.Text = "商品状态：";
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackgroundImage = ((Image)(resources.GetObject("btnUpdate.BackgroundImage")));
            this.btnUpdate.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnUpdate.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnUpdate.FlatAppearance.BorderSize = 0;
            this.btnUpdate.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnUpdate.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnUpdate.FlatStyle = FlatStyle.Flat;
            this.btnUpdate.ForeColor = Color.White;
            this.btnUpdate.Location = new Point(690, 41);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(94, 23);
            this.btnUpdate.TabIndex = 112;
            this.btnUpdate.Tag = 0;
            this.btnUpdate.Text = "同步商品";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new EventHandler(this.updateGood_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(824, 615);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 111;
            this.btnCancel.Tag = 0;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnFlushItem
            // 
            this.btnFlushItem.BackgroundImage = ((Image)(resources.GetObject("btnFlushItem.BackgroundImage")));
            this.btnFlushItem.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnFlushItem.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnFlushItem.FlatAppearance.BorderSize = 0;
            this.btnFlushItem.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnFlushItem.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnFlushItem.FlatStyle = FlatStyle.Flat;
            this.btnFlushItem.ForeColor = Color.White;
            this.btnFlushItem.Location = new Point(790, 41);
            this.btnFlushItem.Name = "btnFlushItem";
            this.btnFlushItem.Size = new Size(109, 23);
            this.btnFlushItem.TabIndex = 106;
            this.btnFlushItem.Tag = 0;
            this.btnFlushItem.Text = "查询商品";
            this.btnFlushItem.UseVisualStyleBackColor = true;
            this.btnFlushItem.Click += new EventHandler(this.btnFlushItem_Click);
            // 
            // MedicalDeviceView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(911, 646);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txbGoodsId);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbIsOnsale);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnFlushItem);
            this.Controls.Add(this.cmbFromShop);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvItem);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MedicalDeviceView";
            this.Text = "医疗器械注册证";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
