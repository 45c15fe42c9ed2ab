/*
 * Shows a modal dialog that lists the categories of a batch of items and lets the user edit the
 * non-sale properties of one category at a time, then writes those values into every item of that
 * category. IntitalView fills the grid from a category-id-to-entity map and opens the dialog.
 * Selecting a row, or pressing the next-category button, calls HasProperty, which fetches that
 * category's property template through APIUtil and builds one input control per property in
 * flpProperty. Combo controls raise cmbSelectChangedHandle, which shows, hides or reloads their
 * child properties based on the parent's chosen value. Saving runs ExcuteUpdateItemProperty
 * through the progress-bar helper: for each item of the selected category it loads the stored JSON
 * property list, merges the values read from the panel's controls by property id, and saves the
 * result.
 */
using CCWin;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using PDDSDK.Response;
using PDDSDK.Request;
using garnoro.view.ItemControl;
using CommonUtil;

namespace garnoro.view
{
    /// <summary>
    /// 批量修改商品属性
    /// </summary>
    public partial class BatchUpdatePropertyView : Skin_Mac
    {
        /// <summary>
        /// Backing field for ItemServiceInstance. It is null until the first read, then created
        /// once and reused.
        /// </summary>
        ItemService itemService;
        /// <summary>
        /// Map from category id to its batch entity, set by IntitalView. ExcuteUpdateItemProperty
        /// looks entries up by the grid row's catID cell converted to int, so the grid and this map
        /// must describe the same categories.
        /// </summary>
        Dictionary<int, BatchEditPropertyEntity> dicCategoryIdToEntity;

        /// <summary>
        /// 商品服务
        /// </summary>
        private ItemService ItemServiceInstance
        {
            // Creates the service on first access. Assigning null through the setter makes the
            // next read create a fresh instance.
            get
            {
                if (itemService == null)
                {
                    itemService = new ItemService();
                }
                return itemService;
            }
            set
            {
                itemService = value;
            }
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        public BatchUpdatePropertyView()
        {
            // Must run first, because it creates dgvSort, flpProperty and the buttons that every
            // line below and every handler use.
            InitializeComponent();

            // The window icon and caption gradient come from shared settings.
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = common.CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = common.CommonData.CaptionBackColorTop;
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="dicCategoryIdToEntity"></param>
        public void IntitalView(Dictionary<int, BatchEditPropertyEntity> dicCategoryIdToEntity)
        {
            // Kept for the save path, which needs each category's item id list. The grid holds
            // only display values and ids.
            this.dicCategoryIdToEntity = dicCategoryIdToEntity;
            // Adds one grid row per category in the dictionary's enumeration order. The
            // next-category button walks the rows in this same order.
            foreach(int key in dicCategoryIdToEntity.Keys)
            {
                // Rows.Add() returns the new row's index, and the cells are then filled by column
                // name. The column Names set in the designer (CatName, shopid, ItemNum, catID)
                // must therefore stay as they are.
                int rowIndex = this.dgvSort.Rows.Add();
                this.dgvSort.Rows[rowIndex].Cells["CatName"].Value = dicCategoryIdToEntity[key].CatName;
                // Only the category's first shop id is kept. When the list is null or empty, the
                // hidden shopid cell stays empty and HasProperty requests a template only if that
                // cell converts to a nonzero shop id.
                if (dicCategoryIdToEntity[key].ShopIdList != null && dicCategoryIdToEntity[key].ShopIdList.Count > 0)
                {
                    this.dgvSort.Rows[rowIndex].Cells["shopid"].Value = dicCategoryIdToEntity[key].ShopIdList[0];
                }
                // Shows how many items the edit will touch. ItemIdList is read here without a null
                // check.
                this.dgvSort.Rows[rowIndex].Cells["ItemNum"].Value = dicCategoryIdToEntity[key].ItemIdList.Count;
                // The hidden catID cell is what HasProperty and the save routine read back to
                // identify the category.
                this.dgvSort.Rows[rowIndex].Cells["catID"].Value = dicCategoryIdToEntity[key].CatID;
            }

            // With an empty map there are no rows, so the property panel is never built and the
            // next button keeps its designer state.
            if (this.dgvSort.Rows.Count > 0)
            {
                // The first category is selected and loaded up front, so the panel is filled when
                // the dialog opens.
                this.dgvSort.Rows[0].Selected = true;
                // Reads the same hidden cells as the click and next-button handlers, so all three
                // paths load properties the same way.
                string catID = CommonUtil.DataConvert.ToString(this.dgvSort.Rows[0].Cells["catID"].Value);
                int shopid = CommonUtil.DataConvert.ToInt(this.dgvSort.Rows[0].Cells["shopid"].Value);

                //初始化商品属性界面
                HasProperty(catID, shopid);
            }
            // Runs after the grid is filled, so the next button is disabled when there is only one
            // category.
            setBtnChoiceEnableOrNot();
            // Modal: IntitalView returns only after the dialog has been closed.
            this.ShowDialog();
        }

        #region 私有逻辑

        /// <summary>
        /// 是否启用下一类目按钮
        /// </summary>
        private void setBtnChoiceEnableOrNot()
        {
            // Enables the next-category button only when the selected row has another row after
            // it. For example, with 3 rows, selecting index 1 enables it and selecting index 2
            // disables it. If no row is selected, the loop finds nothing and the button keeps its
            // previous state.
            for (int i = 0; i < this.dgvSort.Rows.Count; i++)
            {
                if (this.dgvSort.Rows[i].Selected)
                {
                    if (i == (this.dgvSort.Rows.Count - 1))
                    {
                        this.btnChoiceNext.Enabled = false;
                        return;
                    }
                    else
                    {
                        this.btnChoiceNext.Enabled = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 判断商家类目是否有属性
        /// </summary>
        /// <param name="catId">商品类目</param>
        /// <returns></returns>
        public void HasProperty(string catId, int shopid)
        {
            // Holds the template so that the binding branch below can walk its properties after r
            // has been decided.
            pddGoodsCatTemplateGetResponse response = null;
            // Stays false unless a template with a properties list is returned.
            bool r = false;
            // The template is requested only for a nonzero shop id and a category id that converts
            // to a nonzero long. Otherwise r stays false and the placeholder label is shown.
            if (shopid != 0 && DataConvert.ToLong(catId) != 0)
            {
                //获取属性
                response = APIUtil.pddGoodsCatTemplateGet(new pddGoodsCatTemplateGetRequest()
                {
                    cat_id = catId
                }, shopid);

                // r becomes true whenever a properties list is present, even an empty one. An
                // empty list clears the panel and adds nothing, so no placeholder message appears.
                if (response != null && response.open_api_response != null
                    && response.open_api_response.properties != null)
                {
                    r = true;
                }
                else
                {
                    r = false;
                }
            }
            if (!r)
            {
                // Old controls are removed before the message is added, so no controls from the
                // previously shown category remain.
                this.flpProperty.Controls.Clear();

                // AutoSize lets the message take its full text width inside the flow panel.
                Label lblContent = new Label();
                lblContent.AutoSize = true;
                lblContent.Text = "当前商品没有任何商品属性";
                this.flpProperty.Controls.Add(lblContent);
            }
            else
            {
                // Clearing keeps only one category's controls in the panel. The save routine reads
                // every control in flpProperty, so leftover controls from another category would
                // be written too.
                this.flpProperty.Controls.Clear();

                //绑定属性
                if (response != null && response.open_api_response != null
                    && response.open_api_response.properties != null)
                {
                    // Controls are added in template order, and the FlowLayoutPanel lays them out
                    // in that order.
                    foreach (PDDProperty property in response.open_api_response.properties)
                    {
                        // Sale (spec) properties are skipped, so they never get a control and the
                        // save routine never writes them.
                        if (DataConvert.ToBoolean(property.is_sale)) //排除属性包含规格属性的情况
                        {
                            continue;
                        }
                        // Control types 0, 3, 6, 7, 12 and 13 become free-text inputs, and the
                        // save routine treats 12 and 13 as multi-number dimension values. Types
                        // not matched by any branch get no control.
                        if (property.control_type == "0" || property.control_type == "3" || property.control_type == "6"
                            || property.control_type == "7" || property.control_type == "12" || property.control_type == "13")
                        {
                            // The label prefers name_alias and falls back to name. Required
                            // properties get a "*" prefix: a required alias "Weight" is shown as
                            // "*Weight".
                            textPropertyControl tb = new textPropertyControl();
                            tb.Property = property;
                            string text = property.name_alias;
                            if (string.IsNullOrEmpty(text))
                            {
                                text = property.name;
                            }
                            if (DataConvert.ToBoolean(property.required))
                            {
                                text = "*" + text;
                            }
                            tb.SetPropertyName(text);
                            // SetUnit receives the template's value_unit, which the save routine
                            // reads back through GetUnit for text controls.
                            tb.SetUnit(property.value_unit);
                            this.flpProperty.Controls.Add(tb);
                        }
                        else if (property.control_type == "5")
                        {
                            // Date inputs are built for type 5. Unlike the text branch, the label
                            // prefers name and falls back to name_alias.
                            dateTimePropertyControl tb = new dateTimePropertyControl();
                            string text = property.name;
                            if (string.IsNullOrEmpty(text))
                            {
                                text = property.name_alias;
                            }
                            if (DataConvert.ToBoolean(property.required))
                            {
                                text = "*" + text;
                            }
                            tb.SetPropertyName(text);
                            tb.SetUnit(property.value_unit);
                            tb.Property = property;
                            this.flpProperty.Controls.Add(tb);
                        }
                        else if (property.control_type == "1")
                        {
                            // Type 1 is a choice list. More than one allowed choice gives a
                            // checkbox group; otherwise it becomes a single-choice combo.
                            if (DataConvert.ToInt(property.choose_max_num) > 1)
                            {
                                // Property must be set before InitCkb, which builds the checkboxes
                                // from it.
                                ckbPropertyControl tb = new ckbPropertyControl();
                                string text = property.name;
                                if (string.IsNullOrEmpty(text))
                                {
                                    text = property.name_alias;
                                }
                                if (DataConvert.ToBoolean(property.required))
                                {
                                    text = "*" + text;
                                }
                                tb.SetPropertyName(text);
                                tb.Property = property;
                                tb.InitCkb();
                                this.flpProperty.Controls.Add(tb);
                            }
                            else
                            {

                                // Besides the property, the combo receives catId and shopid so
                                // that it can load its own values, including the child values
                                // later requested through InitCmbByParentValue.
                                cmbPropertyControl tb = new cmbPropertyControl();
                                tb.cat_id = catId;
                                tb.shopId = shopid;
                                string text = property.name_alias;
                                if (string.IsNullOrEmpty(text))
                                {
                                    text = property.name;
                                }
                                if (DataConvert.ToBoolean(property.required))
                                {
                                    text = "*" + text;
                                }
                                tb.SetPropertyName(text);
                                tb.SetUnit(property.value_unit);
                                // Property and the SelectChangedHandle subscription are set before
                                // InitCmb(true). Any selection change raised during that call
                                // therefore already reaches cmbSelectChangedHandle.
                                tb.Property = property;
                                tb.SelectChangedHandle += cmbSelectChangedHandle;
                                tb.InitCmb(true);
                                // Properties with a nonzero parent_id start hidden, and
                                // cmbSelectChangedHandle reveals them once their parent combo has
                                // a matching value. Hidden text, date and combo controls are
                                // skipped when saving.
                                if (DataConvert.ToLong(property.parent_id) != 0)
                                {
                                    tb.Visible = false;
                                }
                                this.flpProperty.Controls.Add(tb);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 主属性ComboBox选择改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="C"></param>
        void cmbSelectChangedHandle(object sender, object e, EventArgs C)
        {
            // Reached through the combo's SelectChangedHandle. sender is the inner ComboBox and e
            // is the cmbPropertyControl acting as parent; if either cast fails, nothing happens.
            cmbPropertyControl eventCmb = e as cmbPropertyControl;
            ComboBox senderCmb = sender as ComboBox;
            if (eventCmb != null && senderCmb != null && this.flpProperty.Controls != null)
            {
                // Walks every control in the panel and acts only on children, meaning those whose
                // Property.parent_id equals the changed combo's Property.id. Types are matched by
                // full type-name string, so renaming or moving these control classes requires
                // updating every such string here and in the save routine.
                foreach (Control item in this.flpProperty.Controls)
                {
                    if (item.GetType().ToString() == "garnoro.view.ItemControl.textPropertyControl")
                    {
                        textPropertyControl controlItem = item as textPropertyControl;
                        if (controlItem != null && controlItem.Property != null)
                        {
                            if (controlItem.Property.parent_id == eventCmb.Property.id)
                            {
                                // Combo values have the form "valueId:text", for example
                                // "1024:Red", and the part before the colon is the value id. A
                                // value without exactly one colon leaves the child's visibility
                                // unchanged.
                                string selectvalue = eventCmb.GetValue();
                                if (selectvalue.Split(':').Length == 2
                                 && (selectvalue.Split(':')[0] != "0" || selectvalue.Split(':')[0] != "-1")
                                    && !string.IsNullOrEmpty(selectvalue.Split(':')[0]))
                                {
                                    // A text child is visible only when its show_vids contains the
                                    // selected value id. When show_vids is null, the child is
                                    // hidden.
                                    if (controlItem.Property.show_vids != null)
                                    {
                                        if (controlItem.Property.show_vids.Contains(selectvalue.Split(':')[0]))
                                        {
                                            controlItem.Visible = true;
                                        }
                                        else
                                        {
                                            controlItem.Visible = false;
                                        }
                                    }
                                    else
                                    {
                                        controlItem.Visible = false;
                                    }
                                }
                                else if (selectvalue.Split(':').Length == 2)
                                {
                                    controlItem.Visible = false;
                                }
                            }
                        }
                    }
                    else if (item.GetType().ToString() == "garnoro.view.ItemControl.dateTimePropertyControl")
                    {
                        // Date children follow the same show_vids rule as text children.
                        dateTimePropertyControl controlItem = item as dateTimePropertyControl;
                        if (controlItem != null && controlItem.Property != null)
                        {
                            if (controlItem.Property.parent_id == eventCmb.Property.id)
                            {
                                string selectvalue = eventCmb.GetValue();
                                if (selectvalue.Split(':').Length == 2
                                 && (selectvalue.Split(':')[0] != "0" || selectvalue.Split(':')[0] != "-1")
                                    && !string.IsNullOrEmpty(selectvalue.Split(':')[0]))
                                {
                                    if (controlItem.Property.show_vids != null)
                                    {
                                        if (controlItem.Property.show_vids.Contains(selectvalue.Split(':')[0]))
                                        {
                                            controlItem.Visible = true;
                                        }
                                        else
                                        {
                                            controlItem.Visible = false;
                                        }
                                    }
                                    else
                                    {
                                        controlItem.Visible = false;
                                    }
                                }
                                else if (selectvalue.Split(':').Length == 2)
                                {
                                    controlItem.Visible = false;
                                }
                            }
                        }
                    }
                    else if (item.GetType().ToString() == "garnoro.view.ItemControl.cmbPropertyControl")
                    {
                        // Child combos are not filtered by show_vids. A real value id reloads
                        // their options from the parent value and shows them: a parent value of
                        // "1024:Red" calls InitCmbByParentValue("1024").
                        cmbPropertyControl controlItem = item as cmbPropertyControl;
                        if (controlItem != null && controlItem.Property != null)
                        {
                            if (controlItem.Property.parent_id == eventCmb.Property.id)
                            {
                                string selectvalue = eventCmb.GetValue();
                                if (selectvalue.Split(':').Length == 2
                                 && (selectvalue.Split(':')[0] != "0" && selectvalue.Split(':')[0] != "-1")
                                    && !string.IsNullOrEmpty(selectvalue.Split(':')[0]))
                                {
                                    controlItem.InitCmbByParentValue(selectvalue.Split(':')[0]);
                                    controlItem.Visible = true;
                                }
                                else if (selectvalue.Split(':').Length == 2)
                                {
                                    // A parent id of "0", "-1" or empty hides the child combo.
                                    // This pass updates direct children only.
                                    controlItem.Visible = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 修改商品属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Runs the save through the progress-bar helper with no arguments. The completion
            // message is shown right after Excute returns, without checking its result.
            CommonUtil.ExcuteUseProgessBar.Excute("修改商品属性", false, ExcuteUpdateItemProperty, new object[0]);
            MessageBox.Show("修改完成");
        }

        /// <summary>
        /// Writes the panel's current values into every item of the selected category; because
        /// MultiSelect is off, at most one row qualifies. Each item is read, merged and saved in
        /// turn, so a failure partway leaves the earlier items already saved.
        /// </summary>
        private object ExcuteUpdateItemProperty(params object[] parms)
        {
            foreach (DataGridViewRow rowItem in this.dgvSort.Rows)
            {
                if (rowItem.Selected)
                {
                    // The category id from the hidden cell is converted to int to match the
                    // dictionary key. A row whose id is not in the map is skipped.
                    if (this.dicCategoryIdToEntity.ContainsKey(DataConvert.ToInt(rowItem.Cells["catID"].Value)))
                    {
                        foreach (int itemId in this.dicCategoryIdToEntity[DataConvert.ToInt(rowItem.Cells["catID"].Value)].ItemIdList)
                        {
                            //获取属性
                            ItemSkuAndProperty skuAndProperty = ItemServiceInstance.GetItemSkuAndProperty(itemId);
                            // The stored properties are a JSON array of ItemPropertyInfo. The
                            // merges below edit this list in memory, and it is serialized again
                            // once per item after all controls have been read.
                            List<ItemPropertyInfo> itemPropertys = JsonConvert.DeserializeObject<List<ItemPropertyInfo>>(skuAndProperty.Properties);
                            // Collects entries to drop for combos reset to value id "0". They are
                            // removed after the control loop.
                            IList<ItemPropertyInfo> removePropertyList = new List<ItemPropertyInfo>();

                            if (this.flpProperty.Controls != null)
                            {
                                foreach (Control item in this.flpProperty.Controls)
                                {
                                    if (item.GetType().ToString() == "garnoro.view.ItemControl.textPropertyControl")
                                    {
                                        textPropertyControl controlItem = item as textPropertyControl;
                                        // Empty and hidden text inputs are skipped, so clearing a
                                        // text box never removes the stored value.
                                        if (controlItem != null && controlItem.Property != null
                                         && !string.IsNullOrEmpty(controlItem.GetValue())
                                         && controlItem.Visible)
                                        {
                                            ItemPropertyInfo property = new ItemPropertyInfo();
                                            property.Property_name = controlItem.Property.name_alias;
                                            // For dimension types 12 and 13, the value is
                                            // lowercased and "x" and "*" become commas: "3X5"
                                            // becomes "3,5" and "3*5*8" becomes "3,5,8". The
                                            // example hint appended to the unit text is also
                                            // stripped, so only the unit remains.
                                            if (controlItem.Property.control_type == "12" || controlItem.Property.control_type == "13")
                                            {
                                                property.Property_value = controlItem.GetValue().ToLower().Replace("x", ",").Replace("*", ",");
                                                property.Property_value_Unit = controlItem.GetUnit().Replace("(例如长乘宽为3*5则填写为 3,5 )", "").Replace("(例如长乘宽为3*5*8则填写为 3,5,8 )", "");
                                            }
                                            else
                                            {
                                                property.Property_value = controlItem.GetValue();
                                                property.Property_value_Unit = controlItem.GetUnit();
                                            }
                                            property.Property_id = controlItem.Property.id;
                                            // Free-entry values carry value id "0" and are marked
                                            // as non-sale.
                                            property.Property_valueid = "0";
                                            property.Issellprop = 0;
                                            // Replace-or-append by property id. Only the first
                                            // stored entry with that id is replaced, and the new
                                            // entry is added at the end of the list.
                                            ItemPropertyInfo existP = itemPropertys.Find(itemProperty => itemProperty.Property_id.Equals(property.Property_id));
                                            if (existP != null)
                                            {
                                                itemPropertys.Remove(existP);
                                                itemPropertys.Add(property);
                                            }
                                            else
                                            {
                                                itemPropertys.Add(property);
                                            }
                                        }
                                    }
                                    else if (item.GetType().ToString() == "garnoro.view.ItemControl.dateTimePropertyControl")
                                    {
                                        dateTimePropertyControl controlItem = item as dateTimePropertyControl;
                                        // Date values are written whenever the control is visible.
                                        // Their unit comes from the template's value_unit, not
                                        // from the control.
                                        if (controlItem != null && controlItem.Property != null && controlItem.Visible)
                                        {
                                            if (string.IsNullOrEmpty(controlItem.Property.parent_id) || controlItem.Property.parent_id == "0" || controlItem.Visible)
                                            {
                                                ItemPropertyInfo property = new ItemPropertyInfo();
                                                // Every branch stores name_alias as Property_name,
                                                // even where the label showed name.
                                                property.Property_name = controlItem.Property.name_alias;
                                                property.Property_value = controlItem.GetValue();
                                                property.Property_value_Unit = controlItem.Property.value_unit;
                                                property.Property_id = controlItem.Property.id;
                                                property.Property_valueid = "0";
                                                property.Issellprop = 0;
                                                ItemPropertyInfo existP = itemPropertys.Find(itemProperty => itemProperty.Property_id.Equals(property.Property_id));
                                                if (existP != null)
                                                {
                                                    itemPropertys.Remove(existP);
                                                    itemPropertys.Add(property);
                                                }
                                                else
                                                {
                                                    itemPropertys.Add(property);
                                                }
                                            }
                                        }
                                    }
                                    else if (item.GetType().ToString() == "garnoro.view.ItemControl.cmbPropertyControl")
                                    {
                                        cmbPropertyControl controlItem = item as cmbPropertyControl;
                                        if (controlItem != null && controlItem.Property != null && controlItem.Visible)
                                        {
                                            // Uses the same "valueId:text" format as
                                            // cmbSelectChangedHandle: "1024:Red" stores value
                                            // "Red" with Property_valueid and Property_spec_id
                                            // both "1024". Ids "0" and "-1" are not written.
                                            string selectvalue = controlItem.GetValue();
                                            if (!string.IsNullOrEmpty(selectvalue) && selectvalue.Split(':').Length == 2 && selectvalue.Split(':')[0] != "0" && selectvalue.Split(':')[0] != "-1")
                                            {
                                                ItemPropertyInfo property = new ItemPropertyInfo();
                                                property.Property_name = controlItem.Property.name_alias;
                                                property.Property_value = selectvalue.Split(':')[1];
                                                property.Property_valueid = selectvalue.Split(':')[0];
                                                property.Property_spec_id = selectvalue.Split(':')[0];
                                                property.Property_value_Unit = controlItem.Property.value_unit;
                                                property.Property_id = controlItem.Property.id;
                                                property.Issellprop = 0;
                                                ItemPropertyInfo existP = itemPropertys.Find(itemProperty => itemProperty.Property_id.Equals(property.Property_id));
                                                // If several stored entries share this property id,
                                                // all of them are removed; exactly one is replaced;
                                                // with none, the new entry is appended. In each case
                                                // a single entry for the id remains.
                                                List<ItemPropertyInfo> existPs = itemPropertys.FindAll(itemProperty => itemProperty.Property_id.Equals(property.Property_id));
                                                if (existPs != null && existPs.Count == 1 && existP != null)
                                                {
                                                    itemPropertys.Remove(existP);
                                                    itemPropertys.Add(property);
                                                }
                                                else if (existPs != null && existPs.Count > 1)
                                                {
                                                    foreach (ItemPropertyInfo info in existPs)
                                                    {
                                                        itemPropertys.Remove(info);
                                                    }
                                                    itemPropertys.Add(property);
                                                }
                                                else
                                                {
                                                    itemPropertys.Add(property);
                                                }

                                                // After a parent combo's value is written, stored
                                                // values of its children that no longer apply are
                                                // dropped, so switching the parent does not leave
                                                // stale child properties on the item.
                                                foreach (Control cmbControl in this.flpProperty.Controls)
                                                {
                                                    if (cmbControl.GetType().ToString() == "garnoro.view.ItemControl.textPropertyControl")
                                                    {
                                                        textPropertyControl cmbSonControl = cmbControl as textPropertyControl;
                                                        if (cmbSonControl != null && cmbSonControl.Property != null && cmbSonControl.Property.parent_id == controlItem.Property.id)
                                                        {
                                                            string parentValue = controlItem.GetValue();
                                                            if (parentValue.Split(':').Length == 2
                                                             && (parentValue.Split(':')[0] != "0" || parentValue.Split(':')[0] != "-1")
                                                                && !string.IsNullOrEmpty(parentValue.Split(':')[0]))
                                                            {
                                                                // A text child whose show_vids does not include the
                                                                // parent's value id is hidden, so it was skipped
                                                                // above; its earlier stored entry is removed here.
                                                                // When show_vids is null, nothing is removed.
                                                                if (cmbSonControl.Property.show_vids != null && !cmbSonControl.Property.show_vids.Contains(parentValue.Split(':')[0]))
                                                                {
                                                                    existP = itemPropertys.Find(itemProperty => itemProperty.Property_id.Equals(cmbSonControl.Property.id));
                                                                    if (existP != null)
                                                                    {
                                                                        itemPropertys.Remove(existP);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (cmbControl.GetType().ToString() == "garnoro.view.ItemControl.dateTimePropertyControl")
                                                    {
                                                        dateTimePropertyControl cmbSonControl = cmbControl as dateTimePropertyControl;
                                                        if (cmbSonControl != null && cmbSonControl.Property != null && cmbSonControl.Property.parent_id == controlItem.Property.id)
                                                        {
                                                            string parentValue = controlItem.GetValue();
                                                            if (parentValue.Split(':').Length == 2
                                                             && (parentValue.Split(':')[0] != "0" || parentValue.Split(':')[0] != "-1")
                                                                && !string.IsNullOrEmpty(parentValue.Split(':')[0]))
                                                            {
                                                                // Date children follow the same removal rule as text
                                                                // children.
                                                                if (cmbSonControl.Property.show_vids != null && !cmbSonControl.Property.show_vids.Contains(parentValue.Split(':')[0]))
                                                                {
                                                                    existP = itemPropertys.Find(itemProperty => itemProperty.Property_id.Equals(cmbSonControl.Property.id));
                                                                    if (existP != null)
                                                                    {
                                                                        itemPropertys.Remove(existP);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (cmbControl.GetType().ToString() == "garnoro.view.ItemControl.cmbPropertyControl")
                                                    {
                                                        cmbPropertyControl cmbSonControl = cmbControl as cmbPropertyControl;
                                                        if (cmbSonControl != null && cmbSonControl.Property != null && cmbSonControl.Property.parent_id == controlItem.Property.id)
                                                        {
                                                            string parentValue = controlItem.GetValue();
                                                            // A child combo's stored entry is removed when the
                                                            // parent's value id is "0", "-1" or empty.
                                                            if (parentValue.Split(':').Length == 2
                                                             && ((parentValue.Split(':')[0] == "0") || (parentValue.Split(':')[0] == "-1")
                                                                || string.IsNullOrEmpty(parentValue.Split(':')[0])))
                                                            {
                                                                existP = itemPropertys.Find(itemProperty => itemProperty.Property_id.Equals(cmbSonControl.Property.id));
                                                                if (existP != null)
                                                                {
                                                                    itemPropertys.Remove(existP);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else if (!string.IsNullOrEmpty(selectvalue) && selectvalue.Split(':').Length == 2 && selectvalue.Split(':')[0] == "0")
                                            {
                                                // Choosing value id "0" clears this property: the
                                                // first stored entry with its id is queued and
                                                // removed after the control loop, because removing
                                                // inside this foreach would invalidate its
                                                // enumerator. An id of "-1" neither writes nor
                                                // clears, so the stored value stays as it was.
                                                foreach (ItemPropertyInfo p in itemPropertys)
                                                {
                                                    if (p.Property_id == controlItem.Property.id)
                                                    {
                                                        removePropertyList.Add(p);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (item.GetType().ToString() == "garnoro.view.ItemControl.ckbPropertyControl")
                                    {
                                        ckbPropertyControl controlItem = item as ckbPropertyControl;
                                        // For checkbox groups, GetValue joins the selected
                                        // "valueId:text" pairs with ";", for example
                                        // "11:Cotton;12:Silk". An empty selection leaves the
                                        // stored values unchanged.
                                        if (controlItem != null && controlItem.Property != null)
                                        {
                                            string selectvalue = controlItem.GetValue();
                                            if (!string.IsNullOrEmpty(selectvalue))
                                            {
                                                string[] checkboxValues = selectvalue.Split(';');
                                                // All stored entries for the property are removed
                                                // first, so the item ends up with exactly the
                                                // checked values. For example, with 11 and 13 stored
                                                // and 11 and 12 checked, 11 and 12 remain.
                                                itemPropertys.RemoveAll(itemProperty => itemProperty.Property_id.Equals(controlItem.Property.id));
                                                foreach (string tmpValue in checkboxValues)
                                                {
                                                    if (!string.IsNullOrEmpty(tmpValue) && tmpValue.Split(':').Length == 2 && selectvalue.Split(':')[0] != "0")
                                                    {
                                                        ItemPropertyInfo property = new ItemPropertyInfo();
                                                        property.Property_name = controlItem.Property.name_alias;
                                                        property.Property_value = tmpValue.Split(':')[1];
                                                        property.Property_value_Unit = controlItem.Property.value_unit;
                                                        property.Property_id = controlItem.Property.id;
                                                        property.Property_valueid = tmpValue.Split(':')[0];
                                                        property.Issellprop = 0;
                                                        // RemoveAll has already cleared this property, so
                                                        // this lookup can only match an entry added earlier
                                                        // in this same loop, such as a repeated pair in the
                                                        // selection.
                                                        ItemPropertyInfo existP = itemPropertys.Find(itemProperty => itemProperty.Property_id.Equals(property.Property_id) && itemProperty.Property_valueid == property.Property_valueid);
                                                        if (existP != null)
                                                        {
                                                            itemPropertys.Remove(existP);
                                                            itemPropertys.Add(property);
                                                        }
                                                        else
                                                        {
                                                            itemPropertys.Add(property);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Applies the deferred removals from the value-id "0" case now that no
                            // enumeration over itemPropertys is running.
                            foreach (ItemPropertyInfo info in removePropertyList)
                            {
                                itemPropertys.Remove(info);
                            }
                            //保存商品属性
                            skuAndProperty.Properties = JsonConvert.SerializeObject(itemPropertys);
                            // Each item is saved right after its merge, with one call per item.
                            ItemServiceInstance.SaveItemSkuAndProperty(skuAndProperty);
                        }
                    }
                }
            }
            // Both callers ignore what Excute returns, so the returned object carries no data.
            return new object();
        }

        /// <summary>
        /// 属性列表单元格点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSort_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on the column header (row index -1) are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            // Reads the selected row rather than e.RowIndex. Any click, even on the row already
            // shown, rebuilds the panel through HasProperty and discards values that have not been
            // saved.
            if (this.dgvSort.SelectedRows != null && this.dgvSort.SelectedRows.Count > 0)
            {
                DataGridViewRow row = this.dgvSort.SelectedRows[0];
                if (row != null)
                {
                    string catID = CommonUtil.DataConvert.ToString(row.Cells["catID"].Value);
                    int shopid = CommonUtil.DataConvert.ToInt(row.Cells["shopid"].Value);
                    HasProperty(catID, shopid);
                    setBtnChoiceEnableOrNot();
                }
            }
        }

        /// <summary>
        /// 选择下一个类目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChoiceNext_Click(object sender, EventArgs e)
        {
            // Saves the current category first, then moves the selection down one row and loads
            // that category's properties. On the last row it only saves.
            CommonUtil.ExcuteUseProgessBar.Excute("修改商品属性", false, ExcuteUpdateItemProperty, new object[0]);
            for (int i = 0; i < this.dgvSort.Rows.Count; i++)
            {
                if (this.dgvSort.Rows[i].Selected)
                {
                    if (i + 1 < this.dgvSort.Rows.Count)
                    {
                        // The break stops at the first selected row, so one click advances exactly
                        // one row.
                        this.dgvSort.Rows[i + 1].Selected = true;
                        string catID = CommonUtil.DataConvert.ToString(this.dgvSort.Rows[i + 1].Cells["catID"].Value);
                        int shopid = CommonUtil.DataConvert.ToInt(this.dgvSort.Rows[i + 1].Cells["shopid"].Value);
                        HasProperty(catID, shopid);
                        break;
                    }
                }
            }
            // Re-evaluated after moving, so the button is disabled once the last category is
            // reached.
            setBtnChoiceEnableOrNot();
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing ends the ShowDialog call in IntitalView. Values not saved with one of the
            // two save buttons are discarded.
            this.Close();
        }
    }
}
