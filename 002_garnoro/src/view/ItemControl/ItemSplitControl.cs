/*
 * Shows one goods item: a picture loaded from a path, an editable title box, and a vertically
 * scrolling flow panel of spec groups. SetPic, SetGoodsname and SetSpec each fill one part.
 * SetSpec keeps each source spec object in its check box's Tag.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace garnoro.view.ItemControl
{
    public class ItemSplitControl : UserControl
    {
        public ItemSplitControl()
        {
            InitializeComponent();
            // Zeroing the horizontal range and hiding its bar leaves AutoScroll with vertical
            // scrolling only.
            this.flpSpec.HorizontalScroll.Maximum = 0;
            this.flpSpec.HorizontalScroll.Visible = false;
        }

        public void SetPic(string picPath)
        {
            // The image is loaded from this location and drawn with Zoom, so it keeps its aspect
            // ratio inside the 130×130 box.
            this.picBox.ImageLocation = picPath;
        }

        public void SetGoodsname(string goodsname)
        {
            this.txbGoodsname.Text = goodsname;
        }

        /// <summary>
        /// Appends to whatever the panel already holds, so calling it twice adds the groups again.
        /// Example: {"颜色":[红,蓝]} adds a 颜色 label followed by two checked boxes, 红 and 蓝.
        /// </summary>
        public void SetSpec(Dictionary<string,List<PDDSDK.Response.PddGoodResponseSpec>> specnameAndSpecDic)
        {
            foreach (string specname in specnameAndSpecDic.Keys)
            {
                Label lbl = new System.Windows.Forms.Label();
                lbl.AutoSize = false;
                // At 570 of the panel's 590 pixels, nothing fits beside the label, so each group
                // title starts its own row and its boxes wrap after it.
                lbl.Width = 570;
                lbl.Text = specname;
                this.flpSpec.Controls.Add(lbl);

                foreach (var spec in specnameAndSpecDic[specname])
                {
                    CheckBox ckb = new System.Windows.Forms.CheckBox();
                    ckb.Text = spec.spec_name;
                    ckb.Checked = true;
                    // The spec object stays on the box, so a checked box maps back to its full
                    // spec data and not just the shown name.
                    ckb.Tag = spec;
                    this.flpSpec.Controls.Add(ckb);
                }
            }
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txbGoodsname = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.flpSpec = new System.Windows.Forms.FlowLayoutPanel();
            this.picBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(146, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "商品标题";
            // 
            // txbGoodsname
            // 
            this.txbGoodsname.Location = new System.Drawing.Point(205, 11);
            this.txbGoodsname.Name = "txbGoodsname";
            this.txbGoodsname.Size = new System.Drawing.Size(588, 21);
            this.txbGoodsname.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(146, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "规格";
            // 
            // flpSpec
            // 
            this.flpSpec.AutoScroll = true;
            this.flpSpec.Location = new System.Drawing.Point(205, 47);
            this.flpSpec.Name = "flpSpec";
            this.flpSpec.Size = new System.Drawing.Size(590, 302);
            this.flpSpec.TabIndex = 4;
            // 
            // picBox
            // 
            this.picBox.Location = new System.Drawing.Point(10, 32);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(130, 130);
            this.picBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox.TabIndex = 0;
            this.picBox.TabStop = false;
            // 
            // ItemSplitControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flpSpec);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txbGoodsname);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.picBox);
            this.Name = "ItemSplitControl";
            this.Size = new System.Drawing.Size(800, 392);
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PictureBox picBox;
        private Label label1;
        private TextBox txbGoodsname;
        private Label label2;
        private FlowLayoutPanel flpSpec;
    }
}
