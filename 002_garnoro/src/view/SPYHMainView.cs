/*
 * Main window that swaps feature views into one content panel and runs a one-time startup check on
 * the configured shops. Each feature view is built lazily by its property on first use, docked to
 * fill, and kept cached; the button handlers clear the content panel and add the chosen view, so
 * only one view is hosted at a time. Five seconds after construction a one-shot timer checks shop
 * service expiry on a background thread. It then shows either an expiry dialog or an advert
 * dialog. Shop-list changes made in child views are passed back to the window through a callback
 * that raises RefreshShopListEvent.
 */
using CCWin;
using Newtonsoft.Json;
using PDDSDK.Response;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class SPYHMainView : Skin_Metro
    {
        /// <summary>
        /// 刷新代表商品列表委托
        /// </summary>
        public event RefreshShopList RefreshShopListEvent;

        /// <summary>
        /// 微信客服二维码面板
        /// </summary>
        private Panel panelWeChatKefu;

        /// <summary>
        /// 扫码进群二维码面板
        /// </summary>
        private Panel panelJQew;

        /// <summary>
        /// Backing field for the lazily created online-goods view. Null until first read, or after
        /// a caller assigns null to the property.
        /// </summary>
        private OnlineGoodControlNew _OnlineGoodControl;
        /// <summary>
        /// 在线商品
        /// </summary>
        private OnlineGoodControlNew OnlineGoodControl
        {
            get
            {
                // The view is created on first read, filled into its container and cached. Later
                // reads return the same instance, so its state survives switching away and back.
                if (_OnlineGoodControl == null)
                {
                    // The window passes itself as the first argument; the second is always null
                    // here.
                    _OnlineGoodControl = new OnlineGoodControlNew(this, null);
                    _OnlineGoodControl.Dock = DockStyle.Fill;
                }
                return _OnlineGoodControl;
            }
            set
            {
                // Assigning null drops the cached instance, so the next read builds a fresh one.
                _OnlineGoodControl = value;
            }
        }

        private TimerTaskView _TimerTaskView;
        /// <summary>
        /// 定时任务
        /// </summary>
        private TimerTaskView TimerTaskView
        {
            get
            {
                // Same lazy create-and-cache pattern. The timer handlers null this property before
                // each use, so each of those clicks gets a new instance.
                if (_TimerTaskView == null)
                {
                    _TimerTaskView = new TimerTaskView();
                    _TimerTaskView.Dock = DockStyle.Fill;
                }
                return _TimerTaskView;
            }
            set
            {
                _TimerTaskView = value;
            }
        }


        private PddToPddView _PddToPddView;
        /// <summary>
        /// 拼多多跨店采集
        /// </summary>
        private PddToPddView PddToPddView
        {
            get
            {
                // Built on first read with this window as owner. It is kept afterwards so its
                // state survives view switches.
                if (_PddToPddView == null)
                {
                    _PddToPddView = new PddToPddView(this, null);
                    _PddToPddView.Dock = DockStyle.Fill;
                }
                return _PddToPddView;
            }
            set
            {
                _PddToPddView = value;
            }
        }


        private IndustryDataControl _IndustryDataControl;
        /// <summary>
        /// 行业数据
        /// </summary>
        private IndustryDataControl IndustryDataControl
        {
            get
            {
                // Built on first read; after that it is only reached through the feature check in
                // btnTools_Click.
                if (_IndustryDataControl == null)
                {
                    _IndustryDataControl = new IndustryDataControl();
                    _IndustryDataControl.Dock = DockStyle.Fill;
                }
                return _IndustryDataControl;
            }
            set
            {
                _IndustryDataControl = value;
            }
        }

        private ItemListMainControl _ItemListMainControl;
        /// <summary>
        /// 修改在线商品
        /// </summary>
        private ItemListMainControl ItemListMainControl
        {
            get
            {
                // btnShopSet_Click reads this property after the settings dialog closes. That read
                // can create the control even if it was never displayed.
                if (_ItemListMainControl == null)
                {
                    _ItemListMainControl = new ItemListMainControl();
                    _ItemListMainControl.Dock = DockStyle.Fill;
                }
                return _ItemListMainControl;
            }
            set
            {
                _ItemListMainControl = value;
            }
        }

        private CategoryMoveControl _CategoryMoveControl;
        /// <summary>
        /// 类目迁移
        /// </summary>
        private CategoryMoveControl CategoryMoveControl
        {
            get
            {
                // Created with this window as owner and cached like the other views.
                if (_CategoryMoveControl == null)
                {
                    _CategoryMoveControl = new CategoryMoveControl(this);
                    _CategoryMoveControl.Dock = DockStyle.Fill;
                }
                return _CategoryMoveControl;
            }
            set
            {
                _CategoryMoveControl = value;
            }
        }


        private ShopListView _ShopListView;
        /// <summary>
        /// 店铺列表
        /// </summary>
        private ShopListView ShopListView
        {
            get
            {
                if (_ShopListView == null)
                {
                    // The callback given to the shop list view forwards to OnRefreshShopList, so
                    // changes made there raise this window's RefreshShopListEvent.
                    _ShopListView = new ShopListView(() =>
                    {
                        OnRefreshShopList();//刷新店铺列表

                    });
                    _ShopListView.Dock = DockStyle.Fill;
                }
                return _ShopListView;
            }
            set
            {
                _ShopListView = value;
            }
        }

        private ShopService _shopService;
        /// <summary>
        /// 店铺服务
        /// </summary>
        private ShopService ShopService
        {
            get
            {
                // One service instance is created on demand and reused by the expiry check and the
                // feature check. It has no setter.
                if (_shopService == null)
                {
                    _shopService = new ShopService();
                }
                return _shopService;
            }
        }

        /// <summary>
        /// 主界面
        /// </summary>
        public SPYHMainView()
        {
            // InitializeComponent must run first, because the lines below use designer-created
            // controls such as mainPanel and labelTip.
            InitializeComponent();

            // Icon, title and caption colours from CommonData replace the values set by the
            // designer.
            this.Icon = CommonData.Icon;
            this.Text = CommonData.AppName;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;

            // Startup shows the online-goods view, which matches the highlighted colour the
            // designer gives btnOnlineItem.
            mainPanel.Controls.Clear();
            mainPanel.Controls.Add(OnlineGoodControl);

            GetVersion();

            // A Windows Forms timer fires on the UI thread, which lets the dialogs below be
            // created there directly.
            System.Windows.Forms.Timer myTimer = new System.Windows.Forms.Timer();
            myTimer.Interval = 5000;
            myTimer.Tick += async (sender, e) =>
            {
                // Stopping at the first tick makes this a one-shot check about five seconds (5000
                // ms) after construction.
                myTimer.Stop();
                bool bShow = false;
                string showOrderViewTime = CommonUtil.DataConvert.ToString(ConfigUtil.GetUserConfig("Config", "ShowOrderViewTime"));
                // The expiry check runs only when ShowOrderViewTime is unset or earlier than now.
                // A future time skips straight to the advert path.
                if (string.IsNullOrEmpty(showOrderViewTime) || (showOrderViewTime != null && CommonUtil.DataConvert.ToDateTime(showOrderViewTime) < System.DateTime.Now))
                {
                    // The shop queries run on a pool thread so the window stays responsive. The
                    // await resumes on the UI thread before ShowOrderView is created.
                    Dictionary<string, string> dicShop = await GetExpireShopListAsync();
                    // When any shop is listed, the expiry dialog is shown and the advert is
                    // skipped. An empty result falls through to the advert.
                    if (dicShop != null && dicShop.Count > 0)
                    {
                        ShowOrderView run = new ShowOrderView(dicShop);
                        run.ShowDialog();
                    }
                    else
                    {
                        bShow = true;
                    }
                }
                else
                {
                    bShow = true;
                }

                if (bShow)
                {
                    // The key is built as "ShowSPYHAdvert1". The advert opens unless that setting
                    // converts to true.
                    if (!CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("Config", "ShowSPYHAdvert" + 1)))//没有不勾选不弹提示
                    {
                        AdvertSPYHView run = new AdvertSPYHView();
                        run.ShowDialog();
                    }
                }
            };
            myTimer.Start();
        }

        private async Task<Dictionary<string, string>> GetExpireShopListAsync()
        {
            // Wraps the blocking GetExpireShopList in Task.Run so the timer handler can await it.
            return await Task.Run(() => GetExpireShopList());
        }

        private Dictionary<string, string> GetExpireShopList()
        {
            // A concurrent dictionary is used because up to five loop bodies write to it at once.
            // It is keyed by shop name, so with duplicate names only the first TryAdd to arrive
            // keeps its message.
            ConcurrentDictionary<string, string> DicShop = new ConcurrentDictionary<string, string>();
            // The shops come from the service for a single SysidEnum value. A null or empty list
            // returns an empty dictionary.
            var ShopList = ShopService.GetShopBySysid((int)SysidEnum.拼多多);
            if (ShopList != null && ShopList.Count > 0)
            {
                ParallelOptions po = new ParallelOptions();
                po.MaxDegreeOfParallelism = 5; //设置线程数为5
                // Each shop's service contract is looked up in parallel, with at most five
                // requests in flight.
                Parallel.ForEach(ShopList, po, shop =>
                {
                    pddServicemarketContractSearchResponse result = ShopService.ServicemarketContractSearch(shop.ShopCode, shop.AccessToken);
                    if (result != null && result.GetpddServicemarketContractSearchResponse != null)
                    {
                        // EndAt is converted to a DateTime through CommonHelper.GetTime. For
                        // example, an end date three days ahead gives a whole-day count of 3,
                        // which is at most 7, so the entry gets the "about to expire" text with
                        // that date.
                        var time = CommonHelper.GetTime(CommonUtil.DataConvert.ToLong(result.GetpddServicemarketContractSearchResponse.EndAt));
                        // An end time already in the past is marked expired. An end time more than
                        // seven days away adds no entry at all.
                        if (time < DateTime.Now)
                        {
                            DicShop.TryAdd(shop.ShopName, "已过期");
                        }
                        else if (CommonUtil.DataConvert.ToInt((time - DateTime.Now).TotalDays) <= 7)
                        {
                            DicShop.TryAdd(shop.ShopName, "即将过期，过期时间：" + time.ToString("yyyy-MM-dd"));
                        }
                    }
                    else
                    {
                        // A null response, or one without the inner result, is treated as expired,
                        // so shops whose lookup fails are also listed.
                        DicShop.TryAdd(shop.ShopName, "已过期");
                    }

                    // UserPermit runs for every shop whatever the contract result, on the worker
                    // thread of that iteration.
                    ShopUtil.UserPermit(CommonUtil.DataConvert.ToLong(shop.ShopCode), shop.Id);
                });
            }

            // Copied into a plain Dictionary for the caller, holding only the expired or
            // soon-to-expire shops.
            return DicShop.ToDictionary(p => p.Key, p => p.Value);
        }

        private void OnRefreshShopList()
        {
            // The null check covers the case where no one has subscribed.
            if (RefreshShopListEvent != null)
            {
                RefreshShopListEvent();
            }
        }

        /// <summary>
        /// 得到版本号
        /// </summary>
        private void GetVersion()
        {
            try
            {
                // GetToolBoxCode returns the version through an out parameter. softCode is filled
                // in but not read here.
                UpgradeAppService upgradeAppService = new UpgradeAppService();
                string toolBoxVersion = "";
                string softCode = "";
                upgradeAppService.GetToolBoxCode(out toolBoxVersion, out softCode);

                // The designer hides labelTip by default. It becomes visible only when a non-empty
                // version comes back, so failures leave it hidden.
                if (!string.IsNullOrEmpty(toolBoxVersion))
                {
                    labelTip.Visible = true;
                    labelTip.Text = "版本号：" + toolBoxVersion;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed so a version lookup failure cannot stop the
                // window from being built.
                CommonUtil.Log.WriteLog("获取版本号失败，" + ex);
            }
        }

        private void btnCategoryMove_Click(object sender, EventArgs e)
        {
            // Clear removes the current view without disposing it, so cached views can be added
            // again later.
            this.mainPanel.Controls.Clear();
            this.mainPanel.Controls.Add(this.CategoryMoveControl);
        }
        private void btnShopSet_Click(object sender, EventArgs e)
        {
            // The dialog gets the same refresh callback as the shop list view.
            ShopSetView shopSetView = new ShopSetView(() =>
            {
                OnRefreshShopList();//刷新店铺列表
            });
            // ShowDialog blocks until the settings dialog closes, so the shop refresh below sees
            // any changes made in it.
            shopSetView.ShowDialog();

            this.ItemListMainControl.RlushShopCmd();

        }

        private void btnShopList_Click(object sender, EventArgs e)
        {
            // Only the chosen button gets the highlighted colour; the other four visible
            // navigation buttons are reset. The same pattern repeats in each navigation handler.
            btnShopList.BackColor = SystemColors.GradientActiveCaption;
            btnPDDToPDD.BackColor = SystemColors.ButtonHighlight;
            btnOnlineItem.BackColor = SystemColors.ButtonHighlight;
            btnOnOffSale.BackColor = SystemColors.ButtonHighlight;
            btnTimerEdit.BackColor = SystemColors.ButtonHighlight;
            this.mainPanel.Controls.Clear();
            this.mainPanel.Controls.Add(this.ShopListView);
            this.ShopListView.Show();
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            AboutView about = new AboutView();
            about.ShowDialog();
        }

        private void btnLog_Click(object sender, EventArgs e)
        {
            // The log file sits in the application's base directory. An empty one is created first
            // so that launching it has a file to open.
            string logPath = CommonUtil.AppConfig.CurrentDomainDirectory + "log.txt";//主程序目录log文件
            if (!File.Exists(logPath))
            {
                // File.Create returns an open stream. It is closed at once so the handle does not
                // keep the file locked.
                File.Create(logPath).Close();//不存在则创建
            }
            // The file path is passed as the process FileName, so the file opens in whatever
            // program handles it.
            Process p = new Process();
            p.StartInfo.FileName = logPath;
            p.Start();
        }

        private void SPYHMainView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No cancels the close and leaves the window open.
            if (MessageBox.Show("是否立即关闭" + CommonData.AppName + "？", "关闭提醒", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
            {
                e.Cancel = true;
            }
            else
            {
                // IsClose is set before exiting so that other code reading the flag can see the
                // shutdown. Environment.Exit(0) ends the whole process, including any background
                // threads.
                CommonUtil.Log.WriteLog("关闭软件");
                CommonData.IsClose = true;
                Application.ExitThread();
                Environment.Exit(0);
            }
        }

        #region // 网销选品

        private void btnPDDToPDD_Click(object sender, EventArgs e)
        {
            btnPDDToPDD.BackColor = SystemColors.GradientActiveCaption;
            btnShopList.BackColor = SystemColors.ButtonHighlight;
            btnOnlineItem.BackColor = SystemColors.ButtonHighlight;
            btnOnOffSale.BackColor = SystemColors.ButtonHighlight;
            btnTimerEdit.BackColor = SystemColors.ButtonHighlight;
            mainPanel.Controls.Clear();
            mainPanel.Controls.Add(PddToPddView);
            // Shows the cached online-goods control, not the view that was just added to the
            // panel.
            OnlineGoodControl.Show();
        }

        private void linkJinqun_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The group-join address is read from configuration at click time, not stored in this
            // class.
            CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(ConfigUtil.GetJoinGroupUrl()); ;
        }

        private void linkWX_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AboutView about = new AboutView();
            about.ShowDialog();
        }
        #endregion
        #region // 行业数据


        private void btnTools_Click(object sender, EventArgs e)
        {
            // The feature is opened when at least one shop of this system type passes
            // ShopUtil.isHighVer. An empty list leaves the flag false and shows the message.
            var ShopList = ShopService.GetShopBySysid((int)SysidEnum.拼多多);
            bool CanAddProject = false;
            foreach (var shop in ShopList)
            {
                if (ShopUtil.isHighVer(shop))
                {
                    CanAddProject = true;
                    // One qualifying shop is enough, so the loop stops at the first match.
                    break;
                }
            }
            if (CanAddProject)
            {
                mainPanel.Controls.Clear();
                mainPanel.Controls.Add(this.IndustryDataControl);
                IndustryDataControl.Show();

            }
            else
            {
                MessageBox.Show("当前功能为高级版功能，请店铺订购高级版并配置店铺后。方可使用当前功能");
            }


        }
        #endregion

        /// <summary>
        /// Shared hover handler for the service button and link. The panel is built once and then
        /// only shown or hidden.
        /// </summary>
        private void panelWeChatKefu_MouseEnter(object sender, EventArgs e)
        {
            if (panelWeChatKefu == null)
            {
                panelWeChatKefu = new Panel();
                panelWeChatKefu.Width = 240;
                panelWeChatKefu.Height = 280;
                panelWeChatKefu.Margin = new Padding(10, 10, 10, 10);
                panelWeChatKefu.BackColor = System.Drawing.Color.White;

                PictureBox pictureBox = new PictureBox();
                pictureBox.Parent = panelWeChatKefu;
                pictureBox.Dock = DockStyle.Fill;
                pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                try
                {
                    // The image is loaded synchronously from a remote address. If it fails, the
                    // error is logged, the half-built panel is disposed and the field is reset, so
                    // the next hover tries again.
                    pictureBox.Load("http://cdn.shoptools.example/web/kfnew.png");
                }
                catch (Exception ex)
                {
                    CommonUtil.Log.WriteLog("加载二维码失败，" + ex);
                    panelWeChatKefu.Dispose();
                    panelWeChatKefu = null;
                    return;
                }

                // The panel is added to the form itself, so it floats above the split containers
                // rather than inside the content panel.
                this.Controls.Add(panelWeChatKefu);
            }
            // Centred on each show using the current form size. For example, a 1366×768 form puts
            // the 240×280 panel at (563, 244).
            panelWeChatKefu.Location = new System.Drawing.Point((this.Width - panelWeChatKefu.Width) / 2, (this.Height - panelWeChatKefu.Height) / 2);
            panelWeChatKefu.Visible = true;
            // BringToFront is needed because the docked split container was added to the form
            // earlier and would otherwise cover the panel.
            panelWeChatKefu.BringToFront();
        }

        private void panelWeChatKefu_MouseLeave(object sender, EventArgs e)
        {
            // The null check covers a leave event that arrives after a failed load, when no panel
            // exists.
            if (panelWeChatKefu != null)
            {
                panelWeChatKefu.Visible = false;
            }
        }

        private void panelJQew_MouseEnter(object sender, EventArgs e)
        {
            // Same build-once pattern as the service panel, but with a square 240×240 panel and
            // its own image.
            if (panelJQew == null)
            {
                panelJQew = new Panel();
                panelJQew.Width = 240;
                panelJQew.Height = 240;
                panelJQew.Margin = new Padding(10, 10, 10, 10);
                panelJQew.BackColor = System.Drawing.Color.White;
                PictureBox pictureBox = new PictureBox();
                pictureBox.Parent = panelJQew;
                pictureBox.Dock = DockStyle.Fill;
                pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                try
                {
                    pictureBox.Load("http://cdn.shoptools.example/web/pddwxq.png");
                }
                catch (Exception ex)
                {
                    CommonUtil.Log.WriteLog("加载二维码失败，" + ex);
                    panelJQew.Dispose();
                    panelJQew = null;
                    return;
                }
                this.Controls.Add(panelJQew);
            }
            // Recentred on every hover so it follows any resize of the form.
            panelJQew.Location = new System.Drawing.Point((this.Width - panelJQew.Width) / 2, (this.Height - panelJQew.Height) / 2);
            panelJQew.Visible = true;
            panelJQew.BringToFront();
        }

        private void panelJQew_MouseLeave(object sender, EventArgs e)
        {
            if (panelJQew != null)
            {
                panelJQew.Visible = false;
            }
        }

        /// <summary>
        /// Paint handler shared by both side tool strips.
        /// </summary>
        private void toolStrip_Paint(object sender, PaintEventArgs e)
        {
            var toolStrip = sender as ToolStrip;
            // Both designer strips use System render mode. For them the clip keeps this paint pass
            // out of the bottom two pixel rows.
            if (toolStrip.RenderMode == ToolStripRenderMode.System)
            {
                var rectangle = new Rectangle(0, 0, toolStrip.Width, toolStrip.Height - 2);
                e.Graphics.SetClip(rectangle);
            }
        }

        private void btnOnlineItem_Click(object sender, EventArgs e)
        {
            btnOnlineItem.BackColor = SystemColors.GradientActiveCaption;
            btnPDDToPDD.BackColor = SystemColors.ButtonHighlight;
            btnShopList.BackColor = SystemColors.ButtonHighlight;
            btnOnOffSale.BackColor = SystemColors.ButtonHighlight;
            btnTimerEdit.BackColor = SystemColors.ButtonHighlight;
            mainPanel.Controls.Clear();
            mainPanel.Controls.Add(OnlineGoodControl);
            OnlineGoodControl.Show();
        }

        private void btnOnOffSale_Click(object sender, EventArgs e)
        {
            // Dropping the cached view makes the property build a fresh TimerTaskView. Type 0 is
            // set on it before it is hosted, and btnTimerEdit_Click does the same with Type 1.
            this.TimerTaskView = null;
            btnOnOffSale.BackColor = SystemColors.GradientActiveCaption;
            btnPDDToPDD.BackColor = SystemColors.ButtonHighlight;
            btnShopList.BackColor = SystemColors.ButtonHighlight;
            btnOnlineItem.BackColor = SystemColors.ButtonHighlight;
            btnTimerEdit.BackColor = SystemColors.ButtonHighlight;
            this.TimerTaskView.Type = 0;
            mainPanel.Controls.Clear();
            mainPanel.Controls.Add(this.TimerTaskView);
            // Calls Show on the cached online-goods control; the timer task view is what the panel
            // now holds.
            OnlineGoodControl.Show();
        }

        private void btnTimerEdit_Click(object sender, EventArgs e)
        {
            // A fresh instance here also means switching between the two timer modes never reuses
            // a view set to the other Type.
            this.TimerTaskView = null;
            btnOnOffSale.BackColor = SystemColors.ButtonHighlight;
            btnPDDToPDD.BackColor = SystemColors.ButtonHighlight;
            btnShopList.BackColor = SystemColors.ButtonHighlight;
            btnOnlineItem.BackColor = SystemColors.ButtonHighlight;
            btnTimerEdit.BackColor = SystemColors.GradientActiveCaption;
            // Type 1 here and Type 0 in btnOnOffSale_Click are the only difference between the two
            // timer entry points.
            this.TimerTaskView.Type = 1;
            mainPanel.Controls.Clear();
            mainPanel.Controls.Add(this.TimerTaskView);
            OnlineGoodControl.Show();
        }
    }
}
