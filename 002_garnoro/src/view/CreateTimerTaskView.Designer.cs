namespace garnoro.view
{
    partial class CreateTimerTaskView
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateTimerTaskView));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txbTaskName = new System.Windows.Forms.TextBox();
            this.cmbShop = new CommonControl.EldaniaCombox(this.components);
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.lblTips = new System.Windows.Forms.Label();
            this.ckbPassWeekend = new System.Windows.Forms.CheckBox();
            this.lblDay = new System.Windows.Forms.Label();
            this.cmbHour = new CommonControl.EldaniaCombox(this.components);
            this.lblhour = new System.Windows.Forms.Label();
            this.cmbMinute = new CommonControl.EldaniaCombox(this.components);
            this.lblminute = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txbStock = new System.Windows.Forms.TextBox();
            this.panelStock = new System.Windows.Forms.Panel();
            this.btnOk = new garnoro.view.ItemControl.SxkButton();
            this.btnCancel = new garnoro.view.ItemControl.SxkButton();
            this.btnSetGoods = new garnoro.view.ItemControl.SxkButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelWeekDay = new System.Windows.Forms.Panel();
            this.ckbweek1 = new System.Windows.Forms.CheckBox();
            this.ckbweek2 = new System.Windows.Forms.CheckBox();
            this.ckbweek3 = new System.Windows.Forms.CheckBox();
            this.ckbweek4 = new System.Windows.Forms.CheckBox();
            this.ckbweek5 = new System.Windows.Forms.CheckBox();
            this.ckbweek6 = new System.Windows.Forms.CheckBox();
            this.ckbweek7 = new System.Windows.Forms.CheckBox();
            this.panelStock.SuspendLayout();
            this.panelWeekDay.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "任务别名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "执行店铺";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 130);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "操作类型";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 303);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "执行时间";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 372);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "选择商品";
            // 
            // txbTaskName
            // 
            this.txbTaskName.Location = new System.Drawing.Point(105, 47);
            this.txbTaskName.Name = "txbTaskName";
            this.txbTaskName.Size = new System.Drawing.Size(315, 21);
            this.txbTaskName.TabIndex = 5;
            // 
            // cmbShop
            // 
            this.cmbShop.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbShop.DataSourceImg = null;
            this.cmbShop.DisplayMember = "Name";
            this.cmbShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShop.FormattingEnabled = true;
            this.cmbShop.itemListHeight = 0;
            this.cmbShop.itemListWidth = 0;
            this.cmbShop.Location = new System.Drawing.Point(105, 88);
            this.cmbShop.Name = "cmbShop";
            this.cmbShop.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbShop.Size = new System.Drawing.Size(315, 22);
            this.cmbShop.TabIndex = 67;
            this.cmbShop.ValueMember = "Value";
            this.cmbShop.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbShop_DrawItem);
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.CustomFormat = "yyyy-MM-dd";
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker.Location = new System.Drawing.Point(103, 299);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.Size = new System.Drawing.Size(88, 21);
            this.dateTimePicker.TabIndex = 69;
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.Location = new System.Drawing.Point(189, 373);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(107, 12);
            this.lblTips.TabIndex = 71;
            this.lblTips.Text = "（已选择0条商品）";
            // 
            // ckbPassWeekend
            // 
            this.ckbPassWeekend.AutoSize = true;
            this.ckbPassWeekend.Location = new System.Drawing.Point(103, 332);
            this.ckbPassWeekend.Name = "ckbPassWeekend";
            this.ckbPassWeekend.Size = new System.Drawing.Size(108, 16);
            this.ckbPassWeekend.TabIndex = 98;
            this.ckbPassWeekend.Text = "周六周日不执行";
            this.ckbPassWeekend.UseVisualStyleBackColor = true;
            this.ckbPassWeekend.Visible = false;
            // 
            // lblDay
            // 
            this.lblDay.AutoSize = true;
            this.lblDay.Location = new System.Drawing.Point(194, 305);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(17, 12);
            this.lblDay.TabIndex = 99;
            this.lblDay.Text = "日";
            // 
            // cmbHour
            // 
            this.cmbHour.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbHour.DataSourceImg = null;
            this.cmbHour.DisplayMember = "Name";
            this.cmbHour.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHour.FormattingEnabled = true;
            this.cmbHour.itemListHeight = 0;
            this.cmbHour.itemListWidth = 0;
            this.cmbHour.Location = new System.Drawing.Point(214, 298);
            this.cmbHour.Name = "cmbHour";
            this.cmbHour.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbHour.Size = new System.Drawing.Size(47, 22);
            this.cmbHour.TabIndex = 100;
            this.cmbHour.ValueMember = "Value";
            this.cmbHour.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbHour_DrawItem);
            // 
            // lblhour
            // 
            this.lblhour.AutoSize = true;
            this.lblhour.Location = new System.Drawing.Point(265, 305);
            this.lblhour.Name = "lblhour";
            this.lblhour.Size = new System.Drawing.Size(17, 12);
            this.lblhour.TabIndex = 101;
            this.lblhour.Text = "时";
            // 
            // cmbMinute
            // 
            this.cmbMinute.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbMinute.DataSourceImg = null;
            this.cmbMinute.DisplayMember = "Name";
            this.cmbMinute.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMinute.FormattingEnabled = true;
            this.cmbMinute.itemListHeight = 0;
            this.cmbMinute.itemListWidth = 0;
            this.cmbMinute.Location = new System.Drawing.Point(285, 297);
            this.cmbMinute.Name = "cmbMinute";
            this.cmbMinute.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbMinute.Size = new System.Drawing.Size(44, 22);
            this.cmbMinute.TabIndex = 102;
            this.cmbMinute.ValueMember = "Value";
            this.cmbMinute.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMinute_DrawItem);
            // 
            // lblminute
            // 
            this.lblminute.AutoSize = true;
            this.lblminute.Location = new System.Drawing.Point(333, 304);
            this.lblminute.Name = "lblminute";
            this.lblminute.Size = new System.Drawing.Size(17, 12);
            this.lblminute.TabIndex = 103;
            this.lblminute.Text = "分";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 104;
            this.label6.Text = "修改库存";
            // 
            // txbStock
            // 
            this.txbStock.Location = new System.Drawing.Point(78, 3);
            this.txbStock.Name = "txbStock";
            this.txbStock.Size = new System.Drawing.Size(320, 21);
            this.txbStock.TabIndex = 105;
            // 
            // panelStock
            // 
            this.panelStock.Controls.Add(this.label6);
            this.panelStock.Controls.Add(this.txbStock);
            this.panelStock.Location = new System.Drawing.Point(19, 405);
            this.panelStock.Name = "panelStock";
            this.panelStock.Size = new System.Drawing.Size(410, 25);
            this.panelStock.TabIndex = 106;
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(256, 453);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 97;
            this.btnOk.Tag = 0;
            this.btnOk.Text = "创建任务";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(355, 453);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 96;
            this.btnCancel.Tag = 0;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSetGoods
            // 
            this.btnSetGoods.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSetGoods.BackgroundImage")));
            this.btnSetGoods.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetGoods.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnSetGoods.FlatAppearance.BorderSize = 0;
            this.btnSetGoods.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSetGoods.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSetGoods.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetGoods.ForeColor = System.Drawing.Color.White;
            this.btnSetGoods.Location = new System.Drawing.Point(103, 365);
            this.btnSetGoods.Name = "btnSetGoods";
            this.btnSetGoods.Size = new System.Drawing.Size(75, 23);
            this.btnSetGoods.TabIndex = 70;
            this.btnSetGoods.Tag = 0;
            this.btnSetGoods.Text = "选择商品";
            this.btnSetGoods.UseVisualStyleBackColor = true;
            this.btnSetGoods.Click += new System.EventHandler(this.btnSetGoods_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Location = new System.Drawing.Point(106, 127);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(315, 120);
            this.flowLayoutPanel1.TabIndex = 107;
            // 
            // panelWeekDay
            // 
            this.panelWeekDay.Controls.Add(this.ckbweek7);
            this.panelWeekDay.Controls.Add(this.ckbweek6);
            this.panelWeekDay.Controls.Add(this.ckbweek5);
            this.panelWeekDay.Controls.Add(this.ckbweek4);
            this.panelWeekDay.Controls.Add(this.ckbweek3);
            this.panelWeekDay.Controls.Add(this.ckbweek2);
            this.panelWeekDay.Controls.Add(this.ckbweek1);
            this.panelWeekDay.Location = new System.Drawing.Point(105, 253);
            this.panelWeekDay.Name = "panelWeekDay";
            this.panelWeekDay.Size = new System.Drawing.Size(316, 43);
            this.panelWeekDay.TabIndex = 108;
            this.panelWeekDay.Visible = false;
            // 
            // ckbweek1
            // 
            this.ckbweek1.AutoSize = true;
            this.ckbweek1.Location = new System.Drawing.Point(3, 3);
            this.ckbweek1.Name = "ckbweek1";
            this.ckbweek1.Size = new System.Drawing.Size(60, 16);
            this.ckbweek1.TabIndex = 0;
            this.ckbweek1.Text = "每周一";
            this.ckbweek1.UseVisualStyleBackColor = true;
            // 
            // ckbweek2
            // 
            this.ckbweek2.AutoSize = true;
            this.ckbweek2.Location = new System.Drawing.Point(69, 3);
            this.ckbweek2.Name = "ckbweek2";
            this.ckbweek2.Size = new System.Drawing.Size(60, 16);
            this.ckbweek2.TabIndex = 1;
            this.ckbweek2.Text = "每周二";
            this.ckbweek2.UseVisualStyleBackColor = true;
            // 
            // ckbweek3
            // 
            this.ckbweek3.AutoSize = true;
            this.ckbweek3.Location = new System.Drawing.Point(135, 3);
            this.ckbweek3.Name = "ckbweek3";
            this.ckbweek3.Size = new System.Drawing.Size(60, 16);
            this.ckbweek3.TabIndex = 2;
            this.ckbweek3.Text = "每周三";
            this.ckbweek3.UseVisualStyleBackColor = true;
            // 
            // ckbweek4
            // 
            this.ckbweek4.AutoSize = true;
            this.ckbweek4.Location = new System.Drawing.Point(201, 3);
            this.ckbweek4.Name = "ckbweek4";
            this.ckbweek4.Size = new System.Drawing.Size(60, 16);
            this.ckbweek4.TabIndex = 3;
            this.ckbweek4.Text = "每周四";
            this.ckbweek4.UseVisualStyleBackColor = true;
            // 
            // ckbweek5
            // 
            this.ckbweek5.AutoSize = true;
            this.ckbweek5.Location = new System.Drawing.Point(3, 25);
            this.ckbweek5.Name = "ckbweek5";
            this.ckbweek5.Size = new System.Drawing.Size(60, 16);
            this.ckbweek5.TabIndex = 4;
            this.ckbweek5.Text = "每周五";
            this.ckbweek5.UseVisualStyleBackColor = true;
            // 
            // ckbweek6
            // 
            this.ckbweek6.AutoSize = true;
            this.ckbweek6.Location = new System.Drawing.Point(69, 25);
            this.ckbweek6.Name = "ckbweek6";
            this.ckbweek6.Size = new System.Drawing.Size(60, 16);
            this.ckbweek6.TabIndex = 5;
            this.ckbweek6.Text = "每周六";
            this.ckbweek6.UseVisualStyleBackColor = true;
            // 
            // ckbweek7
            // 
            this.ckbweek7.AutoSize = true;
            this.ckbweek7.Location = new System.Drawing.Point(135, 25);
            this.ckbweek7.Name = "ckbweek7";
            this.ckbweek7.Size = new System.Drawing.Size(60, 16);
            this.ckbweek7.TabIndex = 6;
            this.ckbweek7.Text = "每周日";
            this.ckbweek7.UseVisualStyleBackColor = true;
            // 
            // CreateTimerTaskView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(465, 486);
            this.Controls.Add(this.panelWeekDay);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panelStock);
            this.Controls.Add(this.lblminute);
            this.Controls.Add(this.cmbMinute);
            this.Controls.Add(this.lblhour);
            this.Controls.Add(this.cmbHour);
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.ckbPassWeekend);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.btnSetGoods);
            this.Controls.Add(this.dateTimePicker);
            this.Controls.Add(this.cmbShop);
            this.Controls.Add(this.txbTaskName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateTimerTaskView";
            this.Text = "创建任务";
            this.panelStock.ResumeLayout(false);
            this.panelStock.PerformLayout();
            this.panelWeekDay.ResumeLayout(false);
            this.panelWeekDay.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbTaskName;
        private CommonControl.EldaniaCombox cmbShop;
        private System.Windows.Forms.DateTimePicker dateTimePicker;
        private garnoro.view.ItemControl.SxkButton btnSetGoods;
        private System.Windows.Forms.Label lblTips;
        private garnoro.view.ItemControl.SxkButton btnOk;
        private garnoro.view.ItemControl.SxkButton btnCancel;
        private System.Windows.Forms.CheckBox ckbPassWeekend;
        private System.Windows.Forms.Label lblDay;
        private CommonControl.EldaniaCombox cmbHour;
        private System.Windows.Forms.Label lblhour;
        private CommonControl.EldaniaCombox cmbMinute;
        private System.Windows.Forms.Label lblminute;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbStock;
        private System.Windows.Forms.Panel panelStock;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panelWeekDay;
        private System.Windows.Forms.CheckBox ckbweek1;
        private System.Windows.Forms.CheckBox ckbweek7;
        private System.Windows.Forms.CheckBox ckbweek6;
        private System.Windows.Forms.CheckBox ckbweek5;
        private System.Windows.Forms.CheckBox ckbweek4;
        private System.Windows.Forms.CheckBox ckbweek3;
        private System.Windows.Forms.CheckBox ckbweek2;
    }
}
