using garnoro.common;
using garnoro.service;
using garnoro.view.ItemControl;
using System.Windows.Forms;
namespace garnoro.view
{
    partial class BatchUpdateItemPriceView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CommonControl.EldaniaCombox cmbSingle;
        private RadioButton rdoExpressionSingle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtOpeRandSingle;
        private System.Windows.Forms.TextBox txtNewPriceSingle;
        private System.Windows.Forms.RadioButton rdoNewPriceSingle;
        private System.Windows.Forms.GroupBox groupBox2;
        private CommonControl.EldaniaCombox cmbMarket;
        private RadioButton rdoExpressionMarket;
        private RadioButton rdoNewPriceMarket;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtOpeRandMarket;
        private System.Windows.Forms.TextBox txtNewPriceMarket;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private garnoro.view.ItemControl.SxkButton btnOk;
        private garnoro.view.ItemControl.SxkButton btnCancel;
        private RadioButton rdbEditPrice;
        private RadioButton rdbEditPriceByTeamPrice;
        private TextBox txbMarketAddTo;
        private Label label3;
        private Label label4;
        private TextBox txbMarketMultipliedBy;
        private TextBox txbSingleAddTo;
        private Label label5;
        private Label label6;
        private TextBox txbSingleMultipliedBy;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchUpdateItemPriceView));
            this.cmbSingle = new CommonControl.EldaniaCombox(this.components);
            this.rdoExpressionSingle = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtOpeRandSingle = new System.Windows.Forms.TextBox();
            this.txtNewPriceSingle = new System.Windows.Forms.TextBox();
            this.rdoNewPriceSingle = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbMarket = new CommonControl.EldaniaCombox(this.components);
            this.rdoExpressionMarket = new System.Windows.Forms.RadioButton();
            this.rdoNewPriceMarket = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtOpeRandMarket = new System.Windows.Forms.TextBox();
            this.txtNewPriceMarket = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOk = new garnoro.view.ItemControl.SxkButton();
            this.btnCancel = new garnoro.view.ItemControl.SxkButton();
            this.rdbEditPrice = new System.Windows.Forms.RadioButton();
            this.rdbEditPriceByTeamPrice = new System.Windows.Forms.RadioButton();
            this.txbMarketAddTo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txbMarketMultipliedBy = new System.Windows.Forms.TextBox();
            this.txbSingleAddTo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txbSingleMultipliedBy = new System.Windows.Forms.TextBox();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbSingle
            // 
            this.cmbSingle.CType = CommonControl.RedrawStyleTypeEnum.DRAWITEM;
            this.cmbSingle.DataSourceImg = null;
            this.cmbSingle.DisplayMember = "Name";
            this.cmbSingle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbSingle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSingle.Enabled = false;
            this.cmbSingle.FormattingEnabled = true;
            this.cmbSingle.itemListHeight = 0;
            this.cmbSingle.itemListWidth = 0;
            this.cmbSingle.Items.AddRange(new object[] {
            "+",
            "-",
            "*",
            "/"});
            this.cmbSingle.Location = new System.Drawing.Point(86, 64);
            this.cmbSingle.Name = "cmbSingle";
            this.cmbSingle.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbSingle.Size = new System.Drawing.Size(39, 22);
            this.cmbSingle.TabIndex = 14;
            this.cmbSingle.ValueMember = "Value";
            this.cmbSingle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbSingle_DrawItem);
            // 
            // rdoExpressionSingle
            // 
            this.rdoExpressionSingle.AutoSize = true;
            this.rdoExpressionSingle.Location = new System.Drawing.Point(9, 65);
            this.rdoExpressionSingle.Name = "rdoExpressionSingle";
            this.rdoExpressionSingle.Size = new System.Drawing.Size(71, 16);
            this.rdoExpressionSingle.TabIndex = 13;
            this.rdoExpressionSingle.Text = "使用公式";
            this.rdoExpressionSingle.UseVisualStyleBackColor = true;
            this.rdoExpressionSingle.CheckedChanged += new System.EventHandler(this.rdoExpressionSingle_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtOpeRandSingle);
            this.panel2.Controls.Add(this.txtNewPriceSingle);
            this.panel2.Controls.Add(this.cmbSingle);
            this.panel2.Controls.Add(this.rdoExpressionSingle);
            this.panel2.Controls.Add(this.rdoNewPriceSingle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(194, 109);
            this.panel2.TabIndex = 1;
            // 
            // txtOpeRandSingle
            // 
            this.txtOpeRandSingle.Location = new System.Drawing.Point(131, 63);
            this.txtOpeRandSingle.Name = "txtOpeRandSingle";
            this.txtOpeRandSingle.Size = new System.Drawing.Size(52, 21);
            this.txtOpeRandSingle.TabIndex = 17;
            // 
            // txtNewPriceSingle
            // 
            this.txtNewPriceSingle.Location = new System.Drawing.Point(83, 22);
            this.txtNewPriceSingle.Name = "txtNewPriceSingle";
            this.txtNewPriceSingle.Size = new System.Drawing.Size(100, 21);
            this.txtNewPriceSingle.TabIndex = 16;
            // 
            // rdoNewPriceSingle
            // 
            this.rdoNewPriceSingle.AutoSize = true;
            this.rdoNewPriceSingle.Checked = true;
            this.rdoNewPriceSingle.Location = new System.Drawing.Point(9, 25);
            this.rdoNewPriceSingle.Name = "rdoNewPriceSingle";
            this.rdoNewPriceSingle.Size = new System.Drawing.Size(71, 16);
            this.rdoNewPriceSingle.TabIndex = 11;
            this.rdoNewPriceSingle.TabStop = true;
            this.rdoNewPriceSingle.Text = "新的价格";
            this.rdoNewPriceSingle.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Location = new System.Drawing.Point(47, 72);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 129);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "单买价";
            // 
            // cmbMarket
            // 
            this.cmbMarket.CType = CommonControl.RedrawStyleTypeEnum.DRAWITEM;
            this.cmbMarket.DataSourceImg = null;
            this.cmbMarket.DisplayMember = "Name";
            this.cmbMarket.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbMarket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarket.Enabled = false;
            this.cmbMarket.FormattingEnabled = true;
            this.cmbMarket.itemListHeight = 0;
            this.cmbMarket.itemListWidth = 0;
            this.cmbMarket.Items.AddRange(new object[] {
            "+",
            "-",
            "*",
            "/"});
            this.cmbMarket.Location = new System.Drawing.Point(86, 64);
            this.cmbMarket.Name = "cmbMarket";
            this.cmbMarket.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbMarket.Size = new System.Drawing.Size(39, 22);
            this.cmbMarket.TabIndex = 14;
            this.cmbMarket.ValueMember = "Value";
            this.cmbMarket.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMarket_DrawItem);
            // 
            // rdoExpressionMarket
            // 
            this.rdoExpressionMarket.AutoSize = true;
            this.rdoExpressionMarket.Location = new System.Drawing.Point(9, 65);
            this.rdoExpressionMarket.Name = "rdoExpressionMarket";
            this.rdoExpressionMarket.Size = new System.Drawing.Size(71, 16);
            this.rdoExpressionMarket.TabIndex = 13;
            this.rdoExpressionMarket.Text = "使用公式";
            this.rdoExpressionMarket.UseVisualStyleBackColor = true;
            this.rdoExpressionMarket.CheckedChanged += new System.EventHandler(this.rdoExpressionMarket_CheckedChanged);
            // 
            // rdoNewPriceMarket
            // 
            this.rdoNewPriceMarket.AutoSize = true;
            this.rdoNewPriceMarket.Checked = true;
            this.rdoNewPriceMarket.Location = new System.Drawing.Point(9, 25);
            this.rdoNewPriceMarket.Name = "rdoNewPriceMarket";
            this.rdoNewPriceMarket.Size = new System.Drawing.Size(71, 16);
            this.rdoNewPriceMarket.TabIndex = 11;
            this.rdoNewPriceMarket.TabStop = true;
            this.rdoNewPriceMarket.Text = "新的价格";
            this.rdoNewPriceMarket.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtOpeRandMarket);
            this.panel1.Controls.Add(this.txtNewPriceMarket);
            this.panel1.Controls.Add(this.cmbMarket);
            this.panel1.Controls.Add(this.rdoExpressionMarket);
            this.panel1.Controls.Add(this.rdoNewPriceMarket);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(194, 109);
            this.panel1.TabIndex = 1;
            // 
            // txtOpeRandMarket
            // 
            this.txtOpeRandMarket.Location = new System.Drawing.Point(132, 64);
            this.txtOpeRandMarket.Name = "txtOpeRandMarket";
            this.txtOpeRandMarket.Size = new System.Drawing.Size(52, 21);
            this.txtOpeRandMarket.TabIndex = 16;
            // 
            // txtNewPriceMarket
            // 
            this.txtNewPriceMarket.Location = new System.Drawing.Point(82, 23);
            this.txtNewPriceMarket.Name = "txtNewPriceMarket";
            this.txtNewPriceMarket.Size = new System.Drawing.Size(100, 21);
            this.txtNewPriceMarket.TabIndex = 15;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Location = new System.Drawing.Point(378, 72);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 129);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "市场价";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(14, 278);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(479, 12);
            this.label1.TabIndex = 60;
            this.label1.Text = "注意:拼多多官方通告，所有软件需配合整改！加价幅度不超过原商品所在平台价格的8%。";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(14, 297);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(185, 12);
            this.label2.TabIndex = 61;
            this.label2.Text = "加价超过8%的商品自动设置加价8%";
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(462, 322);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 72;
            this.btnOk.Tag = 0;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(550, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 73;
            this.btnCancel.Tag = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // rdbEditPrice
            // 
            this.rdbEditPrice.AutoSize = true;
            this.rdbEditPrice.Checked = true;
            this.rdbEditPrice.Location = new System.Drawing.Point(16, 48);
            this.rdbEditPrice.Name = "rdbEditPrice";
            this.rdbEditPrice.Size = new System.Drawing.Size(71, 16);
            this.rdbEditPrice.TabIndex = 74;
            this.rdbEditPrice.TabStop = true;
            this.rdbEditPrice.Text = "常规改价";
            this.rdbEditPrice.UseVisualStyleBackColor = true;
            // 
            // rdbEditPriceByTeamPrice
            // 
            this.rdbEditPriceByTeamPrice.AutoSize = true;
            this.rdbEditPriceByTeamPrice.Location = new System.Drawing.Point(16, 207);
            this.rdbEditPriceByTeamPrice.Name = "rdbEditPriceByTeamPrice";
            this.rdbEditPriceByTeamPrice.Size = new System.Drawing.Size(95, 16);
            this.rdbEditPriceByTeamPrice.TabIndex = 75;
            this.rdbEditPriceByTeamPrice.Text = "按团购价改价";
            this.rdbEditPriceByTeamPrice.UseVisualStyleBackColor = true;
            // 
            // txbMarketAddTo
            // 
            this.txbMarketAddTo.Location = new System.Drawing.Point(543, 243);
            this.txbMarketAddTo.Name = "txbMarketAddTo";
            this.txbMarketAddTo.Size = new System.Drawing.Size(35, 21);
            this.txbMarketAddTo.TabIndex = 83;
            this.txbMarketAddTo.Text = "10";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(520, 246);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 82;
            this.label3.Text = "加";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(354, 246);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 12);
            this.label4.TabIndex = 81;
            this.label4.Text = "市场价格=团购价格乘";
            // 
            // txbMarketMultipliedBy
            // 
            this.txbMarketMultipliedBy.Location = new System.Drawing.Point(479, 243);
            this.txbMarketMultipliedBy.Name = "txbMarketMultipliedBy";
            this.txbMarketMultipliedBy.Size = new System.Drawing.Size(35, 21);
            this.txbMarketMultipliedBy.TabIndex = 80;
            this.txbMarketMultipliedBy.Text = "1";
            // 
            // txbSingleAddTo
            // 
            this.txbSingleAddTo.Location = new System.Drawing.Point(212, 243);
            this.txbSingleAddTo.Name = "txbSingleAddTo";
            this.txbSingleAddTo.Size = new System.Drawing.Size(35, 21);
            this.txbSingleAddTo.TabIndex = 79;
            this.txbSingleAddTo.Text = "1";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(189, 246);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 78;
            this.label5.Text = "加";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(23, 246);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(119, 12);
            this.label6.TabIndex = 77;
            this.label6.Text = "单买价格=团购价格乘";
            // 
            // txbSingleMultipliedBy
            // 
            this.txbSingleMultipliedBy.Location = new System.Drawing.Point(148, 243);
            this.txbSingleMultipliedBy.Name = "txbSingleMultipliedBy";
            this.txbSingleMultipliedBy.Size = new System.Drawing.Size(35, 21);
            this.txbSingleMultipliedBy.TabIndex = 76;
            this.txbSingleMultipliedBy.Text = "1";
            // 
            // BatchUpdateItemPriceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(664, 364);
            this.Controls.Add(this.txbMarketAddTo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txbMarketMultipliedBy);
            this.Controls.Add(this.txbSingleAddTo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txbSingleMultipliedBy);
            this.Controls.Add(this.rdbEditPriceByTeamPrice);
            this.Controls.Add(this.rdbEditPrice);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchUpdateItemPriceView";
            this.Text = "批量修改商品价格";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
