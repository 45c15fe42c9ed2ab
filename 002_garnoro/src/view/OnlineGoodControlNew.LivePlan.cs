using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonControl.Common;
using garnoro.common;
using garnoro.entity;

namespace garnoro.view
{
    public partial class OnlineGoodControlNew : UserControl
    {
        private void CopyGoodsIdButton_Click(object sender, EventArgs e)
        {
            // Builds a comma-separated list of the ticked products' IDs. Nothing is copied when no
            // product is ticked, because a null or empty list returns before the clipboard is
            // touched.
            IList<SpyhGood> g = vDtQmkMOcA();
            if (g == null || g.Count == 0)
            {
                MessageBox.Show("请先勾选需要复制的商品");
                return;
            }

            string id = "";
            foreach (SpyhGood goods in g)
            {
                id += goods.GoodsId + ",";
            }
            // Removes the trailing comma left by the loop. For example, IDs 101 and 202 build
            // "101,202," and this gives "101,202".
            id = id.Trim(',');
            Clipboard.SetText(id);
            MessageBox.Show("已经复制所选商品id，直接粘贴即可");
        }

        private void SearchTextBox_Enter(object sender, EventArgs e)
        {
            // The hint text lives in the box itself, so it is cleared on entry only when it
            // matches exactly. Any text the user typed is kept.
            if (this.Kd3JmPBtVj.Text == "可查询商品名称/商品编码/商品ID信息，多个编码或ID需用英文逗号 , 隔开")
            {
                this.Kd3JmPBtVj.Text = String.Empty;
            }
        }

        private void SearchTextBox_Leave(object sender, EventArgs e)
        {
            // An entry made only of spaces counts as empty, and the hint is put back. The hint
            // string must stay identical to the one in SearchTextBox_Enter, or it will not be
            // cleared on the next entry.
            if (String.IsNullOrEmpty(this.Kd3JmPBtVj.Text.Trim()))
            {
                this.Kd3JmPBtVj.Text = "可查询商品名称/商品编码/商品ID信息，多个编码或ID需用英文逗号 , 隔开";
            }
        }

        private void FirstComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void SecondComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void OpenPage26_Click(object sender, EventArgs e)
        {
            X3OQScxpdS(26);
        }

        private void OtherActionButton_Click(object sender, EventArgs e)
        {
            s700un6xWt();
        }

        private void OpenPage27_Click(object sender, EventArgs e)
        {
            X3OQScxpdS(27);

        }

        /// <summary>
        /// 清退列表
        /// </summary>
        /// <param name="sender"></param>
        private void ClearNoSalesTaskButton_Click(object sender, EventArgs e)
        {
            // The flag stops a second clear-out dialog from opening while another task holds it.
            // The clear-out log button uses the same flag.
            if (E18JdO2dFY)
            {
                MessageBox.Show("当前正在进行其他任务，请等待任务完毕后再操作。");
                return;
            }
            // ShowDialog blocks until the dialog closes, so the flag stays set for as long as the
            // dialog is open.
            E18JdO2dFY = true;
            try
            {
                ClearNoSalesTaskView taskView = new ClearNoSalesTaskView();
                taskView.ShowDialog();
            }
            finally
            {
                // Resetting in finally lets later clicks work even if the dialog throws.
                E18JdO2dFY = false;
            }
        }

        /// <summary>
        /// 清退日志
        /// </summary>
        /// <param name="sender"></param>
        private void ClearNoSalesLogButton_Click(object sender, EventArgs e)
        {
            if (E18JdO2dFY)
            {
                MessageBox.Show("当前正在进行其他任务，请等待任务完毕后再操作。");
                return;
            }
            E18JdO2dFY = true;
            try
            {
                ClearNoSalesLogView clearNoSalesLogView = new ClearNoSalesLogView();
                clearNoSalesLogView.ShowDialog();
            }
            finally
            {
                E18JdO2dFY = false;
            }
        }

        private void OpenPage28_Click(object sender, EventArgs e)
        {
            X3OQScxpdS(28);
        }

        private void CopyWebLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Clipboard.SetText("https://yh.optimizer.example/shop/auth");
            MessageBox.Show("大侠商品优化网页端链接已复制成功，直接在浏览器中粘贴访问即可");
        }

        private void OpenWebLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://yh.optimizer.example/shop/auth");
        }

        private void OpenPage29_Click(object sender, EventArgs e)
        {
            X3OQScxpdS(29);
        }

        private void OpenPage30_Click(object sender, EventArgs e)
        {
            X3OQScxpdS(30);
        }

        private void OpenPage31_Click(object sender, EventArgs e)
        {
            X3OQScxpdS(31);
        }

        private void VideoLogButton_Click(object sender, EventArgs e)
        {
            // Unlike the clear-out dialogs, this one does not check or set the busy flag.
            VideoLogView videoLogView = new VideoLogView();
            videoLogView.ShowDialog();
        }

        private void OpenPage32_Click(object sender, EventArgs e)
        {
            X3OQScxpdS(32);
        }

        private void OpenPage33_Click(object sender, EventArgs e)
        {
            X3OQScxpdS(33);
        }

        private void OpenPage34_Click(object sender, EventArgs e)
        {
            X3OQScxpdS(34);
        }

        private void OpenPage35_Click(object sender, EventArgs e)
        {
            X3OQScxpdS(35);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose and not during finalization.
            if (disposing && (Qr4JoPjPq7 != null))
            {
                Qr4JoPjPq7.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
