/*
 * A dialog that loads one product's details from the remote API for a shop, shows its first image,
 * title and spec values grouped by spec type, and lets the user build a list of split entries.
 * InitItem must run before the dialog is shown, because it fills _item and _type_spec_dic, which
 * both the split button and the grid's edit link pass on to ItemSplitDetailView. Each grid row
 * keeps its entry in Tag. OK gathers every tagged row into ItemSplitEditEntities and closes with
 * DialogResult.OK. Cancel closes without touching that property.
 */
namespace garnoro.view
{
    using CCWin;
    using PDDSDK.Response;
    using garnoro.common;
    using garnoro.entity;
    using garnoro.service;
    using garnoro.view.ItemControl;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ItemSplitView : Skin_Mac
    {
        /// <summary>
        /// Stays null when the fetch fails or returns no SKU list; btnSplit_Click checks for this
        /// before opening the detail view.
        /// </summary>
        private PddGoodsDetailGetResponse _item;
        /// <summary>
        /// Maps each spec type (parent_name) to its distinct values, in the order they first appear
        /// across the SKUs.
        /// </summary>
        private Dictionary<string, List<PddGoodResponseSpec>> _type_spec_dic;
        private int _shop_id;
        /// <summary>
        /// Null until OK is clicked; a caller reads it after ShowDialog returns OK.
        /// </summary>
        private IList<ItemSplitEditEntity> _itemSplitEditEntities;
        private IContainer components;
        private DataGridView dgvSplitDetail;
        private DataGridViewLinkColumn colEdit;
        private DataGridViewLinkColumn colDel;
        private FlowLayoutPanel flpSplit;
        private Panel oldItemPanel;
        private SxkButton btnSplit;
        private DataGridViewTextBoxColumn colGoodsname;
        private Label label1;
        private Label label2;
        private Label labelGoodsName;
        private PictureBox picBox;
        private SxkButton btnClose;
        private TextBox txbSpec;
        private SxkButton btnOK;

        public ItemSplitView()
        {
            this.InitializeComponent();
            this.Icon = CommonData.Icon;
            base.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            base.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        public IList<ItemSplitEditEntity> ItemSplitEditEntities
        {
            get => 
                this._itemSplitEditEntities;
            set => 
                this._itemSplitEditEntities = value;
        }

        /// <summary>
        /// Fetches the product, groups the spec values of all its SKUs by type, and fills the
        /// picture, title and spec text box. If the result, its Response or its sku_list is null,
        /// nothing is set, so a later split click shows the retry message.
        /// </summary>
        public void InitItem(string goodsid, Shop shop)
        {
            this._shop_id = shop.Id;
            PddGoodsDetailGetResponse result = APIUtil.PddGoodsDetailGet(new PDDSDK.Request.PddGoodsDetailGetRequest {
                goods_id = goodsid,
                mallid = shop.ShopCode
            }, shop.Id);
            if ((result != null) && ((result.Response != null) && (result.Response.sku_list != null)))
            {
                this._item = result;
                Dictionary<string, List<PddGoodResponseSpec>> dictionary = new Dictionary<string, List<PddGoodResponseSpec>>();
                // The spec_ids already placed in the dictionary, so a value shared by several SKUs
                // is stored only once. For SKUs (Red,S) and (Red,M), the result is Color:[Red],
                // Size:[S,M].
                List<string> list = new List<string>();
                foreach (PddGoodResponseSkus skus in result.Response.sku_list)
                {
                    // SKUs without specs add nothing.
                    if (skus.spec == null)
                    {
                        continue;
                    }
                    {
                        foreach (PddGoodResponseSpec item in skus.spec)
                        {
                            if (list.Contains(item.spec_id))
                            {
                                continue;
                            }
                            if (!dictionary.ContainsKey(item.parent_name))
                            {
                                List<PddGoodResponseSpec> list4 = new List<PddGoodResponseSpec> {
                                    item
                                };
                                dictionary[item.parent_name] = list4;
                                list.Add(item.spec_id);
                                continue;
                            }
                            if (!dictionary[item.parent_name].Contains(item))
                            {
                                dictionary[item.parent_name].Add(item);
                                list.Add(item.spec_id);
                            }
                        }
                        continue;
                    }
                }
                this._type_spec_dic = dictionary;
                this.picBox.ImageLocation = result.Response.carousel_gallery_list[0];
                this.labelGoodsName.Text = result.Response.goods_name;
                // Builds one line per type, such as "Color:Red,Blue" then "Size:S,M", dropping the
                // trailing comma of each line.
                string str = "";
                foreach (string str2 in dictionary.Keys)
                {
                    str = str + str2 + ":";
                    foreach (PddGoodResponseSpec spec in dictionary[str2])
                    {
                        str = str + spec.spec_name + ",";
                    }
                    str = str.TrimEnd(new char[] { ',' }) + Environment.NewLine;
                }
                str = str.TrimEnd(new char[] { '\n' });
                this.txbSpec.Text = str;
                // The spec summary is display only.
                this.txbSpec.ReadOnly = true;
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ItemSplitView));
            this.flpSplit = new FlowLayoutPanel();
            this.oldItemPanel = new Panel();
            this.btnSplit = new SxkButton();
            this.txbSpec = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.labelGoodsName = new Label();
            this.picBox = new PictureBox();
            this.dgvSplitDetail = new DataGridView();
            this.colGoodsname = new DataGridViewTextBoxColumn();
            this.colEdit = new DataGridViewLinkColumn();
            this.colDel = new DataGridViewLinkColumn();
            this.btnClose = new SxkButton();
            this.btnOK = new SxkButton();
            this.flpSplit.SuspendLayout();
            this.oldItemPanel.SuspendLayout();
            ((ISupportInitialize) this.picBox).BeginInit();
            ((ISupportInitialize) this.dgvSplitDetail).BeginInit();
            base.SuspendLayout();
            this.flpSplit.Controls.Add(this.oldItemPanel);
            this.flpSplit.Controls.Add(this.dgvSplitDetail);
            this.flpSplit.Location = new System.Drawing.Point(13, 0x3d);
            this.flpSplit.Name = "flpSplit";
            this.flpSplit.Size = new System.Drawing.Size(0x31a, 0x1b2);
            this.flpSplit.TabIndex = 0;
            this.oldItemPanel.Controls.Add(this.btnSplit);
            this.oldItemPanel.Controls.Add(this.txbSpec);
            this.oldItemPanel.Controls.Add(this.label1);
            this.oldItemPanel.Controls.Add(this.label2);
            this.oldItemPanel.Controls.Add(this.labelGoodsName);
            this.oldItemPanel.Controls.Add(this.picBox);
            this.oldItemPanel.Location = new System.Drawing.Point(3, 3);
            this.oldItemPanel.Name = "oldItemPanel";
            this.oldItemPanel.Size = new System.Drawing.Size(780, 0x67);
            this.oldItemPanel.TabIndex = 0;
            this.btnSplit.Anchor = AnchorStyles.None;
            this.btnSplit.BackgroundImage = (Image) manager.GetObject("btnSplit.BackgroundImage");
            this.btnSplit.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSplit.FlatAppearance.BorderColor = Color.FromArgb(0x12, 150, 0xdb);
            this.btnSplit.FlatAppearance.BorderSize = 0;
            this.btnSplit.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSplit.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSplit.FlatStyle = FlatStyle.Flat;
            this.btnSplit.ForeColor = Color.White;
            this.btnSplit.Location = new System.Drawing.Point(0x2ce, 2);
            this.btnSplit.Name = "btnSplit";
            this.btnSplit.Size = new System.Drawing.Size(0x3e, 0x17);
            this.btnSplit.TabIndex = 0x44;
            this.btnSplit.Tag = 0;
            this.btnSplit.Text = "拆分商品";
            this.btnSplit.UseVisualStyleBackColor = true;
            this.btnSplit.Click += new EventHandler(this.btnSplit_Click);
            this.txbSpec.Location = new System.Drawing.Point(0xb8, 0x19);
            this.txbSpec.MaxLength = 0;
            this.txbSpec.Multiline = true;
            this.txbSpec.Name = "txbSpec";
            this.txbSpec.ScrollBars = ScrollBars.Vertical;
            this.txbSpec.Size = new System.Drawing.Size(0x251, 0x4b);
            this.txbSpec.TabIndex = 10;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0x87, 0x19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x29, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "规格：";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0x6f, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x41, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "商品标题：";
            this.labelGoodsName.AutoSize = true;
            this.labelGoodsName.Location = new System.Drawing.Point(0xb6, 4);
            this.labelGoodsName.Name = "labelGoodsName";
            this.labelGoodsName.Size = new System.Drawing.Size(0x35, 12);
            this.labelGoodsName.TabIndex = 1;
            this.labelGoodsName.Text = "商品标题";
            this.picBox.Location = new System.Drawing.Point(3, 2);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(100, 100);
            this.picBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.picBox.TabIndex = 0;
            this.picBox.TabStop = false;
            this.dgvSplitDetail.AllowUserToAddRows = false;
            this.dgvSplitDetail.AllowUserToDeleteRows = false;
            this.dgvSplitDetail.BackgroundColor = Color.White;
            this.dgvSplitDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSplitDetail.Columns.AddRange(new DataGridViewColumn[] { this.colGoodsname, this.colEdit, this.colDel });
            this.dgvSplitDetail.Location = new System.Drawing.Point(3, 0x70);
            this.dgvSplitDetail.Name = "dgvSplitDetail";
            this.dgvSplitDetail.RowHeadersVisible = false;
            this.dgvSplitDetail.RowTemplate.Height = 0x17;
            this.dgvSplitDetail.Size = new System.Drawing.Size(780, 310);
            this.dgvSplitDetail.TabIndex = 1;
            this.dgvSplitDetail.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgvSplitDetail_CellMouseDown);
            this.colGoodsname.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colGoodsname.HeaderText = "拆分商品名称";
            this.colGoodsname.Name = "colGoodsname";
            this.colGoodsname.ReadOnly = true;
            this.colEdit.HeaderText = "编辑";
            this.colEdit.Name = "colEdit";
            this.colEdit.VisitedLinkColor = Color.Blue;
            this.colEdit.Width = 60;
            this.colDel.HeaderText = "删除";
            this.colDel.Name = "colDel";
            this.colDel.VisitedLinkColor = Color.Blue;
            this.colDel.Width = 60;
            this.btnClose.BackgroundImage = (Image) manager.GetObject("btnClose.BackgroundImage");
            this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderColor = Color.FromArgb(0x12, 150, 0xdb);
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new System.Drawing.Point(0x2dc, 0x1f5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnClose.TabIndex = 0x11;
            this.btnClose.Tag = 0;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnOK.BackgroundImage = (Image) manager.GetObject("btnOK.BackgroundImage");
            this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderColor = Color.FromArgb(0x12, 150, 0xdb);
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new System.Drawing.Point(0x276, 0x1f5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnOK.TabIndex = 0x12;
            this.btnOK.Tag = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.BackColor = Color.White;
            base.ClientSize = new Size(0x33b, 0x219);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.flpSplit);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ItemSplitView";
            this.Text = "拆分";
            this.flpSplit.ResumeLayout(false);
            this.oldItemPanel.ResumeLayout(false);
            this.oldItemPanel.PerformLayout();
            ((ISupportInitialize) this.picBox).EndInit();
            ((ISupportInitialize) this.dgvSplitDetail).EndInit();
            base.ResumeLayout(false);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modally shown form.
            base.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Rebuilt from scratch on each click, in grid row order. Rows whose Tag is not an
            // entry are skipped.
            this.ItemSplitEditEntities = new List<ItemSplitEditEntity>();
            foreach (DataGridViewRow row in (IEnumerable) this.dgvSplitDetail.Rows)
            {
                ItemSplitEditEntity tag = row.Tag as ItemSplitEditEntity;
                if (tag != null)
                {
                    this.ItemSplitEditEntities.Add(tag);
                }
            }
            base.DialogResult = DialogResult.OK;
        }

        private void btnSplit_Click(object sender, EventArgs e)
        {
            if (this._item == null)
            {
                // Reached when InitItem did not store a product.
                MessageBox.Show("获取商品详情失败，请重试");
            }
            else
            {
                ItemSplitDetailView view = new ItemSplitDetailView();
                // Passing null as the last argument opens the detail view for a new entry rather
                // than an edit.
                view.InitView(this._item, this._type_spec_dic, this._shop_id, null);
                if (view.ShowDialog() == DialogResult.OK)
                {
                    ItemSplitEditEntity itemSplitEditEntity = view.ItemSplitEditEntity;
                    // Rows.Add() returns the index of the new row, which is used to fetch it.
                    DataGridViewRow row = this.dgvSplitDetail.Rows[this.dgvSplitDetail.Rows.Add()];
                    row.Cells["colGoodsname"].Value = itemSplitEditEntity.GoodsName;
                    // The Tag is the only place the entry is kept; btnOK_Click and the edit link
                    // both read it back from here.
                    row.Tag = itemSplitEditEntity;
                    row.Cells["colEdit"].Value = "编辑";
                    row.Cells["colDel"].Value = "删除";
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handles left clicks on the edit and delete link cells. Header clicks give index -1, and
        /// the first check excludes them.
        /// </summary>
        private void dgvSplitDetail_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (this.dgvSplitDetail.Columns[e.ColumnIndex].Name == "colEdit")
                    {
                        ItemSplitEditEntity tag = this.dgvSplitDetail.Rows[e.RowIndex].Tag as ItemSplitEditEntity;
                        if (tag != null)
                        {
                            ItemSplitDetailView view = new ItemSplitDetailView();
                            // Passing the row's current entry lets the detail view start from it.
                            // On OK the returned entry replaces both the name cell and the Tag,
                            // and on cancel the row is left as it was.
                            view.InitView(this._item, this._type_spec_dic, this._shop_id, tag);
                            if (view.ShowDialog() == DialogResult.OK)
                            {
                                tag = view.ItemSplitEditEntity;
                                DataGridViewRow row = this.dgvSplitDetail.Rows[e.RowIndex];
                                row.Cells["colGoodsname"].Value = tag.GoodsName;
                                row.Tag = tag;
                            }
                        }
                    }
                    else if (this.dgvSplitDetail.Columns[e.ColumnIndex].Name == "colDel")
                    {
                        // Removes the row at once with no confirmation, so its entry is no longer
                        // collected when OK is clicked.
                        this.dgvSplitDetail.Rows.RemoveAt(e.RowIndex);
                    }
                }
            }
        }
    }
}
