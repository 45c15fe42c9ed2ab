/*
 * Lays out a fixed 850×80 panel with a caption label, a flow panel below it for check boxes, and a
 * MultiComboBox to the right of the label. No data or event handlers are attached to these private
 * children here.
 */
using System.Windows.Forms;

namespace garnoro.view.ItemControl
{
    public class CZCFControl : UserControl
    {
        public CZCFControl()
        {
            InitializeComponent();
        }


        #region 组件设计器生成的代码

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProperty = new System.Windows.Forms.Label();
            this.flpCkb = new System.Windows.Forms.FlowLayoutPanel();
            this.multiComboBox = new garnoro.view.ItemControl.MultiComboBox();
            this.SuspendLayout();
            // 
            // lblProperty
            // 
            this.lblProperty.Location = new System.Drawing.Point(3, 3);
            this.lblProperty.Name = "lblProperty";
            this.lblProperty.Size = new System.Drawing.Size(100, 23);
            this.lblProperty.TabIndex = 1;
            this.lblProperty.Text = "label1";
            // 
            // flpCkb
            // 
            this.flpCkb.Location = new System.Drawing.Point(5, 32);
            this.flpCkb.Name = "flpCkb";
            this.flpCkb.Size = new System.Drawing.Size(842, 45);
            this.flpCkb.TabIndex = 2;
            // 
            // multiComboBox
            // 
            this.multiComboBox.AutoSize = true;
            this.multiComboBox.Location = new System.Drawing.Point(123, 0);
            this.multiComboBox.Name = "multiComboBox";
            this.multiComboBox.SelectedItems = null;
            this.multiComboBox.Size = new System.Drawing.Size(203, 30);
            this.multiComboBox.TabIndex = 3;
            // 
            // CZCFControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.multiComboBox);
            this.Controls.Add(this.flpCkb);
            this.Controls.Add(this.lblProperty);
            this.Name = "CZCFControl";
            this.Size = new System.Drawing.Size(850, 80);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label lblProperty;
        private FlowLayoutPanel flpCkb;
        /// <summary>
        /// Its SelectedItems is set to null at design time, so it reads null until an item in its
        /// list is clicked.
        /// </summary>
        private MultiComboBox multiComboBox;
    }
}
