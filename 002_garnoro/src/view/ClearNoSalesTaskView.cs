using CommonUtil;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using PDDSDK.Request.Eldania;
using PDDSDK.Response.Eldania;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// Creates a server-side task that takes a shop's goods without sales off sale, and lists the
    /// shop's tasks of the last 30 days.
    /// </summary>
    public class ClearNoSalesTaskView : CCWin.Skin_Mac
    {
        private ComboBox cmbShop;
        private NumericUpDown numNoSaleDay;
        private NumericUpDown numCreateDay;
        private DataGridView dgvTask;

        public ClearNoSalesTaskView()
        {
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            this.Text = "清理无销量任务";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(760, 420);
            FlowLayoutPanel panelTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36, Padding = new Padding(4) };
            cmbShop = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180, DisplayMember = "Name", ValueMember = "Value" };
            cmbShop.DataSource = new ClearNoSalesService().GetShops();
            cmbShop.SelectedIndexChanged += (s, e) => LoadTasks();
            numNoSaleDay = new NumericUpDown { Minimum = 1, Maximum = 365, Value = 30, Width = 60 };
            numCreateDay = new NumericUpDown { Minimum = 0, Maximum = 365, Value = 30, Width = 60 };
            Button btnCreate = new Button { Text = "创建任务", AutoSize = true };
            btnCreate.Click += btnCreate_Click;
            panelTop.Controls.AddRange(new Control[] { new Label { Text = "店铺：", AutoSize = true }, cmbShop, new Label { Text = "无销量天数：", AutoSize = true }, numNoSaleDay,
                new Label { Text = "发布超过天数：", AutoSize = true }, numCreateDay, btnCreate });
            dgvTask = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            dgvTask.Columns.Add("colTaskName", "任务名称");
            dgvTask.Columns.Add("colStatus", "状态");
            dgvTask.Columns.Add("colDesc", "任务描述");
            dgvTask.Columns.Add("colResult", "结果");
            dgvTask.Columns.Add("colCreateTime", "创建时间");
            this.Controls.Add(dgvTask);
            this.Controls.Add(panelTop);
            this.Shown += (s, e) => LoadTasks();
        }

        private Shop SelectedShop()
        {
            Bean bean = cmbShop.SelectedItem as Bean;
            return bean == null ? null : new ShopService().GetShopById(DataConvert.ToInt(bean.Value));
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            Shop shop = SelectedShop();
            if (shop == null)
            {
                MessageBox.Show("请选择店铺");
                return;
            }
            EldaniaSpyhCreateClearNoSaleResponse response = APIUtil.EldaniaSpyhCreateClearNoSale(new EldaniaSpyhCreateClearNoSaleRequest
            {
                NoSaleDay = (int)numNoSaleDay.Value,
                CreateDay = (int)numCreateDay.Value,
                MallId = DataConvert.ToLong(shop.ShopCode)
            });
            if (response != null && response.Success)
            {
                APIUtil.UseLog(shop.ShopCode, "创建清理无销量任务");
                MessageBox.Show("创建任务成功");
                LoadTasks();
            }
            else
            {
                MessageBox.Show("创建任务失败：" + (response != null && response.errorResponse != null ? response.errorResponse.error_msg : "无返回结果"));
            }
        }

        private void LoadTasks()
        {
            dgvTask.Rows.Clear();
            Shop shop = SelectedShop();
            if (shop == null)
            {
                return;
            }
            EldaniaSpyhGetClearNoSaleListResponse response = APIUtil.EldaniaSpyhGetClearNoSaleList(new EldaniaSpyhGetClearNoSaleListRequest
            {
                Status = 0,
                StartTime = DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd HH:mm:ss"),
                EndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                Page = 1,
                PageSize = 100,
                MallId = DataConvert.ToLong(shop.ShopCode)
            });
            if (response == null || response.Response == null || response.Response.TaskList == null)
            {
                return;
            }
            foreach (ClearNoSaleResponse task in response.Response.TaskList)
            {
                dgvTask.Rows.Add(task.TaskName, task.Status, task.TaskDescription, task.Result, task.CreateTime);
            }
        }
    }
}
