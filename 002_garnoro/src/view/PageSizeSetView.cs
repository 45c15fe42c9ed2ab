using System;
using System.Windows.Forms;
using CommonUtil;
using garnoro.common;
using garnoro.service;
using garnoro.view.ItemControl;

namespace garnoro.view
{
    /// <summary>
    /// 设置每页显示数量：确定后由PageSize返回，调用方保存到配置Setting/PageSize。
    /// </summary>
    public class PageSizeSetView : CCWin.Skin_Mac
    {
        /// <summary>
        /// 默认每页数量
        /// </summary>
        public static int BasePageSize = 100;

        /// <summary>
        /// 最小每页数量
        /// </summary>
        public static int MinPageSize = 20;

        /// <summary>
        /// 最大每页数量（商品搬家列表以MaxPageSize - 10000为上限）
        /// </summary>
        public static int MaxPageSize = 20000;

        public int PageSize { get; private set; }

        private NumericUpDown numPageSize;
        private Label label1;
        private SxkButton btnOk;
        private SxkButton btnCancel;

        public PageSizeSetView() : this("PageSize", BasePageSize, MinPageSize, MaxPageSize, 1)
        {
        }

        /// <summary>
        /// 其他列表的每页数量：configKey为调用方保存的Setting键，超出min..max时显示basePageSize
        /// </summary>
        protected PageSizeSetView(string configKey, int basePageSize, int min, int max, int increment)
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            numPageSize.Minimum = min;
            numPageSize.Maximum = max;
            numPageSize.Increment = increment;
            int size = DataConvert.ToInt(ConfigUtil.GetUserConfig("Setting", configKey));
            if (size < min || size > max)
            {
                size = basePageSize;
            }
            numPageSize.Value = size;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            PageSize = (int)numPageSize.Value;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.numPageSize = new NumericUpDown();
            this.btnOk = new SxkButton();
            this.btnCancel = new SxkButton();
            ((System.ComponentModel.ISupportInitialize)(this.numPageSize)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 52);
            this.label1.Text = "每页显示数量";
            this.numPageSize.Location = new System.Drawing.Point(120, 48);
            this.numPageSize.Size = new System.Drawing.Size(120, 21);
            this.numPageSize.Minimum = MinPageSize;
            this.numPageSize.Maximum = MaxPageSize;
            this.btnOk.Location = new System.Drawing.Point(80, 95);
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new System.Drawing.Point(170, 95);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(300, 140);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numPageSize);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "PageSizeSetView";
            this.Text = "设置每页显示数量";
            ((System.ComponentModel.ISupportInitialize)(this.numPageSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
