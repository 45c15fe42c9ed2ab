using CommonUtil;
using garnoro.common;
using garnoro.entity;
using garnoro.view.ItemControl;
using PDDSDK.Response;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 选择商品的SKU：列出商品的全部SKU，已选的打勾，确定后由ResultList返回勾选的SKU。
    /// </summary>
    public class ShowSpecView : CCWin.Skin_Mac
    {
        /// <summary>
        /// 勾选的SKU
        /// </summary>
        public IList<TimingSkuInfo> ResultList { get; private set; }

        public ShowSpecView(IList<PddGoodsSkus> skuList, IList<TimingSkuInfo> selected)
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            foreach (PddGoodsSkus sku in skuList)
            {
                TimingSkuInfo info = new TimingSkuInfo { SkuId = DataConvert.ToLong(sku.sku_id), Name = sku.spec };
                bool isChecked = selected != null && selected.Any(p => p.SkuId == info.SkuId);
                clbSku.Items.Add(new SkuItem(info), isChecked);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ResultList = clbSku.CheckedItems.Cast<SkuItem>().Select(p => p.Info).ToList();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 列表项：显示规格名
        /// </summary>
        private class SkuItem
        {
            public TimingSkuInfo Info { get; }

            public SkuItem(TimingSkuInfo info)
            {
                Info = info;
            }

            public override string ToString()
            {
                return string.IsNullOrEmpty(Info.Name) ? DataConvert.ToString(Info.SkuId) : Info.Name;
            }
        }

        #region 窗体设计
        private IContainer components = null;
        private CheckedListBox clbSku;
        private SxkButton btnOk;
        private SxkButton btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.clbSku = new CheckedListBox();
            this.btnOk = new SxkButton();
            this.btnCancel = new SxkButton();
            this.SuspendLayout();
            // 
            // clbSku
            // 
            this.clbSku.CheckOnClick = true;
            this.clbSku.Location = new Point(12, 40);
            this.clbSku.Name = "clbSku";
            this.clbSku.Size = new Size(360, 260);
            this.clbSku.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(200, 312);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(288, 312);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // ShowSpecView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(384, 347);
            this.Controls.Add(this.clbSku);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowSpecView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择SKU";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
