using CommonUtil;
using garnoro.common;
using garnoro.service;
using PDDSDK.Request.Eldania;
using PDDSDK.Response.Eldania;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// Lists the goods the clear-no-sales tasks took off sale in a shop (last 30 days).
    /// </summary>
    public class ClearNoSalesLogView : CCWin.Skin_Mac
    {
        private ComboBox cmbShop;
        private DataGridView dgvLog;

        public ClearNoSalesLogView()
        {
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            this.Text = "清理无销量记录";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(640, 420);
            FlowLayoutPanel panelTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36, Padding = new Padding(4) };
            cmbShop = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200, DisplayMember = "Name", ValueMember = "Value" };
            cmbShop.DataSource = new ClearNoSalesService().GetShops();
            cmbShop.SelectedIndexChanged += (s, e) => LoadRecords();
            panelTop.Controls.Add(new Label { Text = "店铺：", AutoSize = true });
            panelTop.Controls.Add(cmbShop);
            dgvLog = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            dgvLog.Columns.Add("colGoodId", "商品id");
            dgvLog.Columns.Add("colGoodName", "商品名称");
            dgvLog.Columns.Add("colOffShelfTime", "下架时间");
            this.Controls.Add(dgvLog);
            this.Controls.Add(panelTop);
            this.Shown += (s, e) => LoadRecords();
        }

        private void LoadRecords()
        {
            dgvLog.Rows.Clear();
            Bean bean = cmbShop.SelectedItem as Bean;
            if (bean == null)
            {
                return;
            }
            var shop = new ShopService().GetShopById(DataConvert.ToInt(bean.Value));
            EldaniaSpyhGetClearNoSaleRecordListResponse response = APIUtil.EldaniaSpyhGetClearNoSaleRecordList(new EldaniaSpyhGetClearNoSaleRecordListRequest
            {
                StartTime = DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd HH:mm:ss"),
                EndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                Page = 1,
                PageSize = 100,
                MallId = DataConvert.ToLong(shop.ShopCode)
            });
            if (response == null || response.Response == null || response.Response.RecordList == null)
            {
                return;
            }
            foreach (NoSaleGoodsOffSheltRecord record in response.Response.RecordList)
            {
                dgvLog.Rows.Add(record.GoodId, record.GoodName, record.OffShelfTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }
    }
}
