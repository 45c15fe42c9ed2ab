using CommonControl;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 一个商品的裂变记录（type 0，itemfission 表）或拆分记录（type 1，itemsplit 表）
    /// </summary>
    public class ItemFissionLogView : CCWin.Skin_Mac
    {
        private readonly string goodsId;
        private readonly int type;
        private readonly ItemFissionService itemFissionService = new ItemFissionService();
        private readonly ItemSplitService itemSplitService = new ItemSplitService();
        private DataGridViewAndPage dgvLog;
        private int pageSize = 50;

        public ItemFissionLogView(string goodsId, int type)
        {
            this.goodsId = goodsId;
            this.type = type;
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            this.Text = (type == 0 ? "裂变记录：" : "拆分记录：") + goodsId;
            CreateColumn();
            dgvLog.SearchDataEvent += SearchData;
            this.Load += (s, e) => SearchData(1, pageSize);
        }

        private void CreateColumn()
        {
            dgvLog.MyDataGridView.RowTemplate.Height = 28;
            dgvLog.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "colGoodsName", HeaderText = "商品名称", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, MinimumWidth = 80 });
            dgvLog.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "colNewGoodsId", HeaderText = type == 0 ? "裂变后商品Id" : "拆分后商品Id", ReadOnly = true, Width = 130 });
            dgvLog.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "colState", HeaderText = "状态", ReadOnly = true, Width = 60 });
            dgvLog.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "colErrMsg", HeaderText = "错误信息", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgvLog.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "colCreateTime", HeaderText = "时间", ReadOnly = true, Width = 140 });
        }

        private void SearchData(int page, int size)
        {
            int totalCount;
            int pageCount;
            dgvLog.MyDataGridView.Rows.Clear();
            if (type == 0)
            {
                IList<ItemFission> logs = itemFissionService.GetItemsByCondition(-1, page, size, out totalCount, out pageCount, goodsId);
                if (logs != null)
                {
                    foreach (ItemFission log in logs)
                    {
                        AddRow(log.goodsName, log.newGoodsId, log.state, log.errMsg, log.CreateTime);
                    }
                }
            }
            else
            {
                IList<ItemSplit> logs = itemSplitService.GetItemsByCondition(-1, page, size, out totalCount, out pageCount, goodsId);
                if (logs != null)
                {
                    foreach (ItemSplit log in logs)
                    {
                        AddRow(log.goodsName, log.newGoodsId, log.state, log.errMsg, log.CreateTime);
                    }
                }
            }
            dgvLog.TotalCount = totalCount;
            dgvLog.PageCount = pageCount;
            dgvLog.PageSize = size;
            dgvLog.PageNum = page;
            dgvLog.DisplayTotalInfo();
        }

        private void AddRow(string goodsName, string newGoodsId, int state, string errMsg, DateTime createTime)
        {
            DataGridViewRow row = dgvLog.MyDataGridView.Rows[dgvLog.MyDataGridView.Rows.Add()];
            row.Cells["colGoodsName"].Value = goodsName;
            row.Cells["colNewGoodsId"].Value = newGoodsId;
            row.Cells["colState"].Value = state == 1 ? "成功" : "失败";
            row.Cells["colState"].Style.ForeColor = state == 1 ? Color.Green : Color.Red;
            row.Cells["colErrMsg"].Value = errMsg;
            row.Cells["colCreateTime"].Value = createTime == DateTime.MinValue ? "" : createTime.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void InitializeComponent()
        {
            this.dgvLog = new DataGridViewAndPage();
            this.SuspendLayout();
            this.dgvLog.Dock = DockStyle.Fill;
            this.dgvLog.InfoVisible = true;
            this.BackColor = Color.White;
            this.ClientSize = new Size(900, 520);
            this.Controls.Add(this.dgvLog);
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "ItemFissionLogView";
            this.ResumeLayout(false);
        }
    }
}
