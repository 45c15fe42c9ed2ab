/*
 * An empty fixed-size dialog with no controls or event handlers of its own. The constructor builds
 * the 566x606 window and applies the shared CommonData icon.
 */
using garnoro.common;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 修改商品属性视图
    /// </summary>
    public class PropertySelectView : CCWin.Skin_Mac
    {
        private IContainer components;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PropertySelectView()
        {
            this.InitializeComponent();
            this.Icon = CommonData.Icon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // No code here assigns components, so disposal falls through to the base form.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(566, 606);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "PropertySelectView";
            this.Text = "选择属性";
            base.ResumeLayout(false);
        }
    }
}
