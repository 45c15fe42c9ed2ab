/*
 * A modal dialog for choosing one shipping-cost template for a shop. The constructor applies the
 * shared icon and caption colours, then asks the API for the shop's templates and loads them into
 * the combo box. Save copies the selected template id into TemplateId as a string and closes with
 * OK. Close returns No instead, so TemplateId is only meaningful after an OK result.
 */
using CCWin;
using CommonControl;
using CommonUtil;
using PDDSDK.Response;
using garnoro.common;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    public class TemplateSetView : Skin_Mac
    {
        /// <summary>
        /// 修改后的模板ID
        /// </summary>
        public string TemplateId { get; set; }
        /// <summary>
        /// 店铺ID
        /// </summary>
        public int _shopId;
        /// <summary>
        /// This container owns the combo box created in InitializeComponent and is released in
        /// Dispose.
        /// </summary>
        private IContainer components;
        private SxkButton btnOK;
        private SxkButton btnClose;
        private Label label1;
        private EldaniaCombox cmbTemplate;
        public TemplateSetView(int shopId)
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            this._shopId = shopId;
            // This must run after InitializeComponent, because cmbTemplate does not exist until
            // then.
            InitialTemplate(shopId);
        }
        public void InitialTemplate(int shopId)
        {
            //运费模板
            IList<Bean> templateList = GetLogisticsTemplate(shopId);
            this.cmbTemplate.DrawPanel(templateList);
        }
        public IList<Bean> GetLogisticsTemplate(int shopId)
        {
            // When nothing is found or the call fails, an empty list comes back, so the combo box
            // is drawn with no entries.
            IList<Bean> logisticsTemplateList = new List<Bean>();
            // Only page 1 is requested, with page_size 20, so at most 20 templates reach the list.
            try
            {
                //获取运费模板列表
                pddLogisticsTemplateGetResponse templateGetResponse = APIUtil.pddLogisticsTemplateGet(new PDDSDK.Request.pddLogisticsTemplateGetRequest()
                {
                    page = 1,
                    page_size = 20,
                    goods_status = 1
                }, shopId);
                // Each level of the response is null-checked before the template list is read.
                if (templateGetResponse != null && templateGetResponse.UploadResult != null &&
                    templateGetResponse.UploadResult.costTemplateList != null && templateGetResponse.UploadResult.costTemplateList.Count > 0)
                {
                    //运费模板下拉框组装值
                    foreach (var item in templateGetResponse.UploadResult.costTemplateList)
                    {
                        // Name becomes the display text and Value the id, matching DisplayMember
                        // and ValueMember on cmbTemplate.
                        Bean companyBean = new Bean();
                        companyBean.Name = item.costTemplateName;
                        companyBean.Value = item.costTemplateId;
                        logisticsTemplateList.Add(companyBean);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, and any beans added before the failure
                // are still returned.
                Log.WriteLog("初始化运费模板失败，原因：" + ex.Message);
            }
            return logisticsTemplateList;
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // SelectedValue comes from ValueMember "Value", which is the costTemplateId. With no
            // selection the result is an empty string.
            string template_id = ((EldaniaCombox)this.cmbTemplate).SelectedValue == null ? "" : ((EldaniaCombox)this.cmbTemplate).SelectedValue.ToString();
            TemplateId = template_id;
            // On a form shown modally, setting DialogResult closes it, so no Close call is needed
            // here.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }
        /// <summary>
        /// 下拉框
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private void CmbDrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // Drawing is handed to the shared helper because DrawMode is OwnerDrawVariable.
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TemplateSetView));
            this.btnOK = new SxkButton();
            this.btnClose = new SxkButton();
            this.label1 = new Label();
            this.cmbTemplate = new EldaniaCombox(this.components);
            this.SuspendLayout();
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
            this.btnOK.Location = new Point(88, 106);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 57;
            this.btnOK.Tag = 0;
            this.btnOK.Text = "保存";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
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
            this.btnClose.Location = new Point(190, 106);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 58;
            this.btnClose.Tag = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(23, 60);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 60;
            this.label1.Text = "运费模板";
            // 
            // cmbTemplate
            // 
            this.cmbTemplate.FormattingEnabled = true;
            this.cmbTemplate.Location = new Point(79, 56);
            this.cmbTemplate.Name = "cmbTemplate";
            this.cmbTemplate.Size = new Size(231, 20);
            this.cmbTemplate.TabIndex = 61;
            this.cmbTemplate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTemplate.DisplayMember = "Name";
            this.cmbTemplate.ValueMember = "Value";
            this.cmbTemplate.CType = default(RedrawStyleTypeEnum);
            this.cmbTemplate.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbTemplate.SelectBackColor = Color.FromArgb(255, 153, 102);
            this.cmbTemplate.DrawItem += new DrawItemEventHandler(this.CmbDrawItem);
            // 
            // TemplateSetView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(334, 145);
            this.Controls.Add(this.cmbTemplate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TemplateSetView";
            this.Text = "批量修改运费模板";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
