/*
 * A Windows Forms user control that lists stored items in a paged grid for upload to a chosen
 * shop. Its load routine reads the page size, builds the grid columns, fills the shop,
 * logistics-template, item-status and countdown combo boxes from ItemListMainService and user
 * config, and sets the pricing and auto-property options from saved user settings. The grid's
 * search, cell click, sort and double-click events are routed to handlers elsewhere in the class,
 * so CreateColumn must run before any search. The service objects and the pageSize field are
 * shared by every handler of the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonControl;
using CommonUtil;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using garnoro.Util;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;

namespace garnoro.view
{
    public partial class ItemListMainFenxiaoControl : UserControl
    {

        /// <summary>
        /// Each control instance builds its own service objects when it is constructed.
        /// ItemListMainService supplies the shop lists and logistics templates for the combo boxes
        /// filled on load.
        /// </summary>
        ItemListMainService itemListMainService = new ItemListMainService();
        UpdateOrAddItemService updateOrAddItemService = new UpdateOrAddItemService();  //批量修改商品的service
        CopyToMoreShopService copyToMoreShopService = new CopyToMoreShopService(); //本类中批量复制到店铺
        ItemService itemService = new ItemService();
        CheckItemService checkItemService = new CheckItemService();
        SetPropertyTipService setPropertyTipService = new SetPropertyTipService();
        ShopService shopService = new ShopService();
        ItemTaskService itemTaskService = new ItemTaskService();
        PddItemSettingInfoService pddItemSettingInfoService = new PddItemSettingInfoService();
        Dictionary<int, Shop> dicShop;
        bool isLoadingData;
        bool isUploading;
        bool isStopped;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private CommonControl.DataGridViewAndPage dataGridView1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtSetValueaddto;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSetValuemultipliedby;
        private System.Windows.Forms.Label label3;
        private CommonControl.SxkCombox sxkCombox1;
        private CommonControl.SxkCombox sxkCombox2;
        private CommonControl.SxkCombox sxkCombox3;
        private System.Windows.Forms.Label label4;
        private CommonControl.SxkCombox cboSelectedShop;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private CommonControl.SxkCombox sxkCombox4;
        private CommonControl.SxkCombox itemTemplate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chkIsAutoSetProperty;
        private System.Windows.Forms.DateTimePicker dTSetSaleStart;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chkIsAutoCategory;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label10;
        private CommonControl.SxkCombox cboShop;
        private CommonControl.SxkCombox cboItemStatus;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem24;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem25;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem26;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem27;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem28;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem29;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem30;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem31;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem32;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem33;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem34;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem35;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem36;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem37;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem38;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem39;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private CommonControl.SxkCombox cboSetPreCountdownDateTimeStamp;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private ItemControl.SxkButton sxkButton1;
        private ItemControl.SxkButton sxkButton2;
        private ItemControl.SxkButton sxkButton3;
        private ItemControl.SxkButton sxkButton4;
        private ItemControl.SxkButton sxkButton5;
        private ItemControl.SxkButton sxkButton6;
        private ItemControl.SxkButton sxkButton7;
        private ItemControl.SxkButton sxkButton8;
        private ItemControl.SxkButton sxkButton9;
        private ItemControl.SxkButton btnWriteTitle;
        private ItemControl.SxkButton sxkButton10;


        /// <summary>
        /// This is the rows per page before load. ItemListMain_Load always overwrites it with the
        /// configured value or 100, so 200 only holds until then.
        /// </summary>
        int pageSize = 200;

        public ItemListMainFenxiaoControl()
        {
            // The designer code must run first because it creates dataGridView1, whose inner grid
            // is changed on the next line.
            InitializeComponent();
            // DoubleBuffered is a non-public Control property, so it is set through reflection on
            // the inner grid. With it on, the grid is painted off-screen first, which cuts flicker
            // when many rows are redrawn.
            this.dataGridView1.MyDataGridView.GetType().GetProperty("DoubleBuffered",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(
                    this.dataGridView1.MyDataGridView, true, null);
        }

        private void ItemListMain_Load()
        {
            // The page size comes from the "Setting/PageSize" user config entry and is converted
            // to an int before the range check.
            pageSize = CommonUtil.DataConvert.ToInt(garnoro.service.ConfigUtil.GetUserConfig("Setting", "PageSize"));
            // Only 100 to 5000 inclusive is accepted. For example, a stored 50 or 6000 becomes 100
            // here, and 300 is kept.
            if (pageSize < 100 || pageSize > 5000)
            {
                pageSize = 100;
            }
            // The columns and grid event handlers are added once here. Calling CreateColumn again
            // would add every column and attach each handler a second time.
            CreateColumn();
            BindShopCbo();

            // This call reads cboSelectedShop, so it has to follow BindShopCbo. If the selected
            // value is the "-1" placeholder, it returns early and leaves the template list empty.
            LoadLogisticsTemplateCbo();
            // setItemInfo sets dTSetSaleStart to now plus two days, but BindDate runs later in
            // this sequence and overwrites it with midnight plus three days.
            setItemInfo();
            BindShopCbo2();
            BindItemState();
            BindDate();
            InitButtons();
            garnoro.service.CatchAllService catchService = new service.CatchAllService();

            // btnWriteTitle is made visible only when IsWhite returns true. Otherwise it keeps the
            // visibility it was given at design time.
            if (catchService.IsWhite())
            {
                btnWriteTitle.Visible = true;
            }
        }

        private void BindDate()
        {
            // The date is taken at midnight, from .Date, and moved three days ahead. This is the
            // value left in the picker after load, because it follows setItemInfo.
            dTSetSaleStart.Value = DateTime.Now.Date.AddDays(3);
            IList<Bean> lst = new List<Bean>();
            // The loop yields 13 entries, for i from 3 through 15.
            for (int i = 3; i < 16; i++)
            {
                // The shown text is the day count and the value is that count in seconds. For
                // example, 3 gives "259200" (3*24*60*60) and 15 gives "1296000".
                Bean bean = new Bean(i.ToString(), CommonUtil.DataConvert.ToString(i * 24 * 60 * 60));
                lst.Add(bean);
            }
            // DrawPanel replaces the combo's entries with the list. The same call fills every
            // SxkCombox in this control.
            cboSetPreCountdownDateTimeStamp.DrawPanel(lst);
        }
        /// <summary>
        /// 绑定店铺列表
        /// </summary>
        private void BindShopCbo2()
        {
            // The handler is detached while the list is redrawn, so selection changes raised
            // during the refill do not reach it. Pairing -= with += also keeps exactly one
            // subscription if this runs more than once.
            cboShop.SelectedIndexChanged -= cboShop_SelectedIndexChanged;
            IList<Bean> lst = this.itemListMainService.RlushShop();
            // The "-1" entry stands for all shops. Inserting it at index 0 puts it ahead of the
            // shops returned by RlushShop.
            Bean bean = new Bean("所有店铺", "-1");


            lst.Insert(0, bean);
            this.cboShop.DrawPanel(lst);
            // The handler is reattached only after DrawPanel has finished filling the list.
            cboShop.SelectedIndexChanged += cboShop_SelectedIndexChanged;

        }

        private void BindShopCbo()
        {
            IList<Bean> lst = this.itemListMainService.RlushShop();
            // This combo's first entry is a "please choose a shop" placeholder with value "-1".
            // LoadLogisticsTemplateCbo treats any value of 0 or below as no shop chosen.
            Bean bean = new Bean("请选择店铺", "-1");


            lst.Insert(0, bean);
            this.cboSelectedShop.DrawPanel(lst);
            // ChangePanel receives the shop combo just after it is filled. The template combo gets
            // the same call later in LoadLogisticsTemplateCbo.
            ChangePanel(cboSelectedShop);
        }




        private void BindItemState()
        {
            // The handler is detached so that filling the list and presetting the value below do
            // not fire it.
            cboItemStatus.SelectedIndexChanged -= cboItemStatus_SelectedIndexChanged;

            IList<Bean> lst = new List<Bean>();
            // The status values are -1 for all, 0 for not uploaded, 1 for uploaded and 2 for
            // uploaded to the draft box.
            lst.Add(new Bean("所有状态", "-1"));
            lst.Add(new Bean("未上传", "0"));
            lst.Add(new Bean("已上传", "1"));
            lst.Add(new Bean("上传到草稿箱", "2"));

            this.cboItemStatus.DrawPanel(lst);
            // The filter defaults to "0", not uploaded. It is set before the handler is
            // reattached, so it does not trigger a reload by itself.
            cboItemStatus.SelectedValue = "0";
            cboItemStatus.SelectedIndexChanged += cboItemStatus_SelectedIndexChanged;

        }

        /// <summary>
        /// 设置商品价格相关
        /// </summary>
        private void setItemInfo()
        {
            string tmpTxt = garnoro.service.ConfigUtil.GetUserConfig("item", "itemmultipliedby");
            // When the config entry is missing or empty, the price multiplier defaults to 1.08 and
            // the added amount on the next entry defaults to 0.
            txtSetValuemultipliedby.Text = string.IsNullOrEmpty(tmpTxt) ? "1.08" : tmpTxt;
            tmpTxt = garnoro.service.ConfigUtil.GetUserConfig("item", "itemaddto");
            txtSetValueaddto.Text = string.IsNullOrEmpty(tmpTxt) ? "0" : tmpTxt;

            tmpTxt = garnoro.service.ConfigUtil.GetUserConfig("item", "AutoSetProperty");
            // A missing AutoSetProperty entry counts as enabled.
            if (string.IsNullOrEmpty(tmpTxt))
            {
                chkIsAutoSetProperty.Checked = true;
            }
            else
            {
                // The comparison ignores case, so "True" or "TRUE" check the box. Any other
                // non-empty text, such as "1", leaves it unchecked.
                chkIsAutoSetProperty.Checked = (tmpTxt.ToLower() == "true" ? true : false);
            }
            // This value does not last, because BindDate runs after this method during load and
            // replaces it.
            dTSetSaleStart.Value = DateTime.Now.AddDays(2);
            tmpTxt = garnoro.service.ConfigUtil.GetUserConfig("item", "isautocategory");
            // Auto-category is checked when the entry is missing or empty, or when
            // DataConvert.ToBoolean reads the stored text as true.
            this.chkIsAutoCategory.Checked = string.IsNullOrEmpty(tmpTxt) || DataConvert.ToBoolean(tmpTxt);
        }

        /// <summary>
        /// 加载模板列表
        /// </summary>
        private void LoadLogisticsTemplateCbo()
        {
            int shopId = 0;
            // The template list depends on the shop, so the shop's id is read from the selected
            // combo value.
            shopId = DataConvert.ToInt(this.cboSelectedShop.SelectedValue);
            // For a zero or negative id, including the "-1" placeholder, the method returns before
            // ChangePanel, and the template combo is left as it was.
            if (shopId <= 0)
            {
                return;
            }
            // Templates are shown only when the service returns a non-null, non-empty list.
            // Otherwise the combo is not redrawn, but ChangePanel still runs.
            IList<Bean> lst = itemListMainService.GetLogisticsTemplate(shopId);
            if (lst != null && lst.Count > 0)
            {
                this.itemTemplate.DrawPanel(lst);
                string strSetItemTemplateId = garnoro.service.ConfigUtil.GetUserConfig("item", "itemtemplate");

                // A saved template id from the "item/itemtemplate" config entry takes priority
                // over the default choice.
                if (!string.IsNullOrEmpty(strSetItemTemplateId))
                    this.itemTemplate.SelectedValue = strSetItemTemplateId;
                else
                {
                    // With no saved id, a single template gives index 0. Two or more templates
                    // give index 1, so a list of three starts on its second entry.
                    this.itemTemplate.SelectedIndex = lst.Count == 1 ? 0 : 1;
                }
            }
            // This runs for any positive shop id, whether or not templates were found.
            ChangePanel(this.itemTemplate);
        }

        private void InitButtons()
        {
            // sxkButton10 is switched on unconditionally at load. btnWriteTitle, by contrast,
            // depends on IsWhite.
            sxkButton10.Visible = true;
        }

        /// <summary>
        /// 绘制表格
        /// </summary>
        public void CreateColumn()
        {
            // Rows are 28 pixels high, and header cells use a 15-point font from the style below.
            this.dataGridView1.MyDataGridView.RowTemplate.Height = 28;
            dataGridView1.MyDataGridView.RowHeadersDefaultCellStyle = new DataGridViewCellStyle()
            {
                Font = new Font("宋体", 15f)
            };
            // Header visual styles are turned off so the custom header styles, such as the red
            // colUploadMsg header below, take effect.
            this.dataGridView1.MyDataGridView.EnableHeadersVisualStyles = false;
            // The first column is a centred link column named "colEdit". It is 80 pixels wide and
            // cannot be resized, and TrackVisitedState is off so clicked links do not change
            // colour.
            DataGridViewLinkColumn EditLink = new DataGridViewLinkColumn();
            DataGridViewCellStyle alignStyle = new DataGridViewCellStyle();
            alignStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            EditLink.Name = "colEdit";
            EditLink.HeaderText = "编辑";
            EditLink.LinkBehavior = LinkBehavior.NeverUnderline;
            EditLink.Width = 80;
            EditLink.ReadOnly = true;
            EditLink.Resizable = DataGridViewTriState.False;
            EditLink.DefaultCellStyle = alignStyle;
            EditLink.TrackVisitedState = false;
            this.dataGridView1.MyDataGridView.Columns.Add(EditLink);

            // The message column shows text in red whether or not the row is selected, because
            // both ForeColor and SelectionForeColor are red.
            this.dataGridView1.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colUploadMsg",
                HeaderText = "信息(点击可查看)",
                ReadOnly = true,
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    ForeColor = Color.Red,
                    SelectionForeColor = Color.Red
                },
                MinimumWidth = 130,
            });

            this.dataGridView1.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colShopName",
                HeaderText = "所属店铺",
                ReadOnly = true
            });
            // The item-name column is the only one set to Fill, so it takes the width left after
            // the other columns. Its minimum width is 80.
            this.dataGridView1.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colItemName",
                HeaderText = "商品名称(双击编辑)",
                ReadOnly = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                MinimumWidth = 80
            });
            this.dataGridView1.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colProductCategory",
                HeaderText = "商品分类",
                ReadOnly = true
            });
            this.dataGridView1.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colProductType",
                HeaderText = "商品类型",
                ReadOnly = true
            });
            this.dataGridView1.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colIsSale",
                HeaderText = "是否预售",
                ReadOnly = true
            });
            this.dataGridView1.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colSendTime",
                HeaderText = "发货时间承诺",
                ReadOnly = true,
                Width = 110
            });
            this.dataGridView1.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colIsAllowReturn",
                HeaderText = "7天无理由退货",
                ReadOnly = true,
                Width = 110
            });
            this.dataGridView1.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colProductTeamPrice",
                HeaderText = "商品团购价",
                ReadOnly = true
            });
            this.dataGridView1.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colProductPrice",
                HeaderText = "商品单买价",
                ReadOnly = true
            });
            this.dataGridView1.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colProductMarketPrice",
                HeaderText = "商品市场价",
                ReadOnly = true
            });

            // Every column is read-only, and the column names here are the keys other handlers use
            // to look columns up.
            this.dataGridView1.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colItemUploadState",
                HeaderText = "上传状态",
                ReadOnly = true
            }
            );
            this.dataGridView1.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colItemUploadTime",
                HeaderText = "上传时间",
                ReadOnly = true
            }
            );
            this.dataGridView1.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colItemOriginalUrl",
                HeaderText = "商品原链接",
                ReadOnly = true
            }
            );
            // This header style takes effect only because EnableHeadersVisualStyles was turned off
            // above.
            this.dataGridView1.MyDataGridView.Columns["colUploadMsg"].HeaderCell.Style.ForeColor = System.Drawing.Color.Red;
            // Search requests from the paging control go to SearchData. Click, sort and
            // double-click events of the inner grid go to their handlers.
            this.dataGridView1.SearchDataEvent += SearchData;
            this.dataGridView1.MyDataGridView.CellMouseClick += MyDataGridView_CellMouseClick;
            this.dataGridView1.MyDataGridView.SortCompare += MyDataGridView_SortCompare;
            this.dataGridView1.MyDataGridView.CellMouseDoubleClick += MyDataGridView_CellMouseDoubleClick;
        }



        private void ShowProgress(object sender, EventArgs e)
        {
            // Each call creates and starts a new Windows Forms timer, so repeated calls leave
            // several timers running side by side. Its Tick event is raised on the UI thread.
            System.Windows.Forms.Timer delayTimer = new System.Windows.Forms.Timer();
            delayTimer.Tick += Tick;
            // Tick is raised about every 50 milliseconds until the timer is stopped.
            delayTimer.Interval = 50;
            delayTimer.Start();
        }
    }

}
