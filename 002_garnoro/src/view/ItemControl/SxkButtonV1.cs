/*
 * A flat button with a stretched background image that switches between two looks on hover. Tag
 * holds the hover state as a boxed int, 0 for normal and 1 for hovered. MouseMove applies the
 * hover look only from state 0, and MouseLeave restores the normal look only from state 1, so
 * repeated MouseMove events do not reassign the image each time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using garnoro.Properties;


namespace garnoro.view.ItemControl
{
    public class SxkButtonV1: Button
    {
        private IContainer components;

        public SxkButtonV1()
        {
            InitializeComponent();

            base.FlatStyle = FlatStyle.Flat;
            base.FlatAppearance.BorderSize = 0;
            base.FlatAppearance.BorderColor = Color.FromArgb(254, 110, 75);
            // Tag must stay an int, because both handlers cast it with (int) and any other value
            // would throw.
            base.Tag = 0;
            // Transparent press and hover colors let the background image show instead of the flat
            // style's default highlight.
            this.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = Color.Transparent;
            base.BackgroundImage = Resources.橘黄色按钮;
            base.BackgroundImageLayout = ImageLayout.Stretch;

            this.MouseMove += btn_MouseMove;
            this.MouseLeave += btn_MouseLeave;

            //设置按钮上面字体的颜色   
            ForeColor = Color.White;
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            if ((int)Tag == 1)
            {
                base.BackgroundImage = Resources.橘黄色按钮;
                base.FlatAppearance.BorderColor = Color.FromArgb(254, 110, 75);
                base.Tag = 0;
                //设置按钮上面字体的颜色   
                ForeColor = Color.White;
            }
        }

        private void btn_MouseMove(object sender, MouseEventArgs e)
        {
            if ((int)Tag == 0)
            {
                base.BackgroundImage = Resources.按钮;
                base.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
                base.Tag = 1;
                //设置按钮上面字体的颜色   
                ForeColor = Color.Black;
            }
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
            components = new Container();
        }
    }
}
