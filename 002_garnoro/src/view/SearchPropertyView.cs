/*
 * A dialog that searches a category template's property values through the PDD API and lets the
 * user pick one. Before the search button is used, the caller sets cat_id, template_pid, ref_pid
 * and shopId. The search fetches results 20 at a time into a list of Bean name/vid pairs and fills
 * the combo box with them. OK stores the chosen Bean in SelectBean and closes with
 * DialogResult.OK, and the caller reads SelectBean afterwards.
 */
using CommonUtil;
using PDDSDK;
using PDDSDK.Request;
using PDDSDK.Response;
using garnoro.common;
using garnoro.service;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
   
    /// <summary>
    /// 属性搜索
    /// </summary>
    public class SearchPropertyView : CCWin.Skin_Mac
    {
        private IContainer components;
        private Label label1;
        private TextBox txbKeyWord;
        private Label label2;
        private CommonControl.EldaniaCombox cmbProperty;
        private ItemControl.SxkButton btnClose;
        private ItemControl.SxkButton btnOK;
        private ItemControl.SxkButton btnSearch;

        public SearchPropertyView()
        {
            // The designer controls must exist before the shared icon and caption colours are
            // applied.
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        //选中的值
        public Bean SelectBean { get; set; }
        //类目Id
        public string cat_id { get; set; }
        //类目属性Pid
        public string template_pid { get; set; }
        //父级属性值
        public string parent_vid { get; set; }
        //参考属性值
        public string ref_pid { get; set; }
        //店铺Id
        public int shopId { get; set; }

        //搜索属性
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The request is built from the public properties, so these must be set before
            // searching.
            pddGoodsTemplatePropertyValueSearchRequest request = new pddGoodsTemplatePropertyValueSearchRequest();
            request.cat_id = cat_id;
            request.template_pid = template_pid;
            request.ref_pid = ref_pid;
            request.value = txbKeyWord.Text.Trim();
            // The page size of 20 must match the full-page test below, or paging stops too early
            // or runs past the end.
            request.page_size = "20";
            int pageNum = 1;
            IList<Bean> valueList = new List<Bean>();
            // Pages are fetched until an empty response or a short page. With 45 hits, pages 1 and
            // 2 return 20 each and page 3 returns 5, so the loop stops. With 40 hits, page 3 comes
            // back empty and the loop stops there.
            while (true)
            {
                request.page_num = DataConvert.ToString(pageNum);
                pddGoodsTemplatePropertyValueSearchResponse rsp = APIUtil.pddGoodsTemplatePropertyValueSearch(request, shopId);
                // The page number is advanced before the checks, so the next pass asks for the
                // following page.
                pageNum++;
                // A null or empty response ends the search, and values from earlier pages are
                // kept.
                if (rsp == null || rsp.Response == null || rsp.Response.List == null || rsp.Response.List.Count <= 0)
                {
                    break;
                }
                if (rsp.Response.List.Count != 20)
                {
                    foreach (PropValSearchValue value in rsp.Response.List)
                    {
                        Bean bean = new Bean();
                        bean.Name = value.value;
                        bean.Value = value.vid;
                        valueList.Add(bean);
                    }
                    break;
                }
                else
                {
                    foreach (PropValSearchValue value in rsp.Response.List)
                    {
                        Bean bean = new Bean();
                        bean.Name = value.value;
                        bean.Value = value.vid;
                        valueList.Add(bean);
                    }
                }
            }
            // The combo box is redrawn even when nothing was found.
            cmbProperty.DrawPanel(valueList);
        }

        //选择值
        private void btnOK_Click(object sender, EventArgs e)
        {
            Bean bean = cmbProperty.SelectedItem as Bean;
            // With no selection, SelectBean keeps its earlier value, but the dialog still returns
            // OK.
            if (bean != null)
            {
                SelectBean = bean;
            }
            this.DialogResult = DialogResult.OK;
        }

        //取消
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        //绘制下拉单项
        private void cmbProperty_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The combo box is owner-drawn, so every item is painted by the shared helper.
            CommonHelper.CmbDrawItem(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SearchPropertyView));
            this.label1 = new Label();
            this.txbKeyWord = new TextBox();
            this.label2 = new Label();
            this.cmbProperty = new CommonControl.EldaniaCombox(this.components);
            this.btnClose = new ItemControl.SxkButton();
            this.btnOK = new ItemControl.SxkButton();
            this.btnSearch = new ItemControl.SxkButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(26, 40);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "请输入搜索词";
            // 
            // txbKeyWord
            // 
            this.txbKeyWord.Location = new Point(109, 37);
            this.txbKeyWord.Name = "txbKeyWord";
            this.txbKeyWord.Size = new Size(121, 21);
            this.txbKeyWord.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(26, 75);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "查询结果";
            // 
            // cmbProperty
            // 
            this.cmbProperty.FormattingEnabled = true;
            this.cmbProperty.Location = new Point(109, 72);
            this.cmbProperty.Name = "cmbProperty";
            this.cmbProperty.Size = new Size(121, 20);
            this.cmbProperty.TabIndex = 4;
            this.cmbProperty.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbProperty.DisplayMember = "Name";
            this.cmbProperty.ValueMember = "Value";
            this.cmbProperty.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbProperty.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbProperty.SelectBackColor = Color.FromArgb(255, 153, 102);
            this.cmbProperty.DrawItem += new DrawItemEventHandler(this.cmbProperty_DrawItem);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = (Image)resources.GetObject("btnClose.BackgroundImage");
            this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(242, 110);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 16;
            this.btnClose.Tag = 0;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = (Image)resources.GetObject("btnOK.BackgroundImage");
            this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(151, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 15;
            this.btnOK.Tag = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = (Image)resources.GetObject("btnSearch.BackgroundImage");
            this.btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSearch.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSearch.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSearch.FlatStyle = FlatStyle.Flat;
            this.btnSearch.ForeColor = Color.White;
            this.btnSearch.Location = new Point(236, 36);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(75, 23);
            this.btnSearch.TabIndex = 17;
            this.btnSearch.Tag = 0;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // SearchPropertyView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(338, 141);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbProperty);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txbKeyWord);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchPropertyView";
            this.Text = "属性搜索";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
