/*
 * Shows a dialog where the user picks a category through up to four cascading drop-downs, each
 * filled from a category lookup for the given shop using the parent id chosen one level up. The
 * constructor loads the first level with parent "0". Each selection change reloads the next box
 * and resets the deeper ones. On OK the selected names and values are copied into the public
 * properties and the deepest real id becomes CatId, which the caller reads once DialogResult is
 * OK. Placeholder entries carry value "-1", which the lookup guard and OK validation treat as no
 * choice.
 */
using CCWin;
using CommonUtil;
using PDDSDK;
using PDDSDK.Request;
using PDDSDK.Response;
using garnoro.service;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    public partial class CategoriesView : Skin_Mac
    {
        /// <summary>
        /// Shop id passed with every category lookup.
        /// </summary>
        private int mshopid;
        /// <summary>
        /// These Name/Value pairs are filled only in btnOK_Click, and only for boxes whose selected
        /// item is a Bean; a level left unset keeps its earlier value.
        /// </summary>
        public string Cat1Name { get; set; }
        public string Cat2Name { get; set; }
        public string Cat3Name { get; set; }
        public string Cat4Name { get; set; }
        public string Cat1Value { get; set; }
        public string Cat2Value { get; set; }
        public string Cat3Value { get; set; }
        public string Cat4Value { get; set; }

        /// <summary>
        /// Assigned only after the OK validation passes, just before DialogResult is set.
        /// </summary>
        public string CatId { get; set; }

        public CategoriesView(int shopid)
        {
            this.mshopid = shopid;
            InitializeComponent();
            this.Icon = garnoro.common.CommonData.Icon;
            CaptionBackColorBottom = garnoro.common.CommonData.CaptionBackColorBottom;
            CaptionBackColorTop = garnoro.common.CommonData.CaptionBackColorTop;
            // Must run after InitializeComponent, because SetCatList draws into cmbCat1, which
            // does not exist before then.
            BindData();
        }

        private void BindData()
        {
            SetCatList("Cat1", "0");
        }

        private void SetCatList(string action, string parentid)
        {
            int shopid = mshopid;
            // Only the first level may load with a non-positive parent. When a placeholder "-1" is
            // picked, the lookup is skipped and the lower box is reset to its placeholder.
            if (DataConvert.ToLong(parentid) <= 0 && action != "Cat1")
            {
                ClearCatList(action);
                return;
            }
            // The parent id is passed through as a string; "0" requests the top level.
            pddGoodsAuthorizationCatsRequest cmd = new pddGoodsAuthorizationCatsRequest { parent_cat_id = parentid };

            pddGoodsAuthorizationCatsResponse response = garnoro.service.APIUtil.pddGoodsAuthorizationCats(cmd, shopid);


            // If the response or its list is null, the target box keeps whatever items it already
            // had.
            if (response != null && response.Response != null && response.Response.SortList != null)
            {
                IList<Bean> catlist = new List<Bean>();
                // A non-empty list gets a leading "-1" placeholder. An empty list becomes a single
                // "无需选择" item, also "-1", so choosing it makes the next level's SetCatList call
                // take the guard and clear that box.
                if (response.Response.SortList.Count > 0)
                {
                    Bean catempty = new Bean("请选择类目", "-1");
                    catlist.Add(catempty);
                    foreach (Sort cat in response.Response.SortList)
                    {
                        Bean catitem = new Bean(cat.cat_name, DataConvert.ToString(cat.id));
                        catlist.Add(catitem);
                    }

                }
                else
                {
                    Bean catitem = new Bean("无需选择", "-1");
                    catlist.Add(catitem);
                }
                // An action other than Cat1 to Cat4 builds the list but draws it nowhere.
                switch (action)
                {
                    case "Cat1":
                        cmbCat1.DrawPanel(catlist);
                        break;
                    case "Cat2":
                        cmbCat2.DrawPanel(catlist);
                        break;
                    case "Cat3":
                        cmbCat3.DrawPanel(catlist);
                        break;
                    case "Cat4":
                        cmbCat4.DrawPanel(catlist);
                        break;
                }

            }

        }

        private void ClearCatList(string action)
        {
            IList<Bean> emptylist = new List<Bean> { new Bean("请选择类目", "-1") };
            // There is no Cat1 case, so the first box is never reset this way.
            switch (action)
            {
                case "Cat2":
                    cmbCat2.DrawPanel(emptylist);
                    break;
                case "Cat3":
                    cmbCat3.DrawPanel(emptylist);
                    break;
                case "Cat4":
                    cmbCat4.DrawPanel(emptylist);
                    break;
            }
        }

        private void cmbCat1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each level's selection reloads the next level and resets the deeper ones to their
            // placeholder.
            SetCatList("Cat2", DataConvert.ToString(cmbCat1.SelectedValue));
            ClearCatList("Cat3");
            ClearCatList("Cat4");
        }

        private void cmbCat2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting a level-2 placeholder passes "-1", which ToLong turns into -1, so cmbCat3
            // is reset instead of queried.
            SetCatList("Cat3", DataConvert.ToString(cmbCat2.SelectedValue));
            ClearCatList("Cat4");
        }

        private void cmbCat3_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetCatList("Cat4", DataConvert.ToString(cmbCat3.SelectedValue));
        }

        private void cmbCat4_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Bean cat1Item = cmbCat1.SelectedItem as Bean;
            if (cat1Item != null)
            {
                this.Cat1Value = cat1Item.Value;
                this.Cat1Name = cat1Item.Name;
            }
            Bean cat2Item = cmbCat2.SelectedItem as Bean;
            if (cat2Item != null)
            {
                this.Cat2Value = cat2Item.Value;
                this.Cat2Name = cat2Item.Name;
            }
            Bean cat3Item = cmbCat3.SelectedItem as Bean;
            if (cat3Item != null)
            {
                this.Cat3Value = cat3Item.Value;
                this.Cat3Name = cat3Item.Name;
            }
            Bean cat4Item = cmbCat4.SelectedItem as Bean;
            if (cat4Item != null)
            {
                this.Cat4Value = cat4Item.Value;
                this.Cat4Name = cat4Item.Name;
            }
            // Level 4 wins when it holds a real id; otherwise level 3 is used. For example, Cat4
            // "-1" (无需选择) and Cat3 "123" give CatId "123". If Cat3 is also "-1", the check below
            // fails.
            string catId = string.IsNullOrEmpty(this.Cat4Value) || this.Cat4Value == "-1" || this.Cat4Value == "0" ? this.Cat3Value : this.Cat4Value;
            if (DataConvert.ToLong(catId) <= 0)
            {
                // The dialog stays open here, so the user can correct the selection.
                MessageBox.Show("类目选择有误");
                return;
            }
            this.CatId = catId;
            // Setting DialogResult on a modal form closes it and returns OK to the ShowDialog
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void cmbCat_DrawItem(object sender, DrawItemEventArgs e)
        {
            // All four boxes share this handler, so they are drawn the same way by the common
            // helper.
            common.CommonHelper.CmbDrawItem(sender, e);
        }
    }
}
