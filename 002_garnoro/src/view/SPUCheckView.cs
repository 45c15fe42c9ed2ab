/*
 * Shows a modal dialog for picking one SPU within a given category for a given shop. The
 * constructor stores the category id, shop id and suggested keyword. A search, from the button or
 * the quick-fill link, calls APIUtil.PddGoodsSpuSearch and refills both the result combo box and
 * spuMap. Choosing a result turns that SPU's key properties into a key_prop array and calls
 * APIUtil.PddGoodsSpuGet, keeping the reply in PddGoodsSpuGetResponse. OK records the radio choice
 * in isOnlyUserSpu and closes, after which the caller reads both properties.
 */
namespace garnoro.view
{
    using common;
    using CommonControl;
    using CommonUtil;
    using PDDSDK.Request;
    using PDDSDK.Response;
    using service;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using garnoro.view.ItemControl;

    public class SPUCheckView : CCWin.Skin_Mac
    {
        private string catid;
        private System.ComponentModel.IContainer components;
        private Label label2;
        private EldaniaCombox cmbResult;
        private Label label1;
        /// <summary>
        /// Keyed by spu_name, which is also each combo item's Value, so the selected value looks up
        /// its Spu. A repeated name keeps the last Spu returned.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, PDDSDK.Response.Spu> spuMap;
        private RadioButton rdbSetProp;
        private RadioButton rdbOnlySpu;
        /// <summary>
        /// Set only in btnOK_Click: false when rdbSetProp is checked, true otherwise.
        /// </summary>
        private bool onlyUserSpu;
        private int shopid;
        private SxkButton btnSearch;
        private SxkButton btnCancel;
        private SxkButton btnOK;
        private TextBox txbKeyWord;
        private LinkLabel linkQuickSreach;
        /// <summary>
        /// Copied into the keyword box by the quick-fill link.
        /// </summary>
        private string keyword;
        private pddGoodsSpuGetResponse pddGoodsSpuGetResponse1;
        private Label lblProperty;

        public SPUCheckView(string catid, int shopid, string keyword)
        {
            this.catid = catid;
            this.shopid = shopid;
            this.keyword = keyword;
            this.InitializeComponent();
            this.Icon = garnoro.common.CommonData.Icon;
            this.CaptionBackColorBottom = garnoro.common.CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = garnoro.common.CommonData.CaptionBackColorTop;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A keyword of only spaces is not empty here and is still searched.
            if (string.IsNullOrEmpty(this.txbKeyWord.Text))
            {
                MessageBox.Show("搜索关键词为空，请填入搜索词后进行搜索");
            }
            else
            {
                this.SearchSpu();
            }
        }
        private void SearchSpu()
        {
            PDDSDK.Request.PddGoodsSpuSearchRequest request = new PDDSDK.Request.PddGoodsSpuSearchRequest
            {
                spu_name = this.txbKeyWord.Text,
                cat_id = this.catid
            };
            PDDSDK.Response.PddGoodsSpuSearchResponse response = garnoro.service.APIUtil.PddGoodsSpuSearch(request, this.shopid);
            IList<Bean> list = new List<Bean>();
            // Rebuilt on every search so results from an earlier search can no longer be matched.
            this.spuMap = new Dictionary<string, PDDSDK.Response.Spu>();

            if (((response != null) && (response.Response != null)) && (response.Response.SpuList != null) && (response.Response.SpuList.Count > 0))
            {
                foreach (PDDSDK.Response.Spu item in response.Response.SpuList)
                {
                    this.spuMap[item.spu_name] = item;
                    Bean bean = new Bean();
                    bean.Value = item.spu_name;
                    bean.Name = item.spu_name;
                    list.Add(bean);
                }
            }
            else
            {
                // Shown when the reply, its body or its list is null or empty. Its text is not a
                // key in spuMap, so selecting it sends key_prop as "[]".
                Bean bean2 = new Bean();
                bean2.Value = "当前搜索词无标品信息";
                bean2.Name = "当前搜索词无标品信息";
                list.Add(bean2);
            }
            this.cmbResult.DrawPanel(list);
        }

        private void linkQuickSreach_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Replaces whatever the user typed and searches without the empty check the search
            // button makes.
            this.txbKeyWord.Text = this.keyword;
            this.SearchSpu();
        }

        private void cmbResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lblProperty.Text = "";
            string keyPropStr = "";
            keyPropStr += "[";
            if (this.spuMap.ContainsKey(CommonUtil.DataConvert.ToString(this.cmbResult.SelectedValue)))
            {
                PDDSDK.Response.Spu spuinfo = this.spuMap[CommonUtil.DataConvert.ToString(this.cmbResult.SelectedValue)];
                this.lblProperty.Text = "关键属性:";
                foreach (SpuKeyProp data in spuinfo.key_prop)
                {
                    this.lblProperty.Text = this.lblProperty.Text + data.value + ";";
                    // A prop with ref_pid 10, value A, vid 5 and unit g appends
                    // {"ref_pid":10,"value":"A","vid":"5","value_unit":"g"}, with ref_pid unquoted
                    // and the other fields quoted.
                    keyPropStr = keyPropStr + "{\"ref_pid\":" + data.ref_pid + ",\"value\":\"" + data.value + "\",\"vid\":\"" + data.vid + "\",\"value_unit\":\"" + data.value_unit + "\"},";
                }
                // Drops the trailing comma, so two props give "[{...},{...}]".
                keyPropStr = keyPropStr.Trim(new char[] { ',' });
                this.lblProperty.Text = this.lblProperty.Text.Trim(new char[] { ';' });
            }
            // With no matching SPU the array stays empty and the request still goes out with "[]".
            keyPropStr += "]";
            PDDSDK.Request.PddGoodsSpuGetRequest request = new PDDSDK.Request.PddGoodsSpuGetRequest();
            request.cat_id = this.catid;
            request.key_prop = keyPropStr;
            // Runs on every selection change, and each reply replaces the previous one.
            this.PddGoodsSpuGetResponse = garnoro.service.APIUtil.PddGoodsSpuGet(request, this.shopid);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.rdbSetProp.Checked)
            {
                this.isOnlyUserSpu = false;
            }
            else
            {
                this.isOnlyUserSpu = true;
            }
            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void cmbResult_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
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
        /// cmbResult is owner-drawn, so its items are painted by cmbResult_DrawItem. DisplayMember
        /// and ValueMember map Bean.Name and Bean.Value. rdbSetProp starts checked, so
        /// isOnlyUserSpu is false unless the user switches options. 0x290 by 0xd8 is 656 by 216
        /// pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(garnoro.view.SPUCheckView));
            this.label1 = new System.Windows.Forms.Label();
            this.txbKeyWord = new System.Windows.Forms.TextBox();
            this.linkQuickSreach = new System.Windows.Forms.LinkLabel();
            this.btnSearch = new garnoro.view.ItemControl.SxkButton();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbResult = new EldaniaCombox(this.components);
            this.lblProperty = new System.Windows.Forms.Label();
            this.btnCancel = new garnoro.view.ItemControl.SxkButton();
            this.btnOK = new garnoro.view.ItemControl.SxkButton();
            this.rdbSetProp = new System.Windows.Forms.RadioButton();
            this.rdbOnlySpu = new System.Windows.Forms.RadioButton();

            this.SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(7, 55);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(101, 12);
            label1.TabIndex = 0;
            label1.Text = "请输入搜索关键词";

            txbKeyWord.Location = new System.Drawing.Point(114, 52);
            txbKeyWord.Name = "txbKeyWord";
            txbKeyWord.Size = new System.Drawing.Size(378, 21);
            txbKeyWord.TabIndex = 12;

            linkQuickSreach.AutoSize = true;
            linkQuickSreach.Location = new System.Drawing.Point(498, 55);
            linkQuickSreach.Name = "linkQuickSreach";
            linkQuickSreach.Size = new System.Drawing.Size(53, 12);
            linkQuickSreach.TabIndex = 13;
            linkQuickSreach.TabStop = true;
            linkQuickSreach.Text = "智能填入";
            linkQuickSreach.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkQuickSreach_LinkClicked);

            btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            btnSearch.FlatAppearance.BorderSize = 0;
            btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSearch.ForeColor = System.Drawing.Color.White;
            btnSearch.Location = new System.Drawing.Point(557, 50);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new System.Drawing.Size(75, 23);
            btnSearch.TabIndex = 16;
            btnSearch.Tag = 0;
            btnSearch.Text = "搜索";
            btnSearch.UseVisualStyleBackColor = true;
            btnSearch.Click += new EventHandler(this.btnSearch_Click);
           
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(55, 94);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(53, 12);
            label2.TabIndex = 17;
            label2.Text = "搜索结果";

            cmbResult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbResult.FormattingEnabled = true;
            cmbResult.Location = new System.Drawing.Point(114, 91);
            cmbResult.Name = "cmbResult";
            cmbResult.Size = new System.Drawing.Size(378, 20);
            cmbResult.TabIndex = 18;
            cmbResult.SelectedIndexChanged += new EventHandler(this.cmbResult_SelectedIndexChanged);
            cmbResult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbResult.DisplayMember = "Name";
            cmbResult.ValueMember = "Value";
            cmbResult.CType = CommonControl.RedrawStyleTypeEnum.应用程序样式;
            cmbResult.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            cmbResult.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            cmbResult.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbResult_DrawItem);

            lblProperty.AutoSize = true;
            lblProperty.Location = new System.Drawing.Point(55, 136);
            lblProperty.Name = "lblProperty";
            lblProperty.Size = new System.Drawing.Size(53, 12);
            lblProperty.TabIndex = 19;
            lblProperty.Text = "关键属性";

            btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCancel.ForeColor = System.Drawing.Color.White;
            btnCancel.Location = new System.Drawing.Point(557, 186);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 21;
            btnCancel.Tag = 0;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(this.btnCancel_Click);

            btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            btnOK.FlatAppearance.BorderSize = 0;
            btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnOK.ForeColor = System.Drawing.Color.White;
            btnOK.Location = new System.Drawing.Point(467, 186);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 20;
            btnOK.Tag = 0;
            btnOK.Text = "确定";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(this.btnOK_Click);

            rdbSetProp.AutoSize = true;
            rdbSetProp.Checked = true;
            rdbSetProp.Location = new System.Drawing.Point(57, 189);
            rdbSetProp.Name = "rdbSetProp";
            rdbSetProp.Size = new System.Drawing.Size(179, 16);
            rdbSetProp.TabIndex = 22;
            rdbSetProp.TabStop = true;
            rdbSetProp.Text = "使用普通属性，填充标品信息";
            rdbSetProp.UseVisualStyleBackColor = true;

            rdbOnlySpu.AutoSize = true;
            rdbOnlySpu.Location = new System.Drawing.Point(242, 189);
            rdbOnlySpu.Name = "rdbOnlySpu";
            rdbOnlySpu.Size = new System.Drawing.Size(95, 16);
            rdbOnlySpu.TabIndex = 23;
            rdbOnlySpu.Text = "使用标品属性";
            rdbOnlySpu.UseVisualStyleBackColor = true;

            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x290, 0xd8);
            this.Controls.Add(this.rdbOnlySpu);
            this.Controls.Add(this.rdbSetProp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblProperty);
            this.Controls.Add(this.cmbResult);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.linkQuickSreach);
            this.Controls.Add(this.txbKeyWord);
            this.Controls.Add(this.label1);

            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SPUCheckView";
            this.Text = "标品选择";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Null until a result has been selected, then holds the latest PddGoodsSpuGet reply.
        /// </summary>
        public pddGoodsSpuGetResponse PddGoodsSpuGetResponse
        {
            get
            {
                return this.pddGoodsSpuGetResponse1;
            }
            set
            {
               this.pddGoodsSpuGetResponse1 = value;
            }
        }

        /// <summary>
        /// Meaningful only after the dialog closed with OK.
        /// </summary>
        public bool isOnlyUserSpu
        {
            get
            {
                return this.onlyUserSpu;
            }
            set
            {
                this.onlyUserSpu = value;
            }
        }
    }
}
