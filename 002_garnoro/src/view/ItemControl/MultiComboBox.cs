/*
 * Builds a multi-select drop-down from a plain ComboBox and a CheckedListBox. The combo's own list
 * is kept closed, with a one-pixel height and DroppedDown forced off on mouse down. Its DropDown
 * event instead places the checked list just under the box and shows it. Each mouse-up on the list
 * rebuilds the comma-joined text and SelectedItems from the checked entries. The list hides when
 * the pointer leaves it, and the checks stay set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace garnoro.view.ItemControl
{
    public class MultiComboBox : UserControl
    {
        public MultiComboBox()
        {
            // AutoSize lets the control grow when the checked list is added below the box.
            InitializeComponent();
            this.VerticalScroll.Enabled = true;
            this.AutoSize = true;
            this.CheckedListBox = new CheckedListBox();
            this.CheckedListBox.CheckOnClick = true;
            this.CheckedListBox.Visible = false;
            this.ComboBox = new ComboBox();
            this.ComboBox.Width = 150; //别给他大小，会适应后边的宽度，也就是界面，很乱
            this.ComboBox.DrawMode = DrawMode.OwnerDrawFixed; //Combobox本事默认是一个不是自绘的
            this.ComboBox.IntegralHeight = false; //获取或设置一个值，该值指示控件是否调整大小以便完整显示它包含的任一项。
            this.ComboBox.DroppedDown = false;//是不是按下
            this.ComboBox.DropDownHeight = 1;//设置他的高度是1，免得他自带的下拉框出现
            this.ComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            this.ComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            // Handlers are bound to these two instances. Assigning another list or combo through
            // the public members later leaves the new one without this behaviour.
            this.CheckedListBox.MouseUp += clbox_MouseUp;
            this.CheckedListBox.MouseLeave += clbox_MouseLeave;
            this.ComboBox.MouseDown += cbx_Click;
            this.ComboBox.DropDown += cbx_DropDown;
            this.Controls.Add(this.ComboBox);
            // This overrides the 150 set above. The later Size keeps the final width at 200.
            this.ComboBox.Width = 200;
            this.ComboBox.Cursor = Cursors.Hand;
            this.ComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ComboBox.Font = new System.Drawing.Font("微软雅黑", 10.28571F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ComboBox.FormattingEnabled = true;
            this.ComboBox.Size = new System.Drawing.Size(200, 31);
            this.CheckedListBox.Font = new System.Drawing.Font("宋体", 10.28571F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CheckedListBox.Cursor = Cursors.Hand;
        }

        public CheckedListBox CheckedListBox { get; set; }
        /// <summary>
        /// Null until the first mouse-up on the list. Each mouse-up replaces it with a new list, so
        /// it does not track checks made from code.
        /// </summary>
        public List<string> SelectedItems { get; set; }
        /// <summary>
        /// Hides UserControl.Text so the text is read and written on the combo box. A caller
        /// holding a base-class reference still reaches the control's own Text.
        /// </summary>
        public new string Text
        {
            get { return this.ComboBox.Text; }
            set { this.ComboBox.Text = value; }
        }
        public ComboBox ComboBox = new ComboBox();
        private void clbox_MouseLeave(object sender, EventArgs e)
        {
            // Moving the pointer off the list closes it. Its checked entries stay set.
            this.CheckedListBox.Hide();
        }

        private void clbox_DeactivateCauseHide(object sender, EventArgs e)
        {
            this.CheckedListBox.Hide();
        }

        private void cbx_DropDown(object sender, EventArgs e)
        {
            this.CheckedListBox.Width = this.ComboBox.Width-1;
            // The list takes the combo's DropDownWidth and a fixed 300-pixel height. It is placed
            // at the combo's bottom edge.
            this.CheckedListBox.Size = new System.Drawing.Size(this.ComboBox.DropDownWidth, 300);
            this.CheckedListBox.Location = new System.Drawing.Point(this.ComboBox.Left, this.ComboBox.Height);
            this.Controls.Add(this.CheckedListBox);
            this.CheckedListBox.Visible = true;

        }

        /// <summary>
        /// Example: with 红 and 蓝 checked, the box shows "红,蓝" and SelectedItems holds both. With
        /// none checked, the text becomes empty and SelectedItems an empty list.
        /// </summary>
        private void clbox_MouseUp(object sender, EventArgs e)
        {
            List<string> items = new List<string>();
            foreach (var item in this.CheckedListBox.CheckedItems)
            {
                items.Add(item.ToString());
            }
            this.ComboBox.Text = string.Join(",", items);
            this.SelectedItems = items;
        }

        /// <summary>
        /// Keeps the native list closed on mouse down, so only the checked list appears.
        /// </summary>
        private void cbx_Click(object sender, EventArgs e)
        {
            this.ComboBox.DroppedDown = false;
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
            this.SuspendLayout();
            // 
            // MultiComboBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MultiComboBox";
            this.Size = new System.Drawing.Size(155, 37);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
