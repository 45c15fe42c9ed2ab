using CommonUtil;
using garnoro.service;
using garnoro.view.ItemControl;
using PDDSDK.Request.Eldania;
using PDDSDK.Response.Eldania;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 类目迁移页：查询旧类目对应的新类目（服务端EldaniaChangeCategoryGet），并维护新类目的属性预设（PropertySettingView）。
    /// </summary>
    public class CategoryMoveControl : UserControl
    {
        private SPYHMainView _mainView;

        public CategoryMoveControl(SPYHMainView mainView)
        {
            InitializeComponent();
            _mainView = mainView;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (DataConvert.ToLong(txbOldCatId.Text.Trim()) <= 0)
            {
                MessageBox.Show("请输入正确的旧类目ID");
                return;
            }
            EldaniaChangeCategoryGetResponse response = APIUtil.EldaniaChangeCategoryGet(new EldaniaChangeCategoryGetRequest
            {
                OldCategoryId = DataConvert.ToLong(txbOldCatId.Text.Trim()),
                OldCategoryName = txbOldCatName.Text.Trim()
            });
            if (response == null || response.errorResponse != null)
            {
                lblNewCat.Text = "查询失败，" + (response == null ? "接口异常" : response.errorResponse.error_msg);
                return;
            }
            if (response.CategoryId <= 0)
            {
                lblNewCat.Text = "没有对应的新类目";
                return;
            }
            lblNewCat.Text = "新类目：" + response.CategoryName + "（" + response.CategoryId + "）";
        }

        private void btnPropertySet_Click(object sender, EventArgs e)
        {
            PropertySettingView propertySettingView = new PropertySettingView();
            propertySettingView.ShowDialog(_mainView);
        }

        #region 组件设计器生成的代码
        private IContainer components = null;
        private Label lblOldCatId;
        private TextBox txbOldCatId;
        private Label lblOldCatName;
        private TextBox txbOldCatName;
        private SxkButton btnQuery;
        private Label lblNewCat;
        private SxkButton btnPropertySet;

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
            this.lblOldCatId = new Label();
            this.txbOldCatId = new TextBox();
            this.lblOldCatName = new Label();
            this.txbOldCatName = new TextBox();
            this.btnQuery = new SxkButton();
            this.lblNewCat = new Label();
            this.btnPropertySet = new SxkButton();
            this.SuspendLayout();
            // 
            // lblOldCatId
            // 
            this.lblOldCatId.AutoSize = true;
            this.lblOldCatId.Location = new Point(20, 24);
            this.lblOldCatId.Name = "lblOldCatId";
            this.lblOldCatId.Text = "旧类目ID：";
            // 
            // txbOldCatId
            // 
            this.txbOldCatId.Location = new Point(100, 20);
            this.txbOldCatId.Name = "txbOldCatId";
            this.txbOldCatId.Size = new Size(160, 21);
            this.txbOldCatId.TabIndex = 0;
            // 
            // lblOldCatName
            // 
            this.lblOldCatName.AutoSize = true;
            this.lblOldCatName.Location = new Point(280, 24);
            this.lblOldCatName.Name = "lblOldCatName";
            this.lblOldCatName.Text = "旧类目名称：";
            // 
            // txbOldCatName
            // 
            this.txbOldCatName.Location = new Point(360, 20);
            this.txbOldCatName.Name = "txbOldCatName";
            this.txbOldCatName.Size = new Size(200, 21);
            this.txbOldCatName.TabIndex = 1;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new Point(580, 18);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(90, 26);
            this.btnQuery.TabIndex = 2;
            this.btnQuery.Text = "查询新类目";
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            // 
            // lblNewCat
            // 
            this.lblNewCat.AutoSize = true;
            this.lblNewCat.Location = new Point(20, 64);
            this.lblNewCat.Name = "lblNewCat";
            // 
            // btnPropertySet
            // 
            this.btnPropertySet.Location = new Point(20, 96);
            this.btnPropertySet.Name = "btnPropertySet";
            this.btnPropertySet.Size = new Size(120, 26);
            this.btnPropertySet.TabIndex = 3;
            this.btnPropertySet.Text = "类目属性预设";
            this.btnPropertySet.Click += new EventHandler(this.btnPropertySet_Click);
            // 
            // CategoryMoveControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.lblOldCatId);
            this.Controls.Add(this.txbOldCatId);
            this.Controls.Add(this.lblOldCatName);
            this.Controls.Add(this.txbOldCatName);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.lblNewCat);
            this.Controls.Add(this.btnPropertySet);
            this.Name = "CategoryMoveControl";
            this.Size = new Size(1000, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
