using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUtil;
using garnoro.common;
using garnoro.view.ItemControl;

namespace garnoro.view
{
    /// <summary>
    /// 选择多规格：勾选几个已选规格值，确定后作为一个组合筛选项返回。
    /// ResultValue为以逗号连接的规格值id（编辑页按逗号拆开匹配SKU行），ResultName为规格值名称。
    /// </summary>
    public class SelectSpecView : CCWin.Skin_Mac
    {
        public string ResultValue { get; private set; }

        public string ResultName { get; private set; }

        private FlowLayoutPanel flpSpec;
        private SxkButton btnOk;
        private SxkButton btnCancel;

        public SelectSpecView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        /// <summary>
        /// 列出规格值；值为"0"的"全部规格"和已是组合的项不列出
        /// </summary>
        public void InitPanel(IList<Bean> list)
        {
            flpSpec.Controls.Clear();
            foreach (Bean bean in list)
            {
                if (bean == null || bean.Value == "0" || bean.Value.Contains(","))
                {
                    continue;
                }
                flpSpec.Controls.Add(new CheckBox { AutoSize = true, Text = bean.Name, Tag = bean });
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            List<string> values = new List<string>();
            List<string> names = new List<string>();
            foreach (Control control in flpSpec.Controls)
            {
                CheckBox ckb = control as CheckBox;
                if (ckb != null && ckb.Checked)
                {
                    Bean bean = ckb.Tag as Bean;
                    values.Add(bean.Value);
                    names.Add(bean.Name);
                }
            }
            ResultValue = string.Join(",", values);
            ResultName = string.Join("+", names);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.flpSpec = new FlowLayoutPanel();
            this.btnOk = new SxkButton();
            this.btnCancel = new SxkButton();
            this.SuspendLayout();
            this.flpSpec.AutoScroll = true;
            this.flpSpec.Location = new System.Drawing.Point(12, 40);
            this.flpSpec.Size = new System.Drawing.Size(476, 200);
            this.btnOk.Location = new System.Drawing.Point(320, 250);
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new System.Drawing.Point(410, 250);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(500, 285);
            this.Controls.Add(this.flpSpec);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "SelectSpecView";
            this.Text = "选择多规格";
            this.ResumeLayout(false);
        }
    }
}
