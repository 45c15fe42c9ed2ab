using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonControl;
using CommonUtil;
using PDDSDK.Request.Eldania;
using PDDSDK.Response.Eldania;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;

namespace garnoro.view
{
    /// <summary>
    /// 视频上传记录：按店铺列出VideoUploadService登记过的视频（EldaniaUploadVedioRecordList）。
    /// </summary>
    public class VideoLogView : CCWin.Skin_Mac
    {
        private readonly ShopService shopService = new ShopService();
        private int pagesize = 100;
        private System.ComponentModel.IContainer components;
        private DataGridViewAndPage dgvItem;
        private EldaniaCombox cmbShop;
        private Label label1;
        private SxkButton btnSearch;
        private SxkButton btnClose;

        public VideoLogView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            CreateColumn();
            IList<Bean> shopbeans = new List<Bean>();
            shopbeans.Add(new Bean("未选择", "0"));
            foreach (Shop shop in shopService.GetShopBySysid((int)SysidEnum.拼多多))
            {
                shopbeans.Add(new Bean(shop.ShopName, shop.Id.ToString()));
            }
            this.cmbShop.DrawPanel(shopbeans);
            this.dgvItem.SearchDataEvent += SearchDo;
        }

        private void CreateColumn()
        {
            AddColumn("colGoodId", "商品id", 100);
            AddColumn("colGoodName", "商品名称", 200);
            AddColumn("colVedioUrl", "视频地址", 200);
            AddColumn("colStatus", "审核状态", 80);
            AddColumn("colResult", "审核结果", 100);
            AddColumn("colCreateTime", "上传时间", 130);
        }

        private void AddColumn(string name, string header, int width)
        {
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = name, HeaderText = header, Width = width, ReadOnly = true });
        }

        private void SearchDo(int pageindex, int pagesize)
        {
            this.dgvItem.MyDataGridView.Rows.Clear();
            Shop shop = shopService.GetShopById(DataConvert.ToInt(this.cmbShop.SelectedValue));
            if (shop == null)
            {
                return;
            }
            EldaniaUploadVedioRecordListRequest request = new EldaniaUploadVedioRecordListRequest();
            request.MallId = DataConvert.ToLong(shop.ShopCode);
            request.Status = -1;
            request.Page = pageindex;
            request.PageSize = pagesize;
            EldaniaUploadVedioRecordListResponse response = APIUtil.EldaniaUploadVedioRecordList(request);
            if (response == null || response.DataList == null)
            {
                return;
            }
            this.dgvItem.PageSize = pagesize;
            this.dgvItem.TotalCount = response.TotalCount;
            this.dgvItem.PageCount = (response.TotalCount + pagesize - 1) / pagesize;
            this.dgvItem.PageNum = pageindex;
            foreach (EldaniaUploadVedioRecordData data in response.DataList)
            {
                DataGridViewRow row = this.dgvItem.MyDataGridView.Rows[this.dgvItem.MyDataGridView.Rows.Add()];
                row.Cells["colGoodId"].Value = data.GoodId;
                row.Cells["colGoodName"].Value = data.GoodName;
                row.Cells["colVedioUrl"].Value = data.VedioUrl;
                row.Cells["colStatus"].Value = data.Status == 1 ? "完成" : data.Status == 2 ? "待审核" : data.Status == 3 ? "未通过审核" : "";
                row.Cells["colResult"].Value = data.Result;
                row.Cells["colCreateTime"].Value = data.CreateTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
            this.dgvItem.DisplayTotalInfo();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchDo(1, pagesize);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmb_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvItem = new DataGridViewAndPage();
            this.cmbShop = new EldaniaCombox(this.components);
            this.label1 = new Label();
            this.btnSearch = new SxkButton();
            this.btnClose = new SxkButton();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 48);
            this.label1.Text = "店铺";
            this.cmbShop.DisplayMember = "Name";
            this.cmbShop.ValueMember = "Value";
            this.cmbShop.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbShop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbShop.Location = new System.Drawing.Point(42, 45);
            this.cmbShop.Size = new System.Drawing.Size(147, 22);
            this.cmbShop.DrawItem += new DrawItemEventHandler(this.cmb_DrawItem);
            this.btnSearch.Location = new System.Drawing.Point(205, 44);
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.dgvItem.Location = new System.Drawing.Point(7, 77);
            this.dgvItem.Size = new System.Drawing.Size(786, 333);
            this.btnClose.Location = new System.Drawing.Point(718, 416);
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbShop);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.dgvItem);
            this.Controls.Add(this.btnClose);
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "VideoLogView";
            this.Text = "视频上传记录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
