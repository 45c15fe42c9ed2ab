/*
 * Provides a form for setting preset property values for one product category: a shop is chosen
 * only to load its category tree, then up to four category levels are picked, and each level's
 * selection loads the level below it. Choosing the last level (or the third, when the fourth has
 * no real value) fetches that category's property template through APIUtil and builds one input
 * control per property in flpProperty. cmbPropertyControl_SelectChanged shows or hides dependent
 * controls when a parent dropdown changes. Save reads the controls, serializes the values to JSON
 * together with the category path, and hands the result to pddService1. InitProperty sets cateId
 * and Save reads it, so a category must have been chosen before saving.
 */
using CommonControl;
using CommonUtil;
using Newtonsoft.Json;
using PDDSDK.Request;
using PDDSDK.Response;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    public class ItemMovePropertyPreSetView : CCWin.Skin_Mac
    {
        /// <summary>
        /// Supplies the shop list and the category list for each level; the categories are
        /// requested per shop and per parent category value.
        /// </summary>
        private ItemListMainService shopService = new ItemListMainService();

        /// <summary>
        /// Receives the finished preset in Save.
        /// </summary>
        private PDDToPDDServiceNew pddService1 = new PDDToPDDServiceNew();

        /// <summary>
        /// Category id of the template shown in flpProperty. InitProperty sets it before any check,
        /// so it stays set even when the template turns out to be empty; Save refuses to store
        /// anything while it is 0.
        /// </summary>
        private int cateId;

        private IContainer components;

        private EldaniaCombox cmbCat4;

        private EldaniaCombox cmbCat3;

        private EldaniaCombox cmbCat2;

        private EldaniaCombox cmbCat1;

        private Label label3;

        private EldaniaCombox cmbShop;

        private Label label1;

        private FlowLayoutPanel flpProperty;

        private Label label2;

        private SxkButton btnClose;

        private SxkButton btnSave;
        private Label label4;

        public ItemMovePropertyPreSetView()
        {
            // The designer controls must exist before InitView fills cmbShop and before the
            // caption settings below are applied.
            InitializeComponent();
            InitView();
            base.Icon = CommonData.Icon;
            base.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            base.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        private void InitView()
        {
            BindShop();
        }

        private void BindShop()
        {
            IList<Bean> list = shopService.RlushShop();
            // Placeholder at index 0 with value "-1"; BindCat turns any seller id of 0 or less
            // into an empty category list, so selecting it clears the first category level.
            Bean item = new Bean("请选择店铺", "-1");
            list.Insert(0, item);
            cmbShop.DrawPanel(list);
            SetComboxWidth(cmbShop);
        }

        /// <summary>
        /// Widens the dropdown list so the longest item name fits, and never narrows it. For
        /// example, with names measuring 60 and 130 pixels and a DropDownWidth of 84, the width
        /// becomes 130. Every item must be a Bean, because the foreach casts each one. The Graphics
        /// object is disposed at the end.
        /// </summary>
        private void SetComboxWidth(ComboBox cmb)
        {
            Graphics graphics = cmb.CreateGraphics();
            float num = 0f;
            foreach (Bean item in cmb.Items)
            {
                if (num < graphics.MeasureString(item.Name, cmb.Font).Width)
                {
                    num = graphics.MeasureString(item.Name, cmb.Font).Width;
                }
            }
            if (num > (float)cmb.DropDownWidth)
            {
                cmb.DropDownWidth = Convert.ToInt32(num);
            }
            graphics.Dispose();
        }

        private void cmbShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new shop restarts the cascade at the first level; "0" is the parent value for
            // top-level categories.
            BindCat("Cat1", "0");
        }

        /// <summary>
        /// Loads the categories under upperValue for the selected shop into the combo for the named
        /// level. A shop value of 0 or less keeps the empty list, so the combo is redrawn with no
        /// items. A null result from GetShopCat returns early and leaves the combo's old items in
        /// place. An unknown level name does nothing.
        /// </summary>
        private void BindCat(string level, string upperValue)
        {
            int sellerId = DataConvert.ToInt(cmbShop.SelectedValue);
            IList<Bean> list = new List<Bean>();
            if (sellerId > 0)
            {
                list = shopService.GetShopCat(upperValue, sellerId);
            }
            if (list == null)
            {
                return;
            }
            switch (level)
            {
                case "Cat1":
                    // Only the first level sets no selection after loading, so the user has to
                    // pick a top-level category before anything below it loads.
                    cmbCat1.itemListWidth = 0;
                    cmbCat1.DrawPanel(list);
                    SetComboxWidth(cmbCat1);
                    break;
                case "Cat2":
                    cmbCat2.DrawPanel(list);
                    if (list.Count > 0)
                    {
                        // Setting the index raises SelectedIndexChanged when the index actually
                        // changes, so the first entry of each lower level loads in turn down the
                        // chain. An empty list skips this and leaves the levels below unchanged.
                        cmbCat2.SelectedIndex = 0;
                    }
                    SetComboxWidth(cmbCat2);
                    break;
                case "Cat3":
                    cmbCat3.DrawPanel(list);
                    if (list.Count > 0)
                    {
                        cmbCat3.SelectedIndex = 0;
                    }
                    SetComboxWidth(cmbCat3);
                    break;
                case "Cat4":
                    cmbCat4.DrawPanel(list);
                    if (list.Count > 0)
                    {
                        cmbCat4.SelectedIndex = 0;
                    }
                    SetComboxWidth(cmbCat4);
                    break;
            }
        }

        /// <summary>
        /// The combos are owner-drawn (DrawMode OwnerDrawVariable), so each one needs a DrawItem
        /// handler; all five handlers pass the work to CommonHelper.CmbDrawItem.
        /// </summary>
        private void cmbCat1_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbCat2_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbCat3_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbCat4_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbShop_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbCat1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen first-level value becomes the parent value for the second level; the next
            // two handlers repeat this for levels three and four.
            string upperValue = DataConvert.ToString(cmbCat1.SelectedValue);
            BindCat("Cat2", upperValue);
        }

        private void cmbCat2_SelectedIndexChanged(object sender, EventArgs e)
        {
            string upperValue = DataConvert.ToString(cmbCat2.SelectedValue);
            BindCat("Cat3", upperValue);
        }

        private void cmbCat3_SelectedIndexChanged(object sender, EventArgs e)
        {
            string upperValue = DataConvert.ToString(cmbCat3.SelectedValue);
            BindCat("Cat4", upperValue);
        }
        /// <summary>
        /// 这里是商品类目的最终选择处
        /// </summary>
        private void cmbCat4_SelectedIndexChanged(object sender, EventArgs e)
        {
            int catid = DataConvert.ToInt(cmbCat4.SelectedValue);
            // A zero or negative fourth-level value makes the third-level category the final one
            // for the template.
            if (catid <= 0)
            {
                catid = DataConvert.ToInt(cmbCat3.SelectedValue);
            }
            // The shop id goes along because the template request and the dropdown controls built
            // from it both run against that shop.
            InitProperty(DataConvert.ToString(catid), DataConvert.ToInt(cmbShop.SelectedValue));
        }

        /// <summary>
        /// Rebuilds flpProperty from the property template of catId. The request is skipped when
        /// shopid or catId is 0, and then the panel shows only a single "no properties" label. A
        /// template whose only property is the brand, matched by name or alias, is also treated as
        /// empty. For example, a template holding just the brand property sets flag to false and
        /// ends with the placeholder label.
        /// </summary>
        public void InitProperty(string catId, int shopid)
        {
            cateId = DataConvert.ToInt(catId);
            PDDSDK.Response.pddGoodsCatTemplateGetResponse pddGoodsCatTemplateGetResponse = null;
            bool flag = false;
            if (shopid != 0 && DataConvert.ToLong(catId) != 0L)
            {
                pddGoodsCatTemplateGetResponse = APIUtil.pddGoodsCatTemplateGet(new pddGoodsCatTemplateGetRequest
                {
                    cat_id = catId
                }, shopid);
                // The template counts as usable only if the response, its open_api_response and
                // its property list are all non-null.
                flag = ((pddGoodsCatTemplateGetResponse != null && pddGoodsCatTemplateGetResponse.open_api_response != null && pddGoodsCatTemplateGetResponse.open_api_response.properties != null) ? true : false);
                if (flag && pddGoodsCatTemplateGetResponse.open_api_response.properties.Count == 1 && (pddGoodsCatTemplateGetResponse.open_api_response.properties[0].name == "品牌" || pddGoodsCatTemplateGetResponse.open_api_response.properties[0].name_alias == "品牌"))
                {
                    flag = false;
                }
            }
            if (!flag)
            {
                flpProperty.Controls.Clear();
                Label label = new Label();
                label.AutoSize = true;
                label.Text = "当前商品没有任何商品属性";
                flpProperty.Controls.Add(label);
            }
            else
            {
                flpProperty.Controls.Clear();
                if (pddGoodsCatTemplateGetResponse != null && pddGoodsCatTemplateGetResponse.open_api_response != null && pddGoodsCatTemplateGetResponse.open_api_response.properties != null)
                {
                    foreach (PDDProperty property in pddGoodsCatTemplateGetResponse.open_api_response.properties)
                    {
                        // Brand properties and properties flagged is_sale get no control, so they
                        // never reach the saved preset.
                        if (property.name == "品牌" || property.name_alias == "品牌" || DataConvert.ToBoolean(property.is_sale))
                        {
                            continue;
                        }
                        // Control types 0, 3, 6, 7, 12 and 13 become free-text inputs; type 5
                        // becomes a date input; type 1 becomes a checkbox list or a dropdown. Any
                        // other type gets no control. Text and dropdown labels use the alias
                        // first, while date and checkbox labels use the name first; required
                        // properties get a leading "*".
                        if (property.control_type == "0" || property.control_type == "3" || property.control_type == "6" || property.control_type == "7" || property.control_type == "12" || property.control_type == "13")
                        {
                            textPropertyControl textPropertyControl2 = new textPropertyControl();
                            textPropertyControl2.Property = property;
                            string text = property.name_alias;
                            if (string.IsNullOrEmpty(text))
                            {
                                text = property.name;
                            }
                            if (DataConvert.ToBoolean(property.required))
                            {
                                text = "*" + text;
                            }
                            textPropertyControl2.SetPropertyName(text);
                            textPropertyControl2.SetUnit(property.value_unit);
                            flpProperty.Controls.Add(textPropertyControl2);
                            continue;
                        }
                        if (property.control_type == "5")
                        {
                            dateTimePropertyControl dateTimePropertyControl2 = new dateTimePropertyControl();
                            string text2 = property.name;
                            if (string.IsNullOrEmpty(text2))
                            {
                                text2 = property.name_alias;
                            }
                            if (DataConvert.ToBoolean(property.required))
                            {
                                text2 = "*" + text2;
                            }
                            dateTimePropertyControl2.SetPropertyName(text2);
                            dateTimePropertyControl2.SetUnit(property.value_unit);
                            dateTimePropertyControl2.Property = property;
                            flpProperty.Controls.Add(dateTimePropertyControl2);
                            continue;
                        }
                        if (property.control_type == "1")
                        {
                            // A type-1 property that allows more than one choice becomes a
                            // checkbox list; one that allows a single choice falls through to the
                            // dropdown below.
                            if (DataConvert.ToInt(property.choose_max_num) > 1)
                            {
                                ckbPropertyControl ckbPropertyControl2 = new ckbPropertyControl();
                                string text3 = property.name;
                                if (string.IsNullOrEmpty(text3))
                                {
                                    text3 = property.name_alias;
                                }
                                if (DataConvert.ToBoolean(property.required))
                                {
                                    text3 = "*" + text3;
                                }
                                ckbPropertyControl2.SetPropertyName(text3);
                                ckbPropertyControl2.Property = property;
                                ckbPropertyControl2.InitCkb();
                                flpProperty.Controls.Add(ckbPropertyControl2);
                                continue;
                            }
                            cmbPropertyControl cmbPropertyControl2 = new cmbPropertyControl();
                            // The dropdown receives the category and shop ids because it loads its
                            // options itself through InitCmb and, later, InitCmbByParentValue.
                            cmbPropertyControl2.cat_id = catId;
                            cmbPropertyControl2.shopId = shopid;
                            string text4 = property.name_alias;
                            if (string.IsNullOrEmpty(text4))
                            {
                                text4 = property.name;
                            }
                            if (DataConvert.ToBoolean(property.required))
                            {
                                text4 = "*" + text4;
                            }
                            cmbPropertyControl2.SetPropertyName(text4);
                            cmbPropertyControl2.SetUnit(property.value_unit);
                            cmbPropertyControl2.Property = property;
                            // Subscribing before InitCmb lets the handler fire on selection
                            // changes made from then on, so dependent controls can follow.
                            cmbPropertyControl2.SelectChangedHandle += cmbPropertyControl_SelectChanged;
                            cmbPropertyControl2.InitCmb(true);
                            // A dropdown with a non-zero parent_id starts hidden and stays hidden
                            // until cmbPropertyControl_SelectChanged shows it for a matching
                            // parent choice. Text and date controls with a parent are not hidden
                            // here.
                            if (DataConvert.ToLong(property.parent_id) != 0L)
                            {
                                cmbPropertyControl2.Visible = false;
                            }
                            flpProperty.Controls.Add(cmbPropertyControl2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs when a property dropdown changes. Property carries the dropdown control that raised
        /// the event, and sender the inner ComboBox; if either is missing, nothing happens. Each
        /// control in flpProperty whose parent_id equals that dropdown's property id is updated,
        /// and the match is made by the exact runtime type name, so subclasses are never matched.
        /// Checkbox controls are not handled here.
        /// </summary>
        private void cmbPropertyControl_SelectChanged(object sender, object Property, EventArgs e)
        {
            cmbPropertyControl cmbPropertyControl2 = Property as cmbPropertyControl;
            ComboBox comboBox = sender as ComboBox;
            if (cmbPropertyControl2 == null || comboBox == null || flpProperty.Controls == null)
            {
                return;
            }
            foreach (Control control in flpProperty.Controls)
            {
                if (control.GetType().ToString() == "garnoro.view.ItemControl.textPropertyControl")
                {
                    textPropertyControl textPropertyControl2 = control as textPropertyControl;
                    if (textPropertyControl2 != null && textPropertyControl2.Property != null && textPropertyControl2.Property.parent_id == cmbPropertyControl2.Property.id)
                    {
                        // GetValue is expected to return "valueId:text". When it does not split
                        // into exactly two parts, the child is left as it was. A value id that is
                        // "0", "-1" or empty counts as no selection and hides the child.
                        string value3 = cmbPropertyControl2.GetValue();
                        if (value3.Split(':').Length == 2)
                        {
                            if (value3.Split(':')[0] != "0" && value3.Split(':')[0] != "-1" && !string.IsNullOrEmpty(value3.Split(':')[0]))
                            {
                                if (textPropertyControl2.Property.show_vids != null)
                                {
                                    // A text child is shown only when the parent's value id
                                    // appears in its show_vids. For example, a parent value
                                    // "123:abc" shows a child whose show_vids contains "123", and
                                    // a child with null show_vids stays hidden.
                                    if (textPropertyControl2.Property.show_vids.Contains(value3.Split(':')[0]))
                                    {
                                        textPropertyControl2.Visible = true;
                                        continue;
                                    }
                                    textPropertyControl2.Visible = false;
                                    continue;
                                }
                                textPropertyControl2.Visible = false;
                            }
                            else
                            {
                                textPropertyControl2.Visible = false;
                            }
                        }
                    }
                }
                else if (control.GetType().ToString() == "garnoro.view.ItemControl.dateTimePropertyControl")
                {
                    dateTimePropertyControl dateTimePropertyControl2 = control as dateTimePropertyControl;
                    if (dateTimePropertyControl2 != null && dateTimePropertyControl2.Property != null && dateTimePropertyControl2.Property.parent_id == cmbPropertyControl2.Property.id)
                    {
                        string value = cmbPropertyControl2.GetValue();
                        if (value.Split(':').Length == 2)
                        {
                            if (value.Split(':')[0] != "0" && value.Split(':')[0] != "-1" && !string.IsNullOrEmpty(value.Split(':')[0]))
                            {
                                if (dateTimePropertyControl2.Property.show_vids != null)
                                {
                                    if (dateTimePropertyControl2.Property.show_vids.Contains(value.Split(':')[0]))
                                    {
                                        dateTimePropertyControl2.Visible = true;
                                        continue;
                                    }
                                    dateTimePropertyControl2.Visible = false;
                                    continue;
                                }
                                dateTimePropertyControl2.Visible = false;
                            }
                            else
                            {
                                dateTimePropertyControl2.Visible = false;
                            }
                        }
                    }
                }
                else if (control.GetType().ToString() == "garnoro.view.ItemControl.cmbPropertyControl")
                {
                    cmbPropertyControl cmbPropertyControl3 = control as cmbPropertyControl;
                    if (cmbPropertyControl3 != null && cmbPropertyControl3.Property != null && cmbPropertyControl3.Property.parent_id == cmbPropertyControl2.Property.id)
                    {
                        string value2 = cmbPropertyControl2.GetValue();
                        if (value2.Split(':').Length == 2)
                        {
                            if (value2.Split(':')[0] != "0" && value2.Split(':')[0] != "-1" && !string.IsNullOrEmpty(value2.Split(':')[0]))
                            {
                                // A dependent dropdown first reloads its options for the chosen
                                // parent value id, then appears; clearing the parent hides it
                                // again.
                                cmbPropertyControl3.InitCmbByParentValue(value2.Split(':')[0]);
                                cmbPropertyControl3.Visible = true;
                            }
                            else
                            {
                                cmbPropertyControl3.Visible = false;
                            }
                        }
                    }
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Gathers one ItemPropertyInfo per filled-in value. Text, date and dropdown controls count
        /// only while visible, so children hidden by their parent choice are left out; checkbox
        /// controls are read whether or not they are visible. Free-text and date entries use "0" as
        /// the value id, and choice entries use the chosen option id.
        /// </summary>
        private void Save()
        {
            IList<ItemPropertyInfo> list = new List<ItemPropertyInfo>();
            if (flpProperty.Controls != null)
            {
                foreach (Control control in flpProperty.Controls)
                {
                    if (control.GetType().ToString() == "garnoro.view.ItemControl.textPropertyControl")
                    {
                        textPropertyControl textPropertyControl2 = control as textPropertyControl;
                        if (textPropertyControl2 != null && textPropertyControl2.Property != null && !string.IsNullOrEmpty(textPropertyControl2.GetValue()) && textPropertyControl2.Visible)
                        {
                            ItemPropertyInfo itemPropertyInfo = new ItemPropertyInfo();
                            itemPropertyInfo.Property_name = textPropertyControl2.Property.name_alias;
                            if (textPropertyControl2.Property.control_type == "12" || textPropertyControl2.Property.control_type == "13")
                            {
                                // For types 12 and 13 the entry is lowercased and "x" and "*" are
                                // turned into commas, so "3X5*8" becomes "3,5,8". The matching
                                // example hints are then cut from the unit text so only the unit
                                // itself is stored.
                                itemPropertyInfo.Property_value = textPropertyControl2.GetValue().ToLower().Replace("x", ",").Replace("*", ",");
                                itemPropertyInfo.Property_value_Unit = textPropertyControl2.GetUnit().Replace("(例如长乘宽为3*5则填写为 3,5 )", "").Replace("(例如长乘宽为3*5*8则填写为 3,5,8 )", "");
                            }
                            else
                            {
                                itemPropertyInfo.Property_value = textPropertyControl2.GetValue();
                                itemPropertyInfo.Property_value_Unit = textPropertyControl2.GetUnit();
                            }
                            itemPropertyInfo.Property_id = textPropertyControl2.Property.id;
                            itemPropertyInfo.Property_valueid = "0";
                            itemPropertyInfo.Issellprop = 0L;
                            list.Add(itemPropertyInfo);
                        }
                        continue;
                    }
                    if (control.GetType().ToString() == "garnoro.view.ItemControl.dateTimePropertyControl")
                    {
                        dateTimePropertyControl dateTimePropertyControl2 = control as dateTimePropertyControl;
                        // Date controls have no empty-value check, so a visible date control
                        // always adds an entry with whatever GetValue returns.
                        if (dateTimePropertyControl2 != null && dateTimePropertyControl2.Property != null && dateTimePropertyControl2.Visible && (string.IsNullOrEmpty(dateTimePropertyControl2.Property.parent_id) || !(dateTimePropertyControl2.Property.parent_id != "0") || dateTimePropertyControl2.Visible))
                        {
                            ItemPropertyInfo itemPropertyInfo2 = new ItemPropertyInfo();
                            itemPropertyInfo2.Property_name = dateTimePropertyControl2.Property.name_alias;
                            itemPropertyInfo2.Property_value = dateTimePropertyControl2.GetValue();
                            itemPropertyInfo2.Property_value_Unit = dateTimePropertyControl2.Property.value_unit;
                            itemPropertyInfo2.Property_id = dateTimePropertyControl2.Property.id;
                            itemPropertyInfo2.Property_valueid = "0";
                            itemPropertyInfo2.Issellprop = 0L;
                            list.Add(itemPropertyInfo2);
                        }
                        continue;
                    }
                    if (control.GetType().ToString() == "garnoro.view.ItemControl.cmbPropertyControl")
                    {
                        cmbPropertyControl cmbPropertyControl2 = control as cmbPropertyControl;
                        if (cmbPropertyControl2 != null && cmbPropertyControl2.Property != null && cmbPropertyControl2.Visible)
                        {
                            string value = cmbPropertyControl2.GetValue();
                            // The dropdown value must be in "id:text" form with a real id, meaning
                            // neither "0" nor "-1". The id is stored both as value id and as spec
                            // id, and the text becomes the stored value.
                            if (!string.IsNullOrEmpty(value) && value.Split(':').Length == 2 && value.Split(':')[0] != "0" && value.Split(':')[0] != "-1")
                            {
                                ItemPropertyInfo itemPropertyInfo3 = new ItemPropertyInfo();
                                itemPropertyInfo3.Property_name = cmbPropertyControl2.Property.name_alias;
                                itemPropertyInfo3.Property_value = value.Split(':')[1];
                                itemPropertyInfo3.Property_valueid = value.Split(':')[0];
                                itemPropertyInfo3.Property_spec_id = value.Split(':')[0];
                                itemPropertyInfo3.Property_value_Unit = cmbPropertyControl2.Property.value_unit;
                                itemPropertyInfo3.Property_id = cmbPropertyControl2.Property.id;
                                itemPropertyInfo3.Issellprop = 0L;
                                list.Add(itemPropertyInfo3);
                            }
                        }
                        continue;
                    }
                    if (control.GetType().ToString() == "garnoro.view.ItemControl.ckbPropertyControl")
                    {
                        ckbPropertyControl ckbPropertyControl2 = control as ckbPropertyControl;
                        if (ckbPropertyControl2 == null || ckbPropertyControl2.Property == null)
                        {
                            continue;
                        }
                        string value2 = ckbPropertyControl2.GetValue();
                        if (string.IsNullOrEmpty(value2))
                        {
                            continue;
                        }
                        // A checkbox value holds several "id:text" pairs separated by ';'. A
                        // non-empty pair that splits into two parts becomes its own entry, so
                        // "1:a;2:b" yields two entries that share the same property id.
                        string[] array = value2.Split(';');
                        foreach (string text in array)
                        {
                            if (!string.IsNullOrEmpty(text) && text.Split(':').Length == 2 && value2.Split(':')[0] != "0")
                            {
                                ItemPropertyInfo itemPropertyInfo4 = new ItemPropertyInfo();
                                itemPropertyInfo4.Property_name = ckbPropertyControl2.Property.name_alias;
                                itemPropertyInfo4.Property_value = text.Split(':')[1];
                                itemPropertyInfo4.Property_value_Unit = ckbPropertyControl2.Property.value_unit;
                                itemPropertyInfo4.Property_id = ckbPropertyControl2.Property.id;
                                itemPropertyInfo4.Property_valueid = text.Split(':')[0];
                                itemPropertyInfo4.Issellprop = 0L;
                                list.Add(itemPropertyInfo4);
                            }
                        }
                    }
                }
            }
            // The real guard is cateId, because the list is always created above. An empty list
            // still saves, and its JSON is an empty array.
            if (list != null && cateId != 0)
            {
                ItemMovePropertyPreset itemMovePropertyPreset = new ItemMovePropertyPreset();
                itemMovePropertyPreset.catid = cateId;
                // Builds the category path from the selected levels: ids joined by "," and names
                // joined by ">>". The path stops at the first level with no selection, and a
                // fourth level whose value is "0" is left off. For example, values 1, 20 and 300
                // with a fourth-level value of "0" give "1,20,300" and "A>>B>>C".
                string Properties0 = "";
                string fds = "";
                Bean bean = cmbCat1.SelectedItem as Bean;
                if (bean != null)
                {
                    Properties0 += bean.Value;
                    fds += bean.Name;
                    Bean bean2 = cmbCat2.SelectedItem as Bean;
                    if (bean2 != null)
                    {
                        Properties0 = Properties0 + "," + bean2.Value;
                        fds = fds + ">>" + bean2.Name;
                        Bean bean3 = cmbCat3.SelectedItem as Bean;
                        if (bean3 != null)
                        {
                            Properties0 = Properties0 + "," + bean3.Value;
                            fds = fds + ">>" + bean3.Name;
                            Bean bean4 = cmbCat4.SelectedItem as Bean;
                            if (bean4 != null && bean4.Value != "0")
                            {
                                Properties0 = Properties0 + "," + bean4.Value;
                                fds = fds + ">>" + bean4.Name;
                            }
                        }
                    }
                }
                itemMovePropertyPreset.catDetailId = Properties0;
                itemMovePropertyPreset.catDetailName = fds;
                itemMovePropertyPreset.PresetDetail = JsonConvert.SerializeObject(list);

                // The success message follows this call directly; nothing here checks what the
                // update did.
                pddService1.UpdateItemMovePropertyPresetByCatid(itemMovePropertyPreset);
                MessageBox.Show("保存成功");
            }
            else
            {
                MessageBox.Show("保存失败，属性信息或者类目错误");
            }
        }

        /// <summary>
        /// Releases the designer components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It creates the five owner-drawn combos, each with a DrawItem handler
        /// and a SelectedIndexChanged handler wired to the cascade above, the property panel, which
        /// scrolls automatically, and the Save and Close buttons with their Click handlers. Layout
        /// is suspended while controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemMovePropertyPreSetView));
            this.cmbCat4 = new CommonControl.EldaniaCombox(this.components);
            this.cmbCat3 = new CommonControl.EldaniaCombox(this.components);
            this.cmbCat2 = new CommonControl.EldaniaCombox(this.components);
            this.cmbCat1 = new CommonControl.EldaniaCombox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.cmbShop = new CommonControl.EldaniaCombox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.flpProperty = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSave = new garnoro.view.ItemControl.SxkButton();
            this.btnClose = new garnoro.view.ItemControl.SxkButton();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmbCat4
            // 
            this.cmbCat4.CType = CommonControl.RedrawStyleTypeEnum.DarkOrange;
            this.cmbCat4.DataSourceImg = null;
            this.cmbCat4.DisplayMember = "Name";
            this.cmbCat4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbCat4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCat4.FormattingEnabled = true;
            this.cmbCat4.itemListHeight = 0;
            this.cmbCat4.itemListWidth = 0;
            this.cmbCat4.Location = new System.Drawing.Point(403, 89);
            this.cmbCat4.Name = "cmbCat4";
            this.cmbCat4.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbCat4.Size = new System.Drawing.Size(84, 22);
            this.cmbCat4.TabIndex = 77;
            this.cmbCat4.ValueMember = "Value";
            this.cmbCat4.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbCat4_DrawItem);
            this.cmbCat4.SelectedIndexChanged += new System.EventHandler(this.cmbCat4_SelectedIndexChanged);
            // 
            // cmbCat3
            // 
            this.cmbCat3.CType = CommonControl.RedrawStyleTypeEnum.DarkOrange;
            this.cmbCat3.DataSourceImg = null;
            this.cmbCat3.DisplayMember = "Name";
            this.cmbCat3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbCat3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCat3.FormattingEnabled = true;
            this.cmbCat3.itemListHeight = 0;
            this.cmbCat3.itemListWidth = 0;
            this.cmbCat3.Location = new System.Drawing.Point(312, 89);
            this.cmbCat3.Name = "cmbCat3";
            this.cmbCat3.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbCat3.Size = new System.Drawing.Size(84, 22);
            this.cmbCat3.TabIndex = 76;
            this.cmbCat3.ValueMember = "Value";
            this.cmbCat3.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbCat3_DrawItem);
            this.cmbCat3.SelectedIndexChanged += new System.EventHandler(this.cmbCat3_SelectedIndexChanged);
            // 
            // cmbCat2
            // 
            this.cmbCat2.CType = CommonControl.RedrawStyleTypeEnum.DarkOrange;
            this.cmbCat2.DataSourceImg = null;
            this.cmbCat2.DisplayMember = "Name";
            this.cmbCat2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbCat2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCat2.FormattingEnabled = true;
            this.cmbCat2.itemListHeight = 0;
            this.cmbCat2.itemListWidth = 0;
            this.cmbCat2.Location = new System.Drawing.Point(222, 89);
            this.cmbCat2.Name = "cmbCat2";
            this.cmbCat2.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbCat2.Size = new System.Drawing.Size(84, 22);
            this.cmbCat2.TabIndex = 75;
            this.cmbCat2.ValueMember = "Value";
            this.cmbCat2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbCat2_DrawItem);
            this.cmbCat2.SelectedIndexChanged += new System.EventHandler(this.cmbCat2_SelectedIndexChanged);
            // 
            // cmbCat1
            // 
            this.cmbCat1.CType = CommonControl.RedrawStyleTypeEnum.DarkOrange;
            this.cmbCat1.DataSourceImg = null;
            this.cmbCat1.DisplayMember = "Name";
            this.cmbCat1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbCat1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCat1.FormattingEnabled = true;
            this.cmbCat1.itemListHeight = 0;
            this.cmbCat1.itemListWidth = 0;
            this.cmbCat1.Location = new System.Drawing.Point(129, 89);
            this.cmbCat1.Name = "cmbCat1";
            this.cmbCat1.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbCat1.Size = new System.Drawing.Size(84, 22);
            this.cmbCat1.TabIndex = 74;
            this.cmbCat1.ValueMember = "Value";
            this.cmbCat1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbCat1_DrawItem);
            this.cmbCat1.SelectedIndexChanged += new System.EventHandler(this.cmbCat1_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 12);
            this.label3.TabIndex = 73;
            this.label3.Text = "请选择商品类目：";
            // 
            // cmbShop
            // 
            this.cmbShop.CType = CommonControl.RedrawStyleTypeEnum.DarkOrange;
            this.cmbShop.DataSourceImg = null;
            this.cmbShop.DisplayMember = "Name";
            this.cmbShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShop.FormattingEnabled = true;
            this.cmbShop.itemListHeight = 0;
            this.cmbShop.itemListWidth = 0;
            this.cmbShop.Location = new System.Drawing.Point(129, 52);
            this.cmbShop.Name = "cmbShop";
            this.cmbShop.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbShop.Size = new System.Drawing.Size(147, 22);
            this.cmbShop.TabIndex = 72;
            this.cmbShop.ValueMember = "Value";
            this.cmbShop.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbShop_DrawItem);
            this.cmbShop.SelectedIndexChanged += new System.EventHandler(this.cmbShop_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 71;
            this.label1.Text = "店铺名称：";
            // 
            // flpProperty
            // 
            this.flpProperty.AutoScroll = true;
            this.flpProperty.Location = new System.Drawing.Point(33, 134);
            this.flpProperty.Name = "flpProperty";
            this.flpProperty.Size = new System.Drawing.Size(814, 325);
            this.flpProperty.TabIndex = 79;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 119);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 78;
            this.label2.Text = "商品属性";
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(651, 467);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 23);
            this.btnSave.TabIndex = 83;
            this.btnSave.Tag = ((object)(0));
            this.btnSave.Text = "保存预设属性";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sxkButton1.BackgroundImage")));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(772, 467);
            this.btnClose.Name = "sxkButton1";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 82;
            this.btnClose.Tag = ((object)(0));
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(293, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(569, 12);
            this.label4.TabIndex = 84;
            this.label4.Text = "提示：店铺信息仅用于加载类目使用，类目属性预设后将作用于当前软件下的所有店铺（仅新店预设即可）";
            // 
            // ItemMovePropertyPreSetView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(875, 504);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.flpProperty);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbCat4);
            this.Controls.Add(this.cmbCat3);
            this.Controls.Add(this.cmbCat2);
            this.Controls.Add(this.cmbCat1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbShop);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItemMovePropertyPreSetView";
            this.Text = "预设属性";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
