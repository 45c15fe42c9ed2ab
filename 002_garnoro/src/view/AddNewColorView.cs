using System;
using System.Windows.Forms;
using CommonUtil;
using PDDSDK.Response;
using garnoro.common;
using garnoro.view.ItemControl;

namespace garnoro.view
{
    /// <summary>
    /// 新增颜色规格值：可从类目给出的颜色中选，也可输入自定义颜色。
    /// 选中平台颜色时ResultBean.Value为其vid、SpecId为其spec_id；自定义时Value为"0"、SpecId为空。
    /// </summary>
    public class AddNewColorView : CCWin.Skin_Mac
    {
        public Bean ResultBean { get; private set; }

        public string SpecId { get; private set; }

        private Label label1;
        private ComboBox cmbColor;
        private SxkButton btnOk;
        private SxkButton btnCancel;

        public AddNewColorView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        /// <summary>
        /// 列出类目属性的颜色值
        /// </summary>
        public void InitView(PDDProperty property)
        {
            cmbColor.Items.Clear();
            if (property != null && property.values != null)
            {
                foreach (PropertyValue value in property.values)
                {
                    cmbColor.Items.Add(new ColorItem(value));
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string name = cmbColor.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                MessageBox.Show("请选择或输入颜色");
                return;
            }
            ColorItem selected = null;
            foreach (ColorItem item in cmbColor.Items)
            {
                if (item.Value.value == name)
                {
                    selected = item;
                    break;
                }
            }
            if (selected != null)
            {
                ResultBean = new Bean(selected.Value.value, selected.Value.vid);
                SpecId = selected.Value.spec_id;
            }
            else
            {
                ResultBean = new Bean(name, "0");
                SpecId = "";
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private class ColorItem
        {
            public PropertyValue Value { get; }

            public ColorItem(PropertyValue value)
            {
                Value = value;
            }

            public override string ToString()
            {
                return Value.value;
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.cmbColor = new ComboBox();
            this.btnOk = new SxkButton();
            this.btnCancel = new SxkButton();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 52);
            this.label1.Text = "颜色";
            this.cmbColor.Location = new System.Drawing.Point(90, 48);
            this.cmbColor.Size = new System.Drawing.Size(180, 20);
            this.cmbColor.DropDownStyle = ComboBoxStyle.DropDown;
            this.btnOk.Location = new System.Drawing.Point(100, 95);
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new System.Drawing.Point(190, 95);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(300, 140);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbColor);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "AddNewColorView";
            this.Text = "添加颜色";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
