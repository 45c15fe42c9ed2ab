/*
 * Creates a ToolStripDropDown whose window gets the composited extended style.
 */
using System.Windows.Forms;

namespace CommonControl
{
    public partial class HsToolStripDropDown : ToolStripDropDown
    {
        public HsToolStripDropDown()
        {
            //窗体设置为ToolStripDropDown好处
            //1，渲染引擎将会填充显示窗体的空间，使用子控件或者document layout 特性时，不再有粘滞性
            //   以前用content panel，会出现挤压的情况。
            //2，所有的Show和Hide纥方法都会用动画封装，还有一些别的方法
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                //WS_EX_COMPOSITED = 0x2000000
                cp.ExStyle |= 33554432;
                return cp;
            }
        }
    }
}
