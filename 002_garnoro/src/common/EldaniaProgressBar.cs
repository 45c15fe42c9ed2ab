using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace garnoro.common
{
    /// <summary>
    /// 进度条：在自己的界面线程上显示一个非模态进度窗口，可以从任何线程推进和关闭
    /// </summary>
    public class EldaniaProgressBar
    {
        Form form;
        ProgressBar bar;
        Label label;

        /// <summary>
        /// 显示进度窗口
        /// </summary>
        /// <param name="max">总数</param>
        public void InitProgressBarView(int max)
        {
            CloseProgressBar();
            var shown = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                var f = new Form
                {
                    Text = CommonData.AppName,
                    FormBorderStyle = FormBorderStyle.FixedDialog,
                    StartPosition = FormStartPosition.CenterScreen,
                    ClientSize = new Size(420, 80),
                    ControlBox = false,
                    ShowInTaskbar = false,
                    TopMost = true
                };
                label = new Label { Location = new Point(12, 10), Size = new Size(396, 20) };
                bar = new ProgressBar { Location = new Point(12, 40), Size = new Size(396, 22), Minimum = 0, Maximum = Math.Max(max, 1) };
                f.Controls.Add(label);
                f.Controls.Add(bar);
                f.Shown += (s, e) => shown.Set();
                form = f;
                Application.Run(f);
                shown.Set();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            shown.WaitOne(5000);
        }

        /// <summary>
        /// 推进进度
        /// </summary>
        /// <param name="value">已完成数</param>
        /// <param name="text">提示文字</param>
        public void RunProgressBar(int value, string text)
        {
            OnForm(() =>
            {
                bar.Value = Math.Max(bar.Minimum, Math.Min(value, bar.Maximum));
                label.Text = text;
            });
        }

        /// <summary>
        /// 是否置顶
        /// </summary>
        public void SetProgressBarTopMost(bool topMost)
        {
            OnForm(() => form.TopMost = topMost);
        }

        /// <summary>
        /// 关闭进度窗口
        /// </summary>
        public void CloseProgressBar()
        {
            var f = form;
            form = null;
            if (f != null && !f.IsDisposed && f.IsHandleCreated)
            {
                try
                {
                    f.BeginInvoke(new Action(f.Close));
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        void OnForm(Action action)
        {
            var f = form;
            if (f != null && !f.IsDisposed && f.IsHandleCreated)
            {
                try
                {
                    f.BeginInvoke(action);
                }
                catch (InvalidOperationException)
                {
                }
            }
        }
    }
}
