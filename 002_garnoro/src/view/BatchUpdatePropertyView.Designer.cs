using garnoro.view.ItemControl;
namespace garnoro.view
{
    partial class BatchUpdatePropertyView
    {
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchUpdatePropertyView));
            this.flpProperty = new System.Windows.Forms.FlowLayoutPanel();
            this.dgvSort = new System.Windows.Forms.DataGridView();
            this.CatName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.catID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnChoiceNext = new SxkButton();
            this.btnOk = new SxkButton();
            this.btnCancel = new SxkButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSort)).BeginInit();
            this.SuspendLayout();
            // 
            // flpProperty
            // 
            this.flpProperty.AutoScroll = true;
            this.flpProperty.Location = new System.Drawing.Point(12, 227);
            this.flpProperty.Name = "flpProperty";
            this.flpProperty.Size = new System.Drawing.Size(765, 294);
            this.flpProperty.TabIndex = 7;
            // 
            // dgvSort
            // 
            this.dgvSort.AllowUserToAddRows = false;
            this.dgvSort.BackgroundColor = System.Drawing.Color.White;
            this.dgvSort.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSort.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CatName,
            this.shopid,
            this.ItemNum,
            this.catID});
            this.dgvSort.GridColor = System.Drawing.SystemColors.Control;
            this.dgvSort.Location = new System.Drawing.Point(12, 63);
            this.dgvSort.MultiSelect = false;
            this.dgvSort.Name = "dgvSort";
            this.dgvSort.RowHeadersVisible = false;
            this.dgvSort.RowTemplate.Height = 23;
            this.dgvSort.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvSort.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSort.Size = new System.Drawing.Size(765, 135);
            this.dgvSort.TabIndex = 4;
            this.dgvSort.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSort_CellMouseClick);
            // 
            // CatName
            // 
            this.CatName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CatName.HeaderText = "类目名称";
            this.CatName.Name = "CatName";
            this.CatName.ReadOnly = true;
            this.CatName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // shopid
            // 
            this.shopid.HeaderText = "shopid";
            this.shopid.Name = "shopid";
            this.shopid.Visible = false;
            // 
            // ItemNum
            // 
            this.ItemNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ItemNum.HeaderText = "商品个数";
            this.ItemNum.Name = "ItemNum";
            this.ItemNum.ReadOnly = true;
            this.ItemNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // catID
            // 
            this.catID.HeaderText = "catID";
            this.catID.Name = "catID";
            this.catID.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 212);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "商品属性";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "待修改商品类目";
            // 
            // btnChoiceNext
            // 
            this.btnChoiceNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChoiceNext.BackgroundImage")));
            this.btnChoiceNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChoiceNext.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnChoiceNext.FlatAppearance.BorderSize = 0;
            this.btnChoiceNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnChoiceNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnChoiceNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChoiceNext.ForeColor = System.Drawing.Color.White;
            this.btnChoiceNext.Location = new System.Drawing.Point(475, 527);
            this.btnChoiceNext.Name = "btnChoiceNext";
            this.btnChoiceNext.Size = new System.Drawing.Size(129, 24);
            this.btnChoiceNext.TabIndex = 0;
            this.btnChoiceNext.Tag = 0;
            this.btnChoiceNext.Text = "保存并选择下一类目";
            this.btnChoiceNext.UseVisualStyleBackColor = true;
            this.btnChoiceNext.Click += new System.EventHandler(this.btnChoiceNext_Click);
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
            this.btnOk.Location = new System.Drawing.Point(616, 527);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(74, 24);
            this.btnOk.TabIndex = 76;
            this.btnOk.Tag = 0;
            this.btnOk.Text = "保存";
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
            this.btnCancel.Location = new System.Drawing.Point(703, 527);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(74, 24);
            this.btnCancel.TabIndex = 77;
            this.btnCancel.Tag = 0;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // BatchUpdatePropertyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(789, 565);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnChoiceNext);
            this.Controls.Add(this.flpProperty);
            this.Controls.Add(this.dgvSort);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchUpdatePropertyView";
            this.Text = "批量修改商品属性";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpProperty;
        private System.Windows.Forms.DataGridView dgvSort;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CatName;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn catID;
        private SxkButton btnChoiceNext;
        private SxkButton btnOk;
        private SxkButton btnCancel;
    }
}
