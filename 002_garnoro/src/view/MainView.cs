/*
 * Builds the main window: a left column of navigation buttons, a content panel that shows one page
 * control at a time, and a bottom strip with a version label and two hover links. A navigation
 * click recolors the buttons, clears the content panel and adds a page that is created on first
 * use and then kept. Most clicks end with NotShowHelp, which loads the shop list through the
 * shared ShopService and may hide the contact links. Five seconds after construction a one-shot
 * timer may look up each shop's service contract end date on worker threads and list the shops
 * that have expired or expire soon. Closing asks for confirmation and then ends the whole process.
 */
using CCWin;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// Main view，系统主界面
    /// </summary>
    public class MainView : CCWin.Skin_Mac
    {
        /// <summary>
        /// Raised by RefreshShopList. The shop list page gets RefreshShopList as a callback, and
        /// the shop settings dialog path calls it too, so subscribers hear about shop changes from
        /// either place.
        /// </summary>
        public event RefreshShopList RefreshShopListEvent;

        /// <summary>
        /// Backing fields for the lazily built pages. Once a page is created it is kept and
        /// re-added on later clicks, so its state survives navigation. The exception is the timer
        /// task page, which two handlers set back to null so that they get a fresh one.
        /// </summary>
        private OnlineGoodControlNew onlineGoodControlNew;
        private ItemFissionControl ucItemFission;
        private IndustryDataControl ucIndustryDataControl;
        private ItemListMainControl ucItemListMain;
        private ShopListView ucShopListView;
        private ShopService shopService;
        private PddToPddView ucPddToPdd;
        private TimerTaskView ucTimerTask;
        private Panel panel_kf;
        private Panel panel_renzheng;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer SoftSplitContainer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer MainSplitContainer;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.LinkLabel linkWX;
        private System.Windows.Forms.LinkLabel linkJinqun;
        private System.Windows.Forms.Label labelTip;
        private System.Windows.Forms.ToolStrip toolStrip6;
        private System.Windows.Forms.ToolStripButton btnOnlineItem;
        private System.Windows.Forms.ToolStripButton btnUploadItem;
        private System.Windows.Forms.ToolStripButton btnShopList;
        private System.Windows.Forms.ToolStripButton btnSetShop;
        private System.Windows.Forms.ToolStrip toolStrip9;
        private System.Windows.Forms.ToolStripButton btnContact;
        private System.Windows.Forms.ToolStripButton btnLog;
        private System.Windows.Forms.ToolStripButton btnPDDToPDD;
        private System.Windows.Forms.ToolStripButton btnFission;
        private System.Windows.Forms.ToolStripButton BtnItemMove;
        private System.Windows.Forms.ToolStripButton btnOnOffSale;
        private System.Windows.Forms.ToolStripButton btnTimerEdit;

        /// <summary>
        /// Creates the page on first read and docks it to fill the content panel, then returns the
        /// same instance every time after that. The setter lets a caller drop it so that the next
        /// read builds a new one.
        /// </summary>
        private OnlineGoodControlNew OnlineGoodControlNew
        {
            get
            {
                if (onlineGoodControlNew == null)
                {
                    onlineGoodControlNew = new OnlineGoodControlNew(null, this);
                    onlineGoodControlNew.Dock = DockStyle.Fill;
                }
                return onlineGoodControlNew;
            }
            set
            {
                onlineGoodControlNew = value;
            }
        }

        private ItemFissionControl ItemFissionControl
        {
            get
            {
                if (ucItemFission == null)
                {
                    ucItemFission = new ItemFissionControl(this);
                    ucItemFission.Dock = DockStyle.Fill;
                }
                return ucItemFission;
            }
            set
            {
                ucItemFission = value;
            }
        }

        private IndustryDataControl IndustryDataControl
        {
            get
            {
                if (ucIndustryDataControl == null)
                {
                    ucIndustryDataControl = new IndustryDataControl();
                    ucIndustryDataControl.Dock = DockStyle.Fill;
                }
                return ucIndustryDataControl;
            }
            set
            {
                ucIndustryDataControl = value;
            }
        }

        private ItemListMainControl ItemListMainControl
        {
            get
            {
                if (ucItemListMain == null)
                {
                    ucItemListMain = new ItemListMainControl(); ;
                    ucItemListMain.Dock = DockStyle.Fill;
                }
                return ucItemListMain;
            }
            set
            {
                ucItemListMain = value;
            }
        }

        private ShopListView ShopListView
        {
            get
            {
                if (ucShopListView == null)
                {
                    // Passes RefreshShopList as a callback, so the page can raise
                    // RefreshShopListEvent without holding a reference to the event itself.
                    ucShopListView = new ShopListView(RefreshShopList);
                    ucShopListView.Dock = DockStyle.Fill;
                }
                return ucShopListView;
            }
            set
            {
                ucShopListView = value;
            }
        }

        /// <summary>
        /// Created on first use and never replaced, because there is no setter. NotShowHelp uses
        /// the same instance on the UI thread, and GetShopExpirationTime uses it from several
        /// worker threads at once.
        /// </summary>
        private ShopService ShopService
        {
            get
            {
                if (shopService == null)
                {
                    shopService = new ShopService();
                }
                return shopService;
            }
        }

        private PddToPddView PddToPddView
        {
            get
            {
                if (ucPddToPdd == null)
                {
                    ucPddToPdd = new PddToPddView(null,this);
                    ucPddToPdd.Dock = DockStyle.Fill;
                }
                return ucPddToPdd;
            }
            set
            {
                ucPddToPdd = value;
            }
        }

        /// <summary>
        /// Handlers that need a page with a different Type assign null here first, so that the next
        /// read builds a new page instead of reusing the old one.
        /// </summary>
        private TimerTaskView TimerTaskView
        {
            get
            {
                if (ucTimerTask == null)
                {
                    ucTimerTask = new TimerTaskView();
                    ucTimerTask.Dock = DockStyle.Fill;
                }
                return ucTimerTask;
            }
            set
            {
                ucTimerTask = value;
            }
        }

        /// <summary>
        /// MainForm
        /// </summary>
        public MainView()
        {
            // The designer setup has to run first, because the lines below read and fill mainPanel
            // and labelTip.
            InitializeComponent();

            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            this.Text = CommonData.AppName;

            // Matches the designer, which starts btnUploadItem highlighted: the item list page is
            // the first page shown.
            this.mainPanel.Controls.Clear();
            this.mainPanel.Controls.Add(ItemListMainControl);
            // ShowVersion calls NotShowHelp, so the shop list is loaded synchronously during
            // construction, before the window appears.
            ShowVersion();
            // The Timer type is fully qualified because both System.Timers and
            // System.Windows.Forms are imported and each declares a Timer. The Forms timer ticks
            // on the UI thread.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 5000;
            // The handler is async, but the tick runs on the UI thread. After the await, execution
            // returns to the UI thread, so ShowDialog below opens the dialog on the correct
            // thread.
            timer.Tick += new EventHandler(async (sender, e) =>
            {
                // Stopping the timer first makes the check run once. Without this line the timer
                // would tick again every 5000 ms, including while the dialog from the last tick is
                // still open.
                timer.Stop();

                bool isShow = false;
                //显示消费提示
                try
                {
                    // Reads the stored time before which the expiry dialog should not appear. It
                    // is converted to a DateTime only for the comparison below.
                    var showOrderTime = CommonUtil.DataConvert.ToString(garnoro.service.ConfigUtil.GetUserConfig("Config", "ShowOrderViewTime"));
                    DateTime showOrderTime2 = CommonUtil.DataConvert.ToDateTime(showOrderTime);

                    // Because of short-circuit evaluation, an empty value shows the check without
                    // looking at the parsed date. Otherwise the check runs only once the stored
                    // time has passed. For example, a stored time of yesterday triggers the check,
                    // and one of tomorrow skips it.
                    if (string.IsNullOrEmpty(showOrderTime) || showOrderTime2 < DateTime.Now)
                    {
                        // Runs the per-shop network lookups off the UI thread, so the window stays
                        // responsive while they complete.
                        var dic = await GetShopExpirationTime();

                        // A null or empty result means no shop is near expiry, and no dialog is
                        // shown.
                        if (dic != null && dic.Count > 0)
                        {
                            ShowOrderView showOrderView = new ShowOrderView(dic);
                            showOrderView.ShowDialog();
                        }
                        else
                        {
                            isShow = true;
                        }
                    }
                    else
                    {
                        isShow = true;
                    }


                }
                catch (Exception ex)
                {

                }

                // isShow is true only when the expiry dialog was not opened, either because the
                // check was skipped or because it found nothing.
                if (isShow)
                {
                    var show3 = CommonUtil.DataConvert.ToBoolean(garnoro.service.ConfigUtil.GetUserConfig("Config", "ShowAdvert" + 3));
                }
            });
            timer.Start();
        }

        /// <summary>
        /// 获取到期的店铺
        /// </summary>
        /// <returns></returns>
        async Task<Dictionary<string, string>> GetShopExpirationTime()
        {
            // Returns a shop-name-to-status map for the SysidEnum.拼多多 shops whose contract has
            // ended or ends within about seven days. Shops that are further from expiry are left
            // out.
            return await Task.Run(() =>
            {
                // A concurrent dictionary is used because the parallel loop below adds entries
                // from several threads.
                ConcurrentDictionary<string, string> dicShop = new ConcurrentDictionary<string, string>();
                var shopList = ShopService.GetShopBySysid((int)SysidEnum.拼多多);
                if (shopList != null && shopList.Count > 0)
                {
                    // At most five contract lookups run at the same time. The whole loop blocks
                    // the Task.Run worker until every shop has finished.
                    Parallel.ForEach(shopList, new ParallelOptions() { MaxDegreeOfParallelism = 5 }, shop =>
                     {
                         // Each lookup is made with that shop's own ShopCode and AccessToken.
                         PDDSDK.Response.pddServicemarketContractSearchResponse response = ShopService.ServicemarketContractSearch(shop.ShopCode, shop.AccessToken);
                         if (response != null && response.GetpddServicemarketContractSearchResponse != null)
                         {
                             // EndAt is converted to a long and then to a DateTime through
                             // CommonHelper.GetTime. The status is decided by comparing that value
                             // with the current time.
                             var endTime = CommonHelper.GetTime(CommonUtil.DataConvert.ToLong(response.GetpddServicemarketContractSearchResponse.EndAt));
                             // A past end time marks the shop as expired. Otherwise the remaining
                             // days are converted to an int and compared with 7. For example, an
                             // end time 10 days away is left out, and one 3 days away is added
                             // with its end date in yyyy-MM-dd form.
                             if (endTime < DateTime.Now)
                             {
                                 // The key is ShopName, so if two shops share a name, TryAdd keeps
                                 // whichever entry was added first and silently drops the other.
                                 dicShop.TryAdd(shop.ShopName, "已过期");
                             }
                             else if (CommonUtil.DataConvert.ToInt((endTime - DateTime.Now).TotalDays) <= 7)
                             {
                                 dicShop.TryAdd(shop.ShopName, "即将过期，过期时间：" + endTime.ToString("yyyy-MM-dd"));
                             }
                         }
                         else
                         {
                             // A missing response, or a response without its contract section, is
                             // treated the same as an expired contract.
                             dicShop.TryAdd(shop.ShopName, "已过期");
                         }
                     });
                }
                // Copies the entries into a plain Dictionary for the caller. The order of the
                // entries depends on the order in which the threads finished.
                return dicShop.ToDictionary(p => p.Key, p => p.Value);
            });
        }

        /// <summary>
        /// 显示版本号
        /// </summary>
        void ShowVersion()
        {
            // The contact links are checked against the current shop list before the version is
            // shown, so this runs even if the version lookup fails.
            NotShowHelp();
            try
            {
                UpgradeAppService svUpgrade = new UpgradeAppService();
                string versionNumNew = "";
                string messageCode = "";
                // Both values are returned through out parameters. Only versionNumNew is used
                // here.
                svUpgrade.GetToolBoxCode(out versionNumNew, out messageCode);
                // The label stays hidden, as set by the designer, unless a version string came
                // back.
                if (!string.IsNullOrEmpty(versionNumNew))
                {
                    labelTip.Visible = true;
                    labelTip.Text = "版本号：" + versionNumNew;
                }

            }
            catch (Exception ex)
            {
                // A failed lookup is only logged, so construction of the window still completes.
                CommonUtil.Log.WriteLog("获取版本号失败，" + ex.ToString());
            }


        }

        /// <summary>
        /// 商品搬家
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUploadItem_Click(object sender, EventArgs e)
        {
            // Marks this button with GradientActiveCaption and resets the other navigation buttons
            // to ButtonHighlight. The other page handlers follow the same pattern with their own
            // button.
            btnUploadItem.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            btnOnlineItem.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnOnOffSale.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnFission.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BtnItemMove.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnPDDToPDD.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTimerEdit.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnShopList.BackColor = System.Drawing.SystemColors.ButtonHighlight;

            // Only one page is in mainPanel at a time. Clearing it detaches the old page but does
            // not dispose it, so the page can be added again later.
            this.mainPanel.Controls.Clear();
            this.mainPanel.Controls.Add(ItemListMainControl);

            NotShowHelp();
        }

        /// <summary>
        /// 店铺设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetShop_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the settings dialog closes, so the refresh calls below see
            // the shops as they were saved.
            ShopSetView shopForm = new ShopSetView(null);
            shopForm.ShowDialog();
            // Makes the item list page reload its shop choices after the settings may have
            // changed.
            ItemListMainControl.RlushShopCmd();
            RefreshShopList();
            NotShowHelp();
        }

        /// <summary>
        /// 店铺列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShopList_Click(object sender, EventArgs e)
        {

            // This handler does not reset btnOnOffSale, so that button keeps whatever color it had
            // before.
            btnUploadItem.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnOnlineItem.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnFission.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnPDDToPDD.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnShopList.BackColor = System.Drawing.SystemColors.GradientActiveCaption;

            this.BtnItemMove.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTimerEdit.BackColor = System.Drawing.SystemColors.ButtonHighlight; 

            // Adds the lazily created shop list page. Its RefreshShopList callback was wired when
            // the page was first built.
            this.mainPanel.Controls.Clear();
            this.mainPanel.Controls.Add(ShopListView);
            this.ShopListView.Show();
            NotShowHelp();
        }

        /// <summary>
        /// 关于
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            AboutView aboutForm = new AboutView();
            aboutForm.ShowDialog();
        }

        /// <summary>
        /// 日志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLog_Click(object sender, EventArgs e)
        {
            // The path is built by appending the file name directly to CurrentDomainDirectory, so
            // the log lives at a fixed name in that folder.
            string path = CommonUtil.AppConfig.CurrentDomainDirectory + "log.txt";
            // Creates an empty file when none exists, so the open call below has a file to open.
            // Dispose releases the handle that File.Create returns.
            if (!File.Exists(path))
            {
                File.Create(path).Dispose();
            }

            // Starting a process with a .txt path as FileName opens the file with the program the
            // shell associates with text files.
            Process pc = new Process();
            pc.StartInfo.FileName = path;
            pc.Start();
        }

        /// <summary>
        /// MainFormFormClosing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks for confirmation every time the form is about to close.
            DialogResult diaInfo = MessageBox.Show("是否立即关闭拼多多上货大侠？", "关闭提醒",
                  MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

            // Answering No cancels the close, and the window stays open.
            if (diaInfo == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }
            else
            {
                // On Yes, the code ends the message loop and then terminates the process with exit
                // code 0, so no other window or background task keeps it alive.
                System.Windows.Forms.Application.ExitThread();
                System.Environment.Exit(0);
            }
        }

        /// <summary>
        /// 在线商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOnlineItem_Click(object sender, EventArgs e)
        {

            // Highlights the online item button and shows the lazily built online item page in the
            // content panel.
            this.btnUploadItem.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnOnlineItem.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnFission.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnOnOffSale.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnPDDToPDD.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BtnItemMove.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnShopList.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTimerEdit.BackColor = System.Drawing.SystemColors.ButtonHighlight;

            this.mainPanel.Controls.Clear();
            this.mainPanel.Controls.Add(OnlineGoodControlNew);
            OnlineGoodControlNew.Show();
            NotShowHelp();
        }

        /// <summary>
        /// 打开帮助页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help page in the default browser.
            CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("http://www.shop-helper.example/");
        }

        /// <summary>
        /// 关于
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkAbout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the same about dialog as toolStripButton1_Click, as a modal dialog.
            AboutView aboutForm = new AboutView();
            aboutForm.ShowDialog();
        }

        /// <summary>
        /// 侧边框下方分享微信二维码显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void link_wx_MouseEnter(object sender, EventArgs e)
        {
            // The popup is built on the first hover and then reused. Later hovers only reposition
            // it and show it again.
            if (this.panel_kf == null)
            {
                this.panel_kf = new Panel();
                this.panel_kf.Width = 240;
                this.panel_kf.Height = 280;
                this.panel_kf.Margin = new Padding(10, 10, 10, 10);
                this.panel_kf.BackColor = Color.White;

                // The PictureBox fills the panel and stretches the image to the panel's 240 by 280
                // size.
                PictureBox picQRCode = new PictureBox();
                picQRCode.Parent = this.panel_kf;
                picQRCode.Dock = DockStyle.Fill;
                picQRCode.SizeMode = PictureBoxSizeMode.StretchImage;
                // Load fetches the image synchronously, so the first hover waits until the
                // download finishes.
                try
                {
                    picQRCode.Load("http://cdn.shop-helper.example/web/kfnew.png");
                }
                catch (Exception ex)
                {
                    // When the download fails, the half-built panel is disposed and the field is
                    // cleared. The next hover then tries the whole build again.
                    CommonUtil.Log.WriteLog("加载二维码失败，" + ex);
                    this.panel_kf.Dispose();
                    this.panel_kf = null;
                    return;
                }
                // The panel is added to the form itself rather than to a content panel, so it can
                // float over the other controls.
                this.Controls.Add(panel_kf);
            }
            // Centers the popup on the form. For example, a 1366 by 768 form places the 240 by 280
            // panel at (563, 244).
            this.panel_kf.Location = new System.Drawing.Point((this.Width - this.panel_kf.Width) / 2, (this.Height - this.panel_kf.Height) / 2);
            this.panel_kf.Visible = true;
            this.panel_kf.BringToFront();
        }

        /// <summary>
        /// 侧边框下方分享微信二维码消失
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void link_wx_MouseLeave(object sender, EventArgs e)
        {
            // Hiding keeps the panel for reuse. The null check covers a leave event after a failed
            // load, which leaves the field null.
            if (this.panel_kf != null)
            {
                this.panel_kf.Visible = false;
            }
        }

        /// <summary>
        /// Does the same build, reuse and retry-on-failure steps as link_wx_MouseEnter, but for the
        /// square 240 by 240 panel attached to linkJinqun.
        /// </summary>
        private void link_wx_MouseEnter_Renzheng(object sender, EventArgs e)
        {
            if (this.panel_renzheng == null)
            {
                this.panel_renzheng = new Panel();
                this.panel_renzheng.Width = 240;
                this.panel_renzheng.Height = 240;
                this.panel_renzheng.Margin = new Padding(10, 10, 10, 10);
                this.panel_renzheng.BackColor = Color.White;
                PictureBox picQRCode2 = new PictureBox();
                picQRCode2.Parent = this.panel_renzheng;
                picQRCode2.Dock = DockStyle.Fill;
                picQRCode2.SizeMode = PictureBoxSizeMode.StretchImage;
                try
                {
                    picQRCode2.Load("http://cdn.shop-helper.example/web/pddwxq.png");
                }
                catch (Exception ex)
                {
                    CommonUtil.Log.WriteLog("加载二维码失败，" + ex);
                    this.panel_renzheng.Dispose();
                    this.panel_renzheng = null;
                    return;
                }
                this.Controls.Add(panel_renzheng);
            }
            // For a 1366 by 768 form, the panel is placed at (563, 264).
            this.panel_renzheng.Location = new System.Drawing.Point((this.Width - this.panel_renzheng.Width) / 2, (this.Height - this.panel_renzheng.Height) / 2);
            this.panel_renzheng.Visible = true;
            this.panel_renzheng.BringToFront();
        }

        /// <summary>
        /// Hides the square popup if it exists and keeps it for the next hover.
        /// </summary>
        private void link_wx_MouseLeave_Renzheng(object sender, EventArgs e)
        {
            if (this.panel_renzheng != null)
            {
                this.panel_renzheng.Visible = false;
            }
        }

        /// <summary>
        /// Shows the fission page, which is built on first use with this form as its owner.
        /// </summary>
        private void btnFission_Click(object sender, EventArgs e)
        {
            this.btnUploadItem.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnOnlineItem.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnFission.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnOnOffSale.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnPDDToPDD.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BtnItemMove.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnShopList.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTimerEdit.BackColor = System.Drawing.SystemColors.ButtonHighlight;

            this.mainPanel.Controls.Clear();
            this.mainPanel.Controls.Add(ItemFissionControl);
            ItemFissionControl.Show();
            NotShowHelp();
        }

        /// <summary>
        /// Checks for null because invoking an event with no subscribers would throw.
        /// </summary>
        private void RefreshShopList()
        {
            if (RefreshShopListEvent != null)
            {
                RefreshShopListEvent();
            }
        }

        /// <summary>
        /// Shows the cross-shop copy page, which is built on first use with this form passed in.
        /// </summary>
        private void btnPDDToPDD_Click(object sender, EventArgs e)
        {
            this.btnUploadItem.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnPDDToPDD.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnShopList.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnOnlineItem.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnOnOffSale.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTimerEdit.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BtnItemMove.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.mainPanel.Controls.Clear();
            this.mainPanel.Controls.Add(PddToPddView);
            OnlineGoodControlNew.Show();
            NotShowHelp();
        }

        /// <summary>
        /// The designer sets this button to Visible = false, so this handler runs only if the
        /// button is shown. It reuses the existing timer task page with whatever Type it already
        /// has.
        /// </summary>
        private void BtnItemMove_Click(object sender, EventArgs e)
        {
            btnUploadItem.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnOnlineItem.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnFission.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            btnShopList.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnPDDToPDD.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BtnItemMove.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnTimerEdit.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.mainPanel.Controls.Clear();
            this.mainPanel.Controls.Add(TimerTaskView);
            OnlineGoodControlNew.Show();
            NotShowHelp();
        }

        /// <summary>
        /// Clears the cached timer task page so that the read below creates a new one. The new page
        /// is given Type 0 before it is added.
        /// </summary>
        private void btnOnOffSale_Click(object sender, EventArgs e)
        {
            this.TimerTaskView = null;
            this.btnUploadItem.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnOnlineItem.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnFission.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnOnOffSale.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            btnShopList.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnPDDToPDD.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTimerEdit.BackColor = System.Drawing.SystemColors.ButtonHighlight; 
            this.btnTimerEdit.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            // The Type is set on the new instance before it is added to mainPanel.
            TimerTaskView.Type = 0;
            this.mainPanel.Controls.Clear();
            this.mainPanel.Controls.Add(TimerTaskView);
            OnlineGoodControlNew.Show();
            NotShowHelp();
        }

        /// <summary>
        /// Same steps as btnOnOffSale_Click, but the new page gets Type 1. The designer hides this
        /// button.
        /// </summary>
        private void btnTimerEdit_Click(object sender, EventArgs e)
        {
            this.TimerTaskView = null;
            this.btnUploadItem.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnOnlineItem.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnFission.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnShopList.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnPDDToPDD.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BtnItemMove.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTimerEdit.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            // The value 1 here and the 0 in btnOnOffSale_Click are the only differences between
            // the two handlers' pages.
            TimerTaskView.Type = 1;
            this.mainPanel.Controls.Clear();
            this.mainPanel.Controls.Add(TimerTaskView);
            OnlineGoodControlNew.Show();
            NotShowHelp();
        }


        /// <summary>
        /// Collects the ShopCode of every SysidEnum.拼多多 shop and asks APIUtil.NotShowHelp about
        /// that list. A true result hides the contact button and both links.
        /// </summary>
        private void NotShowHelp()
        {
            var shopList = ShopService.GetShopBySysid((int)SysidEnum.拼多多);
            List<string> lstShopCode = new List<string>();
            foreach (var shop in shopList)
            {
                lstShopCode.Add(shop.ShopCode);
            }
            // There is no branch that sets them back to visible, so once the links are hidden they
            // stay hidden for the life of the window.
            if (APIUtil.NotShowHelp(lstShopCode))
            {
                this.btnContact.Visible = false;
                this.linkJinqun.Visible = false;
                this.linkWX.Visible = false;
            }
        }

        /// <summary>
        /// Disposes the designer's components container when disposing from code, then lets the
        /// base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a horizontal split whose bottom panel is held at a fixed height for the version
        /// and link strip. The top is split again into a 92-pixel navigation column and the content
        /// panel. The navigation column stacks the page buttons above a 70-pixel row holding the
        /// contact and log buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainView));
            this.SoftSplitContainer = new System.Windows.Forms.SplitContainer();
            this.MainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip9 = new System.Windows.Forms.ToolStrip();
            this.btnContact = new System.Windows.Forms.ToolStripButton();
            this.btnLog = new System.Windows.Forms.ToolStripButton();
            this.toolStrip6 = new System.Windows.Forms.ToolStrip();
            this.btnUploadItem = new System.Windows.Forms.ToolStripButton();
            this.btnOnlineItem = new System.Windows.Forms.ToolStripButton();
            this.btnPDDToPDD = new System.Windows.Forms.ToolStripButton();
            this.btnFission = new System.Windows.Forms.ToolStripButton();
            this.btnOnOffSale = new System.Windows.Forms.ToolStripButton();
            this.btnTimerEdit = new System.Windows.Forms.ToolStripButton();
            this.BtnItemMove = new System.Windows.Forms.ToolStripButton();
            this.btnShopList = new System.Windows.Forms.ToolStripButton();
            this.btnSetShop = new System.Windows.Forms.ToolStripButton();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.linkWX = new System.Windows.Forms.LinkLabel();
            this.linkJinqun = new System.Windows.Forms.LinkLabel();
            this.labelTip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.SoftSplitContainer)).BeginInit();
            this.SoftSplitContainer.Panel1.SuspendLayout();
            this.SoftSplitContainer.Panel2.SuspendLayout();
            this.SoftSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitContainer)).BeginInit();
            this.MainSplitContainer.Panel1.SuspendLayout();
            this.MainSplitContainer.Panel2.SuspendLayout();
            this.MainSplitContainer.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.toolStrip9.SuspendLayout();
            this.toolStrip6.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // SoftSplitContainer
            // 
            this.SoftSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SoftSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.SoftSplitContainer.Location = new System.Drawing.Point(4, 32);
            this.SoftSplitContainer.Name = "SoftSplitContainer";
            this.SoftSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.SoftSplitContainer.Panel1.Controls.Add(this.MainSplitContainer);
            this.SoftSplitContainer.Panel2.Controls.Add(this.panel1);
            this.SoftSplitContainer.Size = new System.Drawing.Size(1358, 732);
            this.SoftSplitContainer.SplitterDistance = 706;
            this.SoftSplitContainer.SplitterWidth = 1;
            this.SoftSplitContainer.TabIndex = 0;
            // 
            // MainSplitContainer
            // 
            this.MainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.MainSplitContainer.IsSplitterFixed = true;
            this.MainSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.MainSplitContainer.Name = "MainSplitContainer";
            this.MainSplitContainer.Panel1.Controls.Add(this.panel2);
            this.MainSplitContainer.Panel1MinSize = 92;
            this.MainSplitContainer.Panel2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.MainSplitContainer.Panel2.Controls.Add(this.mainPanel);
            this.MainSplitContainer.Size = new System.Drawing.Size(1358, 706);
            this.MainSplitContainer.SplitterDistance = 92;
            this.MainSplitContainer.SplitterWidth = 1;
            this.MainSplitContainer.TabIndex = 0;
            this.MainSplitContainer.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(92, 706);
            this.panel2.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.toolStrip9, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.toolStrip6, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(92, 706);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // toolStrip9
            // 
            this.toolStrip9.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.toolStrip9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip9.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip9.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnContact,
            this.btnLog});
            this.toolStrip9.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip9.Location = new System.Drawing.Point(0, 636);
            this.toolStrip9.Name = "toolStrip9";
            this.toolStrip9.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip9.Size = new System.Drawing.Size(92, 70);
            this.toolStrip9.TabIndex = 16;
            this.toolStrip9.Text = "店铺列表";
            // 
            // btnContact
            // 
            this.btnContact.AutoSize = false;
            this.btnContact.AutoToolTip = false;
            this.btnContact.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnContact.ForeColor = System.Drawing.Color.Blue;
            this.btnContact.Image = global::garnoro.Properties.Resources.微信客服;
            this.btnContact.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnContact.Name = "btnContact";
            this.btnContact.Size = new System.Drawing.Size(75, 30);
            this.btnContact.Text = "微信客服";
            this.btnContact.MouseEnter += new System.EventHandler(this.link_wx_MouseEnter);
            this.btnContact.MouseLeave += new System.EventHandler(this.link_wx_MouseLeave);
            // 
            // btnLog
            // 
            this.btnLog.AutoSize = false;
            this.btnLog.AutoToolTip = false;
            this.btnLog.Image = global::garnoro.Properties.Resources.日志;
            this.btnLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new System.Drawing.Size(75, 30);
            this.btnLog.Text = "日志";
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // toolStrip6
            // 
            this.toolStrip6.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.toolStrip6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip6.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnUploadItem,
            this.btnOnlineItem,
            this.btnPDDToPDD,
            this.btnFission,
            this.btnOnOffSale,
            this.btnTimerEdit,
            this.BtnItemMove,
            this.btnShopList,
            this.btnSetShop});
            this.toolStrip6.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip6.Location = new System.Drawing.Point(0, 0);
            this.toolStrip6.Name = "toolStrip6";
            this.toolStrip6.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip6.Size = new System.Drawing.Size(92, 636);
            this.toolStrip6.TabIndex = 13;
            this.toolStrip6.Text = "订单管理";
            // 
            // btnUploadItem
            // 
            this.btnUploadItem.AutoSize = false;
            this.btnUploadItem.AutoToolTip = false;
            this.btnUploadItem.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnUploadItem.Image = global::garnoro.Properties.Resources.商品搬家;
            this.btnUploadItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnUploadItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUploadItem.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.btnUploadItem.Name = "btnUploadItem";
            this.btnUploadItem.Size = new System.Drawing.Size(70, 70);
            this.btnUploadItem.Text = "商品搬家";
            this.btnUploadItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnUploadItem.Click += new System.EventHandler(this.btnUploadItem_Click);
            // 
            // btnOnlineItem
            // 
            this.btnOnlineItem.AutoSize = false;
            this.btnOnlineItem.AutoToolTip = false;
            this.btnOnlineItem.Image = global::garnoro.Properties.Resources.在线商品;
            this.btnOnlineItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOnlineItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOnlineItem.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.btnOnlineItem.Name = "btnOnlineItem";
            this.btnOnlineItem.Size = new System.Drawing.Size(70, 70);
            this.btnOnlineItem.Text = "在线商品";
            this.btnOnlineItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOnlineItem.Click += new System.EventHandler(this.btnOnlineItem_Click);
            // 
            // btnPDDToPDD
            // 
            this.btnPDDToPDD.AutoSize = false;
            this.btnPDDToPDD.AutoToolTip = false;
            this.btnPDDToPDD.Image = ((System.Drawing.Image)(resources.GetObject("btnPDDToPDD.Image")));
            this.btnPDDToPDD.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPDDToPDD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPDDToPDD.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.btnPDDToPDD.Name = "btnPDDToPDD";
            this.btnPDDToPDD.Size = new System.Drawing.Size(70, 70);
            this.btnPDDToPDD.Text = "跨店复制";
            this.btnPDDToPDD.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPDDToPDD.Click += new System.EventHandler(this.btnPDDToPDD_Click);
            // 
            // btnFission
            // 
            this.btnFission.AutoSize = false;
            this.btnFission.AutoToolTip = false;
            this.btnFission.Image = ((System.Drawing.Image)(resources.GetObject("btnFission.Image")));
            this.btnFission.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnFission.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFission.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.btnFission.Name = "btnFission";
            this.btnFission.Size = new System.Drawing.Size(70, 70);
            this.btnFission.Text = "裂变拆分";
            this.btnFission.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFission.Click += new System.EventHandler(this.btnFission_Click);
            // 
            // btnOnOffSale
            // 
            this.btnOnOffSale.AutoSize = false;
            this.btnOnOffSale.AutoToolTip = false;
            this.btnOnOffSale.Image = ((System.Drawing.Image)(resources.GetObject("btnOnOffSale.Image")));
            this.btnOnOffSale.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOnOffSale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOnOffSale.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.btnOnOffSale.Name = "btnOnOffSale";
            this.btnOnOffSale.Size = new System.Drawing.Size(70, 70);
            this.btnOnOffSale.Text = "定时上下架";
            this.btnOnOffSale.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOnOffSale.Click += new System.EventHandler(this.btnOnOffSale_Click);
            // 
            // btnTimerEdit
            // 
            this.btnTimerEdit.AutoSize = false;
            this.btnTimerEdit.AutoToolTip = false;
            this.btnTimerEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnTimerEdit.Image")));
            this.btnTimerEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnTimerEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTimerEdit.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.btnTimerEdit.Name = "btnTimerEdit";
            this.btnTimerEdit.Size = new System.Drawing.Size(70, 70);
            this.btnTimerEdit.Text = "定时修改";
            this.btnTimerEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnTimerEdit.Visible = false;
            this.btnTimerEdit.Click += new System.EventHandler(this.btnTimerEdit_Click);
            // 
            // BtnItemMove
            // 
            this.BtnItemMove.AutoSize = false;
            this.BtnItemMove.AutoToolTip = false;
            this.BtnItemMove.Image = ((System.Drawing.Image)(resources.GetObject("BtnItemMove.Image")));
            this.BtnItemMove.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BtnItemMove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnItemMove.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.BtnItemMove.Name = "BtnItemMove";
            this.BtnItemMove.Size = new System.Drawing.Size(70, 70);
            this.BtnItemMove.Text = "商品迁移";
            this.BtnItemMove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BtnItemMove.Visible = false;
            this.BtnItemMove.Click += new System.EventHandler(this.BtnItemMove_Click);
            // 
            // btnShopList
            // 
            this.btnShopList.AutoSize = false;
            this.btnShopList.AutoToolTip = false;
            this.btnShopList.Image = global::garnoro.Properties.Resources.店铺列表;
            this.btnShopList.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnShopList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShopList.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.btnShopList.Name = "btnShopList";
            this.btnShopList.Size = new System.Drawing.Size(70, 70);
            this.btnShopList.Text = "店铺列表";
            this.btnShopList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnShopList.Click += new System.EventHandler(this.btnShopList_Click);
            // 
            // btnSetShop
            // 
            this.btnSetShop.AutoSize = false;
            this.btnSetShop.AutoToolTip = false;
            this.btnSetShop.Image = global::garnoro.Properties.Resources.配置店铺;
            this.btnSetShop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSetShop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSetShop.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.btnSetShop.Name = "btnSetShop";
            this.btnSetShop.Size = new System.Drawing.Size(70, 70);
            this.btnSetShop.Text = "配置店铺";
            this.btnSetShop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSetShop.Click += new System.EventHandler(this.btnSetShop_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1265, 706);
            this.mainPanel.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1358, 25);
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.linkWX, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.linkJinqun, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelTip, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1358, 25);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // linkWX
            // 
            this.linkWX.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.linkWX.AutoSize = true;
            this.linkWX.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkWX.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkWX.Location = new System.Drawing.Point(210, 5);
            this.linkWX.Name = "linkWX";
            this.linkWX.Size = new System.Drawing.Size(67, 14);
            this.linkWX.TabIndex = 10;
            this.linkWX.TabStop = true;
            this.linkWX.Text = "微信客服";
            this.linkWX.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkWX.MouseEnter += new System.EventHandler(this.link_wx_MouseEnter);
            this.linkWX.MouseLeave += new System.EventHandler(this.link_wx_MouseLeave);
            // 
            // linkJinqun
            // 
            this.linkJinqun.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.linkJinqun.AutoSize = true;
            this.linkJinqun.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkJinqun.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkJinqun.Location = new System.Drawing.Point(130, 5);
            this.linkJinqun.Name = "linkJinqun";
            this.linkJinqun.Size = new System.Drawing.Size(67, 14);
            this.linkJinqun.TabIndex = 9;
            this.linkJinqun.TabStop = true;
            this.linkJinqun.Text = "扫码进群";
            this.linkJinqun.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkJinqun.MouseEnter += new System.EventHandler(this.link_wx_MouseEnter_Renzheng);
            this.linkJinqun.MouseLeave += new System.EventHandler(this.link_wx_MouseLeave_Renzheng);
            // 
            // labelTip
            // 
            this.labelTip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTip.AutoSize = true;
            this.labelTip.Location = new System.Drawing.Point(3, 6);
            this.labelTip.Name = "labelTip";
            this.labelTip.Size = new System.Drawing.Size(95, 12);
            this.labelTip.TabIndex = 0;
            this.labelTip.Text = "版本号：1.00.00";
            this.labelTip.Visible = false;
            // 
            // MainView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.SoftSplitContainer);
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "MainView";
            this.Text = "上货大侠";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.SoftSplitContainer.Panel1.ResumeLayout(false);
            this.SoftSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SoftSplitContainer)).EndInit();
            this.SoftSplitContainer.ResumeLayout(false);
            this.MainSplitContainer.Panel1.ResumeLayout(false);
            this.MainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitContainer)).EndInit();
            this.MainSplitContainer.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.toolStrip9.ResumeLayout(false);
            this.toolStrip9.PerformLayout();
            this.toolStrip6.ResumeLayout(false);
            this.toolStrip6.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
