/*
 * Lets the user pick a shop and a chain of up to four category levels, then loads that category's
 * non-sale property template from the platform API and builds one editor control per property in a
 * flow panel. Picking the shop fills the first category list, and each category pick fills the
 * next level. The fourth level's pick, or the third's when the fourth value is negative, runs
 * BindProperty and then InitPropertyByLocalCache, so the new editors exist before saved values are
 * written into them. Combo editors raise a change event that shows, hides or refills child editors
 * whose parent_id matches. SaveProperty walks the same panel, turns filled editors into
 * ItemPropertyInfo records and stores them per category as JSON through the category service.
 */
using CCWin;
using CommonControl;
using CommonUtil;
using Newtonsoft.Json;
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
    /// <summary>
    /// The form keeps no selection state of its own beyond its controls and the two lazily created
    /// services. The current shop and category are always read back from the combo boxes when
    /// needed.
    /// </summary>
    public class PropertySettingView : Skin_Mac
    {
        /// <summary>
        /// Backing field that stays null until the ItemListMainService property is first read.
        /// </summary>
        private ItemListMainService itemListMainService;

        private CategoryMoveService _categoryMoveService;

        private IContainer components;

        private EldaniaCombox cmbCat4;

        private EldaniaCombox cmbCat3;

        private EldaniaCombox cmbCat2;

        private EldaniaCombox cmbCat1;

        private Label label3;

        private EldaniaCombox cmbShop;

        private Label label1;

        private FlowLayoutPanel flpProperty;

        private SxkButton btnSaveAndClose;

        private SxkButton btnSave;

        /// <summary>
        /// Creates the service on the first get. Assigning null makes the next get build a fresh
        /// instance.
        /// </summary>
        private ItemListMainService ItemListMainService
        {
            get
            {
                if (itemListMainService == null)
                {
                    itemListMainService = new ItemListMainService();
                }
                return itemListMainService;
            }
            set
            {
                itemListMainService = value;
            }
        }

        /// <summary>
        /// Same lazy pattern as ItemListMainService. InitPropertyByLocalCache and SaveProperty both
        /// go through this property, so loading and saving use one shared service instance.
        /// </summary>
        private CategoryMoveService categoryMoveService
        {
            get
            {
                if (_categoryMoveService == null)
                {
                    _categoryMoveService = new CategoryMoveService();
                }
                return _categoryMoveService;
            }
            set
            {
                _categoryMoveService = value;
            }
        }

        public PropertySettingView()
        {
            this.Icon = CommonData.Icon;
            // InitializeComponent must run before bindForm, because InitShopCmb draws into
            // cmbShop, which exists only after the designer code has created it.
            InitializeComponent();
            bindForm();
        }

        private void bindForm()
        {
            InitShopCmb();
        }

        private void InitShopCmb()
        {
            // The returned list is changed in place by the Insert below, so it must be a writable
            // list.
            IList<Bean> listSource = ItemListMainService.RlushShop();
            // The placeholder's value "-1" converts to shop id -1 in nextCmbBind, which fails the
            // shopId > 0 test, so no categories are requested while it is selected.
            Bean all = new Bean("请选择店铺", "-1");
            listSource.Insert(0, all);
            cmbShop.DrawPanel(listSource);
            CalDropDownWidth(cmbShop);
        }

        /// <summary>
        /// 计算并重置宽度
        /// </summary>
        /// <param name="combobox"></param>
        private void CalDropDownWidth(ComboBox combobox)
        {
            // Measures every item's Name in the combo's own font and keeps the largest width. The
            // foreach casts each item to Bean, so any other item type throws InvalidCastException.
            Graphics graphics = combobox.CreateGraphics();
            float maxWidth = 0;
            foreach (Bean bean in combobox.Items)
            {
                if (maxWidth < graphics.MeasureString(bean.Name, combobox.Font).Width)
                {
                    maxWidth = graphics.MeasureString(bean.Name, combobox.Font).Width;
                }
            }
            // The drop-down is only ever widened, never narrowed. Example: DropDownWidth 147 and a
            // widest item measuring 180.4 gives Convert.ToInt32(180.4) = 180.
            if (maxWidth > combobox.DropDownWidth)
            {
                combobox.DropDownWidth = Convert.ToInt32(maxWidth);
            }
            // Disposes the Graphics object that CreateGraphics returned once measuring is done.
            graphics.Dispose();
        }

        private void Cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any shop change reloads the first category level from the root parent id "0". The
            // lower levels are refreshed only when a new first-level pick cascades down.
            nextCmbBind("Cat1", "0");
        }

        /// <summary>
        /// Reads the shop id from cmbShop on every call. With no valid shop, allList stays an empty
        /// list rather than null, so the target combo is redrawn empty, which clears it. If
        /// GetShopCat returns null, the target combo keeps its old items.
        /// </summary>
        private void nextCmbBind(string cmbName, string parertValue)
        {
            int shopId = DataConvert.ToInt(cmbShop.SelectedValue);
            IList<Bean> allList = new List<Bean>();
            if (shopId > 0)
            {
                allList = ItemListMainService.GetShopCat(parertValue, shopId);
            }
            if (allList != null)
            {

                switch (cmbName)
                {
                    case "Cat1":
                        // Only the first level resets itemListWidth before redrawing. The lower
                        // levels keep whatever width they had.
                        cmbCat1.itemListWidth = 0;
                        cmbCat1.DrawPanel(allList);
                        CalDropDownWidth(cmbCat1);
                        break;

                    case "Cat2":
                        cmbCat2.DrawPanel(allList);
                        // For levels two to four, choosing index 0 normally raises that combo's
                        // SelectedIndexChanged, which fills the next level down. An empty list
                        // sets no index and so stops the cascade there. Level one is not
                        // auto-selected, so the chain waits for the user after a shop change.
                        if (allList.Count > 0)
                            cmbCat2.SelectedIndex = 0;
                        CalDropDownWidth(cmbCat2);
                        break;

                    case "Cat3":
                        cmbCat3.DrawPanel(allList);
                        if (allList.Count > 0)
                            cmbCat3.SelectedIndex = 0;
                        CalDropDownWidth(cmbCat3);
                        break;

                    case "Cat4":
                        cmbCat4.DrawPanel(allList);
                        if (allList.Count > 0)
                            cmbCat4.SelectedIndex = 0;
                        CalDropDownWidth(cmbCat4);
                        break;
                }
            }
        }

        private void CommonCmb_DrawItem(object sender, DrawItemEventArgs e)
        {
            // All five draw handlers delegate to the same helper, so every combo box on the form
            // is drawn the same way.
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void CmbCat1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected first-level value, as a string, becomes the parent id for loading level
            // two.
            string cat1Id = DataConvert.ToString(cmbCat1.SelectedValue);
            nextCmbBind("Cat2", cat1Id);
        }

        private void CmbCat2_SelectedIndexChanged(object sender, EventArgs e)
        {
            string cat2Id = DataConvert.ToString(cmbCat2.SelectedValue);
            nextCmbBind("Cat3", cat2Id);
        }

        private void CmbCat3_SelectedIndexChanged(object sender, EventArgs e)
        {
            string cat3Id = DataConvert.ToString(cmbCat3.SelectedValue);
            nextCmbBind("Cat4", cat3Id);
        }

        private void CmbCat1_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void CmbCat2_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void CmbCat3_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void CmbCat4_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void CmbCat4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative level-four value falls back to the level-three value, so a category with
            // only three levels still gets a template. SaveProperty resolves the id the same way,
            // so loading and saving use the same key.
            int catId = DataConvert.ToInt(cmbCat4.SelectedValue);
            if (catId < 0) {
                catId = DataConvert.ToInt(cmbCat3.SelectedValue);
            }
            // Must come before InitPropertyByLocalCache, which fills only the editors already in
            // flpProperty.
            this.BindProperty(DataConvert.ToString(catId));
            this.InitPropertyByLocalCache(DataConvert.ToString(catId));
        }
        /// <summary>
        /// 绑定类目属性
        /// </summary>
        /// <param name="cat"></param>
        private void BindProperty(string cat)
        {
            // Clears the previous category's editors so that property controls from two categories
            // never mix in the panel.
            flpProperty.Controls.Clear();
            int shopId = DataConvert.ToInt(cmbShop.SelectedValue);
            // Fetches the property template for this category, using the currently selected shop
            // for the API call.
            var e = APIUtil.pddGoodsCatTemplateGet(new PDDSDK.Request.pddGoodsCatTemplateGetRequest() { cat_id = cat }, shopId);
            // A null response or null property list shows a single label instead of editors. An
            // empty list adds nothing at all.
            if (e != null && e.open_api_response != null && e.open_api_response.properties != null)
            {
                foreach (PDDProperty item in e.open_api_response.properties)
                {
                    // Properties flagged is_sale are skipped, so only ordinary attributes get
                    // editors.
                    if (!DataConvert.ToBoolean(item.is_sale))
                    {
                        // Control types 0, 3, 6, 7, 12 and 13 become text editors, type 5 a date
                        // editor, and type 1 a checkbox or combo editor. Any other type adds no
                        // control.
                        if (item.control_type == "0" || item.control_type == "3" || item.control_type == "6" || item.control_type == "7" || item.control_type == "12" || item.control_type == "13")
                        {
                            textPropertyControl control = new textPropertyControl();
                            control.Property = item;
                            // The label uses name_alias when set and falls back to name. Required
                            // properties get a leading asterisk: an empty alias, name "Material"
                            // and required set give "*Material".
                            string name = item.name_alias;
                            if (string.IsNullOrEmpty(name))
                            {
                                name = item.name;
                            }
                            if (DataConvert.ToBoolean(item.required))
                            {
                                name = "*" + name;
                            }
                            control.SetPropertyName(name);
                            control.SetUnit(item.value_unit);
                            // Child properties (nonzero parent_id) start hidden.
                            // cmb_SelectChangedHandle reveals them once their parent combo holds a
                            // matching value.
                            if (DataConvert.ToLong(item.parent_id) != 0)
                            {
                                control.Visible = false;
                            }
                            flpProperty.Controls.Add(control);
                        }
                        else if (item.control_type == "5")
                        {
                            dateTimePropertyControl control = new dateTimePropertyControl();
                            string name = item.name_alias;
                            if (string.IsNullOrEmpty(name))
                            {
                                name = item.name;
                            }
                            if (DataConvert.ToBoolean(item.required))
                            {
                                name = "*" + name;
                            }
                            control.SetPropertyName(name);

                            control.SetUnit(item.value_unit);
                            control.Property = item;
                            if (DataConvert.ToLong(item.parent_id) != 0)
                            {
                                control.Visible = false;
                            }
                            flpProperty.Controls.Add(control);
                        }
                        else if (item.control_type == "1")
                        {
                            // A choose_max_num above 1 means several values may be chosen, so a
                            // checkbox list is used. Otherwise a single-choice combo is used.
                            if (DataConvert.ToInt(item.choose_max_num) > 1)
                            {
                                ckbPropertyControl control = new ckbPropertyControl();
                                string name = item.name_alias;
                                if (string.IsNullOrEmpty(name))
                                {
                                    name = item.name;
                                }
                                if (DataConvert.ToBoolean(item.required))
                                {
                                    name = "*" + name;
                                }
                                control.SetPropertyName(name);
                                control.Property = item;
                                if (DataConvert.ToLong(item.parent_id) != 0)
                                {
                                    control.Visible = false;
                                }
                                control.InitCkb();
                                flpProperty.Controls.Add(control);
                            }
                            else
                            {
                                cmbPropertyControl control = new cmbPropertyControl();
                                // The combo editor is given the category and shop ids before
                                // InitCmb runs.
                                control.cat_id = cat;
                                control.shopId = shopId;
                                string name = item.name_alias;
                                if (string.IsNullOrEmpty(name))
                                {
                                    name = item.name;
                                }
                                if (DataConvert.ToBoolean(item.required))
                                {
                                    name = "*" + name;
                                }
                                control.SetPropertyName(name);
                                control.SetUnit(item.value_unit);
                                control.Property = item;
                                // The handler is attached before InitCmb, so any
                                // SelectChangedHandle raised while InitCmb fills the control
                                // already reaches cmb_SelectChangedHandle.
                                control.SelectChangedHandle += cmb_SelectChangedHandle;
                                control.InitCmb();
                                if (DataConvert.ToLong(item.parent_id) != 0)
                                {
                                    control.Visible = false;
                                }
                                flpProperty.Controls.Add(control);
                            }
                        }
                    }
                }
            }
            else
            {
                Label label = new Label();
                label.Text = "无属性";
                flpProperty.Controls.Add(label);
            }
        }

        /// <summary>
        /// 使用本地缓存中的数据初始化属性
        /// </summary>
        private void InitPropertyByLocalCache(string categoryId)
        {
            // Loads the saved preset for this category. When there is none, the editors keep the
            // blank state BindProperty gave them.
            var category = categoryMoveService.GetCategoryPropertySetByCatId(categoryId);
            if (category == null)
                return;
            // DetailSetting holds the JSON list that SaveProperty writes. A null or empty list
            // leaves every editor untouched.
            var propertyList = JsonConvert.DeserializeObject<List<ItemPropertyInfo>>(category.DetailSetting);
            if (propertyList == null || propertyList.Count == 0)
                return;
            foreach (Control control in flpProperty.Controls)
            {
                // Editors are matched by their exact runtime type name, so a subclass of one of
                // these controls would match none of the branches.
                if (control.GetType().ToString() == "garnoro.view.ItemControl.textPropertyControl")
                {
                    var textcontrol = control as textPropertyControl;
                    if (textcontrol != null && textcontrol.Property != null)
                    {
                        foreach (ItemPropertyInfo item in propertyList)
                        {
                            // The first saved non-sale entry with the same property id sets both
                            // value and unit, and the loop stops there.
                            if (item.Issellprop == 0 && item.Property_id == textcontrol.Property.id)
                            {
                                textcontrol.SetPropertyValue(item.Property_value);
                                textcontrol.SetPropertyUnit(item.Property_value_Unit);
                                break;
                            }
                        }
                    }
                }
                else if (control.GetType().ToString() == "garnoro.view.ItemControl.dateTimePropertyControl")
                {
                    var textcontrol = control as dateTimePropertyControl;
                    if (textcontrol != null && textcontrol.Property != null)
                    {
                        foreach (ItemPropertyInfo item in propertyList)
                        {
                            // Date editors match on property id alone, without the Issellprop test
                            // the other branches use.
                            if ((item.Property_id == textcontrol.Property.id))
                            {
                                try
                                {
                                    string value = item.Property_value;
                                    // A range value such as "A 至 B" keeps only the part before the
                                    // separator, trimmed, so the editor gets a single value.
                                    if (value.Contains("至"))
                                    {
                                        value = value.Split('至')[0].Trim();
                                    }
                                    // A value that converts to the same DateTime as the all-zero
                                    // literal is not written, which leaves the editor's own
                                    // default in place.
                                    if (DataConvert.ToDateTime(value) != DataConvert.ToDateTime("0001-01-01 0:00:00"))
                                    {
                                        textcontrol.SetPropertyValue(value);
                                    }
                                    break;
                                }
                                catch (System.Exception)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (control.GetType().ToString() == "garnoro.view.ItemControl.cmbPropertyControl")
                {
                    var textcontrol = control as cmbPropertyControl;
                    if (textcontrol != null && textcontrol.Property != null)
                    {
                        foreach (ItemPropertyInfo item in propertyList)
                        {
                            if (item.Issellprop == 0 && (item.Property_id == textcontrol.Property.id))
                            {
                                // The brand entry is recognised by its stored name, with or
                                // without the asterisk marker. It receives both the value id and
                                // the text, while other combos receive only the value id.
                                if (item.Property_name == "品牌" || item.Property_name == "*品牌")
                                {
                                    textcontrol.SetBrandPropertyValue(item.Property_valueid, item.Property_value);
                                }
                                else
                                {
                                    textcontrol.SetPropertyValue(item.Property_valueid);
                                }
                                break;
                            }
                        }
                    }
                }
                else if (control.GetType().ToString() == "garnoro.view.ItemControl.ckbPropertyControl")
                {
                    var textcontrol = control as ckbPropertyControl;
                    if (textcontrol != null && textcontrol.Property != null)
                    {
                        foreach (ItemPropertyInfo item in propertyList)
                        {
                            // There is no break here, so every saved entry with this property id
                            // is passed in turn. This matches SaveProperty, which writes one entry
                            // per checked value.
                            if (item.Issellprop == 0 && (item.Property_id == textcontrol.Property.id))
                            {
                                textcontrol.SetPropertyValue(item.Property_valueid);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// object_sender is the inner ComboBox and object_e the cmbPropertyControl whose value
        /// changed. If either cast fails, nothing happens. Every editor in the panel whose
        /// parent_id equals the changed property's id is then updated from the parent's
        /// "valueId:text" value.
        /// </summary>
        private void cmb_SelectChangedHandle(object object_sender, object object_e, EventArgs args)
        {
            var bindcontrol = object_e as cmbPropertyControl;
            var receiveControl = object_sender as ComboBox;
            if (bindcontrol == null ||  receiveControl == null || this.flpProperty.Controls == null)
                return;
            foreach (Control control in this.flpProperty.Controls)
            {
                if (control.GetType().ToString() == "garnoro.view.ItemControl.textPropertyControl")
                {
                    var textcontrol = control as textPropertyControl;
                    if (textcontrol != null && textcontrol.Property != null)
                    {
                        if (textcontrol.Property.parent_id == bindcontrol.Property.id)
                        {
                            string value = bindcontrol.GetValue();
                            // Only a value with exactly one colon is acted on. Any other shape
                            // leaves the child's visibility as it was.
                            if (value.Split(':').Length == 2)
                            {
                                // A value id of "0", "-1" or empty hides the child. Example:
                                // GetValue returning "123:Red" gives id "123", and the child is
                                // shown only if its show_vids contains "123".
                                if (value.Split(':')[0] != "0" && value.Split(':')[0] != "-1" && !String.IsNullOrEmpty( value.Split(':')[0]))
                                {
                                    // A text child without show_vids is always hidden once its
                                    // parent holds a real value.
                                    if (textcontrol.Property.show_vids != null)
                                    {
                                        if (textcontrol.Property.show_vids.Contains(value.Split(':')[0]))
                                        {
                                            textcontrol.Visible = true;
                                        }
                                        else
                                        {
                                            textcontrol.Visible = false;
                                        }
                                    }
                                    else
                                    {
                                        textcontrol.Visible = false;
                                    }
                                }
                                else
                                {
                                    textcontrol.Visible = false;
                                }
                            }
                        }
                    }
                }

                if (control.GetType().ToString() == "garnoro.view.ItemControl.dateTimePropertyControl")
                {
                    var textcontrol = control as dateTimePropertyControl;
                    if (textcontrol != null && textcontrol.Property != null)
                    {
                        if (textcontrol.Property.parent_id == bindcontrol.Property.id)
                        {
                            string value = bindcontrol.GetValue();
                            if (value.Split(':').Length == 2)
                            {
                                // Applies the same show or hide rules as the text child above to
                                // date children.
                                if (value.Split(':')[0] != "0" && value.Split(':')[0] != "-1" && !String.IsNullOrEmpty(value.Split(':')[0]))
                                {
                                    if (textcontrol.Property.show_vids != null)
                                    {
                                        if (textcontrol.Property.show_vids.Contains(value.Split(':')[0]))
                                        {
                                            textcontrol.Visible = true;
                                        }
                                        else
                                        {
                                            textcontrol.Visible = false;
                                        }
                                    }
                                    else
                                    {
                                        textcontrol.Visible = false;
                                    }
                                }
                                else
                                {
                                    textcontrol.Visible = false;
                                }
                            }
                        }
                    }
                }

                if (control.GetType().ToString() == "garnoro.view.ItemControl.cmbPropertyControl")
                {
                    var textcontrol = control as cmbPropertyControl;
                    if (textcontrol != null && textcontrol.Property != null)
                    {
                        if (textcontrol.Property.parent_id == bindcontrol.Property.id)
                        {
                            string value = bindcontrol.GetValue();
                            if (value.Split(':').Length == 2)
                            {
                                if (value.Split(':')[0] != "0" && value.Split(':')[0] != "-1" && !String.IsNullOrEmpty(value.Split(':')[0]))
                                {
                                    // A combo child is refilled for the new parent value first, so
                                    // isNeedVisible is evaluated on the refilled control.
                                    textcontrol.InitCmbByParentValue(value.Split(':')[0]);
                                    textcontrol.Visible = textcontrol.isNeedVisible();
                                }
                                else
                                {
                                    textcontrol.Visible = false;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds the record for the category resolved the same way as in
        /// CmbCat4_SelectedIndexChanged. An existing record is reused, so SaveCategoryProperty
        /// receives the stored object with its DetailSetting replaced.
        /// </summary>
        private void SaveProperty()
        {
            int catId = DataConvert.ToInt(cmbCat4.SelectedValue);
            if (catId < 0)
            {
                catId = DataConvert.ToInt(cmbCat3.SelectedValue);
            }
            CategoryPropertySet categoryPropertySet = categoryMoveService.GetCategoryPropertySetByCatId(DataConvert.ToString(catId));
            if (categoryPropertySet == null)
            {
                categoryPropertySet = new CategoryPropertySet();
            }
            categoryPropertySet.CategoryId = DataConvert.ToString(catId);
            // CreateTime is reset to the current time on every save, not only when the record is
            // first created.
            categoryPropertySet.CreateTime = DateTime.Now;
            
            IList<ItemPropertyInfo> listPropTo = new List<ItemPropertyInfo>();
            if (flpProperty.Controls != null)
            {
                foreach (Control control in flpProperty.Controls)
                {
                    if (control.GetType().ToString() == "garnoro.view.ItemControl.textPropertyControl")
                    {
                        var textcontrol = control as textPropertyControl;
                        if (textcontrol != null && textcontrol.Property != null)
                        {
                            // Text editors with an empty value are left out. Non-empty ones are
                            // saved whether or not they are currently visible.
                            if (!String.IsNullOrEmpty(textcontrol.GetValue()))
                            {
                                ItemPropertyInfo attr = new ItemPropertyInfo();
                                attr.Property_name = textcontrol.Property.name_alias;
                                if (textcontrol.Property.control_type == "12" || textcontrol.Property.control_type == "13")
                                {
                                    // For control types 12 and 13, dimensions are lowercased and
                                    // both 'x' and '*' become commas, so "3X5*8" is stored as
                                    // "3,5,8". The unit has the two example hint strings removed.
                                    attr.Property_value = textcontrol.GetValue().ToLower().Replace("x", ",").Replace("*", ",");
                                    attr.Property_value_Unit = textcontrol.GetUnit().Replace("(例如长乘宽为3*5则填写为 3,5 )", "").Replace("(例如长乘宽为3*5*8则填写为 3,5,8 )", "");
                                }
                                else
                                {
                                    attr.Property_value = textcontrol.GetValue();
                                    attr.Property_value_Unit = textcontrol.GetUnit();
                                }
                                attr.Property_id = textcontrol.Property.id;
                                // Free-text values carry no option id, so the value id is fixed at
                                // "0".
                                attr.Property_valueid = "0";
                                attr.Issellprop = 0;

                                attr.RefPid = textcontrol.Property.ref_pid;
                                
                                listPropTo.Add(attr);
                            }
                        }
                    }
                    else if (control.GetType().ToString() == "garnoro.view.ItemControl.dateTimePropertyControl")
                    {
                        var textcontrol = control as dateTimePropertyControl;
                        if (textcontrol != null && textcontrol.Property != null)
                        {
                            // A hidden date editor that has a real parent id is skipped. Any other
                            // date editor is saved even when its value is empty.
                            if (!String.IsNullOrEmpty(textcontrol.Property.parent_id) && textcontrol.Property.parent_id != "0" && !textcontrol.Visible)
                                continue;
                            ItemPropertyInfo attr = new ItemPropertyInfo();
                            attr.Property_name = textcontrol.Property.name_alias;
                            attr.Property_value = textcontrol.GetValue();
                            attr.Property_valueid = "0";
                            attr.Property_value_Unit = textcontrol.Property.value_unit;
                            attr.Property_id = textcontrol.Property.id;
                            attr.Issellprop = 0;
                            attr.RefPid = textcontrol.Property.ref_pid;
                            listPropTo.Add(attr);
                        }
                    }
                    else if (control.GetType().ToString() == "garnoro.view.ItemControl.cmbPropertyControl")
                    {
                        var textcontrol = control as cmbPropertyControl;
                        if (textcontrol != null && textcontrol.Property != null)
                        {
                            string value = textcontrol.GetValue();
                            // A combo is saved only when its value is "valueId:text" with an id
                            // other than "0". Example: "123:Red" stores Property_value "Red" and
                            // Property_valueid "123".
                            if (!String.IsNullOrEmpty(value)
                                && value.Split(':').Length == 2
                                && value.Split(':')[0] != "0")
                            {
                                ItemPropertyInfo attr = new ItemPropertyInfo();
                                attr.Property_name = textcontrol.Property.name_alias;
                                attr.Property_value = value.Split(':')[1];
                                attr.Property_value_Unit = textcontrol.Property.value_unit;
                                attr.Property_id = textcontrol.Property.id;
                                attr.Issellprop = 0;
                                attr.Property_valueid = value.Split(':')[0];
                                attr.RefPid = textcontrol.Property.ref_pid;
                                listPropTo.Add(attr);
                            }
                        }
                    }
                    else if (control.GetType().ToString() == "garnoro.view.ItemControl.ckbPropertyControl")
                    {
                        var textcontrol = control as ckbPropertyControl;
                        if (textcontrol != null && textcontrol.Property != null)
                        {
                            string value = textcontrol.GetValue();
                            if (!String.IsNullOrEmpty(value))
                            {
                                // A checkbox value is a ';'-separated list of "id:text" pairs.
                                // Each non-empty piece with exactly one colon becomes its own
                                // record, so "1:A;2:B;" yields two records.
                                foreach (string keyValue in value.Split(';'))
                                {
                                    if (!String.IsNullOrEmpty(keyValue)
                                   && keyValue.Split(':').Length == 2
                                   && value.Split(':')[0] != "0")
                                    {
                                        ItemPropertyInfo attr = new ItemPropertyInfo();
                                        attr.Property_name = textcontrol.Property.name_alias;
                                        attr.Property_value = keyValue.Split(':')[1];
                                        attr.Property_value_Unit = textcontrol.Property.value_unit;
                                        attr.Property_id = textcontrol.Property.id;
                                        attr.Property_valueid = keyValue.Split(':')[0];
                                        attr.Issellprop = 0;
                                        attr.RefPid = textcontrol.Property.ref_pid;
                                        listPropTo.Add(attr);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // An empty list serializes to "[]". InitPropertyByLocalCache treats that as an empty
            // list and restores nothing.
            categoryPropertySet.DetailSetting = JsonConvert.SerializeObject(listPropTo);
            categoryMoveService.SaveCategoryProperty(categoryPropertySet);
            // The confirmation box is modal, so the caller continues only after the user dismisses
            // it.
            MessageBox.Show("保存完成");
        }

        private void SaveTheSetting(object sender, EventArgs e)
        {
            SaveProperty();
        }

        private void BtnSaveAndClose_Click(object sender, EventArgs e)
        {
            SaveProperty();
            // Runs only after SaveProperty returns and its message box is dismissed, so the form
            // closes after the preset is stored.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // The combo boxes were created with the components container, so disposing it also
            // disposes them.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each category combo's SelectedIndexChanged is wired to the handler for the next level,
        /// and cmbShop to Cmb_SelectedIndexChanged, which forms the cascade. All five combos bind
        /// Bean items through the "Name" display member and the "Value" value member.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PropertySettingView));
            this.cmbCat4 = new EldaniaCombox(this.components);
            this.cmbCat3 = new EldaniaCombox(this.components);
            this.cmbCat2 = new EldaniaCombox(this.components);
            this.cmbCat1 = new EldaniaCombox(this.components);
            this.label3 = new Label();
            this.cmbShop = new EldaniaCombox(this.components);
            this.label1 = new Label();
            this.flpProperty = new FlowLayoutPanel();
            this.btnSaveAndClose = new SxkButton();
            this.btnSave = new SxkButton();
            this.SuspendLayout();
            // 
            // cmbCat4
            // 
            this.cmbCat4.CType = RedrawStyleTypeEnum.Normal;
            this.cmbCat4.DataSourceImg = null;
            this.cmbCat4.DisplayMember = "Name";
            this.cmbCat4.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbCat4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCat4.FormattingEnabled = true;
            this.cmbCat4.itemListHeight = 0;
            this.cmbCat4.itemListWidth = 0;
            this.cmbCat4.Location = new Point(410, 92);
            this.cmbCat4.Name = "cmbCat4";
            this.cmbCat4.SelectBackColor = Color.FromArgb(255, 153, 102);
            this.cmbCat4.Size = new Size(84, 22);
            this.cmbCat4.TabIndex = 77;
            this.cmbCat4.ValueMember = "Value";
            this.cmbCat4.DrawItem += new DrawItemEventHandler(this.CmbCat4_DrawItem);
            this.cmbCat4.SelectedIndexChanged += new EventHandler(this.CmbCat4_SelectedIndexChanged);
            // 
            // cmbCat3
            // 
            this.cmbCat3.CType = RedrawStyleTypeEnum.Normal;
            this.cmbCat3.DataSourceImg = null;
            this.cmbCat3.DisplayMember = "Name";
            this.cmbCat3.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbCat3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCat3.FormattingEnabled = true;
            this.cmbCat3.itemListHeight = 0;
            this.cmbCat3.itemListWidth = 0;
            this.cmbCat3.Location = new Point(319, 92);
            this.cmbCat3.Name = "cmbCat3";
            this.cmbCat3.SelectBackColor = Color.FromArgb(255, 153, 102);
            this.cmbCat3.Size = new Size(84, 22);
            this.cmbCat3.TabIndex = 76;
            this.cmbCat3.ValueMember = "Value";
            this.cmbCat3.DrawItem += new DrawItemEventHandler(this.CmbCat3_DrawItem);
            this.cmbCat3.SelectedIndexChanged += new EventHandler(this.CmbCat3_SelectedIndexChanged);
            // 
            // cmbCat2
            // 
            this.cmbCat2.CType = RedrawStyleTypeEnum.Normal;
            this.cmbCat2.DataSourceImg = null;
            this.cmbCat2.DisplayMember = "Name";
            this.cmbCat2.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbCat2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCat2.FormattingEnabled = true;
            this.cmbCat2.itemListHeight = 0;
            this.cmbCat2.itemListWidth = 0;
            this.cmbCat2.Location = new Point(229, 92);
            this.cmbCat2.Name = "cmbCat2";
            this.cmbCat2.SelectBackColor = Color.FromArgb(255, 153, 102);
            this.cmbCat2.Size = new Size(84, 22);
            this.cmbCat2.TabIndex = 75;
            this.cmbCat2.ValueMember = "Value";
            this.cmbCat2.DrawItem += new DrawItemEventHandler(this.CmbCat2_DrawItem);
            this.cmbCat2.SelectedIndexChanged += new EventHandler(this.CmbCat2_SelectedIndexChanged);
            // 
            // cmbCat1
            // 
            this.cmbCat1.CType = RedrawStyleTypeEnum.Normal;
            this.cmbCat1.DataSourceImg = null;
            this.cmbCat1.DisplayMember = "Name";
            this.cmbCat1.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbCat1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCat1.FormattingEnabled = true;
            this.cmbCat1.itemListHeight = 0;
            this.cmbCat1.itemListWidth = 0;
            this.cmbCat1.Location = new Point(136, 92);
            this.cmbCat1.Name = "cmbCat1";
            this.cmbCat1.SelectBackColor = Color.FromArgb(255, 153, 102);
            this.cmbCat1.Size = new Size(84, 22);
            this.cmbCat1.TabIndex = 74;
            this.cmbCat1.ValueMember = "Value";
            this.cmbCat1.DrawItem += new DrawItemEventHandler(this.CmbCat1_DrawItem);
            this.cmbCat1.SelectedIndexChanged += new EventHandler(this.CmbCat1_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(38, 95);
            this.label3.Name = "label3";
            this.label3.Size = new Size(101, 12);
            this.label3.TabIndex = 73;
            this.label3.Text = "请选择商品类目：";
            // 
            // cmbShop
            // 
            this.cmbShop.CType = RedrawStyleTypeEnum.Normal;
            this.cmbShop.DataSourceImg = null;
            this.cmbShop.DisplayMember = "Name";
            this.cmbShop.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbShop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbShop.FormattingEnabled = true;
            this.cmbShop.itemListHeight = 0;
            this.cmbShop.itemListWidth = 0;
            this.cmbShop.Location = new Point(136, 59);
            this.cmbShop.Name = "cmbShop";
            this.cmbShop.SelectBackColor = Color.FromArgb(255, 153, 102);
            this.cmbShop.Size = new Size(147, 22);
            this.cmbShop.TabIndex = 72;
            this.cmbShop.ValueMember = "Value";
            this.cmbShop.DrawItem += new DrawItemEventHandler(this.CommonCmb_DrawItem);
            this.cmbShop.SelectedIndexChanged += new EventHandler(this.Cmb_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(38, 62);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 71;
            this.label1.Text = "店铺名称：";
            // 
            // flpProperty
            // 
            this.flpProperty.AutoScroll = true;
            this.flpProperty.Location = new Point(40, 124);
            this.flpProperty.Name = "flpProperty";
            this.flpProperty.Size = new Size(917, 333);
            this.flpProperty.TabIndex = 78;
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.BackgroundImage = (Image)resources.GetObject("btnSaveAndClose.BackgroundImage");
            this.btnSaveAndClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSaveAndClose.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnSaveAndClose.FlatAppearance.BorderSize = 0;
            this.btnSaveAndClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSaveAndClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSaveAndClose.FlatStyle = FlatStyle.Flat;
            this.btnSaveAndClose.ForeColor = Color.White;
            this.btnSaveAndClose.Location = new Point(788, 463);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new Size(169, 23);
            this.btnSaveAndClose.TabIndex = 79;
            this.btnSaveAndClose.Tag = 0;
            this.btnSaveAndClose.Text = "保存当前预设并关闭";
            this.btnSaveAndClose.UseVisualStyleBackColor = true;
            this.btnSaveAndClose.Click += new EventHandler(this.BtnSaveAndClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = (Image)resources.GetObject("btnSave.BackgroundImage");
            this.btnSave.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(622, 463);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(134, 23);
            this.btnSave.TabIndex = 80;
            this.btnSave.Tag = 0;
            this.btnSave.Text = "保存当前预设";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.SaveTheSetting);
            // 
            // PropertySettingView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(985, 493);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSaveAndClose);
            this.Controls.Add(this.flpProperty);
            this.Controls.Add(this.cmbCat4);
            this.Controls.Add(this.cmbCat3);
            this.Controls.Add(this.cmbCat2);
            this.Controls.Add(this.cmbCat1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbShop);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "PropertySettingView";
            this.Text = "预设属性";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
