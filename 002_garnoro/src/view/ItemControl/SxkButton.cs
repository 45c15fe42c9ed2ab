/*
 * Flat, borderless button drawn with a stretched background image that switches to a hover image,
 * orange border colour and black text while the mouse is over it, then back on leave. Tag holds an
 * int flag, 0 for normal and 1 for hovered, so each swap happens once per entry instead of on
 * every MouseMove. Other code must not put anything but an int in Tag.
 */
using System;
using System.Windows.Forms;
using garnoro.Properties;
using System.Drawing;
namespace garnoro.view.ItemControl
{
    /// <summary>
    /// SxkButton重写Button的悬浮事件以改变图片和背景色达到按钮悬浮时的效果
    /// </summary>
    public partial class SxkButton : Button
    {
        public SxkButton()
        {
            InitializeComponent();
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0; //将按钮的边框设为 0，使其看起来更平滑。
            this.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219); //边框颜色为蓝色
            // Tag is the hover flag; both handlers unbox it with an int cast.
            this.Tag = 0;
            // Transparent pressed and hover colours let the background image show through in place
            // of a flat fill.
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent; // 鼠标按下时背景色设置为透明
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent; // 鼠标悬停时背景色设置为透明
            this.BackgroundImage = Resources.按钮;
            this.BackgroundImageLayout = ImageLayout.Stretch;

            this.MouseMove += btnAdd_MouseMove;
            this.MouseLeave += btnAdd_MouseLeave;
            this.ForeColor = Color.White;
        }
        private void btnAdd_MouseLeave(object sender, EventArgs e)
        {
            // Only a hovered button is restored, so leaving an unhovered button changes nothing.
            if ((int)this.Tag == 1)
            {
                this.BackgroundImage = Resources.按钮;
                this.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219); //边框颜色为蓝色
                this.Tag = 0;
                this.ForeColor = Color.White;
            }
        }

        private void btnAdd_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseMove fires repeatedly, and the flag limits the image swap to the first move
            // after entry.
            if ((int)this.Tag == 0)
            {
                this.BackgroundImage = Resources.鼠标悬停状态;
                this.FlatAppearance.BorderColor = Color.FromArgb(254, 110, 75); //边框颜色为橙色
                this.Tag = 1;
                this.ForeColor = Color.Black;
            }
        }
    }
}
