/*
 * Connects the goods control's menu items, buttons, link labels and keyword box to their actions.
 * Most batch handlers pass a fixed integer code to BatchOperate, so one shared routine does the
 * work and each handler only picks its code. The clearance-list and clearance-log handlers share
 * the isTaskRunning flag, so they refuse to start while another task is marked running. The
 * keyword box shows a hint text that mouse enter clears and mouse leave restores.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using garnoro.common;
using garnoro.entity;

namespace garnoro.view
{
    public partial class OnlineGoodControlNew : UserControl
    {
        private void tsCopyGoodId_Click(object sender, EventArgs e)
        {
            // A null or empty selection stops here with a prompt, so the clipboard is never
            // touched.
            IList<SpyhGood> g = GetSelectedGoods();
            if (g == null || g.Count == 0)
            {
                MessageBox.Show("请先勾选需要复制的商品");
                return;
            }

            // Each id gets a trailing comma and Trim removes it: ids 101 and 202 build "101,202,"
            // and become "101,202". Trim also strips commas at the start.
            string id = "";
            foreach (SpyhGood goods in g)
            {
                id += goods.GoodsId + ",";
            }
            id = id.Trim(',');
            Clipboard.SetText(id);
            MessageBox.Show("已经复制所选商品id，直接粘贴即可");
        }

        private void txbKeyWords_MouseEnter(object sender, EventArgs e)
        {
            // The hint is matched by exact text, so this string and the one written in MouseLeave
            // must stay identical or the hint will never clear.
            if (this.txbKeyWords.Text == "可查询商品名称/商品编码/商品ID信息，多个编码或ID需用英文逗号 , 隔开")
            {
                this.txbKeyWords.Text = String.Empty;
            }
        }

        private void txbKeyWords_MouseLeave(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty and is replaced by the hint, which discards
            // the spaces.
            if (String.IsNullOrEmpty(this.txbKeyWords.Text.Trim()))
            {
                this.txbKeyWords.Text = "可查询商品名称/商品编码/商品ID信息，多个编码或ID需用英文逗号 , 隔开";
            }
        }

        private void cmbSearchShop_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Both combo boxes hand their owner drawing to the same shared helper.
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbSaleState_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void tsmPreSaleAll_Click(object sender, EventArgs e)
        {
            // Each handler here passes its own code from 26 to 35, and no code is used twice.
            BatchOperate(26);
        }

        private void btnGetSalesItem_Click(object sender, EventArgs e)
        {
            ExportSalesItems();
        }

        private void tsmUnderSaleByName_Click(object sender, EventArgs e)
        {
            BatchOperate(27);

        }

        /// <summary>
        /// 清退列表
        /// </summary>
        /// <param name="sender"></param>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes, so the flag stays set while the dialog is
            // open. The finally block clears the flag even if the dialog throws; otherwise every
            // later guarded action would be refused.
            if (isTaskRunning)
            {
                MessageBox.Show("当前正在进行其他任务，请等待任务完毕后再操作。");
                return;
            }
            isTaskRunning = true;
            try
            {
                ClearNoSalesTaskView taskView = new ClearNoSalesTaskView();
                taskView.ShowDialog();
            }
            finally
            {
                isTaskRunning = false;
            }
        }

        /// <summary>
        /// 清退日志
        /// </summary>
        /// <param name="sender"></param>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Uses the same flag and guard pattern as the clearance-list handler.
            if (isTaskRunning)
            {
                MessageBox.Show("当前正在进行其他任务，请等待任务完毕后再操作。");
                return;
            }
            isTaskRunning = true;
            try
            {
                ClearNoSalesLogView clearNoSalesLogView = new ClearNoSalesLogView();
                clearNoSalesLogView.ShowDialog();
            }
            finally
            {
                isTaskRunning = false;
            }
        }

        private void tsmTwoZhekou_Click(object sender, EventArgs e)
        {
            BatchOperate(28);
        }

        private void linkCopyOnline_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This copies the address for manual pasting, while linkOnline opens the same address
            // in the default browser.
            Clipboard.SetText("https://yh.optimizer.example/shop/auth");
            MessageBox.Show("大侠商品优化网页端链接已复制成功，直接在浏览器中粘贴访问即可");
        }

        private void linkOnline_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://yh.optimizer.example/shop/auth");
        }

        private void tsmClearDrafts_Click(object sender, EventArgs e)
        {
            BatchOperate(29);
        }

        private void btnDownNotBrandGoods_Click(object sender, EventArgs e)
        {
            BatchOperate(30);
        }

        private void btnSetPropertis_Click(object sender, EventArgs e)
        {
            BatchOperate(31);
        }

        private void btnUploadVideoLog_Click(object sender, EventArgs e)
        {
            // Unlike the clearance dialogs, this one opens without checking or setting
            // isTaskRunning.
            VideoLogView videoLogView = new VideoLogView();
            videoLogView.ShowDialog();
        }

        private void btnShowRepeatName_Click(object sender, EventArgs e)
        {
            BatchOperate(32);
        }

        private void btnDelGood_Click(object sender, EventArgs e)
        {
            BatchOperate(33);
        }

        private void btnDeleteLocalGood_Click(object sender, EventArgs e)
        {
            BatchOperate(34);
        }

        private void btn_modifyNotSecondHand_Click(object sender, EventArgs e)
        {
            BatchOperate(35);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true, and base.Dispose always runs
            // last.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
