/*
 * A dialog for searching a shop's goods and building a list of chosen goods, optionally with a SKU
 * selection per good. SearchData either lists one page of goods filtered by on-sale status or
 * fetches a single good by id, and Display fills the left grid with one row per good, each row
 * tagged with its PddGoods. btnAdd_Click copies selected rows into the right grid and records them
 * in _goodsidAndName; when _type is 1 it also seeds _goodsidAndSkuids with every SKU of the good.
 * Clicks in the right grid delete a row or open ShowSpecView to change that SKU list. OK and
 * Cancel only set DialogResult, so the caller reads the two public dictionaries after the dialog
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUtil;
using PDDSDK.Response;
using CommonControl;
using garnoro.common;
using garnoro.service;
using PDDSDK.Request;
using garnoro.entity;

namespace garnoro.view
{
    public partial class TimerTaskSelectItemView : CCWin.Skin_Mac
    {
        /// <summary>
        /// CreateColumn reads this value, so it must be assigned before that call, as the
        /// constructor does; a value of 1 adds the edit-SKU column and makes btnAdd_Click track
        /// SKUs.
        /// </summary>
        public int _type = 0;//如果是1说明选中主商品
        private int _shopId;
        /// <summary>
        /// Maps good id to good name, with one entry per row of dgvSelectedItem; btnAdd_Click uses
        /// it to skip goods that were already added.
        /// </summary>
        public Dictionary<string, string> _goodsidAndName = new Dictionary<string, string>();
        /// <summary>
        /// Maps good id to the chosen SKUs; it is filled only when _type is 1.
        /// </summary>
        public Dictionary<string, IList<TimingSkuInfo>> _goodsidAndSkuids = new Dictionary<string, IList<TimingSkuInfo>>();
        /// <summary>
        /// Page size for searches started from the button or the status combo, and the divisor for
        /// the page count.
        /// </summary>
        private int _pageSize = 100;
        public TimerTaskSelectItemView(int shopId, int type)
        {
            // The grids and combo must exist before the column, handler and combo setup below.
            InitializeComponent();
            _shopId = shopId;
            _type = type;
            Icon = CommonData.Icon;
            CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            CaptionBackColorTop = CommonData.CaptionBackColorTop;
            // Only the selected-goods grid reacts to mouse down; its link columns act on this
            // event.
            dgvSelectedItem.MyDataGridView.CellMouseDown += MyDataGridView_CellMouseDown;
            CreateColumn();
            IntialCmbIsOnsale();
        }

        /// <summary>
        /// Handles the delete and edit-SKU link cells of dgvSelectedItem.
        /// </summary>
        void MyDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header cells have index -1 and are ignored, as are right or middle clicks.
            if(e.Button == System.Windows.Forms.MouseButtons.Left && e.RowIndex>=0 && e.ColumnIndex>=0)
            {
                if (dgvSelectedItem.MyDataGridView.Columns[e.ColumnIndex].Name == "colGoodDel")
                {
                    // The id is read before the row is removed, because the row's cells are gone
                    // afterwards.
                    string goodId = DataConvert.ToString(dgvSelectedItem.MyDataGridView.Rows[e.RowIndex].Cells["colGoodId"].Value);
                    dgvSelectedItem.MyDataGridView.Rows.Remove(dgvSelectedItem.MyDataGridView.Rows[e.RowIndex]);
                    if(_goodsidAndName.ContainsKey(goodId))
                    {
                        _goodsidAndName.Remove(goodId); 
                    }

                }
                else if(dgvSelectedItem.MyDataGridView.Columns[e.ColumnIndex].Name == "colGoodEditSKU")//编辑SKU
                {

                    string goodId = DataConvert.ToString(dgvSelectedItem.MyDataGridView.Rows[e.RowIndex].Cells["colGoodId"].Value);
                    // The edit column exists only when _type is 1, and btnAdd_Click stores an
                    // entry for every row it adds in that mode, so this lookup finds the good.
                    IList<TimingSkuInfo> skuIds = _goodsidAndSkuids[goodId];
                    PddGoods p = dgvSelectedItem.MyDataGridView.Rows[e.RowIndex].Tag as PddGoods;
                    if(p!=null)
                    {
                        // A good with exactly one SKU only shows a message; a good whose list is
                        // empty opens nothing.
                        if(p.sku_list.Count == 1)
                        {
                            MessageBox.Show("当前商品仅有一个SKU，不可以编辑");
                            return;
                        }
                    }
                    if(p!=null && p.sku_list!=null && p.sku_list.Count>1)
                    {
                        // The view receives all SKUs plus the current choice; on OK its ResultList
                        // replaces the stored choice, otherwise the choice is kept.
                        ShowSpecView showSpecView = new ShowSpecView(p.sku_list,skuIds);
                        if(showSpecView.ShowDialog() == DialogResult.OK)
                        {
                            _goodsidAndSkuids[goodId] = showSpecView.ResultList;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// 创建查询结果列
        /// </summary>
        public void CreateColumn()
        {
            dgvItem.MyDataGridView.RowTemplate.Height = 28;
            DataGridViewCellStyle dgvLeft = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter
            };
            // These column names are the keys that Display and btnAdd_Click use to write and read
            // cells.
            dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "colGoodName", HeaderText = "商品名称", ReadOnly = true, MinimumWidth = 80, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "colGoodId", HeaderText = "商品id", ReadOnly = true });
            dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "colcreateTime", HeaderText = "创建时间", Width = 120, ReadOnly = true });
            dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "colIsOnsale", HeaderText = "上架状态", Width = 60, ReadOnly = true });
            // The paging control calls SearchData with the requested page and size.
            dgvItem.SearchDataEvent += new CommonSearchData(SearchData);

            dgvSelectedItem.MyDataGridView.RowTemplate.Height = 28;
            dgvLeft = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter
            };
            dgvSelectedItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "colGoodName", HeaderText = "商品名称", ReadOnly = true, MinimumWidth = 80, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            // CellMouseDown reads colGoodId from this grid to find the good's dictionary entries.
            dgvSelectedItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "colGoodId", HeaderText = "商品id", ReadOnly = true });
            // btnAdd_Click writes to this column only under the same _type check, so the two must
            // stay in step.
            if(_type == 1)
            dgvSelectedItem.MyDataGridView.Columns.Add(new DataGridViewLinkColumn { Name = "colGoodEditSKU", HeaderText = "编辑SKU", ReadOnly = true });
            dgvSelectedItem.MyDataGridView.Columns.Add(new DataGridViewLinkColumn { Name = "colGoodDel", HeaderText = "删除", ReadOnly = true});
            
        }

        /// <summary>
        /// 加载商品状态下拉数据
        /// </summary>
        public void IntialCmbIsOnsale()
        {
            // The handler is detached so that filling the list through DrawPanel cannot start a
            // search.
            cmbIsOnsale.SelectedIndexChanged -= cmbIsOnsale_SelectedIndexChanged;
            IList<Bean> beanList = new List<Bean>();
            // Value "1" means on sale and "0" off sale; it is sent as is_onsale in the list query.
            beanList.Add(new Bean("已上架", "1"));
            beanList.Add(new Bean("已下架", "0"));
            cmbIsOnsale.DrawPanel(beanList);
            cmbIsOnsale.SelectedIndexChanged += cmbIsOnsale_SelectedIndexChanged;
        }
        /// <summary>
        /// 选择商品状态查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbIsOnsale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any status change restarts the search at page 1.
            SearchData(1, _pageSize);
        }

        /// <summary>
        /// 重画Combox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbCategory_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The combo is owner-drawn, so each item is painted by this shared helper.
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// 查询商品按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFlushItem_Click(object sender, EventArgs e)
        {
            //查询
            SearchData(1, _pageSize);
            
        }
        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        public void SearchData(int page, int pageSize)
        {
            // Clearing first means a failed or empty query leaves the grid empty.
            dgvItem.MyDataGridView.Rows.Clear();


            string goodsId = txbGoodsId.Text;
            // SelectedValue is passed through int and back to string; for example "1" becomes 1
            // and then "1".
            string isOnsale = DataConvert.ToString(DataConvert.ToInt(cmbIsOnsale.SelectedValue));
            // With no id the status-filtered list query runs; with an id the detail query runs and
            // the status filter is not used.
            if (string.IsNullOrEmpty(goodsId))
            {
                pddGoodsListGetResponse response = APIUtil.pddGoodsListGet(new pddGoodsListGetRequest { page = page, page_size = pageSize, is_onsale = DataConvert.ToString(isOnsale) }, _shopId);
                if(response!=null && response.Response!=null && response.Response.GoodsList!=null)
                {
                    dgvItem.TotalCount = response.Response.total_count;
                    // Page count is the ceiling of total_count over _pageSize: 250 goods give 2
                    // with a remainder of 50, so 3 pages.
                    int tmpTotalPage = response.Response.total_count / _pageSize;
                    if (response.Response.total_count % _pageSize != 0)
                    {
                        tmpTotalPage++;
                    }
                    dgvItem.PageCount = tmpTotalPage;

                    dgvItem.PageSize = pageSize;
                    dgvItem.PageNum = page;
                    Display(response.Response.GoodsList);
                }
            }
            else
            {
                PddGoodsDetailGetResponse response = APIUtil.PddGoodsDetailGet(new PddGoodsDetailGetRequest { goods_id = goodsId }, DataConvert.ToInt(_shopId));
                if(response!=null && response.Response!=null)
                {
                    // The detail response is repacked into a one-item PddGoods list so that
                    // Display can show it like a list result.
                    IList<PddGoods> l = new List<PddGoods>();
                    PddGoods goodsInfo = new PddGoods();
                    goodsInfo.goods_name = response.Response.goods_name;
                    goodsInfo.goods_id = response.Response.goods_id;
                    // The detail path sets no creation time, so an empty string reaches GetTimeS
                    // through ToLong in Display.
                    goodsInfo.created_at = "";
                    if(response.Response.sku_list!=null)
                    {
                        goodsInfo.sku_list = new List<PddGoodsSkus>();
                        foreach(PddGoodResponseSkus p in response.Response.sku_list)
                        {
                            PddGoodsSkus p1 = new PddGoodsSkus();
                            // Each detail SKU is mapped field by field to the list-style SKU type
                            // that ShowSpecView and btnAdd_Click read.
                            p1.is_sku_onsale = p.is_onsale;
                            p1.outer_goods_id = p.outer_goods_id;
                            p1.sku_id = p.sku_id;
                            if(p.spec!=null && p.spec.Count>0)
                            {
                                foreach(var p2 in p.spec)
                                {
                                    // Spec names are joined with a space and the trailing space is
                                    // trimmed: "Red" and "XL" give "Red XL".
                                    p1.spec = p1.spec + p2.spec_name+" ";
                                }
                                if(p1.spec!=null)
                                {
                                    p1.spec = p1.spec.Trim();
                                }
                            }
                            goodsInfo.sku_list.Add(p1);
                        }
                        
                    }
                    l.Add(goodsInfo);

                    // A lookup by id yields one row, so the pager shows one item on one page.
                    dgvItem.TotalCount = 1;
                    dgvItem.PageCount = 1;

                    dgvItem.PageSize = pageSize;
                    dgvItem.PageNum = page;
                    Display(l);
                }
            }
            
            // The totals are refreshed after either branch, even when the response was null.
            dgvItem.DisplayTotalInfo();
        }

        private void Display(IList<PddGoods> resultList)
        {
            // DoubleBuffered is non-public on DataGridView, so it is set through reflection to
            // reduce flicker while rows are added.
            dgvItem.MyDataGridView.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(dgvItem.MyDataGridView, true, null);
            Application.DoEvents();
            dgvItem.MyDataGridView.SuspendLayout();
            dgvItem.MyDataGridView.Rows.Clear();
            if (resultList != null)
            {
                foreach (PddGoods result in resultList)
                {
                    int index = dgvItem.MyDataGridView.Rows.Add();
                    DataGridViewRow dgvr = dgvItem.MyDataGridView.Rows[index];
                    // The whole PddGoods is kept on the row so that btnAdd_Click and the SKU
                    // editor can reach its sku_list.
                    dgvr.Tag = result;
                    dgvr.Cells["colGoodName"].Value = result.goods_name;
                    dgvr.Cells["colGoodId"].Value = result.goods_id;
                    dgvr.Cells["colcreateTime"].Value = CommonHelper.GetTimeS(DataConvert.ToLong(result.created_at));
                    // Any is_onsale value other than 1 is shown as off sale.
                    dgvr.Cells["colIsOnsale"].Value = result.is_onsale == 1 ? "已上架" : "已下架";
                }
            }
            dgvItem.MyDataGridView.ResumeLayout();
        }
        /// <summary>
        /// 添加选定商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Only rows selected in the left grid are copied; goods already listed on the right
            // are skipped by id.
            foreach(DataGridViewRow dgvr in dgvItem.MyDataGridView.SelectedRows)
            {
                if(!_goodsidAndName.ContainsKey(DataConvert.ToString(dgvr.Cells["colGoodId"].Value)))
                {
                    _goodsidAndName[DataConvert.ToString(dgvr.Cells["colGoodId"].Value)] = DataConvert.ToString(dgvr.Cells["colGoodName"].Value);
                    int index = dgvSelectedItem.MyDataGridView.Rows.Add();
                    dgvSelectedItem.MyDataGridView.Rows[index].Cells["colGoodId"].Value = DataConvert.ToString(dgvr.Cells["colGoodId"].Value);
                    dgvSelectedItem.MyDataGridView.Rows[index].Cells["colGoodName"].Value = DataConvert.ToString(dgvr.Cells["colGoodName"].Value);
                    dgvSelectedItem.MyDataGridView.Rows[index].Cells["colGoodDel"].Value = "删除";
                    if (_type == 1)
                    {
                        dgvSelectedItem.MyDataGridView.Rows[index].Cells["colGoodEditSKU"].Value = "编辑SKU";
                        // A newly added good starts with all of its SKUs chosen.
                        List<TimingSkuInfo> sublist = new List<TimingSkuInfo>();
                        PddGoods p = dgvr.Tag as PddGoods;
                        // A good without a SKU list starts with an empty SKU selection.
                        if (p != null && p.sku_list != null)
                        foreach(PddGoodsSkus a in p.sku_list)
                        {
                            TimingSkuInfo t = new TimingSkuInfo();
                            // The SKU id is stored as a long and its spec text becomes the display
                            // name.
                            t.SkuId = DataConvert.ToLong(a.sku_id);
                            t.Name = a.spec;
                            sublist.Add(t);
                        }
                        _goodsidAndSkuids[DataConvert.ToString(dgvr.Cells["colGoodId"].Value)] = sublist;
                    }
                    // The Tag is copied so that CellMouseDown can find the PddGoods when editing
                    // SKUs.
                    dgvSelectedItem.MyDataGridView.Rows[index].Tag = dgvr.Tag;
                }
            }
        }


        /// <summary>
        /// 确定按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, and the caller then reads the
            // dictionaries.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes the dialog without clearing the dictionaries.
            DialogResult = DialogResult.Cancel;
        }
    }
}
