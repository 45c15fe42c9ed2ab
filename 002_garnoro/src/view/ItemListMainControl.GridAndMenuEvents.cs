/*
 * Wires the item list grid and the menus, buttons and combo boxes around it, turning each user
 * action into a call on the item, shop and task services followed by a grid refresh. CreateColumn
 * builds the grid's columns and subscribes its click, double-click, sort and search events; the
 * click handlers then dispatch on the column names it assigns. The first data load is deferred by
 * a one-shot timer, which fills the grid and then offers to resume pending capture tasks. The
 * batch edit handlers share one pattern: take the checked items, open an edit dialog on them, then
 * redraw only those rows through RefreshDataGridView.
 */
using CommonControl;
using CommonUtil;
using Newtonsoft.Json;
using PDDSDK.Request.Goods;
using garnoro.entity;
using garnoro.service;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace garnoro.view
{
    public partial class ItemListMainControl : UserControl
    {

        /// <summary>
        /// Adds every column and subscribes the grid events in one pass, so it must run only once
        /// per grid. A second call would add duplicate columns and subscribe each handler twice, so
        /// every click would open its dialog twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateColumn()
        {
            dgvItem.MyDataGridView.RowTemplate.Height = 28;
            dgvItem.MyDataGridView.RowHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Font = new System.Drawing.Font("宋体", 15)
            };
            // Visual styles are turned off because, while they are on, WinForms ignores custom
            // header cell styles. Without this the row header font and the red header colour set
            // further down would not show.
            dgvItem.MyDataGridView.EnableHeadersVisualStyles = false;
           

            // Centres the link text in the edit column. The style is built before the column so it
            // can be set in the column's initializer.
            DataGridViewCellStyle linkCellStyle = new DataGridViewCellStyle();
            linkCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The name colEdit is what MyDataGridView_CellMouseClick compares against to open the
            // item editor, so renaming the column breaks that dispatch. The same holds for
            // colUploadMsg and for colItemName in the double-click handler.
            DataGridViewLinkColumn linkColmun = new DataGridViewLinkColumn()
            {
                Name = "colEdit",
                HeaderText = "编辑",
                Width = 80,
                ReadOnly = true,
                Resizable = DataGridViewTriState.False,
                DefaultCellStyle = linkCellStyle
            };

            this.dgvItem.MyDataGridView.Columns.Add(linkColmun);
            // Set once the column is in the grid: Mono's column throws on these before that.
            linkColmun.LinkBehavior = LinkBehavior.NeverUnderline;
            linkColmun.TrackVisitedState = false;
            // Red text, kept red even when the row is selected, marks the upload message column. A
            // left click on it pops up the full message.
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colUploadMsg",
                HeaderText = "信息(点击可查看)",
                ReadOnly = true,
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    ForeColor = Color.Red,
                    SelectionForeColor = Color.Red,
                },
                MinimumWidth =130
            });

            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colShopName",
                HeaderText = "所属店铺",
                ReadOnly = true,
            });
            // Fill mode gives this column whatever width the fixed-width columns leave over, but
            // never less than 80 pixels.
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colItemName",
                HeaderText = "商品名称(双击编辑)",
                ReadOnly = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                MinimumWidth=80

            });
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colProductCategory",
                HeaderText = "商品分类",
                ReadOnly = true,
            });
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colProductType",
                HeaderText = "商品类型",
                ReadOnly = true,
            });
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colIsSale",
                HeaderText = "是否预售",
                ReadOnly = true,
            });
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colSendTime",
                HeaderText = "发货时间承诺",
                ReadOnly = true,
                Width=110
            });
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colIsAllowReturn",
                HeaderText = "7天无理由退货",
                ReadOnly = true,
                Width = 110
            });
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colProductTeamPrice",
                HeaderText = "商品团购价",
                ReadOnly = true,
            });
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colProductPrice",
                HeaderText = "商品单买价",
                ReadOnly = true,
            });
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colProductMarketPrice",
                HeaderText = "商品市场价",
                ReadOnly = true,
            });
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colItemUploadState",
                HeaderText = "上传状态",
                ReadOnly = true,
            });
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colItemUploadTime",
                HeaderText = "上传时间",
                ReadOnly = true,
            });
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colItemOriginalUrl",
                HeaderText = "商品原链接",
                ReadOnly = true,
               
            });
            // The header colour is set after the column is added because the column is looked up
            // by name in the grid's collection. It only shows because header visual styles were
            // turned off above.
            this.dgvItem.MyDataGridView.Columns["colUploadMsg"].HeaderCell.Style.ForeColor = Color.Red;
            // The grid's search event is routed to LoadData, so paging and searching in the grid
            // go through the same Search path as the search button.
            this.dgvItem.SearchDataEvent += LoadData;
            this.dgvItem.MyDataGridView.CellMouseClick += MyDataGridView_CellMouseClick;
            // SortCompare is only raised for unbound columns sorted by the grid. The handler below
            // steps in only when one of the two cells is empty.
            this.dgvItem.MyDataGridView.SortCompare += MyDataGridView_SortCompare;
            this.dgvItem.MyDataGridView.CellMouseDoubleClick += MyDataGridView_CellMouseDoubleClick;
        }


       

        /// <summary>
        /// Defers the first load instead of loading inside Load. A WinForms timer ticks on the UI
        /// thread once the message loop runs, so the control can be shown first and the task dialog
        /// opened by the tick has a visible owner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ItemListMainControl_Load(object sender, EventArgs e)
        {
            System.Windows.Forms.Timer tim = new System.Windows.Forms.Timer();
            tim.Tick += FirstLoadTimer_Tick;
            tim.Interval = 50;
            tim.Start();

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FirstLoadTimer_Tick(object sender, EventArgs e)
        {
            // Stopping the timer on its first tick makes it fire once, so the data load and the
            // task prompt happen a single time per Load.
            System.Windows.Forms.Timer tim = sender as System.Windows.Forms.Timer;
            tim.Stop();

            // InitData runs before LoadData, so anything LoadData depends on is filled first; page
            // 1 is then loaded with the shared pageSize field.
            InitData();
            LoadData(1, pageSize);

            // Passes a cutoff one day before now to DeleteTask, before the remaining tasks are
            // read. For example, a run at 10:00 passes 10:00 of the previous day.
            DateTime beginTime = DateTime.Now.AddDays(-1);
            ItemTaskService.DeleteTask(beginTime);
            IList<ItemTask> list = ItemTaskService.GetItemTasks();
            // With no tasks left the method ends here, so no dialog is shown.
            if (list != null && list.Count > 0)
            {
                TaskView view = new TaskView();
                view.InitView(list);
                // Only an OK from the task dialog resumes the tasks; any other result leaves them
                // alone.
                if (view.ShowDialog() == DialogResult.OK)
                {

                    CatchCommonEntity entity = null;
                    IList<CatchInfo> catchList = new List<CatchInfo>();
                    foreach (ItemTask item in list)
                    {
                        // Tasks with no URL, or whose URL yields no product id, are skipped and do
                        // not reach the capture list.
                        if (item != null && !string.IsNullOrEmpty(item.Url))
                        {
                            //识别商品来源
                            CatchInfo info = ItemListMainService.GetSourceProductId(item.Url);
                            if (info != null && !string.IsNullOrEmpty(info.ProductId))
                            {
                                // The capture settings come from the first task that yields a
                                // product id and are then reused for every later task. So the
                                // shop, and with it the Mallid, is the same for all entries in
                                // catchList.
                                if (entity == null)
                                {
                                    entity = JsonConvert.DeserializeObject<CatchCommonEntity>(item.CatchSetData);
                                }
                                Shop shop = ShopService.GetShopById(entity.ShopId);
                                info.Mallid = shop.ShopCode;
                                catchList.Add(info);
                            }
                        }

                    }
                    // The capture only starts when there is at least one product and a stored
                    // setting record. Without a setting record nothing is captured and the grid is
                    // not searched again.
                    if (catchList != null && catchList.Count > 0)
                    {
                        CatchSetEntity setEntity = new CatchSetEntity();
                        PddItemSettingInfo settingInfo = PddItemSettingInfoService.GetSettingInfo();
                        if (settingInfo != null)
                        {
                            // The stored setting value is JSON; the empty CatchSetEntity created
                            // above is replaced by the deserialized one before Catch is called.
                            setEntity = JsonConvert.DeserializeObject<CatchSetEntity>(settingInfo.Value);
                            ItemListMainService.Catch(catchList, entity, true, setEntity);
                            // Reloads page 1 so that items added by the capture appear in the
                            // grid.
                            Search(1, pageSize);
                        }
                    }

                }
            }

        }

       

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshShop_Click(object sender, EventArgs e)
        {

            RlushShopCmd();
        }

        
        /// <summary>
        /// Clears every category combo box, then loads the top level, passing "0" as the parent id;
        /// each lower level is filled by the SelectedIndexChanged handlers below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetCategories(object sender, EventArgs e)
        {
            SetAllComboxNull();

            GetShopItemCraftProperty("Cat1", "0");
        }

        
        /// <summary>
        /// Category levels cascade: choosing a level-1 entry loads level 2 with the selected value
        /// as the parent id, level 2 loads level 3, and level 3 loads level 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmbCat1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string id = CommonUtil.DataConvert.ToString(cmbCat1.SelectedValue);
            GetShopItemCraftProperty("Cat2", id);
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmbCat2_SelectedIndexChanged(object sender, EventArgs e)
        {
            string id = CommonUtil.DataConvert.ToString(cmbCat2.SelectedValue);
            GetShopItemCraftProperty("Cat3", id);
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmbCat3_SelectedIndexChanged(object sender, EventArgs e)
        {
            string id = CommonUtil.DataConvert.ToString(cmbCat3.SelectedValue);

            GetShopItemCraftProperty("Cat4", id);
        }

       
        /// <summary>
        /// Clears the search box only while it still holds the exact prompt text, so text the user
        /// typed is kept when the mouse enters again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtSearchCondition_MouseEnter(object sender, EventArgs e)
        {
            string text = this.txtSearchCondition.Text;
            if (text == "请输入商品标题")
            {
                this.txtSearchCondition.Text = string.Empty;
            }
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void searchCmd_Click(object sender, EventArgs e)
        {
            LoadData(1, pageSize);
        }

        /// <summary>
        /// Forwards both arguments unchanged to Search. The grid's SearchDataEvent and the search
        /// button both arrive here, the button always with page 1 and pageSize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadData(int pageIndex, int categoryId)
        {
            Search(pageIndex, categoryId);
        }

        /// <summary>
        /// Deletion needs the agreement checkbox to be ticked. If it is not, the agreement dialog
        /// is shown first. Accepting it saves the choice in the user config, ticks the box and then
        /// deletes; cancelling deletes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteWithAgreement(object sender, EventArgs e)
        {
            if (ckbImportant.Checked)
            {
                deteleItemClick(null, EventArgs.Empty);
            }
            else
            {
                ImportantView view = new ImportantView();
                if (view.ShowDialog() == DialogResult.OK)
                {
                    ConfigUtil.SaveUserConfig("AppConfig", "xieyi", "true");
                    ckbImportant.Checked = true;
                    deteleItemClick(null, EventArgs.Empty);
                }
            }

           
        }

        
        /// <summary>
        /// The upload type is written to the user config before ExcuteUpload runs, so the upload
        /// reads the new value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UploadToOnsale_Click(object sender, EventArgs e)
        {
            ConfigUtil.SaveUserConfig("ItemUpload", "UploadType", "NotToMore");
            ExcuteUpload(false, false, null,false);
        }

       

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreahBtn_Click(object sender, EventArgs e)
        {
            SetAllComboxNull();
        }

        /// <summary>
        /// With no shop selected the settings dialog is opened with shop id 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void catchSeetingScbtn_Click(object sender, EventArgs e)
        {
            int shopId = 0;
            if (cmbShop.SelectedValue != null)
            {
                shopId = DataConvert.ToInt(cmbShop.SelectedValue.ToString());

            }
            CatchSetView view = new CatchSetView(shopId);
            view.ShowDialog();
        }

       

        
        /// <summary>
        /// Clicks on headers or the row header area have a negative index and are ignored. A right
        /// click opens the context menu and a left click dispatches on the clicked column's name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MyDataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if (e.Button == MouseButtons.Right)
            {
                // Rows carry their Item in Tag. A row without one still gets the menu, but with
                // the add entry hidden.
                var row = this.dgvItem.MyDataGridView.Rows[e.RowIndex].Tag as Item;
                bool flag = false;
                if (row != null)
                {
                    var shop = ItemListMainService.GetShopById(row.Shopid);
                    if (shop != null)
                    {
                        // The add menu entry is shown only when the remote shop auth call returns
                        // a response with IsAuth set. A missing item, a missing shop or a null
                        // response all leave it hidden. This remote call is made on every right
                        // click.
                        PDDSDK.Request.Goods.EldaniaShGoodgoodsShopAuthRequest request = new PDDSDK.Request.Goods.EldaniaShGoodgoodsShopAuthRequest()
                        {
                            mallid = shop.ShopCode
                        };
                        PDDSDK.Response.Goods.EldaniaShGoodgoodsShopAuthResponse response = garnoro.service.APIUtil.EldaniaShGoodgoodsShopAuth(request);
                        if (response != null && response.IsAuth)
                        {
                            flag = true;
                        }
                    }
                }

                tsAddGoodGoods.Visible = flag;
                // Control.MousePosition is in screen coordinates, which is what this Show overload
                // expects, so the menu opens at the cursor.
                dgvContextMenuStrip.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (this.dgvItem.MyDataGridView.Columns[e.ColumnIndex].Name == "colEdit")
                {
                    var item = this.dgvItem.MyDataGridView.Rows[e.RowIndex].Tag as Item;
                    if (item != null)
                    {
                        // Builds the editor's image list with carousel images first as Type 1,
                        // then detail images as Type 2, each in its stored JSON order. For
                        // example, two carousel paths and one detail path give three entries typed
                        // 1, 1, 2.
                        IList<ItemImg> ImgData = new List<ItemImg>();
                        var CarouselImgs = JsonConvert.DeserializeObject<List<string>>(item.Carousel_gallery);
                        foreach (var x in CarouselImgs)
                        {
                            ItemImg img = new ItemImg();
                            img.ImgPath = x;
                            img.Type = 1;
                            ImgData.Add(img);
                        }

                        var DetailGallerys= JsonConvert.DeserializeObject<List<string>>(item.Detail_gallery);
                        foreach (var x in DetailGallerys)
                        {
                            ItemImg img = new ItemImg();
                            img.ImgPath = x;
                            img.Type = 2;
                            ImgData.Add(img);
                        }

                        // Properties and SKUs are stored as JSON strings on one record fetched by
                        // the item id and are deserialized here before the editor is opened.
                        var skuProData=   ItemService.GetItemSkuAndProperty(item.Id);
                        var Properties = JsonConvert.DeserializeObject<IList<ItemPropertyInfo>>(skuProData.Properties);
                        var skus = JsonConvert.DeserializeObject<IList<ItemSkuInfo>>(skuProData.Skus);

                        // The editor choice is read from the user config on every click, so a
                        // switch saved below carries over to the next edit.
                        bool useNew =  DataConvert.ToBoolean(ConfigUtil.GetUserConfig("EditItemView", "IsOld"));
                        DialogResult view = DialogResult.None;

                        if (useNew)
                        {
                            ItemViewNew iv = new ItemViewNew();
                            iv.EditItem(item, ImgData, Properties, skus);
                            view=  iv.ShowDialog();
                        }
                        else
                        {
                            ItemViewNew ivn = new ItemViewNew();
                            ivn.EditItem(item, ImgData, Properties, skus);
                            view=  ivn.ShowDialog();
                        }
                       
                        // A dialog that closes with Abort asks for the other editor. The flag is
                        // flipped, saved to the config and the item reopened, and this repeats
                        // until the dialog returns anything other than Abort.
                        while (view == DialogResult.Abort)
                        {
                            useNew = !useNew;
                            ConfigUtil.SaveUserConfig("EditItemView", "IsOld",DataConvert.ToString(useNew));
                            if (!useNew)
                            {
                                ItemViewNew ivn = new ItemViewNew();
                                ivn.EditItem(item, ImgData, Properties, skus);
                                view=  ivn.ShowDialog();
                            }
                            else
                            {
                                ItemViewNew iv = new ItemViewNew();
                                iv.EditItem(item, ImgData, Properties, skus);
                                view=  iv.ShowDialog();
                            }
                        }


                        // Only an OK result redraws the row, and only the edited item is passed,
                        // so the rest of the grid is not reloaded.
                        if (view == DialogResult.OK)
                        {
                            IList<Item> items = new List<Item>();
                            items.Add(item);
                            RefreshDataGridView(items);
                        }
                    }
                }
                else if (this.dgvItem.MyDataGridView.Columns[e.ColumnIndex].Name == "colUploadMsg")
                {
                    var row = this.dgvItem.MyDataGridView.Rows[e.RowIndex].Tag as Item;
                    // The message box only appears when the row has a non-empty upload message;
                    // clicks on empty message cells do nothing.
                    if (row != null && !string.IsNullOrEmpty(row.UploadMsg))
                    {
                        MessageBox.Show(row.UploadMsg, "信息提示");
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MyDataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                // Only a left double click on the item name column opens the rename dialog.
                if (this.dgvItem.MyDataGridView.Columns[e.ColumnIndex].Name == "colItemName")
                {
                    var row = this.dgvItem.MyDataGridView.Rows[e.RowIndex].Tag as Item;
                    // The item is reloaded by id before editing, so the rename is applied to the
                    // stored copy rather than the grid's Tag object. That stored copy is then
                    // saved and used to redraw the row.
                    row = ItemService.GetItemById(row.Id);
                    if (row != null)
                    {
                        EditItemNameView view = new EditItemNameView(row.GoodsName);
                        if (view.ShowDialog() == DialogResult.OK)
                        {
                            row.GoodsName = view.ItemName;
                            ItemService.SaveItem(row);
                            IList<Item> items = new List<Item>();
                            items.Add(row);
                            RefreshDataGridView(items);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// When either cell is null or empty the event is marked handled without setting
        /// SortResult, so the grid skips its own comparison for that pair and uses whatever
        /// SortResult already holds. Pairs where both cells have text fall through to the default
        /// comparison.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MyDataGridView_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {

            if (string.IsNullOrEmpty(Convert.ToString(e.CellValue1)) || string.IsNullOrEmpty(Convert.ToString(e.CellValue2)))
            {
                e.Handled = true;
            }
        }

      
        /// <summary>
        /// Each of these menu handlers passes one fixed key to BatchSetItemValue, in yes/no pairs
        /// per option. The keys must match what BatchSetItemValue checks for, or the click has no
        /// effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetFoltYes_Click(object sender, EventArgs e)
        {
            BatchSetItemValue("isfoltyes");
        }

       
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetFoltNo_Click(object sender, EventArgs e)
        {
            BatchSetItemValue("isfoltno");
        }

       
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetRefundYes_Click(object sender, EventArgs e)
        {
            BatchSetItemValue("isrefundyes");
        }

       
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetRefundNo_Click(object sender, EventArgs e)
        {
            BatchSetItemValue("isrefundno");
        }

      
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetQuanguoYes_Click(object sender, EventArgs e)
        {
            BatchSetItemValue("isquanguoyes");
        }

       
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetQuanguoNo_Click(object sender, EventArgs e)
        {
            BatchSetItemValue("isquanguono");
        }

       
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetDeliveryTime24_Click(object sender, EventArgs e)
        {
            BatchSetItemValue("deliverytime24");
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetDeliveryTime48_Click(object sender, EventArgs e)
        {
            BatchSetItemValue("deliverytime48");
        }

       
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetHuanguoYes_Click(object sender, EventArgs e)
        {
            BatchSetItemValue("ishuanguoyes");
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetHuanguoNo_Click(object sender, EventArgs e)
        {
            BatchSetItemValue("ishuanguono");
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSecondHandYes_Click(object sender, EventArgs e)
        {
            BatchSetItemValue("issecondyes");
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSecondHandNo_Click(object sender, EventArgs e)
        {
            BatchSetItemValue("issecondno");
        }



        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPrivateDeliveryYes_Click(object sender, EventArgs e)
        {
            BatchSetItemValue("isprivatedeliveryyes");
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPrivateDeliveryNo_Click(object sender, EventArgs e)
        {
            BatchSetItemValue("isprivatedeliveryno");
        }

        
        /// <summary>
        /// Same acceptance step as in DeleteWithAgreement, without the delete: OK saves the
        /// agreement flag and ticks the box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowAgreement_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ImportantView view = new ImportantView();
            if (view.ShowDialog() == DialogResult.OK)
            {
                ConfigUtil.SaveUserConfig("AppConfig", "xieyi", "true");
                ckbImportant.Checked = true;
            }
        }

        /// <summary>
        /// Stops with a message when nothing is checked. Otherwise the selected items go to the
        /// rename dialog and their rows are redrawn after it closes, whatever result it returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateItemName_Click(object sender, EventArgs e)
        {
            IList<Item> list = GetSelectedItems();
            if (list == null || list.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }
            BatchUpdateItemNameView view = new BatchUpdateItemNameView(false);
            view.IntitalView(list);
            view.ShowDialog();
            RefreshDataGridView(list);
        }

        /// <summary>
        /// Same flow as the name edit, using the description dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateItemDesc_Click(object sender, EventArgs e)
        {
            IList<Item> list = GetSelectedItems();
            if (list == null || list.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }
            BatchUpdateItemDescView view = new BatchUpdateItemDescView(false);
            view.IntitalView(list);
            view.ShowDialog();
            RefreshDataGridView(list);
        }

        /// <summary>
        /// Same flow using the price dialog: the dialog result is not checked, so the rows are
        /// redrawn even after a cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateItemPrice_Click(object sender, EventArgs e)
        {
            IList<Item> list = GetSelectedItems();
            if (list == null || list.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }
            BatchUpdateItemPriceView view = new BatchUpdateItemPriceView();
            view.IntitalView(list);
            view.ShowDialog();
            RefreshDataGridView(list);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateGoodsType_Click(object sender, EventArgs e)
        {
            IList<Item> list = GetSelectedItems();
            if (list == null || list.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }
            BatchUpdateGoodsTypeView view = new BatchUpdateGoodsTypeView();
            view.IntitalView(list);
            view.ShowDialog();
            RefreshDataGridView(list);
        }

        /// <summary>
        /// Same flow using the presale dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdatePresaleInfo_Click(object sender, EventArgs e)
        {
            IList<Item> list = GetSelectedItems();
            if (list==null||list.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }

            BatchUpdatePresaleInfoView view = new BatchUpdatePresaleInfoView();
            view.IntitalView(list);
            view.ShowDialog();

            RefreshDataGridView(list);
        }

        /// <summary>
        /// Unlike the other batch edits, the property dialog works per category. Selected items are
        /// grouped by category id, and each group collects its item ids and shop ids without
        /// duplicates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateItemProperty_Click(object sender, EventArgs e)
        {
            IList<Item> list = GetSelectedItems();
            if (list == null || list.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }
            Dictionary<int, BatchEditPropertyEntity> cateIds = new Dictionary<int, BatchEditPropertyEntity>();
            foreach (var item in list)
            {
                // The category id is converted the same way for the lookup key and for CatID, so
                // one group always holds one category. For example, items 5 and 7 from shop 3 in
                // category 12 plus item 9 in category 15 give two groups: 12 with items [5, 7] and
                // shops [3], and 15 with item [9].
                int catId = DataConvert.ToInt(item.CatId);
                BatchEditPropertyEntity en = null;
                if (cateIds.ContainsKey(catId))
                {
                    en = cateIds[catId];
                }
                else
                {
                    en = new BatchEditPropertyEntity();
                    en.ItemIdList = new List<int>();
                    en.ShopIdList = new List<int>();
                    en.CatID = DataConvert.ToInt(item.CatId);
                    string cateName = string.Empty;
                    // The display path has four levels when a fourth-level name exists and three
                    // otherwise, for example "A>>B>>C>>D" or "A>>B>>C". It is taken from the first
                    // item seen in each category.
                    if (!string.IsNullOrEmpty(item.FouthCname))
                    {
                        cateName = item.FirstCname + ">>" + item.SecondCname + ">>" + item.ThirdCname + ">>" + item.FouthCname;
                    }
                    else
                    {
                        cateName = item.FirstCname + ">>" + item.SecondCname + ">>" + item.ThirdCname;
                    }
                    en.CatName = cateName;

                    cateIds.Add(catId, en);
                }

                if (!en.ItemIdList.Contains(item.Id))
                {
                    en.ItemIdList.Add(item.Id);
                }
                if (!en.ShopIdList.Contains(item.Shopid))
                {
                    en.ShopIdList.Add(item.Shopid);
                }
            }
            BatchUpdatePropertyView view = new BatchUpdatePropertyView();
            view.IntitalView(cateIds);
            view.ShowDialog();

            // The full selection is redrawn, not one group at a time, once the property dialog
            // closes.
            RefreshDataGridView(list);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowPicHelp_LinkClicked(object sender, EventArgs e)
        {
            // Opens the fixed help page in the system's default browser.
            CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("http://cdn.vendor.example/web/html/hhcj.html");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddShop_Click(object sender, EventArgs e)
        {
            // The shop dialog is opened with null, and the shop list is refreshed after it closes
            // whether or not a shop was added.
            ShopSetView view = new ShopSetView(null);
            view.ShowDialog();
            RlushShopCmd();
        }

    }
}
