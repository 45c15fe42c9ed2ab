using CommonUtil;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using PDDSDK.Request.trade;
using PDDSDK.Response;
using PDDSDK.Response.trade;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// Exports the goods a shop sold in a date range (from its PDD orders, day by day) with the
    /// quantity sold, to a CSV file.
    /// </summary>
    public class ExportSalesItemView : CCWin.Skin_Mac
    {
        private ComboBox cmbShop;
        private DateTimePicker dtpStart;
        private DateTimePicker dtpEnd;

        public ExportSalesItemView()
        {
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            this.Text = "导出销量商品";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(360, 200);
            FlowLayoutPanel panelMain = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            panelMain.Controls.Add(new Label { Text = "店铺：", AutoSize = true });
            cmbShop = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 320, DisplayMember = "Name", ValueMember = "Value" };
            IList<Bean> shops = new List<Bean>();
            foreach (Shop shop in new ShopService().GetShopBySysid((int)SysidEnum.拼多多))
            {
                shops.Add(new Bean(shop.ShopName, shop.Id.ToString()));
            }
            cmbShop.DataSource = shops;
            panelMain.Controls.Add(cmbShop);
            panelMain.Controls.Add(new Label { Text = "成交时间：", AutoSize = true });
            dtpStart = new DateTimePicker { Format = DateTimePickerFormat.Short, Value = DateTime.Now.Date.AddDays(-7) };
            dtpEnd = new DateTimePicker { Format = DateTimePickerFormat.Short, Value = DateTime.Now.Date };
            panelMain.Controls.Add(dtpStart);
            panelMain.Controls.Add(dtpEnd);
            Button btnOK = new Button { Text = "导出", Dock = DockStyle.Right };
            Button btnClose = new Button { Text = "取消", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Panel panel = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            panel.Controls.Add(btnOK);
            panel.Controls.Add(btnClose);
            this.Controls.Add(panelMain);
            this.Controls.Add(panel);
            this.CancelButton = btnClose;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Bean shop = cmbShop.SelectedItem as Bean;
            if (shop == null || dtpStart.Value.Date > dtpEnd.Value.Date)
            {
                MessageBox.Show("请选择店铺和正确的时间范围");
                return;
            }
            SaveFileDialog dialog = new SaveFileDialog { Filter = "CSV文件|*.csv", FileName = "销量商品导出.csv" };
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            var sales = ExcuteUseProgessBar.Excute("正在获取订单", true, new ExcuteDelegate(GetSales), DataConvert.ToInt(shop.Value), dtpStart.Value.Date, dtpEnd.Value.Date.AddDays(1)) as Dictionary<string, string[]>;
            if (sales == null)
            {
                return;
            }
            StringBuilder sb = new StringBuilder("商品ID,商品名称,销量\r\n");
            foreach (var item in sales)
            {
                sb.AppendLine(string.Join(",", ExportGoodsView.Csv(item.Key), ExportGoodsView.Csv(item.Value[0]), item.Value[1]));
            }
            File.WriteAllText(dialog.FileName, sb.ToString(), new UTF8Encoding(true));
            MessageBox.Show("导出成功，共" + sales.Count + "个有销量商品");
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// goods id -> { name, quantity sold } over the shop's orders confirmed in [start, end).
        /// </summary>
        private object GetSales(params object[] args)
        {
            int shopId = (int)args[0];
            DateTime end = (DateTime)args[2];
            Dictionary<string, string[]> sales = new Dictionary<string, string[]>();
            for (DateTime day = (DateTime)args[1]; day < end; day = day.AddDays(1))
            {
                for (int page = 1; ; page++)
                {
                    PddOrderBasicListGetResponse response = APIUtil.PddOrderListGet(new PddOrderBasicListGetRequest
                    {
                        OrderStatus = 5,
                        Refund_Status = 5,
                        Start_Confirm_At = day,
                        End_Confirm_At = day.AddDays(1).AddSeconds(-1),
                        Page = page,
                        PageSize = 100,
                        Use_Has_Next = true
                    }, shopId);
                    if (response == null || response.OrderListGetResponse == null)
                    {
                        throw new Exception(response != null && response.errorResponse != null ? response.errorResponse.error_msg : "获取订单失败");
                    }
                    foreach (PddOrderInfo order in response.OrderListGetResponse.OrderList ?? new List<PddOrderInfo>())
                    {
                        foreach (OrderItem item in order.Item_List ?? new List<OrderItem>())
                        {
                            string[] row;
                            if (!sales.TryGetValue(item.Goods_Id, out row))
                            {
                                row = new[] { item.Goods_Name, "0" };
                                sales[item.Goods_Id] = row;
                            }
                            row[1] = (DataConvert.ToInt(row[1]) + DataConvert.ToInt(item.Goods_Count)).ToString();
                        }
                    }
                    if (!response.OrderListGetResponse.Has_Next)
                    {
                        break;
                    }
                }
            }
            return sales;
        }
    }
}
