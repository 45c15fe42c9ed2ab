namespace garnoro.view
{
    partial class CreateTimerTaskBothView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateTimerTaskBothView));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txbTaskName = new System.Windows.Forms.TextBox();
            this.cmbShop = new CommonControl.EldaniaCombox(this.components);
            this.dateTimePickerOnsale = new System.Windows.Forms.DateTimePicker();
            this.lblTips = new System.Windows.Forms.Label();
            this.ckbPassWeekend = new System.Windows.Forms.CheckBox();
            this.lblDay = new System.Windows.Forms.Label();
            this.cmbHourOnsale = new CommonControl.EldaniaCombox(this.components);
            this.lblhour = new System.Windows.Forms.Label();
            this.cmbMinuteOnsale = new CommonControl.EldaniaCombox(this.components);
            this.lblminute = new System.Windows.Forms.Label();
            this.rdbOnce = new System.Windows.Forms.RadioButton();
            this.rdbEveryday = new System.Windows.Forms.RadioButton();
            this.rdbEveryweek = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbMinuteOffsale = new CommonControl.EldaniaCombox(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.cmbHourOffsale = new CommonControl.EldaniaCombox(this.components);
            this.lblDay0 = new System.Windows.Forms.Label();
            this.dateTimePickerOffsale = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.ckbOnsale = new System.Windows.Forms.CheckBox();
            this.ckbOffsale = new System.Windows.Forms.CheckBox();
            this.btnOk = new garnoro.view.ItemControl.SxkButton();
            this.btnCancel = new garnoro.view.ItemControl.SxkButton();
            this.btnSetGoods = new garnoro.view.ItemControl.SxkButton();
            this.rdbCustomWeekDay = new System.Windows.Forms.RadioButton();
            this.panelWeekDayOnsale = new System.Windows.Forms.Panel();
            this.ckbOnsaleWeek7 = new System.Windows.Forms.CheckBox();
            this.ckbOnsaleWeek6 = new System.Windows.Forms.CheckBox();
            this.ckbOnsaleWeek5 = new System.Windows.Forms.CheckBox();
            this.ckbOnsaleWeek4 = new System.Windows.Forms.CheckBox();
            this.ckbOnsaleWeek3 = new System.Windows.Forms.CheckBox();
            this.ckbOnsaleWeek2 = new System.Windows.Forms.CheckBox();
            this.ckbOnsaleWeek1 = new System.Windows.Forms.CheckBox();
            this.panelWeekDayOffsale = new System.Windows.Forms.Panel();
            this.ckbOffsaleWeek7 = new System.Windows.Forms.CheckBox();
            this.ckbOffsaleWeek6 = new System.Windows.Forms.CheckBox();
            this.ckbOffsaleWeek5 = new System.Windows.Forms.CheckBox();
            this.ckbOffsaleWeek4 = new System.Windows.Forms.CheckBox();
            this.ckbOffsaleWeek3 = new System.Windows.Forms.CheckBox();
            this.ckbOffsaleWeek2 = new System.Windows.Forms.CheckBox();
            this.ckbOffsaleWeek1 = new System.Windows.Forms.CheckBox();
            this.panelWeekDayOnsale.SuspendLayout();
            this.panelWeekDayOffsale.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "任务别名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "执行店铺";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 149);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "操作类型";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(31, 406);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "选择商品";
            // 
            // txbTaskName
            // 
            this.txbTaskName.Location = new System.Drawing.Point(105, 67);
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
            this.cmbShop.Location = new System.Drawing.Point(105, 103);
            this.cmbShop.Name = "cmbShop";
            this.cmbShop.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbShop.Size = new System.Drawing.Size(315, 22);
            this.cmbShop.TabIndex = 67;
            this.cmbShop.ValueMember = "Value";
            this.cmbShop.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbShop_DrawItem);
            // 
            // dateTimePickerOnsale
            // 
            this.dateTimePickerOnsale.CustomFormat = "yyyy-MM-dd";
            this.dateTimePickerOnsale.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerOnsale.Location = new System.Drawing.Point(103, 237);
            this.dateTimePickerOnsale.Name = "dateTimePickerOnsale";
            this.dateTimePickerOnsale.Size = new System.Drawing.Size(88, 21);
            this.dateTimePickerOnsale.TabIndex = 69;
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.Location = new System.Drawing.Point(189, 407);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(107, 12);
            this.lblTips.TabIndex = 71;
            this.lblTips.Text = "（已选择0条商品）";
            // 
            // ckbPassWeekend
            // 
            this.ckbPassWeekend.AutoSize = true;
            this.ckbPassWeekend.Location = new System.Drawing.Point(196, 172);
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
            this.lblDay.Location = new System.Drawing.Point(194, 243);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(17, 12);
            this.lblDay.TabIndex = 99;
            this.lblDay.Text = "日";
            // 
            // cmbHourOnsale
            // 
            this.cmbHourOnsale.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbHourOnsale.DataSourceImg = null;
            this.cmbHourOnsale.DisplayMember = "Name";
            this.cmbHourOnsale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbHourOnsale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHourOnsale.FormattingEnabled = true;
            this.cmbHourOnsale.itemListHeight = 0;
            this.cmbHourOnsale.itemListWidth = 0;
            this.cmbHourOnsale.Location = new System.Drawing.Point(214, 236);
            this.cmbHourOnsale.Name = "cmbHourOnsale";
            this.cmbHourOnsale.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbHourOnsale.Size = new System.Drawing.Size(47, 22);
            this.cmbHourOnsale.TabIndex = 100;
            this.cmbHourOnsale.ValueMember = "Value";
            this.cmbHourOnsale.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comSource_DrawItem);
            // 
            // lblhour
            // 
            this.lblhour.AutoSize = true;
            this.lblhour.Location = new System.Drawing.Point(265, 243);
            this.lblhour.Name = "lblhour";
            this.lblhour.Size = new System.Drawing.Size(17, 12);
            this.lblhour.TabIndex = 101;
            this.lblhour.Text = "时";
            // 
            // cmbMinuteOnsale
            // 
            this.cmbMinuteOnsale.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbMinuteOnsale.DataSourceImg = null;
            this.cmbMinuteOnsale.DisplayMember = "Name";
            this.cmbMinuteOnsale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbMinuteOnsale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMinuteOnsale.FormattingEnabled = true;
            this.cmbMinuteOnsale.itemListHeight = 0;
            this.cmbMinuteOnsale.itemListWidth = 0;
            this.cmbMinuteOnsale.Location = new System.Drawing.Point(285, 235);
            this.cmbMinuteOnsale.Name = "cmbMinuteOnsale";
            this.cmbMinuteOnsale.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbMinuteOnsale.Size = new System.Drawing.Size(44, 22);
            this.cmbMinuteOnsale.TabIndex = 102;
            this.cmbMinuteOnsale.ValueMember = "Value";
            this.cmbMinuteOnsale.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comCat_DrawItem_1);
            // 
            // lblminute
            // 
            this.lblminute.AutoSize = true;
            this.lblminute.Location = new System.Drawing.Point(333, 242);
            this.lblminute.Name = "lblminute";
            this.lblminute.Size = new System.Drawing.Size(17, 12);
            this.lblminute.TabIndex = 103;
            this.lblminute.Text = "分";
            // 
            // rdbOnce
            // 
            this.rdbOnce.AutoSize = true;
            this.rdbOnce.Checked = true;
            this.rdbOnce.Location = new System.Drawing.Point(103, 145);
            this.rdbOnce.Name = "rdbOnce";
            this.rdbOnce.Size = new System.Drawing.Size(71, 16);
            this.rdbOnce.TabIndex = 107;
            this.rdbOnce.TabStop = true;
            this.rdbOnce.Text = "定时一次";
            this.rdbOnce.UseVisualStyleBackColor = true;
            this.rdbOnce.CheckedChanged += new System.EventHandler(this.rdbEveryday_CheckedChanged);
            // 
            // rdbEveryday
            // 
            this.rdbEveryday.AutoSize = true;
            this.rdbEveryday.Location = new System.Drawing.Point(103, 171);
            this.rdbEveryday.Name = "rdbEveryday";
            this.rdbEveryday.Size = new System.Drawing.Size(71, 16);
            this.rdbEveryday.TabIndex = 108;
            this.rdbEveryday.Text = "定时每天";
            this.rdbEveryday.UseVisualStyleBackColor = true;
            this.rdbEveryday.CheckedChanged += new System.EventHandler(this.rdbEveryday_CheckedChanged);
            // 
            // rdbEveryweek
            // 
            this.rdbEveryweek.AutoSize = true;
            this.rdbEveryweek.Location = new System.Drawing.Point(103, 196);
            this.rdbEveryweek.Name = "rdbEveryweek";
            this.rdbEveryweek.Size = new System.Drawing.Size(71, 16);
            this.rdbEveryweek.TabIndex = 109;
            this.rdbEveryweek.Text = "定时每周";
            this.rdbEveryweek.UseVisualStyleBackColor = true;
            this.rdbEveryweek.CheckedChanged += new System.EventHandler(this.rdbEveryday_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(333, 314);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 116;
            this.label8.Text = "分";
            // 
            // cmbMinuteOffsale
            // 
            this.cmbMinuteOffsale.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbMinuteOffsale.DataSourceImg = null;
            this.cmbMinuteOffsale.DisplayMember = "Name";
            this.cmbMinuteOffsale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbMinuteOffsale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMinuteOffsale.FormattingEnabled = true;
            this.cmbMinuteOffsale.itemListHeight = 0;
            this.cmbMinuteOffsale.itemListWidth = 0;
            this.cmbMinuteOffsale.Location = new System.Drawing.Point(285, 307);
            this.cmbMinuteOffsale.Name = "cmbMinuteOffsale";
            this.cmbMinuteOffsale.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbMinuteOffsale.Size = new System.Drawing.Size(44, 22);
            this.cmbMinuteOffsale.TabIndex = 115;
            this.cmbMinuteOffsale.ValueMember = "Value";
            this.cmbMinuteOffsale.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbMinuteOffsale_DrawItem);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(265, 315);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 114;
            this.label9.Text = "时";
            // 
            // cmbHourOffsale
            // 
            this.cmbHourOffsale.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbHourOffsale.DataSourceImg = null;
            this.cmbHourOffsale.DisplayMember = "Name";
            this.cmbHourOffsale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbHourOffsale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHourOffsale.FormattingEnabled = true;
            this.cmbHourOffsale.itemListHeight = 0;
            this.cmbHourOffsale.itemListWidth = 0;
            this.cmbHourOffsale.Location = new System.Drawing.Point(214, 308);
            this.cmbHourOffsale.Name = "cmbHourOffsale";
            this.cmbHourOffsale.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbHourOffsale.Size = new System.Drawing.Size(47, 22);
            this.cmbHourOffsale.TabIndex = 113;
            this.cmbHourOffsale.ValueMember = "Value";
            this.cmbHourOffsale.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbCatIds_DrawItem);
            // 
            // lblDay0
            // 
            this.lblDay0.AutoSize = true;
            this.lblDay0.Location = new System.Drawing.Point(194, 315);
            this.lblDay0.Name = "lblDay0";
            this.lblDay0.Size = new System.Drawing.Size(17, 12);
            this.lblDay0.TabIndex = 112;
            this.lblDay0.Text = "日";
            // 
            // dateTimePickerOffsale
            // 
            this.dateTimePickerOffsale.CustomFormat = "yyyy-MM-dd";
            this.dateTimePickerOffsale.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerOffsale.Location = new System.Drawing.Point(103, 309);
            this.dateTimePickerOffsale.Name = "dateTimePickerOffsale";
            this.dateTimePickerOffsale.Size = new System.Drawing.Size(88, 21);
            this.dateTimePickerOffsale.TabIndex = 111;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(31, 43);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(317, 12);
            this.label10.TabIndex = 117;
            this.label10.Text = "提示：任务创建成功后，将会自动分为上架任务和下架任务";
            // 
            // ckbOnsale
            // 
            this.ckbOnsale.AutoSize = true;
            this.ckbOnsale.Checked = true;
            this.ckbOnsale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbOnsale.Location = new System.Drawing.Point(25, 239);
            this.ckbOnsale.Name = "ckbOnsale";
            this.ckbOnsale.Size = new System.Drawing.Size(72, 16);
            this.ckbOnsale.TabIndex = 118;
            this.ckbOnsale.Text = "上架时间";
            this.ckbOnsale.UseVisualStyleBackColor = true;
            // 
            // ckbOffsale
            // 
            this.ckbOffsale.AutoSize = true;
            this.ckbOffsale.Checked = true;
            this.ckbOffsale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbOffsale.Location = new System.Drawing.Point(25, 310);
            this.ckbOffsale.Name = "ckbOffsale";
            this.ckbOffsale.Size = new System.Drawing.Size(72, 16);
            this.ckbOffsale.TabIndex = 119;
            this.ckbOffsale.Text = "下架时间";
            this.ckbOffsale.UseVisualStyleBackColor = true;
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
            this.btnOk.Location = new System.Drawing.Point(256, 445);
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
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(355, 445);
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
            this.btnSetGoods.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnSetGoods.FlatAppearance.BorderSize = 0;
            this.btnSetGoods.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSetGoods.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSetGoods.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetGoods.ForeColor = System.Drawing.Color.White;
            this.btnSetGoods.Location = new System.Drawing.Point(103, 399);
            this.btnSetGoods.Name = "btnSetGoods";
            this.btnSetGoods.Size = new System.Drawing.Size(75, 23);
            this.btnSetGoods.TabIndex = 70;
            this.btnSetGoods.Tag = 0;
            this.btnSetGoods.Text = "选择商品";
            this.btnSetGoods.UseVisualStyleBackColor = true;
            this.btnSetGoods.Click += new System.EventHandler(this.btnSetGoods_Click);
            // 
            // rdbCustomWeekDay
            // 
            this.rdbCustomWeekDay.AutoSize = true;
            this.rdbCustomWeekDay.Location = new System.Drawing.Point(103, 218);
            this.rdbCustomWeekDay.Name = "rdbCustomWeekDay";
            this.rdbCustomWeekDay.Size = new System.Drawing.Size(59, 16);
            this.rdbCustomWeekDay.TabIndex = 120;
            this.rdbCustomWeekDay.Text = "自定义";
            this.rdbCustomWeekDay.UseVisualStyleBackColor = true;
            // 
            // panelWeekDayOnsale
            // 
            this.panelWeekDayOnsale.Controls.Add(this.ckbOnsaleWeek7);
            this.panelWeekDayOnsale.Controls.Add(this.ckbOnsaleWeek6);
            this.panelWeekDayOnsale.Controls.Add(this.ckbOnsaleWeek5);
            this.panelWeekDayOnsale.Controls.Add(this.ckbOnsaleWeek4);
            this.panelWeekDayOnsale.Controls.Add(this.ckbOnsaleWeek3);
            this.panelWeekDayOnsale.Controls.Add(this.ckbOnsaleWeek2);
            this.panelWeekDayOnsale.Controls.Add(this.ckbOnsaleWeek1);
            this.panelWeekDayOnsale.Location = new System.Drawing.Point(49, 259);
            this.panelWeekDayOnsale.Name = "panelWeekDayOnsale";
            this.panelWeekDayOnsale.Size = new System.Drawing.Size(316, 43);
            this.panelWeekDayOnsale.TabIndex = 121;
            this.panelWeekDayOnsale.Visible = false;
            // 
            // ckbOnsaleWeek7
            // 
            this.ckbOnsaleWeek7.AutoSize = true;
            this.ckbOnsaleWeek7.Location = new System.Drawing.Point(135, 25);
            this.ckbOnsaleWeek7.Name = "ckbOnsaleWeek7";
            this.ckbOnsaleWeek7.Size = new System.Drawing.Size(60, 16);
            this.ckbOnsaleWeek7.TabIndex = 6;
            this.ckbOnsaleWeek7.Text = "每周日";
            this.ckbOnsaleWeek7.UseVisualStyleBackColor = true;
            // 
            // ckbOnsaleWeek6
            // 
            this.ckbOnsaleWeek6.AutoSize = true;
            this.ckbOnsaleWeek6.Location = new System.Drawing.Point(69, 25);
            this.ckbOnsaleWeek6.Name = "ckbOnsaleWeek6";
            this.ckbOnsaleWeek6.Size = new System.Drawing.Size(60, 16);
            this.ckbOnsaleWeek6.TabIndex = 5;
            this.ckbOnsaleWeek6.Text = "每周六";
            this.ckbOnsaleWeek6.UseVisualStyleBackColor = true;
            // 
            // ckbOnsaleWeek5
            // 
            this.ckbOnsaleWeek5.AutoSize = true;
            this.ckbOnsaleWeek5.Location = new System.Drawing.Point(3, 25);
            this.ckbOnsaleWeek5.Name = "ckbOnsaleWeek5";
            this.ckbOnsaleWeek5.Size = new System.Drawing.Size(60, 16);
            this.ckbOnsaleWeek5.TabIndex = 4;
            this.ckbOnsaleWeek5.Text = "每周五";
            this.ckbOnsaleWeek5.UseVisualStyleBackColor = true;
            // 
            // ckbOnsaleWeek4
            // 
            this.ckbOnsaleWeek4.AutoSize = true;
            this.ckbOnsaleWeek4.Location = new System.Drawing.Point(201, 3);
            this.ckbOnsaleWeek4.Name = "ckbOnsaleWeek4";
            this.ckbOnsaleWeek4.Size = new System.Drawing.Size(60, 16);
            this.ckbOnsaleWeek4.TabIndex = 3;
            this.ckbOnsaleWeek4.Text = "每周四";
            this.ckbOnsaleWeek4.UseVisualStyleBackColor = true;
            // 
            // ckbOnsaleWeek3
            // 
            this.ckbOnsaleWeek3.AutoSize = true;
            this.ckbOnsaleWeek3.Location = new System.Drawing.Point(135, 3);
            this.ckbOnsaleWeek3.Name = "ckbOnsaleWeek3";
            this.ckbOnsaleWeek3.Size = new System.Drawing.Size(60, 16);
            this.ckbOnsaleWeek3.TabIndex = 2;
            this.ckbOnsaleWeek3.Text = "每周三";
            this.ckbOnsaleWeek3.UseVisualStyleBackColor = true;
            // 
            // ckbOnsaleWeek2
            // 
            this.ckbOnsaleWeek2.AutoSize = true;
            this.ckbOnsaleWeek2.Location = new System.Drawing.Point(69, 3);
            this.ckbOnsaleWeek2.Name = "ckbOnsaleWeek2";
            this.ckbOnsaleWeek2.Size = new System.Drawing.Size(60, 16);
            this.ckbOnsaleWeek2.TabIndex = 1;
            this.ckbOnsaleWeek2.Text = "每周二";
            this.ckbOnsaleWeek2.UseVisualStyleBackColor = true;
            // 
            // ckbOnsaleWeek1
            // 
            this.ckbOnsaleWeek1.AutoSize = true;
            this.ckbOnsaleWeek1.Location = new System.Drawing.Point(3, 3);
            this.ckbOnsaleWeek1.Name = "ckbOnsaleWeek1";
            this.ckbOnsaleWeek1.Size = new System.Drawing.Size(60, 16);
            this.ckbOnsaleWeek1.TabIndex = 0;
            this.ckbOnsaleWeek1.Text = "每周一";
            this.ckbOnsaleWeek1.UseVisualStyleBackColor = true;
            // 
            // panelWeekDayOffsale
            // 
            this.panelWeekDayOffsale.Controls.Add(this.ckbOffsaleWeek7);
            this.panelWeekDayOffsale.Controls.Add(this.ckbOffsaleWeek6);
            this.panelWeekDayOffsale.Controls.Add(this.ckbOffsaleWeek5);
            this.panelWeekDayOffsale.Controls.Add(this.ckbOffsaleWeek4);
            this.panelWeekDayOffsale.Controls.Add(this.ckbOffsaleWeek3);
            this.panelWeekDayOffsale.Controls.Add(this.ckbOffsaleWeek2);
            this.panelWeekDayOffsale.Controls.Add(this.ckbOffsaleWeek1);
            this.panelWeekDayOffsale.Location = new System.Drawing.Point(49, 332);
            this.panelWeekDayOffsale.Name = "panelWeekDayOffsale";
            this.panelWeekDayOffsale.Size = new System.Drawing.Size(316, 43);
            this.panelWeekDayOffsale.TabIndex = 122;
            this.panelWeekDayOffsale.Visible = false;
            // 
            // ckbOffsaleWeek7
            // 
            this.ckbOffsaleWeek7.AutoSize = true;
            this.ckbOffsaleWeek7.Location = new System.Drawing.Point(135, 25);
            this.ckbOffsaleWeek7.Name = "ckbOffsaleWeek7";
            this.ckbOffsaleWeek7.Size = new System.Drawing.Size(60, 16);
            this.ckbOffsaleWeek7.TabIndex = 6;
            this.ckbOffsaleWeek7.Text = "每周日";
            this.ckbOffsaleWeek7.UseVisualStyleBackColor = true;
            // 
            // ckbOffsaleWeek6
            // 
            this.ckbOffsaleWeek6.AutoSize = true;
            this.ckbOffsaleWeek6.Location = new System.Drawing.Point(69, 25);
            this.ckbOffsaleWeek6.Name = "ckbOffsaleWeek6";
            this.ckbOffsaleWeek6.Size = new System.Drawing.Size(60, 16);
            this.ckbOffsaleWeek6.TabIndex = 5;
            this.ckbOffsaleWeek6.Text = "每周六";
            this.ckbOffsaleWeek6.UseVisualStyleBackColor = true;
            // 
            // ckbOffsaleWeek5
            // 
            this.ckbOffsaleWeek5.AutoSize = true;
            this.ckbOffsaleWeek5.Location = new System.Drawing.Point(3, 25);
            this.ckbOffsaleWeek5.Name = "ckbOffsaleWeek5";
            this.ckbOffsaleWeek5.Size = new System.Drawing.Size(60, 16);
            this.ckbOffsaleWeek5.TabIndex = 4;
            this.ckbOffsaleWeek5.Text = "每周五";
            this.ckbOffsaleWeek5.UseVisualStyleBackColor = true;
            // 
            // ckbOffsaleWeek4
            // 
            this.ckbOffsaleWeek4.AutoSize = true;
            this.ckbOffsaleWeek4.Location = new System.Drawing.Point(201, 3);
            this.ckbOffsaleWeek4.Name = "ckbOffsaleWeek4";
            this.ckbOffsaleWeek4.Size = new System.Drawing.Size(60, 16);
            this.ckbOffsaleWeek4.TabIndex = 3;
            this.ckbOffsaleWeek4.Text = "每周四";
            this.ckbOffsaleWeek4.UseVisualStyleBackColor = true;
            // 
            // ckbOffsaleWeek3
            // 
            this.ckbOffsaleWeek3.AutoSize = true;
            this.ckbOffsaleWeek3.Location = new System.Drawing.Point(135, 3);
            this.ckbOffsaleWeek3.Name = "ckbOffsaleWeek3";
            this.ckbOffsaleWeek3.Size = new System.Drawing.Size(60, 16);
            this.ckbOffsaleWeek3.TabIndex = 2;
            this.ckbOffsaleWeek3.Text = "每周三";
            this.ckbOffsaleWeek3.UseVisualStyleBackColor = true;
            // 
            // ckbOffsaleWeek2
            // 
            this.ckbOffsaleWeek2.AutoSize = true;
            this.ckbOffsaleWeek2.Location = new System.Drawing.Point(69, 3);
            this.ckbOffsaleWeek2.Name = "ckbOffsaleWeek2";
            this.ckbOffsaleWeek2.Size = new System.Drawing.Size(60, 16);
            this.ckbOffsaleWeek2.TabIndex = 1;
            this.ckbOffsaleWeek2.Text = "每周二";
            this.ckbOffsaleWeek2.UseVisualStyleBackColor = true;
            // 
            // ckbOffsaleWeek1
            // 
            this.ckbOffsaleWeek1.AutoSize = true;
            this.ckbOffsaleWeek1.Location = new System.Drawing.Point(3, 3);
            this.ckbOffsaleWeek1.Name = "ckbOffsaleWeek1";
            this.ckbOffsaleWeek1.Size = new System.Drawing.Size(60, 16);
            this.ckbOffsaleWeek1.TabIndex = 0;
            this.ckbOffsaleWeek1.Text = "每周一";
            this.ckbOffsaleWeek1.UseVisualStyleBackColor = true;
            // 
            // CreateTimerTaskBothView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(462, 476);
            this.Controls.Add(this.panelWeekDayOffsale);
            this.Controls.Add(this.panelWeekDayOnsale);
            this.Controls.Add(this.rdbCustomWeekDay);
            this.Controls.Add(this.ckbOffsale);
            this.Controls.Add(this.ckbOnsale);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cmbMinuteOffsale);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbHourOffsale);
            this.Controls.Add(this.lblDay0);
            this.Controls.Add(this.dateTimePickerOffsale);
            this.Controls.Add(this.rdbEveryweek);
            this.Controls.Add(this.rdbEveryday);
            this.Controls.Add(this.rdbOnce);
            this.Controls.Add(this.lblminute);
            this.Controls.Add(this.cmbMinuteOnsale);
            this.Controls.Add(this.lblhour);
            this.Controls.Add(this.cmbHourOnsale);
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.ckbPassWeekend);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.btnSetGoods);
            this.Controls.Add(this.dateTimePickerOnsale);
            this.Controls.Add(this.cmbShop);
            this.Controls.Add(this.txbTaskName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateTimerTaskBothView";
            this.Text = "创建任务";
            this.panelWeekDayOnsale.ResumeLayout(false);
            this.panelWeekDayOnsale.PerformLayout();
            this.panelWeekDayOffsale.ResumeLayout(false);
            this.panelWeekDayOffsale.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbTaskName;
        private CommonControl.EldaniaCombox cmbShop;
        private System.Windows.Forms.DateTimePicker dateTimePickerOnsale;
        private garnoro.view.ItemControl.SxkButton btnSetGoods;
        private System.Windows.Forms.Label lblTips;
        private garnoro.view.ItemControl.SxkButton btnOk;
        private garnoro.view.ItemControl.SxkButton btnCancel;
        private System.Windows.Forms.CheckBox ckbPassWeekend;
        private System.Windows.Forms.Label lblDay;
        private CommonControl.EldaniaCombox cmbHourOnsale;
        private System.Windows.Forms.Label lblhour;
        private CommonControl.EldaniaCombox cmbMinuteOnsale;
        private System.Windows.Forms.Label lblminute;
        private System.Windows.Forms.RadioButton rdbOnce;
        private System.Windows.Forms.RadioButton rdbEveryday;
        private System.Windows.Forms.RadioButton rdbEveryweek;
        private System.Windows.Forms.Label label8;
        private CommonControl.EldaniaCombox cmbMinuteOffsale;
        private System.Windows.Forms.Label label9;
        private CommonControl.EldaniaCombox cmbHourOffsale;
        private System.Windows.Forms.Label lblDay0;
        private System.Windows.Forms.DateTimePicker dateTimePickerOffsale;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox ckbOnsale;
        private System.Windows.Forms.CheckBox ckbOffsale;
        private System.Windows.Forms.RadioButton rdbCustomWeekDay;
        private System.Windows.Forms.Panel panelWeekDayOnsale;
        private System.Windows.Forms.CheckBox ckbOnsaleWeek7;
        private System.Windows.Forms.CheckBox ckbOnsaleWeek6;
        private System.Windows.Forms.CheckBox ckbOnsaleWeek5;
        private System.Windows.Forms.CheckBox ckbOnsaleWeek4;
        private System.Windows.Forms.CheckBox ckbOnsaleWeek3;
        private System.Windows.Forms.CheckBox ckbOnsaleWeek2;
        private System.Windows.Forms.CheckBox ckbOnsaleWeek1;
        private System.Windows.Forms.Panel panelWeekDayOffsale;
        private System.Windows.Forms.CheckBox ckbOffsaleWeek7;
        private System.Windows.Forms.CheckBox ckbOffsaleWeek6;
        private System.Windows.Forms.CheckBox ckbOffsaleWeek5;
        private System.Windows.Forms.CheckBox ckbOffsaleWeek4;
        private System.Windows.Forms.CheckBox ckbOffsaleWeek3;
        private System.Windows.Forms.CheckBox ckbOffsaleWeek2;
        private System.Windows.Forms.CheckBox ckbOffsaleWeek1;
    }
}
