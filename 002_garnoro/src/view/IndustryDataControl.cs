using CommonControl;
using CommonUtil;
using garnoro.common;
using garnoro.service;
using garnoro.view.ItemControl;
using Newtonsoft.Json.Linq;
using PDDSDK.BigData;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 行业数据页：按行业和数据类型查询大盘数据（IndustryDataService.GetBigData），以表格显示。
    /// The data arrives as JSON whose shape depends on the type, so a list of objects is shown one
    /// row per object and an object one row per field.
    /// </summary>
    public class IndustryDataControl : UserControl
    {
        private IndustryDataService _industryDataService;
        private IndustryDataService IndustryDataService
        {
            get
            {
                if (_industryDataService == null)
                {
                    _industryDataService = new IndustryDataService();
                }
                return _industryDataService;
            }
        }

        public IndustryDataControl()
        {
            InitializeComponent();
        }

        private void IndustryDataControl_Load(object sender, EventArgs e)
        {
            cmbCategory.DrawPanel(IndustryDataService.GetCategory());
            cmbCategory.SelectedIndex = 0;
            IList<Bean> types = new List<Bean>();
            foreach (BigDataTypeEnum type in Enum.GetValues(typeof(BigDataTypeEnum)))
            {
                DescriptionAttribute description = typeof(BigDataTypeEnum).GetField(type.ToString()).GetCustomAttribute<DescriptionAttribute>();
                if (description != null)
                {
                    types.Add(new Bean(description.Description, ((int)type).ToString()));
                }
            }
            cmbType.DrawPanel(types);
            cmbType.SelectedIndex = 0;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            string updateTime;
            string data = IndustryDataService.GetBigData(DataConvert.ToInt(cmbCategory.SelectedValue), DataConvert.ToInt(cmbType.SelectedValue), out updateTime);
            dgvData.Columns.Clear();
            dgvData.Rows.Clear();
            if (string.IsNullOrEmpty(data))
            {
                lblUpdateTime.Text = "暂无数据";
                return;
            }
            lblUpdateTime.Text = "数据日期：" + updateTime;
            JToken token = JToken.Parse(data);
            JArray list = token as JArray;
            if (list != null && list.All(p => p is JObject))
            {
                foreach (JObject item in list)
                {
                    foreach (JProperty property in item.Properties())
                    {
                        if (!dgvData.Columns.Contains(property.Name))
                        {
                            dgvData.Columns.Add(property.Name, property.Name);
                        }
                    }
                }
                foreach (JObject item in list)
                {
                    DataGridViewRow row = dgvData.Rows[dgvData.Rows.Add()];
                    foreach (JProperty property in item.Properties())
                    {
                        row.Cells[property.Name].Value = ValueText(property.Value);
                    }
                }
            }
            else
            {
                dgvData.Columns.Add("colName", "项目");
                dgvData.Columns.Add("colValue", "数值");
                if (token is JObject)
                {
                    foreach (JProperty property in ((JObject)token).Properties())
                    {
                        dgvData.Rows.Add(property.Name, ValueText(property.Value));
                    }
                }
                else
                {
                    dgvData.Rows.Add("", ValueText(token));
                }
            }
        }

        private static string ValueText(JToken value)
        {
            return value is JValue ? DataConvert.ToString(((JValue)value).Value) : value.ToString(Newtonsoft.Json.Formatting.None);
        }

        private void cmb_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        #region 组件设计器生成的代码
        private IContainer components = null;
        private Panel panelTop;
        private Label lblCategory;
        private EldaniaCombox cmbCategory;
        private Label lblType;
        private EldaniaCombox cmbType;
        private SxkButton btnQuery;
        private Label lblUpdateTime;
        private DataGridView dgvData;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.panelTop = new Panel();
            this.lblCategory = new Label();
            this.cmbCategory = new EldaniaCombox(this.components);
            this.lblType = new Label();
            this.cmbType = new EldaniaCombox(this.components);
            this.btnQuery = new SxkButton();
            this.lblUpdateTime = new Label();
            this.dgvData = new DataGridView();
            this.panelTop.SuspendLayout();
            ((ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblCategory);
            this.panelTop.Controls.Add(this.cmbCategory);
            this.panelTop.Controls.Add(this.lblType);
            this.panelTop.Controls.Add(this.cmbType);
            this.panelTop.Controls.Add(this.btnQuery);
            this.panelTop.Controls.Add(this.lblUpdateTime);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(1000, 44);
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Location = new Point(12, 16);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Text = "行业：";
            // 
            // cmbCategory
            // 
            this.cmbCategory.CType = RedrawStyleTypeEnum.NormalStyle;
            this.cmbCategory.DisplayMember = "Name";
            this.cmbCategory.ValueMember = "Value";
            this.cmbCategory.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCategory.Location = new Point(56, 12);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new Size(150, 22);
            this.cmbCategory.DrawItem += new DrawItemEventHandler(this.cmb_DrawItem);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new Point(222, 16);
            this.lblType.Name = "lblType";
            this.lblType.Text = "数据：";
            // 
            // cmbType
            // 
            this.cmbType.CType = RedrawStyleTypeEnum.NormalStyle;
            this.cmbType.DisplayMember = "Name";
            this.cmbType.ValueMember = "Value";
            this.cmbType.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.Location = new Point(266, 12);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size(160, 22);
            this.cmbType.DrawItem += new DrawItemEventHandler(this.cmb_DrawItem);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new Point(442, 10);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(75, 26);
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            // 
            // lblUpdateTime
            // 
            this.lblUpdateTime.AutoSize = true;
            this.lblUpdateTime.Location = new Point(532, 16);
            this.lblUpdateTime.Name = "lblUpdateTime";
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.BackgroundColor = Color.White;
            this.dgvData.Dock = DockStyle.Fill;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            // 
            // IndustryDataControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.panelTop);
            this.Name = "IndustryDataControl";
            this.Size = new Size(1000, 600);
            this.Load += new EventHandler(this.IndustryDataControl_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
