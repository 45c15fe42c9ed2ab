/*
 * Lets the user pick a shop, walk a chain of up to four category levels, choose a brand from that
 * category's property rules, and keep a grid of category-to-brand pairs that is saved per shop as
 * JSON in user config. Choosing a shop loads level-1 categories and replaces the grid with that
 * shop's saved pairs. Each category choice loads the level below it, and the level-4 choice (or
 * level 3 when level 4 holds a negative value) fetches brand values and stores brandRefPid for the
 * search dialog. Every grid row's Tag holds its BrandSetEntity. Adding or deleting a row rewrites
 * the whole saved list from those Tags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonUtil;
using CCWin;
using garnoro.common;
using garnoro.service;
using Newtonsoft.Json;
using garnoro.entity;
using garnoro.view.ItemControl;

namespace garnoro.view
{
    public partial class BrandSetView : Skin_Mac
    {
        /// <summary>
        /// Used for the shop list, the cascading category loads, and the re-query of sub-categories
        /// in the bulk branch of btnAdd_Click.
        /// </summary>
        private ItemListMainService itemListMainService = new ItemListMainService(); //店铺接口服务
        /// <summary>
        /// 品牌属性ID
        /// </summary>
        private string brandRefPid = "";

        public BrandSetView()
        {
            // Must run first, because InitControl fills cmbShop and adds columns to dgvItem, and
            // both controls are created there.
            InitializeComponent();
            InitControl();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
           
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {
            // CreateColumn adds the three named columns that AddBrandSetting, ShowUserConfig and
            // the delete-click handler look up by name.
            InitShopList();
            CreateColumn();
        }

        /// <summary>
        /// 初始化店铺列表
        /// </summary>
        private void InitShopList()
        {
            // A placeholder with value "-1" is put at index 0. LoadCategory fetches categories
            // only when the shop id is greater than 0, so picking the placeholder gives an empty
            // level-1 list.
            IList<Bean> list = itemListMainService.RlushShop();
            Bean all = new Bean("请选择店铺", "-1");
            list.Insert(0, all);
            cmbShop.DrawPanel(list);
            SetMaxWith(cmbShop);
        }

        /// <summary>
        /// 设置下拉框最大显示宽度
        /// </summary>
        /// <param name="comboBox"></param>
        private void SetMaxWith(ComboBox comboBox)
        {
            // Measures every item's Name in the combo's own font, so each item must be a Bean or
            // the foreach cast throws.
            Graphics gr = comboBox.CreateGraphics();
            float widthMax = 0;

            foreach (Bean bean in comboBox.Items)
            {
                if (widthMax < gr.MeasureString(bean.Name, comboBox.Font).Width)
                    widthMax = gr.MeasureString(bean.Name, comboBox.Font).Width;
            }
            // Only ever widens DropDownWidth. For example, with DropDownWidth 147 and a widest
            // name of 180.6 px, Convert.ToInt32 rounds it to 181. A widest name of 130.7 px leaves
            // 147 in place.
            if (widthMax > comboBox.DropDownWidth)
                comboBox.DropDownWidth = Convert.ToInt32(widthMax);
            // The Graphics from CreateGraphics holds a device context, so it is released once
            // measuring is done.
            gr.Dispose();
        }

        /// <summary>
        /// 选择店铺
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parent id "0" asks for top-level categories of the newly selected shop.
            LoadCategory("Cat1", "0");
            // Reads the key "BrandSetting_<shopId>", the same key that SetUserConfig writes, so
            // the grid shows only this shop's saved pairs.
            ShowUserConfig(DataConvert.ToInt(cmbShop.SelectedValue));

        }

        /// <summary>
        /// 加载类目
        /// </summary>
        /// <param name="panelname">panelname</param>
        /// <param name="id">id</param>
        private void LoadCategory(string panelname, string id)
        {
            // The placeholder shop (-1) skips the service call and leaves the list empty, which
            // clears the level-1 combo.
            int shopid = DataConvert.ToInt(cmbShop.SelectedValue);
            IList<Bean> list = new List<Bean>();
            if (shopid > 0)
            {
                list = itemListMainService.GetShopCat(id, shopid);
            }
            // If the service returns null, the target combo keeps its previous items instead of
            // being redrawn.
            if (list != null)
            {
                if (panelname == "Cat1")
                {
                    // Unlike the lower levels, Cat1 resets itemListWidth and is not given a
                    // SelectedIndex, so the cascade starts only when the user picks a level-1
                    // category.
                    cmbCat1.itemListWidth = 0;
                    cmbCat1.DrawPanel(list);
                    SetMaxWith(cmbCat1);
                }
                else if (panelname == "Cat2")
                {
                    cmbCat2.DrawPanel(list);
                    // When this changes the index, SelectedIndexChanged fires and loads the next
                    // level. One level-1 pick can therefore fill Cat2, Cat3 and Cat4 and then
                    // trigger the brand lookup.
                    if (list.Count > 0)
                        cmbCat2.SelectedIndex = 0;
                    SetMaxWith(cmbCat2);
                }
                else if (panelname == "Cat3")
                {
                    cmbCat3.DrawPanel(list);
                    if (list.Count > 0)
                        cmbCat3.SelectedIndex = 0;
                    SetMaxWith(cmbCat3);
                }
                else if (panelname == "Cat4")
                {
                    cmbCat4.DrawPanel(list);
                    if (list.Count > 0)
                        cmbCat4.SelectedIndex = 0;
                    SetMaxWith(cmbCat4);
                }
            }
        }

        /// <summary>
        /// 店铺绘制程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbShop_DrawItem(object sender, DrawItemEventArgs e)
        {
            // All six combos use OwnerDrawVariable, so each DrawItem handler hands painting to the
            // shared CommonHelper.CmbDrawItem.
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// 选择一级类目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCat1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected category's value becomes the parent id for the next level's query.
            string catId = DataConvert.ToString(cmbCat1.SelectedValue);
            LoadCategory("Cat2", catId);
        }

        /// <summary>
        /// 选择二级类目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCat2_SelectedIndexChanged(object sender, EventArgs e)
        {
            string catId = DataConvert.ToString(cmbCat2.SelectedValue);
            LoadCategory("Cat3", catId);
        }

        /// <summary>
        /// 选择三级类目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCat3_SelectedIndexChanged(object sender, EventArgs e)
        {
            string catId = DataConvert.ToString(cmbCat3.SelectedValue);
            LoadCategory("Cat4", catId);
        }

        /// <summary>
        /// 一级类目绘制程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCat1_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// 四级类目绘制程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCat4_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// 二级类目绘制程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCat2_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// 三级类目绘制程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCat3_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// 品牌绘制程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbBrand_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// 选择四级类目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCat4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative level-4 value marks a level-3 category with no children. The bulk branch
            // of btnAdd_Click treats a single "-2" entry that way. In that case the level-3 id is
            // used for the brand lookup.
            int catId = DataConvert.ToInt(cmbCat4.SelectedValue);
            if (catId < 0)
                catId = DataConvert.ToInt(cmbCat3.SelectedValue);
            GetBrandMsg(catId, DataConvert.ToInt(cmbShop.SelectedValue));
        }

        /// <summary>
        /// 创建新的Column
        /// </summary>
        public void CreateColumn()
        {
            // MyDataGridView is the grid inside the paging control, so its columns and events are
            // set up here in code.
            dgvItem.MyDataGridView.RowTemplate.Height = 28;
            dgvItem.MyDataGridView.RowHeadersDefaultCellStyle = new DataGridViewCellStyle { Font = new Font("宋体", 15f) };
            dgvItem.MyDataGridView.EnableHeadersVisualStyles = false;
            DataGridViewCellStyle centerStyle = new DataGridViewCellStyle();
            centerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The Name values "colCategory", "colBrand" and "colDel" are the keys every other
            // method uses to fill and read cells.
            dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "colCategory", HeaderText = "商品类目", ReadOnly = true });
            dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "colBrand", HeaderText = "品牌", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, MinimumWidth = 80 });
            dgvItem.MyDataGridView.Columns.Add(new DataGridViewLinkColumn { Name = "colDel", HeaderText = "删除", ReadOnly = true });
            dgvItem.MyDataGridView.CellMouseClick += new DataGridViewCellMouseEventHandler(dgvItem_CellMouseClick);
        }

        #region dgv事件///////////////////////////
        /// <summary>
        /// 点击单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvItem_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on the header row or row-header column report index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            if (e.Button == MouseButtons.Left && dgvItem.MyDataGridView.Columns[e.ColumnIndex].Name == "colDel")
            {
                // The deletion is saved at once through SetUserConfig, so the saved list always
                // matches the grid.
                dgvItem.MyDataGridView.Rows.Remove(dgvItem.MyDataGridView.Rows[e.RowIndex]);
                SetUserConfig();
            }

        }
        #endregion



        /// <summary>
        /// 获取品牌信息
        /// </summary>
        /// <param name="catId"></param>
        /// <param name="shopId"></param>
        private void GetBrandMsg(int catId, int shopId)
        {
            // The category id goes to the rule request as a string, and the shop id is passed
            // alongside it.
            PDDSDK.Response.GetGoodsCatRuleResponse rsp = APIUtil.GetGoodsCatRule(new PDDSDK.Request.GetGoodsCatRuleRequest { cat_id = DataConvert.ToString(catId) }, shopId);
            if (rsp != null && rsp.Response != null && rsp.Response.GoodsPropertiesRule.properties != null)
            {
                IList<Bean> brands = new List<Bean>();
                foreach (PDDSDK.Response.GoodsProperty property in rsp.Response.GoodsPropertiesRule.properties)
                {
                    // Only the first property named "品牌" is used. Its ref_pid is kept for
                    // btnSearch_Click, and the loop stops after it.
                    if (property.name == "品牌" && property.values != null)
                    {
                        brandRefPid = property.ref_pid;
                        foreach (PDDSDK.Response.PropertyValue value in property.values)
                        {
                            // Each brand is shown by its value text and keyed by its vid, which
                            // btnAdd_Click later parses to a positive int.
                            Bean b = new Bean(value.value, value.vid);
                            brands.Add(b);
                        }
                        break;
                    }
                }
                // If the rule has no brand property, the combo is redrawn with an empty list. If
                // the response or its properties are null, the old brand list and brandRefPid stay
                // as they were.
                cmbBrand.DrawPanel(brands);
            }
            SetMaxWith(cmbBrand);
        }

        /// <summary>
        /// 添加按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Resolves the category the same way cmbCat4_SelectedIndexChanged does. Values of 0 or
            // below, such as placeholders, are rejected with a message.
            int catId = DataConvert.ToInt(cmbCat4.SelectedValue);
            if (catId < 0)
                catId = DataConvert.ToInt(cmbCat3.SelectedValue);
            if (catId <= 0)
            {
                MessageBox.Show("请选择正确的类目");
                return;
            }

            int brandId = DataConvert.ToInt(cmbBrand.SelectedValue);
            if (brandId <= 0)
            {
                MessageBox.Show("请选择正确的品牌");
                return;
            }

            // Unchecked: a single entry whose CatName joins the four selected level names with
            // ">>".
            if (!ckbSetBrand.Checked)
            {
                BrandSetEntity setting = new BrandSetEntity();
                setting.CatId = catId;
                setting.BrandId = brandId;
                setting.CatName = (cmbCat1.SelectedItem as Bean).Name + ">>" + (cmbCat2.SelectedItem as Bean).Name + ">>" + (cmbCat3.SelectedItem as Bean).Name + ">>" + (cmbCat4.SelectedItem as Bean).Name;
                setting.BrandValue = (cmbBrand.SelectedItem as Bean).Name;
                AddBrandSetting(setting);
            }
            else
            {
                // Checked: re-queries the level-3 children of the selected level-2 category and
                // skips any whose value is not positive. For example, if child A has no sub-levels
                // (only a "-2" entry) and child B has B1 and B2, three entries are added, for A,
                // B1 and B2. A's name has three parts, and B1's and B2's names have four.
                IList<Bean> cat3List = itemListMainService.GetShopCat((cmbCat2.SelectedItem as Bean).Value, DataConvert.ToInt(cmbShop.SelectedValue));
                if (cat3List != null)
                {
                    foreach (Bean bean in cat3List)
                    {
                        if (DataConvert.ToInt(bean.Value) > 0)
                        {
                            IList<Bean> cat4List = itemListMainService.GetShopCat(bean.Value, DataConvert.ToInt(cmbShop.SelectedValue));
                            if (cat4List != null)
                            {
                                if (cat4List.Count == 1 && cat4List[0].Value == "-2")
                                {
                                    BrandSetEntity setting = new BrandSetEntity();
                                    setting.CatId = DataConvert.ToInt(bean.Value);
                                    setting.BrandId = brandId;
                                    setting.CatName = (cmbCat1.SelectedItem as Bean).Name + ">>" + (cmbCat2.SelectedItem as Bean).Name + ">>" + bean.Name;
                                    setting.BrandValue = (cmbBrand.SelectedItem as Bean).Name;
                                    AddBrandSetting(setting);
                                }
                                else
                                {
                                    foreach (Bean cat4Bean in cat4List)
                                    {
                                        BrandSetEntity setting = new BrandSetEntity();
                                        setting.CatId = DataConvert.ToInt(cat4Bean.Value);
                                        setting.BrandId = brandId;
                                        setting.CatName = (cmbCat1.SelectedItem as Bean).Name + ">>" + (cmbCat2.SelectedItem as Bean).Name + ">>" + bean.Name + ">>" + cat4Bean.Name;
                                        setting.BrandValue = (cmbBrand.SelectedItem as Bean).Name;
                                        AddBrandSetting(setting);

                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Saved once after all entries are added, so a bulk add writes the config a single
            // time.
            SetUserConfig();
        }

        /// <summary>
        /// 添加品牌
        /// </summary>
        private void AddBrandSetting(BrandSetEntity brandSet)
        {
            // Works as an upsert keyed on CatId, so a category holds at most one brand. Adding
            // brand Y for category 123, which already shows X, overwrites that row with Y instead
            // of adding a second row.
            bool exist = false;
            foreach (DataGridViewRow row in dgvItem.MyDataGridView.Rows)
            {
                BrandSetEntity tag = row.Tag as BrandSetEntity;
                if (tag != null && tag.CatId == brandSet.CatId)
                {
                    exist = true;
                    row.Cells["colCategory"].Value = brandSet.CatName;
                    row.Cells["colBrand"].Value = brandSet.BrandValue;
                    row.Cells["colDel"].Value = "删除";
                    row.Tag = brandSet;
                    break;
                }
            }

            if (!exist)
            {
                int index = dgvItem.MyDataGridView.Rows.Add();
                dgvItem.MyDataGridView.Rows[index].Cells["colCategory"].Value = brandSet.CatName;
                dgvItem.MyDataGridView.Rows[index].Cells["colBrand"].Value = brandSet.BrandValue;
                dgvItem.MyDataGridView.Rows[index].Cells["colDel"].Value = "删除";
                dgvItem.MyDataGridView.Rows[index].Tag = brandSet;
            }
        }

        /// <summary>
        /// 设置本地品牌设置
        /// </summary>
        private void SetUserConfig()
        {
            // Rebuilds the list from every row's Tag in grid order. Rows without a BrandSetEntity
            // Tag are left out.
            IList<BrandSetEntity> list = new List<BrandSetEntity>();
            foreach (DataGridViewRow row in dgvItem.MyDataGridView.Rows)
            {
                BrandSetEntity tag = row.Tag as BrandSetEntity;
                if (tag != null)
                    list.Add(tag);
            }
            // The serialized list replaces the shop's previous value under the same
            // "BrandSetting_<shop>" key that ShowUserConfig reads.
            ConfigUtil.SaveUserConfig("BrandSetting", "BrandSetting_" + cmbShop.SelectedValue?.ToString(), JsonConvert.SerializeObject(list));
        }

        /// <summary>
        /// 获取本地配置
        /// </summary>
        /// <param name="shopId"></param>
        private void ShowUserConfig(int shopId)
        {
            // Cleared first so rows from the previously selected shop do not remain.
            dgvItem.MyDataGridView.Rows.Clear();
            List<BrandSetEntity> list = JsonConvert.DeserializeObject<List<BrandSetEntity>>(ConfigUtil.GetUserConfig("BrandSetting", "BrandSetting_" + shopId.ToString()));
            if (list != null)
            {
                foreach (BrandSetEntity bs in list)
                {
                    // Loaded rows get their entity as Tag, so AddBrandSetting can match them by
                    // CatId and SetUserConfig saves them again.
                    int index = dgvItem.MyDataGridView.Rows.Add();
                    dgvItem.MyDataGridView.Rows[index].Cells["colCategory"].Value = bs.CatName;
                    dgvItem.MyDataGridView.Rows[index].Cells["colBrand"].Value = bs.BrandValue;
                    dgvItem.MyDataGridView.Rows[index].Cells["colDel"].Value = "删除";
                    dgvItem.MyDataGridView.Rows[index].Tag = bs;
                }
            }
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is saved here, because every add and delete has already been written to user
            // config.
            this.Close();
        }

        /// <summary>
        /// 搜索品牌
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Uses the same category resolution and positive-id check as btnAdd_Click.
            int catId = DataConvert.ToInt(cmbCat4.SelectedValue);
            if (catId < 0)
                catId = DataConvert.ToInt(cmbCat3.SelectedValue);
            if (catId <= 0)
            {
                MessageBox.Show("请选择正确的类目");
                return;
            }
            SearchPropertyView view = new SearchPropertyView();
            view.shopId = DataConvert.ToInt(cmbShop.SelectedValue);
            view.cat_id = DataConvert.ToString(catId);
            // Holds whatever ref_pid the most recent brand lookup stored, which can come from an
            // earlier category if the last lookup found no brand property.
            view.ref_pid = brandRefPid;
           
            if (view.ShowDialog() == DialogResult.OK)
            {
                Bean bean = view.SelectBean;
                if (bean != null)
                {
                    List<Bean> list = new List<Bean>();
                    list.Add(bean);
                    // Replaces the brand list with only the chosen Bean, keeping Name and Value as
                    // the display and value members. btnAdd_Click then reads the chosen brand the
                    // same way as one picked from the lookup list.
                    cmbBrand.DataSource = list;
                    cmbBrand.DisplayMember = "Name";
                    cmbBrand.ValueMember = "Value";
                    cmbBrand.SelectedItem = bean;
                }
               
            }
            
        }
        
    }
}
