/*
 * Shows one shop as a row: a checkbox with the shop name, a freight-template combo box filled from
 * the PDDSDK logistics template API, a refresh button and a stock-settings button. Callers call
 * either Init or InitBySpyh first, then read Checked, templateCate, ShopId and the stock fields to
 * decide what to upload per shop. Init loads templates at once and restores an earlier choice from
 * a history dictionary; InitBySpyh defers loading until the box is checked.
 */
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUtil;
namespace garnoro.view
{
    public partial class UploadMoreShopControl : UserControl
    {
        /// <summary>
        /// 控件是否被选中
        /// </summary>
        public bool Checked { get;private set; }
        /// <summary>
        /// 模板Id
        /// </summary>
        public string templateCate { get; private set; }
        /// <summary>
        /// Set only by InitBySpyh; while true, each check of the box fetches the template list
        /// again.
        /// </summary>
        private bool userTemplate;
        /// <summary>
        /// 商铺主键
        /// </summary>
        public int ShopId { get; private set; }
        /// <summary>
        /// 商铺code
        /// </summary>
        public string ShopCode { get; private set; }
        /// <summary>
        /// 库存设置
        /// </summary>
        public int Stock { get; private set; } = -1;
        /// <summary>
        /// 不修改0库存
        /// </summary>
        public bool NotChange0Stock { get; set; }
        public bool NotChangeLessStock { get; set; }
        /// <summary>
        /// 试用版商铺
        /// </summary>
        public bool IsTestVersion { get; private set; }
        public UploadMoreShopControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// historyDic maps a shop id, as a string, to a template id. The templates are loaded
        /// before the history lookup so that the stored id can match an item in the combo box.
        /// Setting chkShop.Checked raises chkShop_CheckedChanged, which updates Checked.
        /// </summary>
        public void Init(Shop shop, Dictionary<string, string> historyDic)
        {
            this.chkShop.Text = shop.ShopName + (string.IsNullOrEmpty(shop.Remark2)? "" : "("+shop.Remark2+")");
            this.ShopId = shop.Id;
            this.ShopCode = shop.ShopCode;
            bool IsTestVersion = getShopContactInfo(shop);
            if (IsTestVersion)
            {
                this.chkShop.Checked = false;
                this.chkShop.Enabled = false;
                this.chkShop.Text += "(试用)";
            }
            var templateList = GetTemplateList(shop.Id);
            this.cmbTemplate.DrawPanel(templateList);
            // Index 0 is always the "-1" placeholder, so a count of 2 means exactly one real
            // template, which is chosen automatically. Example: 1 template gives count 2 and index
            // 1; 3 templates give count 4 and the placeholder.
            this.cmbTemplate.SelectedIndex = (templateList.Count == 2 ? 1 : 0);
            if (!IsTestVersion && historyDic.ContainsKey(DataConvert.ToString(this.ShopId)))
            {
                chkShop.Checked = true;
                foreach (var item in cmbTemplate.Items)
                {
                    // The first item whose Value equals the stored id wins; if none matches, the
                    // automatic choice above stays.
                    if (((Bean)item).Value == historyDic[DataConvert.ToString(this.ShopId)])
                    {
                        this.cmbTemplate.SelectedItem = item;
                        break;
                    }
                }
            }
            this.btnSetStock.Visible = false;
        }

        /// <summary>
        /// Loads no templates here; chkShop_CheckedChanged does that once the box is checked,
        /// because userTemplate is set.
        /// </summary>
        public void InitBySpyh(Shop shop)
        {
            this.userTemplate = true;
            this.btnSetStock.Visible = true;
            this.chkShop.Text = shop.ShopName + (string.IsNullOrEmpty(shop.Remark2) ? "" : "(" + shop.Remark2 + ")");
            this.ShopId = shop.Id;
            this.ShopCode = shop.ShopCode;
        }
        public void SetSelect(bool select)
        {
            chkShop.Checked = select;
        }
        /// <summary>
        /// Requests only page 1 with page_size 20, so the list holds at most 21 entries. On a null
        /// or empty response only the placeholder is returned.
        /// </summary>
        private IList<Bean> GetTemplateList(int ShopId)
        {
            IList<Bean> list = new List<Bean>();
            var add = new Bean("请选择运费模板", "-1");
            list.Add(add);
            var request = new PDDSDK.Request.pddLogisticsTemplateGetRequest();
            request.page = 1;
            request.page_size = 20;
            request.goods_status = 1;
            var response = APIUtil.pddLogisticsTemplateGet(request, ShopId);
            if (response != null && response.UploadResult != null && response.UploadResult.costTemplateList != null && response.UploadResult.costTemplateList.Count > 0)
            {
                foreach (var item in response.UploadResult.costTemplateList)
                {
                    var bean = new Bean();
                    bean.Name = item.costTemplateName;
                    bean.Value = item.costTemplateId;
                    list.Add(bean);
                }
            }
            return list;
        }

        /// <summary>
        /// Binds through DataSource rather than DrawPanel and is used by the refresh button to
        /// reload templates on demand.
        /// </summary>
        private void LoadTemplateList(int ShopId) 
        {
            var templateList = GetTemplateList(ShopId);
            this.cmbTemplate.DataSource = templateList;
            this.cmbTemplate.DisplayMember = "Name";
            this.cmbTemplate.ValueMember = "Value";
            this.cmbTemplate.SelectedIndex = (templateList.Count == 2 ? 1 : 0);
        }
        /// <summary>
        /// 商铺状态变化时
        /// </summary>
        public event ckbCheckedHandle ckbCheckedChanged;
        public  delegate  void  ckbCheckedHandle(object sender, EventArgs e);
        /// <summary>
        /// The event is raised only when AppType is 1, and before Checked is updated, so handlers
        /// reading Checked still see the previous state.
        /// </summary>
        private void chkShop_CheckedChanged(object sender, EventArgs e)
        {
            if (CommonData.AppType == 1)
            {
                ckbCheckedChanged(sender, e);
            }
            Checked = this.chkShop.Checked;
            // Runs each time the box becomes checked, so every check makes a new API call and
            // resets the selection.
            if (userTemplate && Checked)
            {
                var templateList = GetTemplateList(this.ShopId);
                this.cmbTemplate.DrawPanel(templateList);
                this.cmbTemplate.SelectedIndex = (templateList.Count == 2 ? 1 : 0);
            }
        }

        /// <summary>
        /// Selecting the placeholder sets templateCate to "-1"; a selection that is not a Bean
        /// leaves the previous value.
        /// </summary>
        private void cmbTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bean bean = this.cmbTemplate.SelectedItem as Bean;
            if(bean != null) 
            {
                this.templateCate = bean.Value;
            }
        }

        private void btnAddnewTemplate_Click(object sender, EventArgs e)
        {
            // ShopId stays 0 until Init or InitBySpyh has run, so refreshing before then shows an
            // error instead of calling the API.
            if (DataConvert.ToInt(ShopId)== 0)
            {
                MessageBox.Show("刷新失败！");
                return;
            }
            LoadTemplateList(this.ShopId);
        }

        /// <summary>
        /// Returns true only when the contract search returns exactly one order number and one of
        /// its spec values equals the trial label; any other response counts as not trial.
        /// </summary>
        private bool getShopContactInfo(Shop shop) 
        {
            bool bret = false;
            
            var request = new PDDSDK.Request.pddServicemarketContractSearchRequest();
            request.mallId = shop.ShopCode;
            var response = APIUtil.pddServicemarketContractSearch(request, shop.Id);
            if (response != null && response.GetpddServicemarketContractSearchResponse != null && response.GetpddServicemarketContractSearchResponse.OrderSns!= null 
                && response.GetpddServicemarketContractSearchResponse.OrderSns.Length == 1)
            {
                foreach (var item in response.GetpddServicemarketContractSearchResponse.SpecValue.SpecValueList)
                {
                    if (item.SpecValue == "试用版")
                    {
                        bret = true;
                        break;
                    }
                }
            }
            return bret;
        }
        private void cmbTemplate_DrawItem(object sender, DrawItemEventArgs e)
        {
            garnoro.common.CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// Stock keeps -1 and the two flags keep their values unless the dialog closes with OK.
        /// </summary>
        private void btnSetStock_Click(object sender, EventArgs e)
        {
            MoveGoodStockSetView moveGoodStockSetView = new MoveGoodStockSetView(this.ShopId);

            if (moveGoodStockSetView.ShowDialog() == DialogResult.OK)
            {
                this.Stock = moveGoodStockSetView.Stock;
                this.NotChange0Stock = moveGoodStockSetView.NotChange0Stock;
                this.NotChangeLessStock = moveGoodStockSetView.NotChangeLessStock;
            }
        }
    }
}
