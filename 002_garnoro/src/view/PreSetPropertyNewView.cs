/*
 * A dialog for editing a list of name:value pairs that are held as one semicolon-separated string,
 * shown as one PrePropertyControl row per pair in flpDetail. InitView turns the incoming string
 * into rows, the add button appends an empty row, and each row's delete link removes that row
 * through a shared handler. Save rebuilds the string from the rows left in the panel and closes
 * with OK. Close returns Cancel without touching PropKeyValue, so callers should read the result
 * only after an OK result.
 */
using garnoro.common;
using garnoro.view.ItemControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 预设商品属性视图
    /// </summary>
    public class PreSetPropertyNewView : CCWin.Skin_Mac
    {
        /// <summary>
        /// 预设属性键值对
        /// </summary>
        private string _PropKeyValue;

        private IContainer components;

        private Label label2;

        private SxkButton btnAddProperty;

        private SxkButton btnClose;

        private SxkButton btnOK;

        private FlowLayoutPanel flpDetail;

        /// <summary>
        /// The dialog's result in "name:value;name:value" form, written only by btnOK_Click.
        /// </summary>
        public string PropKeyValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _PropKeyValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _PropKeyValue = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PreSetPropertyNewView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            base.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            base.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitView(string packageTitleImagePropertyName)
        {
            // Null or empty input leaves the panel with no rows.
            if (!string.IsNullOrEmpty(packageTitleImagePropertyName) && packageTitleImagePropertyName.Split(';').Length != 0)
            {
                string[] array = packageTitleImagePropertyName.Split(';');
                foreach (string text in array)
                {
                    // Segments that do not split into exactly two parts are skipped, so
                    // "color:red;size;a:b:c" yields a single color/red row.
                    if (text.Split(':').Length == 2)
                    {
                        PrePropertyControl prePropertyControl = new PrePropertyControl();
                        prePropertyControl.SetPropertyName(text.Split(':')[0]);
                        prePropertyControl.SetPropertyValue(text.Split(':')[1]);
                        // Every row, whether parsed here or added later, is wired to the same
                        // delete handler.
                        prePropertyControl.linkDelClicked += new PrePropertyControl.linkDelClickHandle(this.prePropertyControl_linkDelClicked);
                        flpDetail.Controls.Add(prePropertyControl);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void prePropertyControl_linkDelClicked(object sender, EventArgs e)
        {
            LinkLabel linkLabel = sender as LinkLabel;
            if (linkLabel != null)
            {
                // Removes the link's parent from the grandparent's controls; with the link placed
                // directly on a row inside flpDetail, this drops the whole row from the panel.
                linkLabel.Parent.Parent.Controls.Remove(linkLabel.Parent);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnClose_Click(object sender, EventArgs e)
        {
            // PropKeyValue keeps whatever it held before.
            base.DialogResult = DialogResult.Cancel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.PropKeyValue = "";
            string text = "";
            // Rows are visited in panel order, and any child that is not a PrePropertyControl is
            // ignored.
            foreach (Control control in this.flpDetail.Controls)
            {
                PrePropertyControl prePropertyControl = control as PrePropertyControl;
                if (prePropertyControl != null)
                {
                    // Each row appends "name:value;", so rows color/red and size/L give
                    // "color:red;size:L;".
                    text = string.Concat(new string[]
                    {
                        text,
                        prePropertyControl.GetPropertyName(),
                        ":",
                        prePropertyControl.GetPropertyValue(),
                        ";"
                    });
                }
            }
            // Trimming removes the trailing separator, giving "color:red;size:L", and no rows
            // gives an empty string.
            this.PropKeyValue = text.Trim(';');
            base.DialogResult = DialogResult.OK;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnAddProperty_Click(object sender, EventArgs e)
        {
            // A new row starts empty and gets its name and value from the user.
            PrePropertyControl prePropertyControl = new PrePropertyControl();
            prePropertyControl.linkDelClicked += new PrePropertyControl.linkDelClickHandle(this.prePropertyControl_linkDelClicked);
            this.flpDetail.Controls.Add(prePropertyControl);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only the base disposal runs.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PreSetPropertyNewView));
            this.label2 = new Label();
            this.flpDetail = new FlowLayoutPanel();
            this.btnClose = new SxkButton();
            this.btnOK = new SxkButton();
            this.btnAddProperty = new SxkButton();
            base.SuspendLayout();
            this.label2.AutoSize = true;
            this.label2.ForeColor = SystemColors.ActiveCaption;
            this.label2.Location = new Point(25, 53);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(512, 18);
            this.label2.TabIndex = 12;
            this.label2.Text = "提示：请点击右侧添加新属性按钮来新增属性并填入正确的属性";
            this.flpDetail.AutoScroll = true;
            this.flpDetail.Location = new Point(28, 90);
            this.flpDetail.Name = "flpDetail";
            this.flpDetail.Size = new Size(620, 450);
            this.flpDetail.TabIndex = 19;
            this.btnClose.BackgroundImage = (Image)resources.GetObject("btnClose.BackgroundImage");
            this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(569, 547);
            this.btnClose.Margin = new Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(112, 34);
            this.btnClose.TabIndex = 18;
            this.btnClose.Tag = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnOK.BackgroundImage = (Image)resources.GetObject("btnOK.BackgroundImage");
            this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(433, 547);
            this.btnOK.Margin = new Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(112, 34);
            this.btnOK.TabIndex = 17;
            this.btnOK.Tag = 0;
            this.btnOK.Text = "保存";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnAddProperty.BackgroundImage = (Image)resources.GetObject("btnAddProperty.BackgroundImage");
            this.btnAddProperty.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAddProperty.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnAddProperty.FlatAppearance.BorderSize = 0;
            this.btnAddProperty.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnAddProperty.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnAddProperty.FlatStyle = FlatStyle.Flat;
            this.btnAddProperty.ForeColor = Color.White;
            this.btnAddProperty.Location = new Point(545, 45);
            this.btnAddProperty.Margin = new Padding(4);
            this.btnAddProperty.Name = "btnAddProperty";
            this.btnAddProperty.Size = new Size(112, 34);
            this.btnAddProperty.TabIndex = 16;
            this.btnAddProperty.Tag = 0;
            this.btnAddProperty.Text = "添加新属性";
            this.btnAddProperty.UseVisualStyleBackColor = true;
            this.btnAddProperty.Click += new EventHandler(this.btnAddProperty_Click);
            base.AutoScaleDimensions = new SizeF(9f, 18f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.BackColor = Color.White;
            base.ClientSize = new Size(700, 600);
            base.Controls.Add(this.flpDetail);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnAddProperty);
            base.Controls.Add(this.label2);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "PreSetPropertyNewView";
            this.Text = "设置属性";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
