/*
 * A small modal dialog that asks for a shop name. The name is copied to ShopName only when OK is
 * clicked, and then the dialog closes with DialogResult.OK. Callers should read ShopName only
 * after that result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    public class ShopNameView : CCWin.Skin_Mac
    {
        #region 属性
        /// <summary>
        /// 店铺名称
        /// </summary>
        public string ShopName { get; set; }
        #endregion


        #region 构造函数
        // 方法: public ShopNameView()
        ///<summary>
        ///功能：构造函数
        ///参数：
        ///返回：
        ///异常：
        ///编写时间：2019-11-14
        ///</summary>
        public ShopNameView()
        {
            // This must run first, because it creates the controls that the handler and the
            // styling below rely on.
            InitializeComponent();
            this.Icon = common.CommonData.Icon;
            this.CaptionBackColorBottom = common.CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = common.CommonData.CaptionBackColorTop;
        }
        #endregion



        #region UI事件
        // 方法: private void btnOk_Click(object sender, EventArgs e)
        ///<summary>
        ///功能：确认店铺名称
        ///参数：
        ///sender 事件发送者
        ///e 参数
        ///返回：
        ///异常：
        ///编写时间：2019-11-14
        ///</summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The text is taken as typed, with no trimming or check for an empty name.
            this.ShopName = txbShopName.Text;
            this.DialogResult = DialogResult.OK;
        }
        #endregion


        #region 窗体设计
        private IContainer components = null;
        private TextBox txbShopName;
        private ItemControl.SxkButton btnOk;

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this check keeps the call from
            // running on null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ShopNameView));
            this.txbShopName = new TextBox();
            this.btnOk = new ItemControl.SxkButton();
            this.SuspendLayout();
            // 
            // txbShopName
            // 
            this.txbShopName.Location = new Point(34, 59);
            this.txbShopName.Name = "txbShopName";
            this.txbShopName.Size = new Size(238, 21);
            this.txbShopName.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = (Image)resources.GetObject("btnOk.BackgroundImage");
            this.btnOk.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOk.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnOk.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnOk.FlatStyle = FlatStyle.Flat;
            this.btnOk.ForeColor = Color.White;
            this.btnOk.Location = new Point(121, 107);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Tag = 0;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // ShopNameView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(309, 147);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txbShopName);
            this.Name = "ShopNameView";
            this.Text = "店铺名称";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
