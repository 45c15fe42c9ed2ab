/*
 * Hosts the editor for one item specification: a header row plus a panel of selectable values. The
 * values come either from a PDDProperty, whose feature code picks plain values, values with units
 * or checkboxes grouped into tabs, or, when no property is set, from a list of Spec entries
 * offered in a combo box. The caller sets Property or SpecList, calls InitControl to build the
 * property's own values, and may then call LoadProperty to check or add the values already saved
 * on the item. Child controls are named from the shared _IdNum counter, and _SpecId_CkbName maps
 * each property value id to its control so later lookups can find it. Check, unit and link events
 * from children are forwarded through this control's events and refresh the count label.
 * GetCheckedValueList and GetCheckedPropertyList read the selection back, and the picture button
 * edits the images of checked values.
 */
using CommonUtil;
using PDDSDK.Response;
using garnoro.entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace garnoro.view.ItemControl
{
    public partial class SpecControl : UserControl
    {
        /// <summary>
        /// Property definition that drives the layout. When non-null it takes precedence over
        /// _SpecList in InitControl, LoadProperty and the add button, and its feature code ("0",
        /// "1" or "2") selects the branch.
        /// </summary>
        private PDDProperty _Property = null;
        /// <summary>
        /// Source used only when _Property is null. Each entry becomes a choice in cmbSpecName, and
        /// checked values take their property id and name from the selected choice.
        /// </summary>
        private IList<Spec> _SpecList = null;
        /// <summary>
        /// Counter for child control names, built as this.Name + "_" + counter, e.g.
        /// "specControl1_4". InitControl does not reset it, so names stay distinct within this
        /// instance across rebuilds and later additions. This matters because controls are looked
        /// up by name through Controls.Find.
        /// </summary>
        private int _IdNum = 1;
        /// <summary>
        /// 店铺ID
        /// </summary>
        public int _shopId = 0;

        /// <summary>
        /// Number of value controls added to flpSpecDetail, from which SetSizePanel derives the
        /// height. The tab layout's checkboxes are not counted because that layout has a fixed
        /// height.
        /// </summary>
        private int _Num = 0;

        /// <summary>
        /// Created only by InitControl when the feature is "2", holding one tab per value group.
        /// </summary>
        private TabControl tabControl1;

        /// <summary>
        /// Maps a property value id (vid) to the name of the checkbox or detail control built for
        /// it, so LoadProperty can find and check it. It is rebuilt empty by every InitControl and
        /// holds only property values, not custom ones.
        /// </summary>
        private Dictionary<string, string> _SpecId_CkbName;

        /// <summary>
        /// Category id given to InitControl, kept so LoadProperty applies the same no-unit rule for
        /// category "16416" that InitControl applied.
        /// </summary>
        private string _CatId = "";

        /// <summary>
        /// shopid is stored in _shopId and later handed to SpecImageView when the picture button is
        /// clicked.
        /// </summary>
        public SpecControl(int shopid)
        {
            InitializeComponent();
            _shopId = shopid;
        }
        /// <summary>
        /// Raised through SpecDetailControl_CkbCheckedChange when a value control's checkbox
        /// changes; sender is the child control, not this one.
        /// </summary>
        public delegate void CkbCheckedChangeHandle(object sender, EventArgs e);
        /// <summary>
        /// Backing delegate for CkbCheckedChange. The add and remove accessors below combine into
        /// it and remove from it, and the forwarding handler invokes it directly.
        /// </summary>
        private event CkbCheckedChangeHandle CkbCheckedChangeEvent = null;

        public event CkbCheckedChangeHandle CkbCheckedChange
        {
            add
            {
                CkbCheckedChangeEvent = (CkbCheckedChangeHandle)System.Delegate.Combine(CkbCheckedChangeEvent, value);
            }
            remove
            {
                CkbCheckedChangeEvent = (CkbCheckedChangeHandle)System.Delegate.Remove(CkbCheckedChangeEvent, value);
            }
        }
        /// <summary>
        /// Forwarded from the unit combo boxes of SpecDetailWithUnitControl children, which only
        /// exist for feature "0" properties that have value units.
        /// </summary>
        public delegate void CmbUnitSelectedIndexChangedHandle(object sender, EventArgs e);
        private event CmbUnitSelectedIndexChangedHandle CmbUnitSelectedIndexChangedEvent = null;

        public event CmbUnitSelectedIndexChangedHandle CmbUnitSelectedIndexChanged
        {
            add
            {
                CmbUnitSelectedIndexChangedEvent = (CmbUnitSelectedIndexChangedHandle)System.Delegate.Combine(CmbUnitSelectedIndexChangedEvent, value);
            }
            remove
            {
                CmbUnitSelectedIndexChangedEvent = (CmbUnitSelectedIndexChangedHandle)System.Delegate.Remove(CmbUnitSelectedIndexChangedEvent, value);
            }
        }

        /// <summary>
        /// Forwarded from the tab-layout checkboxes built for feature "2"; the public event is
        /// named SizeCheckedChange.
        /// </summary>
        public delegate void SizeChangeHandle(object sender, EventArgs e);
        private event SizeChangeHandle SizeChangeHandleEvent = null;

        public event SizeChangeHandle SizeCheckedChange
        {
            add
            {
                SizeChangeHandleEvent = (SizeChangeHandle)System.Delegate.Combine(SizeChangeHandleEvent, value);
            }
            remove
            {
                SizeChangeHandleEvent = (SizeChangeHandle)System.Delegate.Remove(SizeChangeHandleEvent, value);
            }
        }

        /// <summary>
        /// Forwarded from the LinkOkClick event of every value control, plain or with unit.
        /// </summary>
        public delegate void LinkOkClickHandle(object sender, EventArgs e);
        private event LinkOkClickHandle LinkOkClickHandleEvent = null;

        public event LinkOkClickHandle LinkOkClick
        {
            add
            {
                LinkOkClickHandleEvent = (LinkOkClickHandle)System.Delegate.Combine(LinkOkClickHandleEvent, value);
            }
            remove
            {
                LinkOkClickHandleEvent = (LinkOkClickHandle)System.Delegate.Remove(LinkOkClickHandleEvent, value);
            }
        }

        /// <summary>
        /// Must be set before InitControl, which reads it to choose the layout. Replacing it later
        /// does not rebuild the children until InitControl runs again.
        /// </summary>
        public PDDProperty Property
        {
            get
            {
                return _Property;
            }
            set
            {
                _Property = value;
            }
        }
        /// <summary>
        /// Read by InitControl only when Property is null; its entries become combo choices after a
        /// placeholder.
        /// </summary>
        public IList<Spec> SpecList
        {
            get
            {
                return _SpecList;
            }
            set
            {
                _SpecList = value;
            }
        }

        /// <summary>
        /// Sets the height directly; SetSizePanel can overwrite it on the next InitControl,
        /// LoadProperty or added value.
        /// </summary>
        public void SetHeight(int num)
        {
            this.Height = num;
        }

        /// <summary>
        /// Enables or disables the picture editing button without changing any other state.
        /// </summary>
        public void CanAddPic(bool value)
        {
            this.btnSetPic.Enabled = value;
        }
        /// <summary>
        /// Enables or disables the add button, and with it every path through btnAddNewSpec_Click.
        /// </summary>
        public void CanAddProperty(bool value)
        {
            this.btnAddNewSpec.Enabled = value;
        }

        /// <summary>
        /// Rebuilds the value area from scratch. It clears flpSpecDetail, the vid map and the
        /// count, then builds the property's values, or fills the combo from SpecList, and finally
        /// resizes. catid defaults to empty, which never matches "16416".
        /// </summary>
        public void InitControl(string catid = "")
        {
            _SpecId_CkbName = new Dictionary<string, string>();
            _CatId = catid;
            _Num = 0;
            // Removes earlier children, so calling InitControl again does not stack controls on
            // top of the old ones.
            flpSpecDetail.Controls.Clear();

            // Property mode: the header shows the property alias as a fixed label and hides the
            // combo, because the spec name is already known.
            if (_Property != null)
            {
                labelSpecName.Visible = true;
                labelSpecName.Text = _Property.name_alias;
                cmbSpecName.Visible = false;
                // Feature "1" builds nothing here; its values come only from LoadProperty and from
                // the add button.
                if (_Property.feature == "1")
                {
                }
                else if (_Property.feature == "2")
                {
                    //将同一颜色分组
                    Dictionary<string, IList<PropertyValue>> dic = new Dictionary<string, IList<PropertyValue>>();
                    // Groups values by group name so each group later becomes one tab; values keep
                    // their original order within a group.
                    foreach (PropertyValue item in _Property.values)
                    {
                        if (!dic.ContainsKey(item.group.name))
                        {
                            dic[item.group.name] = new List<PropertyValue>();
                        }
                        dic[item.group.name].Add(item);
                    }
                    // The fixed 860 by 230 size fits inside the fixed height of 260 that
                    // SetSizePanel gives this mode.
                    tabControl1 = new TabControl();
                    tabControl1.Height = 230;
                    tabControl1.Width = 860;
                    // The handler confines checks to one tab by switching back when another tab
                    // still holds checked items.
                    tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);
                    //按照颜色分页签
                    foreach (string GroupKey in dic.Keys)
                    {
                        // The tab name is the group name plus "_page"; LoadProperty and
                        // GetCheckedPropertyList find a group's tab by rebuilding this name.
                        TabPage tp = new TabPage();
                        tp.AutoScroll = true;

                        tp.Name = GroupKey + "_page";
                        tp.Text = GroupKey;
                        FlowLayoutPanel flp = new FlowLayoutPanel();
                        flp.AutoSize = true;
                        flp.Dock = DockStyle.Fill;
                        // Every tab's panel is named "flpCkb" and is found by a non-recursive Find
                        // on the tab, so it must stay a direct child of the tab page.
                        flp.Name = "flpCkb";
                        flp.AutoScroll = true;
                        flp.BackColor = SystemColors.ButtonHighlight;
                        tp.Controls.Add(flp);
                        foreach (PropertyValue item in dic[GroupKey])
                        {
                            CheckBox ckb = new CheckBox();
                            ckb.Text = item.value;
                            // Tag carries the PropertyValue, so GetCheckedPropertyList can read
                            // vid, spec_id and group straight from a checked box.
                            ckb.Tag = item;
                            ckb.Name = this.Name + "_" + _IdNum;
                            _IdNum++;
                            // Checkbox changes go to SizeCheckboxChanged, which raises
                            // SizeCheckedChange rather than CkbCheckedChange.
                            ckb.CheckedChanged += new EventHandler(SizeCheckboxChanged);
                            flp.Controls.Add(ckb);
                            // If two values share a vid, the later checkbox replaces the earlier
                            // entry.
                            _SpecId_CkbName[item.vid] = ckb.Name;
                        }
                        tabControl1.TabPages.Add(tp);
                        flpSpecDetail.Controls.Add(tabControl1);
                    }
                }
                else if (_Property.feature == "0")
                {
                    // Values without units: this branch is used when value_unit is empty or the
                    // category id is "16416", and in the second case any units are ignored.
                    if (string.IsNullOrEmpty(_Property.value_unit) || catid == "16416")
                    {
                        foreach (PropertyValue item in _Property.values)
                        {
                            SpecDetailControl sdc = new SpecDetailControl();
                            sdc.IsNewSellPro = true;
                            sdc.ValueId = item.vid;
                            sdc.IsCustom = false;
                            sdc.InitControl(item.value);
                            sdc.ControlId = this.Name + "_" + _IdNum;
                            sdc.Name = sdc.ControlId;
                            sdc.CkbCheckedChange += new SpecDetailControl.CkbCheckedChangeHandle(SpecDetailControl_CkbCheckedChange);
                            sdc.LinkOkClick += new SpecDetailControl.LinkOkHandle(sdc_LinkOkClick);
                            _IdNum++;
                            flpSpecDetail.Controls.Add(sdc);
                            // Recorded so LoadProperty can find this control by vid and check it.
                            _SpecId_CkbName[item.vid] = sdc.ControlId;
                            _Num++;
                        }
                    }
                    else
                    {
                        // value_unit is a comma-separated list, and every value control gets the
                        // same unit choices; e.g. "cm,m" gives ["cm", "m"], with no trimming.
                        IList<string> unitlist = _Property.value_unit.Split(',').ToList();
                        foreach (PropertyValue item in _Property.values)
                        {
                            SpecDetailWithUnitControl sdc = new SpecDetailWithUnitControl();
                            sdc.ValueId = item.vid;
                            sdc.IsCustom = false;
                            // The third argument is empty here, whereas LoadProperty passes the
                            // item's saved unit.
                            sdc.InitControl(item.value, unitlist, "");
                            sdc.ControlId = this.Name + "_" + _IdNum;
                            sdc.Name = sdc.ControlId;
                            sdc.CkbCheckedChange += new SpecDetailWithUnitControl.CkbCheckedChangeHandle(SpecDetailControl_CkbCheckedChange);
                            sdc.CmbUnitSelectedIndexChanged += new SpecDetailWithUnitControl.CmbUnitSelectedIndexChangedHandle(sdc_CmbUnitSelectedIndexChanged);
                            sdc.LinkOkClick += new SpecDetailWithUnitControl.LinkOkHandle(sdc_LinkOkClick);
                            _IdNum++;
                            flpSpecDetail.Controls.Add(sdc);
                            _SpecId_CkbName[item.vid] = sdc.ControlId;
                            _Num++;
                        }
                    }
                }
            }
            else if (_SpecList != null)
            {
                // Spec list mode: the combo is shown so the user picks which spec the values
                // belong to.
                labelSpecName.Visible = true;
                labelSpecName.Text = "规格名称";
                cmbSpecName.Visible = true;
                // A placeholder with value "0" goes first, so index 0 never maps to a real spec;
                // e.g. two specs give three choices.
                IList<Bean> beanlist = new List<Bean>();
                Bean b0 = new Bean();
                b0.Name = "请选择规格";
                b0.Value = "0";
                beanlist.Add(b0);
                foreach (Spec item in _SpecList)
                {
                    Bean b = new Bean();
                    b.Name = item.parent_spec_name;
                    b.Value = item.Parent_spec_id;
                    beanlist.Add(b);
                }
                // Binding the Bean list lets LoadProperty select by Property_id through
                // SelectedValue, and lets GetCheckedPropertyList read the chosen Bean from
                // SelectedItem.
                cmbSpecName.DataSource = beanlist;
                cmbSpecName.DisplayMember = "Name";
                cmbSpecName.ValueMember = "Value";
            }
            // The height follows _Num, so this must run after the value controls have been added.
            SetSizePanel();
        }

        /// <summary>
        /// Restores saved values after InitControl has built the layout. Property values that match
        /// a saved vid are checked, and other saved values are added as new, checked, custom
        /// controls. It relies on InitControl having run with the same Property, because it uses
        /// tabControl1, _SpecId_CkbName and _CatId.
        /// </summary>
        public void LoadProperty(IList<ItemPropertyInfo> propertyList)
        {

            if (_Property != null)
            {
                labelSpecName.Visible = true;
                labelSpecName.Text = _Property.name_alias;
                cmbSpecName.Visible = false;
                // Feature "1" has no prebuilt controls, so every saved entry becomes a new checked
                // control carrying its saved image path and spec id.
                if (_Property.feature == "1")//多色
                {
                    foreach (ItemPropertyInfo item in propertyList)
                    {

                        SpecDetailControl sdc = new SpecDetailControl();
                        sdc.IsNewSellPro = true;
                        sdc.ValueId = item.Property_valueid;
                        // A value id of "0" marks a custom value, matching how the add button
                        // treats colors.
                        if (sdc.ValueId == "0")//自定义值
                        {
                            sdc.IsCustom = true;
                        }
                        else
                        {
                            sdc.IsCustom = false;
                        }


                        sdc.ControlId = this.Name + "_" + _IdNum;
                        sdc.Name = sdc.ControlId;
                        _IdNum++;
                        sdc.SpecId = item.Property_value_spec_id;
                        sdc.InitControl(item.Property_value);
                        sdc.CkbCheckedChange += new SpecDetailControl.CkbCheckedChangeHandle(SpecDetailControl_CkbCheckedChange);
                        sdc.LinkOkClick += new SpecDetailControl.LinkOkHandle(sdc_LinkOkClick);
                        sdc.ImgPath = item.Imgurl;
                        flpSpecDetail.Controls.Add(sdc);
                        _Num++;
                        sdc.SetChecked(true);
                    }
                }
                else if (_Property.feature == "2")//颜色分类
                {
                    // Selects the tab of the first saved entry's group before anything is checked.
                    // The group id is matched against the property values to get the group name,
                    // then the tab named name plus "_page" is found.
                    if (propertyList != null && propertyList.Count > 0)
                    {
                        foreach (PropertyValue pv in _Property.values)
                        {
                            if (pv.group.id == propertyList.FirstOrDefault().GroupId)
                            {
                                foreach (TabPage tbp in tabControl1.TabPages)
                                {
                                    if (tbp.Name == pv.group.name + "_page")
                                    {
                                        // The handler is detached around the switch, so the move
                                        // is not checked against other tabs and no warning appears
                                        // while loading.
                                        tabControl1.SelectedIndexChanged -= new EventHandler(tabControl1_SelectedIndexChanged);
                                        tabControl1.SelectedTab = tbp;
                                        tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                    }
                    // Each saved entry is matched by vid to a property value; a match checks the
                    // existing checkbox, found recursively through the tabs by its recorded name.
                    foreach (ItemPropertyInfo item in propertyList)
                    {
                        bool isInOriPro = false;
                        foreach (PropertyValue pv in _Property.values)
                        {
                            if (pv.vid == item.Property_valueid)
                            {
                                isInOriPro = true;
                                if (_SpecId_CkbName.ContainsKey(pv.vid))
                                {
                                    // Cast to CheckBox because the tab layout builds checkboxes
                                    // for property values.
                                    CheckBox ckb = flpSpecDetail.Controls.Find(_SpecId_CkbName[pv.vid], true)[0] as CheckBox;
                                    if (ckb != null)
                                    {
                                        ckb.Checked = true;
                                    }
                                }
                                break;
                            }
                        }
                        // Entries that are not among the property values become custom controls in
                        // the selected tab's panel, so they are read back with that tab's
                        // selection.
                        if (!isInOriPro)
                        {
                            cmbSpecName.SelectedValue = item.Property_id;
                            SpecDetailControl sdc = new SpecDetailControl();
                            sdc.IsNewSellPro = true;
                            sdc.ValueId = item.Property_valueid;
                            sdc.IsCustom = true;
                            sdc.InitControl(item.Property_value);
                            sdc.ControlId = this.Name + "_" + _IdNum;
                            sdc.Name = sdc.ControlId;
                            sdc.SpecId = item.Property_value_spec_id;
                            _IdNum++;
                            sdc.CkbCheckedChange += new SpecDetailControl.CkbCheckedChangeHandle(SpecDetailControl_CkbCheckedChange);
                            sdc.LinkOkClick += new SpecDetailControl.LinkOkHandle(sdc_LinkOkClick);
                            // Non-recursive lookup by the fixed panel name; the tab selected above
                            // decides where custom values land.
                            FlowLayoutPanel flpCkb = tabControl1.SelectedTab.Controls.Find("flpCkb", false)[0] as FlowLayoutPanel;
                            if (flpCkb != null)
                            {
                                flpCkb.Controls.Add(sdc);
                            }

                            sdc.SetChecked(true);
                        }

                    }

                }
                else if (_Property.feature == "0")
                {
                    // Same no-unit rule as InitControl, using the category id it stored.
                    if (string.IsNullOrEmpty(_Property.value_unit) || _CatId == "16416")//不带单位
                    {
                        foreach (ItemPropertyInfo item in propertyList)
                        {
                            bool isInOriPro = false;
                            foreach (PropertyValue pv in _Property.values)
                            {
                                if (pv.vid == item.Property_valueid)
                                {
                                    isInOriPro = true;
                                    if (_SpecId_CkbName.ContainsKey(pv.vid))
                                    {
                                        // Found recursively by the name recorded in InitControl
                                        // and checked in place, so no duplicate control is
                                        // created.
                                        SpecDetailControl sdc = flpSpecDetail.Controls.Find(_SpecId_CkbName[pv.vid], true)[0] as SpecDetailControl;
                                        if (sdc != null)
                                        {
                                            sdc.SetChecked(true);
                                        }
                                    }
                                    break;
                                }
                            }
                            // Saved values that are not in the property list are appended as
                            // checked custom controls and counted in _Num for the height.
                            if (!isInOriPro)
                            {
                                cmbSpecName.SelectedValue = item.Property_id;
                                SpecDetailControl sdc = new SpecDetailControl();
                                sdc.IsNewSellPro = true;
                                sdc.ValueId = item.Property_valueid;
                                sdc.IsCustom = true;
                                sdc.InitControl(item.Property_value);
                                sdc.ControlId = this.Name + "_" + _IdNum;
                                sdc.Name = sdc.ControlId;
                                sdc.ImgPath = item.Imgurl;
                                sdc.SpecId = item.Property_value_spec_id;
                                _IdNum++;
                                sdc.CkbCheckedChange += new SpecDetailControl.CkbCheckedChangeHandle(SpecDetailControl_CkbCheckedChange);
                                sdc.LinkOkClick += new SpecDetailControl.LinkOkHandle(sdc_LinkOkClick);
                                flpSpecDetail.Controls.Add(sdc);
                                _Num++;
                                sdc.SetChecked(true);
                            }
                        }
                    }
                    else
                    {
                        // With units, every saved entry is added as a new checked custom control.
                        // It gets the same unit choices, and its saved unit is passed to
                        // InitControl. The vid map is not consulted in this branch.
                        IList<string> unitlist = _Property.value_unit.Split(',').ToList();
                        foreach (ItemPropertyInfo item in propertyList)
                        {
                            cmbSpecName.SelectedValue = item.Property_id;
                            SpecDetailWithUnitControl sdc = new SpecDetailWithUnitControl();
                            sdc.ValueId = item.Property_valueid;
                            sdc.IsCustom = true;
                            sdc.InitControl(item.Property_value, unitlist, item.Property_value_Unit);
                            sdc.ControlId = this.Name + "_" + _IdNum;
                            sdc.Name = sdc.ControlId;
                            sdc.ImgPath = item.Imgurl;
                            sdc.SpecId = item.Property_value_spec_id;
                            _IdNum++;
                            sdc.CkbCheckedChange += new SpecDetailWithUnitControl.CkbCheckedChangeHandle(SpecDetailControl_CkbCheckedChange);
                            sdc.LinkOkClick += new SpecDetailWithUnitControl.LinkOkHandle(sdc_LinkOkClick);
                            flpSpecDetail.Controls.Add(sdc);
                            _Num++;
                            sdc.SetChecked(true);
                        }
                    }
                }
            }
            else if (_SpecList != null)
            {
                // Spec list mode: every saved entry is added as a checked custom control with
                // IsNewSellPro false, like the controls the add button creates in this mode.
                foreach (ItemPropertyInfo item in propertyList)
                {
                    cmbSpecName.SelectedValue = item.Property_id;

                    SpecDetailControl sdc = new SpecDetailControl();
                    sdc.IsNewSellPro = false;
                    sdc.ValueId = item.Property_valueid;
                    sdc.IsCustom = true;
                    sdc.InitControl(item.Property_value);
                    sdc.ControlId = this.Name + "_" + _IdNum;
                    sdc.Name = sdc.ControlId;
                    sdc.ImgPath = item.Imgurl;
                    sdc.SpecId = item.Property_value_spec_id;
                    _IdNum++;
                    sdc.CkbCheckedChange += new SpecDetailControl.CkbCheckedChangeHandle(SpecDetailControl_CkbCheckedChange);
                    sdc.LinkOkClick += new SpecDetailControl.LinkOkHandle(sdc_LinkOkClick);
                    flpSpecDetail.Controls.Add(sdc);
                    _Num++;
                    sdc.SetChecked(true);
                }
            }
            // Recomputes the height now that the restored controls are counted.
            SetSizePanel();
        }

        /// <summary>
        /// Keeps checks to one tab. After a switch, any other tab that still holds a checked
        /// checkbox or detail control is selected again, and the user is told to clear its checks
        /// first. With tabs A and B, checking in A and then clicking B returns to A.
        /// </summary>
        void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (TabPage tp in tabControl1.TabPages)
            {
                // Only tabs other than the newly selected one are inspected; the first one found
                // with a checked item wins and the handler returns.
                if (tp != tabControl1.SelectedTab)
                {

                    CheckBox ckb;
                    FlowLayoutPanel flpCkb = tp.Controls.Find("flpCkb", false)[0] as FlowLayoutPanel;
                    if (flpCkb != null)
                    {
                        foreach (Control ctrl in flpCkb.Controls)
                        {
                            ckb = ctrl as CheckBox;
                            if (ckb != null)
                            {
                                if (ckb.Checked)
                                {
                                    // Detached while switching back, because setting SelectedTab
                                    // raises SelectedIndexChanged again and would re-enter this
                                    // check.
                                    tabControl1.SelectedIndexChanged -= new EventHandler(tabControl1_SelectedIndexChanged);
                                    tabControl1.SelectedTab = tp;
                                    tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);
                                    System.Windows.Forms.MessageBox.Show("如需切换格式，请先取消勾选当前选项卡的规格选项。");
                                    return;
                                }
                            }
                            else
                            {
                                SpecDetailControl sdc = ctrl as SpecDetailControl;
                                if (sdc != null)
                                {
                                    if (sdc.GetChecked())
                                    {
                                        tabControl1.SelectedIndexChanged -= new EventHandler(tabControl1_SelectedIndexChanged);
                                        tabControl1.SelectedTab = tp;
                                        tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);
                                        System.Windows.Forms.MessageBox.Show("如需切换格式，请先取消勾选当前选项卡的规格选项。");
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the names or ControlIds of checked value controls; here only its Count is used,
        /// for the tip label. In tab mode only the selected tab's panel is read, since the tab
        /// handler makes it the only tab with checks. Otherwise both plain and unit controls
        /// directly inside flpSpecDetail count.
        /// </summary>
        public List<string> GetCheckedValueList()
        {
            List<string> controlNameList = new List<string>();
            if (_Property != null && _Property.feature == "2")
            {
                if (tabControl1 != null)
                {
                    FlowLayoutPanel flpCkb = tabControl1.SelectedTab.Controls.Find("flpCkb", false)[0] as FlowLayoutPanel;
                    if (flpCkb != null)
                    {
                        CheckBox ckb;
                        SpecDetailControl sdc;
                        foreach (Control ctrl in flpCkb.Controls)
                        {
                            ckb = ctrl as CheckBox;
                            if (ckb != null)
                            {
                                if (ckb.Checked)
                                {
                                    controlNameList.Add(ckb.Name);
                                }
                            }
                            else
                            {
                                sdc = ctrl as SpecDetailControl;
                                if (sdc != null && sdc.GetChecked())
                                {
                                    controlNameList.Add(sdc.ControlId);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (Control item in this.flpSpecDetail.Controls)
                {
                    SpecDetailControl sdc = item as SpecDetailControl;
                    if (sdc != null && sdc.GetChecked())
                    {
                        controlNameList.Add(sdc.ControlId);
                    }
                    SpecDetailWithUnitControl sdcu = item as SpecDetailWithUnitControl;
                    if (sdcu != null && sdcu.GetChecked())
                    {
                        controlNameList.Add(sdcu.ControlId);
                    }
                }
            }
            return controlNameList;
        }

        /// <summary>
        /// Turns the checked values into ItemPropertyInfo records and fills controlsIdAndValueName
        /// with control id mapped to "propertyName_value". E.g. alias "Size" and value " XL " give
        /// "Size_XL". The branch depends on mode: tab layout, spec list, or the remaining property
        /// features.
        /// </summary>
        public IList<ItemPropertyInfo> GetCheckedPropertyList(out Dictionary<string, string> controlsIdAndValueName)
        {
            // The out dictionary is new on each call, so it is empty when nothing is checked or
            // when the tab layout has no tabControl1.
            controlsIdAndValueName = new Dictionary<string, string>();
            IList<ItemPropertyInfo> list = new List<ItemPropertyInfo>();
            if (_Property != null && _Property.feature == "2")
            {
                if (tabControl1 != null)
                {
                    TabPage tp = tabControl1.SelectedTab;
                    // The tab's group id comes from any value whose group name rebuilds the tab's
                    // name. Custom controls in the tab take this id, because they carry no group
                    // of their own.
                    string groupId = "";
                    foreach (PropertyValue pv in _Property.values)
                    {
                        if (tp.Name == pv.group.name + "_page")
                        {
                            groupId = pv.group.id;
                        }
                    }
                    FlowLayoutPanel flpCkb = tp.Controls.Find("flpCkb", false)[0] as FlowLayoutPanel;
                    if (flpCkb != null)
                    {
                        CheckBox ckb;
                        SpecDetailControl sdc;
                        foreach (Control ctrl in flpCkb.Controls)
                        {
                            ckb = ctrl as CheckBox;
                            if (ckb != null)
                            {
                                if (ckb.Checked)
                                {
                                    // Everything for a property checkbox comes from its
                                    // PropertyValue Tag; the image url stays empty in the tab
                                    // layout.
                                    PropertyValue pValue = ckb.Tag as PropertyValue;
                                    ItemPropertyInfo info = new ItemPropertyInfo();
                                    info.Imgurl = "";
                                    info.Issellprop = 1;
                                    info.Property_id = this.Property.id;
                                    info.Property_name = this.Property.name_alias;
                                    info.Property_spec_id = this.Property.spec_id;
                                    info.Property_value = pValue.value.Trim();
                                    info.Property_valueid = pValue.vid;
                                    info.Property_value_spec_id = pValue.spec_id;
                                    info.GroupId = pValue.group.id;
                                    controlsIdAndValueName[ckb.Name] = info.Property_name + "_" + pValue.value.Trim();
                                    list.Add(info);
                                }
                            }
                            else
                            {
                                sdc = ctrl as SpecDetailControl;
                                if (sdc != null && sdc.GetChecked())
                                {
                                    ItemPropertyInfo item = new ItemPropertyInfo();
                                    item.Imgurl = "";
                                    item.Issellprop = 1;
                                    item.Property_id = this.Property.id;
                                    item.Property_name = this.Property.name_alias;
                                    item.Property_spec_id = this.Property.spec_id;
                                    item.Property_value = sdc.GetValue().Trim();
                                    item.Property_valueid = sdc.ValueId;
                                    item.Property_value_spec_id = sdc.SpecId;
                                    item.GroupId = groupId;
                                    controlsIdAndValueName[sdc.ControlId] = item.Property_name + "_" + sdc.GetValue().Trim();
                                    list.Add(item);
                                }
                            }
                        }
                    }
                }
            }
            else if (_Property == null)
            {
                // Spec list mode: id and name come from the selected combo Bean, read again for
                // each checked control. Property_spec_id reuses the Bean's value, and the value
                // spec id is left empty.
                Bean b = null;
                foreach (Control item in this.flpSpecDetail.Controls)
                {
                    SpecDetailControl sdc = item as SpecDetailControl;
                    if (sdc != null && sdc.GetChecked())
                    {
                        b = cmbSpecName.SelectedItem as Bean;
                        ItemPropertyInfo info = new ItemPropertyInfo();
                        info.Imgurl = "";
                        info.Issellprop = 1;
                        info.Property_id = b.Value;
                        info.Property_name = b.Name;
                        info.Property_spec_id = b.Value;
                        info.Property_value = sdc.GetValue().Trim();
                        info.Property_valueid = sdc.ValueId;

                        if (!string.IsNullOrEmpty(sdc.ImgPath))
                        {
                            info.Imgurl = sdc.ImgPath;
                        }
                        info.Property_value_spec_id = "";
                        controlsIdAndValueName[sdc.ControlId] = info.Property_name + "_" + sdc.GetValue().Trim();
                        list.Add(info);
                    }
                }
            }
            else
            {
                // Remaining property features ("0", "1" or any other code): ids and names come
                // from Property, and both plain and unit controls directly in flpSpecDetail are
                // read.
                foreach (Control item in this.flpSpecDetail.Controls)
                {
                    SpecDetailControl sdc = item as SpecDetailControl;
                    if (sdc != null && sdc.GetChecked())
                    {
                        var select = cmbSpecName.SelectedItem;
                        ItemPropertyInfo info = new ItemPropertyInfo();
                        info.Imgurl = "";
                        info.Issellprop = 1;
                        info.Property_id = this.Property.id;
                        info.Property_name = this.Property.name_alias;
                        info.Property_spec_id = this.Property.spec_id;
                        info.Property_value = sdc.GetValue().Trim();
                        info.Property_valueid = sdc.ValueId;
                        info.Property_value_spec_id = sdc.SpecId;

                        if (!string.IsNullOrEmpty(sdc.ImgPath))
                        {
                            info.Imgurl = sdc.ImgPath;
                        }

                        controlsIdAndValueName[sdc.ControlId] = info.Property_name + "_" + sdc.GetValue().Trim();

                        list.Add(info);
                    }
                    SpecDetailWithUnitControl sdcu = item as SpecDetailWithUnitControl;
                    if (sdcu != null && sdcu.GetChecked())
                    {
                        var select = cmbSpecName.SelectedItem;
                        ItemPropertyInfo info = new ItemPropertyInfo();
                        info.Imgurl = "";
                        info.Issellprop = 1;
                        info.Property_id = this.Property.id;
                        info.Property_name = this.Property.name_alias;
                        info.Property_spec_id = this.Property.spec_id;
                        info.Property_value = sdcu.GetValue().Trim();
                        info.Property_valueid = sdcu.ValueId;
                        info.Property_value_spec_id = sdcu.SpecId;
                        // Unit controls also report the chosen unit.
                        info.Property_value_Unit = sdcu.GetUnit();
                        if (!string.IsNullOrEmpty(sdcu.ImgPath))
                        {
                            info.Imgurl = sdcu.ImgPath;
                        }
                        controlsIdAndValueName[sdcu.ControlId] = info.Property_name + "_" + sdcu.GetValue().Trim();
                        list.Add(info);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Height grows with rows of three value controls: ceil(_Num / 3) * 40 + 30. E.g. _Num = 7
        /// gives two full rows plus a remainder, so 3 rows and a height of 150, and _Num = 0 gives
        /// 30. The tab layout uses a fixed 260 so the 230-high tab control fits.
        /// </summary>
        private void SetSizePanel()
        {
            if (_Property == null || _Property.feature != "2")
            {
                int len = _Num / 3;
                if (_Num % 3 != 0)
                {
                    len = len + 1;
                }
                this.Height = len * 40 + 30;
            }
            else
            {
                this.Height = 260;
            }
        }

        /// <summary>
        /// Adds one custom value chosen in a dialog and checks it at once; nothing happens unless
        /// the dialog returns OK. The dialog and control type depend on the mode, and the result
        /// Bean supplies the value id (Value) and the shown text (Name).
        /// </summary>
        void btnAddNewSpec_Click(object sender, EventArgs e)
        {
            if (_Property == null)
            {
                AddNewSpecView frm = new AddNewSpecView();
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Bean bean = frm.ResultBean;
                    SpecDetailControl sdc = new SpecDetailControl();
                    sdc.IsNewSellPro = false;
                    sdc.ValueId = bean.Value;
                    sdc.IsCustom = true;
                    sdc.InitControl(bean.Name);
                    sdc.ControlId = this.Name + "_" + _IdNum;
                    sdc.Name = sdc.ControlId;

                    _IdNum++;
                    sdc.CkbCheckedChange += new SpecDetailControl.CkbCheckedChangeHandle(SpecDetailControl_CkbCheckedChange);
                    sdc.LinkOkClick += new SpecDetailControl.LinkOkHandle(sdc_LinkOkClick);
                    flpSpecDetail.Controls.Add(sdc);
                    _Num++;
                    sdc.SetChecked(true);
                }
            }
            else if (_Property.feature == "1")
            {
                // Color mode uses AddNewColorView, set up with the property's values. A Value of
                // "0" marks a custom value, and an empty SpecId is stored as "0".
                AddNewColorView frm = new AddNewColorView();
                frm.InitView(_Property);//初始化多个颜色列表
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Bean bean = frm.ResultBean;
                    SpecDetailControl sdc = new SpecDetailControl();
                    sdc.IsNewSellPro = true;
                    sdc.ValueId = bean.Value;
                    if (bean.Value == "0")
                    {
                        sdc.IsCustom = true;
                    }
                    else
                    {
                        sdc.IsCustom = false;
                    }

                    sdc.SpecId = string.IsNullOrEmpty(frm.SpecId) ? "0" : frm.SpecId;
                    sdc.ControlId = this.Name + "_" + _IdNum;
                    sdc.Name = sdc.ControlId;
                    _IdNum++;
                    sdc.InitControl(bean.Name);
                    sdc.CkbCheckedChange += new SpecDetailControl.CkbCheckedChangeHandle(SpecDetailControl_CkbCheckedChange);
                    sdc.LinkOkClick += new SpecDetailControl.LinkOkHandle(sdc_LinkOkClick);
                    flpSpecDetail.Controls.Add(sdc);
                    _Num++;
                    sdc.SetChecked(true);
                }
            }
            else if (_Property.feature == "0")
            {
                AddNewSpecView frm = new AddNewSpecView();
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Bean bean = frm.ResultBean;
                    // Chooses by value_unit alone: an empty unit list gives a plain control,
                    // otherwise a unit control with the split list.
                    if (string.IsNullOrEmpty(_Property.value_unit))
                    {
                        SpecDetailControl sdc = new SpecDetailControl();
                        sdc.IsNewSellPro = true;
                        sdc.ValueId = bean.Value;
                        sdc.IsCustom = true;
                        sdc.InitControl(bean.Name);
                        sdc.ControlId = this.Name + "_" + _IdNum;
                        sdc.Name = sdc.ControlId;
                        _IdNum++;
                        sdc.CkbCheckedChange += new SpecDetailControl.CkbCheckedChangeHandle(SpecDetailControl_CkbCheckedChange);
                        sdc.LinkOkClick += new SpecDetailControl.LinkOkHandle(sdc_LinkOkClick);
                        flpSpecDetail.Controls.Add(sdc);
                        _Num++;
                        sdc.SetChecked(true);
                    }
                    else
                    {
                        IList<string> unitlist = new List<string>();
                        string[] units = _Property.value_unit.Split(',');
                        foreach (string s in units)
                        {
                            unitlist.Add(s);
                        }
                        SpecDetailWithUnitControl sdc = new SpecDetailWithUnitControl();
                        sdc.ValueId = bean.Value;
                        sdc.IsCustom = true;
                        sdc.InitControl(bean.Name, unitlist, "");
                        sdc.ControlId = this.Name + "_" + _IdNum;
                        sdc.Name = sdc.ControlId;
                        _IdNum++;
                        sdc.CkbCheckedChange += new SpecDetailWithUnitControl.CkbCheckedChangeHandle(SpecDetailControl_CkbCheckedChange);
                        sdc.LinkOkClick += new SpecDetailWithUnitControl.LinkOkHandle(sdc_LinkOkClick);
                        flpSpecDetail.Controls.Add(sdc);
                        _Num++;
                        sdc.SetChecked(true);
                    }
                }
            }
            else if (_Property.feature == "2")
            {
                // Tab layout: the new control is added to flpSpecDetail and then to the selected
                // tab's panel. A control has one parent, so the second Add moves it, and it ends
                // up only in that tab, read with that tab's selection. _Num is left unchanged
                // because the height is fixed.
                AddNewSpecView frm = new AddNewSpecView();
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Bean bean = frm.ResultBean;
                    SpecDetailControl sdc = new SpecDetailControl();
                    sdc.IsNewSellPro = true;
                    sdc.ValueId = bean.Value;
                    sdc.IsCustom = true;

                    sdc.ControlId = this.Name + "_" + _IdNum;
                    sdc.Name = sdc.ControlId;
                    _IdNum++;
                    sdc.InitControl(bean.Name);
                    sdc.CkbCheckedChange += new SpecDetailControl.CkbCheckedChangeHandle(SpecDetailControl_CkbCheckedChange);
                    sdc.LinkOkClick += new SpecDetailControl.LinkOkHandle(sdc_LinkOkClick);
                    flpSpecDetail.Controls.Add(sdc);

                    if (tabControl1 != null)
                    {
                        FlowLayoutPanel flpCkb = tabControl1.SelectedTab.Controls.Find("flpCkb", false)[0] as FlowLayoutPanel;
                        if (flpCkb != null)
                        {
                            flpCkb.Controls.Add(sdc);
                        }
                    }
                    sdc.SetChecked(true);
                }
            }
            // The height is recomputed only in the modes where it depends on _Num.
            if (_Property == null || _Property.feature != "2")
            {
                SetSizePanel();
            }
        }

        /// <summary>
        /// Forwards a child's check change to CkbCheckedChange subscribers, then refreshes the tip
        /// label with the count from GetCheckedValueList.
        /// </summary>
        void SpecDetailControl_CkbCheckedChange(object sender, EventArgs e)
        {
            CkbCheckedChangeEvent(sender, e);
            labelTip.Text = "当前已选择规格数量：" + GetCheckedValueList().Count.ToString();
        }

        /// <summary>
        /// A unit change also refreshes the count, though by itself it does not change which values
        /// are checked.
        /// </summary>
        void sdc_CmbUnitSelectedIndexChanged(object sender, EventArgs e)
        {
            CmbUnitSelectedIndexChangedEvent(sender, e);
            labelTip.Text = "当前已选择规格数量：" + GetCheckedValueList().Count.ToString();
        }

        /// <summary>
        /// Tab-layout checkbox changes go to SizeCheckedChange; the label count covers only the
        /// selected tab.
        /// </summary>
        void SizeCheckboxChanged(object sender, EventArgs e)
        {
            SizeChangeHandleEvent(sender, e);
            labelTip.Text = "当前已选择规格数量：" + GetCheckedValueList().Count.ToString();
        }

        /// <summary>
        /// Only forwards the click; the label is not changed.
        /// </summary>
        void sdc_LinkOkClick(object sender, EventArgs e)
        {
            LinkOkClickHandleEvent(sender, e);
        }
        /// <summary>
        /// 供下层调用，编辑规格图事件
        /// </summary>
        public delegate void BtnSetPicClickHandle(Dictionary<string, string> controlidAndImgpathDic);
        /// <summary>
        /// Backing delegate for SetPicClick, raised with the map from control id to image path
        /// after the picture dialog closes with OK.
        /// </summary>
        private event BtnSetPicClickHandle BtnSetPicClickHandleEvent = null;

        public event BtnSetPicClickHandle SetPicClick
        {
            add
            {
                BtnSetPicClickHandleEvent = (BtnSetPicClickHandle)System.Delegate.Combine(BtnSetPicClickHandleEvent, value);
            }
            remove
            {
                BtnSetPicClickHandleEvent = (BtnSetPicClickHandle)System.Delegate.Remove(BtnSetPicClickHandleEvent, value);
            }
        }
        /// <summary>
        /// Lets the user set images for checked values. It collects the text and current image path
        /// of each checked SpecDetailControl directly in flpSpecDetail, keyed by ControlId, and
        /// passes them to SpecImageView. On OK it writes the returned paths back onto the controls
        /// and then raises SetPicClick. Unit controls and controls inside tabs are not collected.
        /// </summary>
        private void btnSetPic_Click(object sender, EventArgs e)
        {
            SpecImageView frm = new SpecImageView(_shopId);

            Dictionary<string, string> dic = new Dictionary<string, string>();//规格值
            Dictionary<string, string> dicimgpath = new Dictionary<string, string>();//规格值图片
            foreach (Control item in this.flpSpecDetail.Controls)
            {
                SpecDetailControl sdc = item as SpecDetailControl;
                if (sdc != null && sdc.GetChecked())
                {
                    dic[sdc.ControlId] = sdc.GetValue().Trim();
                    dicimgpath[sdc.ControlId] = sdc.ImgPath;
                }
            }
            frm.Init(dic, dicimgpath);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Dictionary<string, string> controlidAndImgpathDic = frm.controlidAndImgpathDic;
                //更改规格控件的图片存储
                foreach (string s in controlidAndImgpathDic.Keys)
                {
                    // Control ids double as control names, so a non-recursive Find on
                    // flpSpecDetail locates the control each returned key refers to.
                    SpecDetailControl sdc = flpSpecDetail.Controls.Find(s, false)[0] as SpecDetailControl;
                    if (sdc != null)
                    {
                        sdc.ImgPath = controlidAndImgpathDic[s];
                    }
                }
                // Subscribers receive the dialog's map after the controls already hold the new
                // paths.
                BtnSetPicClickHandleEvent(frm.controlidAndImgpathDic);
            }
        }
    }
}
