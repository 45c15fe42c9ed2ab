/*
 * Shows a paged grid of material records for one shop, filtered by status. The constructor builds
 * the controls, then sets up the grid columns and fills the shop and status combos. A change in
 * either combo, a click on the search button, or a page change in the grid's pager all go to
 * SearchDo. SearchDo looks up the chosen shop, asks the API for one page and passes the returned
 * list to BindItemData. BindItemData turns numeric type and status codes into text and puts it in
 * cells, which it finds by the column names CreateColumn registers.
 */
using CommonControl;
using CommonUtil;
using PDDSDK.Request.Eldania;
using PDDSDK.Response.Eldania;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace garnoro.view
{
    public class MaterialLogView : CCWin.Skin_Mac
    {
        private readonly ShopService shopService;
        private ItemFissionService itemFissionService;
        private System.ComponentModel.IContainer components;
        private DataGridViewAndPage dgvItem;
        private SxkButton btnClose;
        private EldaniaCombox cmbShop;
        private Label label1;
        private EldaniaCombox cmbStatus;
        private Label label2;
        private SxkButton btnSearch;

        /// <summary>
        /// Creates the service lazily on the first get and keeps it afterwards; a value given to
        /// the setter replaces it.
        /// </summary>
        private ItemFissionService ItemFissionService
        {
            get
            {
                if (this.itemFissionService == null)
                {
                    this.itemFissionService = new ItemFissionService();
                }
                return this.itemFissionService;
            }
            set
            {
                this.itemFissionService = value;
            }
        }

        /// <summary>
        /// Page size used when the search button or a combo change starts a search at page 1.
        /// </summary>
        private int pagesize = 100;
        private int pageindex = 1;
        public MaterialLogView()
        {
            // Must come first, because Init and the CommonData styling touch controls that this
            // call creates.
            InitializeComponent();

            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            this.shopService = new ShopService();
            this.Init();
        }

        private void Init()
        {
            // Columns are added before any search, since BindItemData looks up cells by these
            // column names.
            this.CreateColumn();
            this.InitShop();
            this.InitStatus();
            this.dgvItem.SearchDataEvent += Dgv_SearchDataEvent;
        }

        /// <summary>
        /// Raised by the grid's pager with the requested page number and size, which are passed
        /// straight to SearchDo.
        /// </summary>
        private void Dgv_SearchDataEvent(int pageNum, int pageSize)
        {
            this.SearchDo(pageNum,pageSize);
        }

        private void InitStatus()
        {
            // The values are sent as request.Status in SearchDo, so "-1" is what the 全部 entry asks
            // the API for; codes 0 to 3 match the cases in BindItemData's status switch.
            IList<Bean> statebeans = new List<Bean>();
            statebeans.Add(new Bean("全部", "-1"));
            statebeans.Add(new Bean("待创建", "0"));
            statebeans.Add(new Bean("创建中", "1"));
            statebeans.Add(new Bean("创建完成", "2"));
            statebeans.Add(new Bean("创建失败", "3"));
            this.cmbStatus.DrawPanel(statebeans);
        }

        private void InitShop()
        {
            IList<Shop> shops = this.shopService.GetShopBySysid((int)SysidEnum.拼多多);
            IList<Bean> shopbeans = new List<Bean>();
            // Placeholder entry with value 0. SearchDo passes this id to GetShopById, and when no
            // shop comes back the search stops after clearing the grid.
            shopbeans.Add(new Bean("未选择", "0"));
            foreach (Shop shop in shops)
            {
                shopbeans.Add(new Bean(shop.ShopName, shop.Id.ToString()));
            }
            this.cmbShop.DrawPanel(shopbeans);
        }

        /// <summary>
        /// The Name of each column is the key BindItemData uses in row.Cells[...], so renaming one
        /// here means changing it there too.
        /// </summary>
        public void CreateColumn()
        {
            this.dgvItem.MyDataGridView.RowTemplate.Height = 28;
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colNewGoodId",
                HeaderText = "商品id",
                ReadOnly = true,
                MinimumWidth = 80,
                DefaultCellStyle = new DataGridViewCellStyle
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                }
            });
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colGoodName",
                HeaderText = "商品名称",
                ReadOnly = true,
                DefaultCellStyle = new DataGridViewCellStyle
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                }
            });
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colMaterialType",
                HeaderText = "素材类型",
                ReadOnly = true,
                MinimumWidth = 60,
                DefaultCellStyle = new DataGridViewCellStyle
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                }
            });

            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colStatus",
                HeaderText = "素材状态",
                Width = 80,
                ReadOnly = true,
                DefaultCellStyle = new DataGridViewCellStyle
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                }
            });
            // The message column fills whatever width the other columns leave.
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colMsg",
                HeaderText = "其他信息",
                Width = 150,
                ReadOnly = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            });
        }
        private void BindItemData(IList<EldaniaShopMaterialRespone> lstdata)
        {
            // DoubleBuffered is a non-public property of DataGridView, so it is set through
            // reflection to cut flicker while many rows are added.
            this.dgvItem.MyDataGridView.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this.dgvItem.MyDataGridView, true, null);
            Application.DoEvents();
            this.dgvItem.MyDataGridView.SuspendLayout();
            // Clears the old rows first, so a null list leaves the grid empty rather than showing
            // stale rows.
            this.dgvItem.MyDataGridView.Rows.Clear();
            if (lstdata != null)
            {
                foreach (EldaniaShopMaterialRespone item in lstdata)
                {
                    int index = this.dgvItem.MyDataGridView.Rows.Add();
                    DataGridViewRow row = this.dgvItem.MyDataGridView.Rows[index];
                    // Keeps the source record on the row so that later code can read it from the
                    // row.
                    row.Tag = item;
                    row.Cells["colGoodName"].Value = item.NewGoodName;
                    row.Cells["colNewGoodId"].Value = item.NewGoodId;
                    // Only codes "1" and "3" get a label; any other type code leaves the cell
                    // blank.
                    if (item.MaterialType == "1")
                    {
                        row.Cells["colMaterialType"].Value = "白底图";
                    }
                    else if (item.MaterialType == "3")
                    {
                        row.Cells["colMaterialType"].Value = "长图";
                    }
                    // Status codes outside 0 to 3 leave the status cell blank.
                    switch (item.Status)
                    {
                        case 0:
                            row.Cells["colStatus"].Value = "待创建";
                            break;
                        case 1:
                            row.Cells["colStatus"].Value = "创建中";
                            break;
                        case 2:
                            row.Cells["colStatus"].Value = "成功";
                            break;
                        case 3:
                            row.Cells["colStatus"].Value = "失败";
                            break;
                    }
                    row.Cells["colMsg"].Value = item.Result;
                }
            }
            this.dgvItem.MyDataGridView.ResumeLayout();
        }
     
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchDo(1, this.pagesize);
        }
        private void SearchDo(int pageindex,int pagesize)
        {
            // Clears the grid before the shop lookup, so a missing shop or an empty response
            // leaves the grid empty instead of showing the previous result.
            this.dgvItem.MyDataGridView.Rows.Clear();
            int hopid = DataConvert.ToInt(this.cmbShop.SelectedValue);
            Shop shop = this.shopService.GetShopById(hopid);
            if (shop != null)
            {
                EldaniaShopMaterialListGetRequest request = new EldaniaShopMaterialListGetRequest();
                // The API wants the mall id as a number, so the shop's code string is converted to
                // a long.
                request.MallId = DataConvert.ToLong(shop.ShopCode);
                request.Status = DataConvert.ToInt(this.cmbStatus.SelectedValue);
                request.Page = pageindex;
                request.PageSize = pagesize;
                EldaniaShopMaterialListGetResponse response = APIUtil.EldaniaShopMaterialListGet(request);
                // The pager is updated only when every level of the response is present; otherwise
                // it keeps its old totals.
                if (response != null && response.Response != null && response.Response.DataList != null)
                {
                    this.dgvItem.PageSize = pagesize;
                    this.dgvItem.TotalCount = response.Response.TolalCount;
                    // Page count is the total rounded up, using the literal 100 as the divisor.
                    // Example: a total of 250 gives 2, and the remainder 50 raises it to 3. A
                    // total of 200 gives 2, and a total of 0 gives 0.
                    int totalPageSize = 1;
                    totalPageSize = response.Response.TolalCount / 100;
                    if (response.Response.TolalCount % 100 != 0)
                    {
                        totalPageSize = totalPageSize + 1;
                    }
                    this.dgvItem.PageCount = totalPageSize;
                    this.BindItemData(response.Response.DataList);
                }
            }
        }

        /// <summary>
        /// The combo uses OwnerDrawVariable, so each item is drawn here by the shared helper.
        /// </summary>
        private void cmbShop_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// A new shop filter always restarts at page 1.
        /// </summary>
        private void cmbShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            SearchDo(1, this.pagesize);
        }

        private void cmbStatus_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// A new status filter also restarts at page 1.
        /// </summary>
        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            SearchDo(1, this.pagesize);
        }

        protected override void Dispose(bool disposing)
        {
            // components is passed to both combo constructors, so disposing it is how they are
            // released together with the form.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialLogView));
            this.dgvItem = new DataGridViewAndPage();
            this.btnClose = new SxkButton();
            this.cmbShop = new EldaniaCombox(this.components);
            this.label1 = new Label();
            this.cmbStatus = new EldaniaCombox(this.components);
            this.label2 = new Label();
            this.btnSearch = new SxkButton();
            this.SuspendLayout();
            // 
            // dgvItem
            // 
            this.dgvItem.BackColor = Color.White;
            this.dgvItem.BackgroundImageLayout = ImageLayout.Stretch;
            this.dgvItem.DataName = null;
            this.dgvItem.InfoVisible = true;
            this.dgvItem.Location = new Point(7, 77);
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.PageCount = 0;
            this.dgvItem.PageNum = 0;
            this.dgvItem.PageSize = 0;
            this.dgvItem.Size = new Size(786, 333);
            this.dgvItem.TabIndex = 109;
            this.dgvItem.TotalCount = 0;
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = (Image)resources.GetObject("btnClose.BackgroundImage");
            this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(718, 416);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 110;
            this.btnClose.Tag = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // cmbShop
            // 
            this.cmbShop.CType = default(RedrawStyleTypeEnum);
            this.cmbShop.DataSourceImg = null;
            this.cmbShop.DisplayMember = "Name";
            this.cmbShop.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbShop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbShop.FormattingEnabled = true;
            this.cmbShop.itemListHeight = 0;
            this.cmbShop.itemListWidth = 0;
            this.cmbShop.Location = new Point(42, 45);
            this.cmbShop.Name = "cmbShop";
            this.cmbShop.SelectBackColor = Color.FromArgb(255, 153, 102);
            this.cmbShop.Size = new Size(147, 22);
            this.cmbShop.TabIndex = 112;
            this.cmbShop.ValueMember = "Value";
            this.cmbShop.DrawItem += new DrawItemEventHandler(this.cmbShop_DrawItem);
            this.cmbShop.SelectedIndexChanged += new EventHandler(this.cmbShop_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 48);
            this.label1.Name = "label1";
            this.label1.Size = new Size(29, 12);
            this.label1.TabIndex = 111;
            this.label1.Text = "店铺";
            // 
            // cmbStatus
            // 
            this.cmbStatus.CType = default(RedrawStyleTypeEnum);
            this.cmbStatus.DataSourceImg = null;
            this.cmbStatus.DisplayMember = "Name";
            this.cmbStatus.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.itemListHeight = 0;
            this.cmbStatus.itemListWidth = 0;
            this.cmbStatus.Location = new Point(291, 45);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.SelectBackColor = Color.FromArgb(255, 153, 102);
            this.cmbStatus.Size = new Size(147, 22);
            this.cmbStatus.TabIndex = 114;
            this.cmbStatus.ValueMember = "Value";
            this.cmbStatus.DrawItem += new DrawItemEventHandler(this.cmbStatus_DrawItem);
            this.cmbStatus.SelectedIndexChanged += new EventHandler(this.cmbStatus_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(256, 48);
            this.label2.Name = "label2";
            this.label2.Size = new Size(29, 12);
            this.label2.TabIndex = 113;
            this.label2.Text = "状态";
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = (Image)resources.GetObject("btnSearch.BackgroundImage");
            this.btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSearch.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSearch.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSearch.FlatStyle = FlatStyle.Flat;
            this.btnSearch.ForeColor = Color.White;
            this.btnSearch.Location = new Point(718, 45);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(75, 23);
            this.btnSearch.TabIndex = 115;
            this.btnSearch.Tag = 0;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // MaterialLogView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.cmbStatus);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbShop);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgvItem);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "MaterialLogView";
            this.Text = "素材迁移日志";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
