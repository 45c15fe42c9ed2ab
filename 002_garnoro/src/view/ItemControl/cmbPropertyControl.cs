/*
 * Presents one single-select property as a bound drop-down of Bean items, where Value is the vid
 * and Name is the display text, optionally headed by the sentinel rows "-1" and "0". Property must
 * be set before an Init method fills the list, and so must cat_id and shopId if remote lookups are
 * used. SetPropertyValue and SetBrandPropertyValue then select by vid, and GetValue returns the
 * selection as vid:name. The brand search button and SetBrandPropertyValue can replace the list
 * with a single fetched item. Selection changes are re-raised through SelectChangedHandle together
 * with this control.
 */
using CommonUtil;
using PDDSDK.Request;
using PDDSDK.Response;
using garnoro.service;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace garnoro.view.ItemControl
{
    public partial class cmbPropertyControl : UserControl
    {
        /// <summary>
        /// Current data source of the drop-down. Every Init method, and every successful brand
        /// lookup or search, replaces it with a new list rather than editing it.
        /// </summary>
        IList<CommonUtil.Bean> lists;

        String _cat_id;
        public String cat_id
        {
            get
            {
                return _cat_id;
            }

            set
            {
                _cat_id = value;
            }
        }
        int _shopId;
        public int shopId
        {
            get
            {
                return _shopId;
            }

            set
            {
                _shopId = value;
            }
        }
        String _module_id;
        public String module_id
        {
            get
            {
                return _module_id;
            }

            set
            {
                _module_id = value;
            }
        }
        PDDProperty _property;
        public PDDProperty Property
        {
            get
            {
                return _property;
            }

            set
            {
                _property = value;
            }
        }
        public cmbPropertyControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 批量编辑的时候多增加一行为 不做修改
        /// </summary>
        public void InitCmb()
        {
            InitCmb(false);
        }

        public void InitCmb(bool isBatchEdit)
        {
            InitCmb(isBatchEdit, false);
        }

        /// <summary>
        /// 批量编辑的时候多增加一行为 不做修改  拼多多模板的时候要同时选择两级属性如果没有数据的话默认增加一个未选择
        /// </summary>
        public void InitCmb(bool isBatchEdit, bool isPDDtoPDD)
        {
            // Sentinels come first in a fixed order: "-1" when batch editing, then "0" for
            // PDD-to-PDD templates. After them comes one item per property value, in source order.
            lists = new List<Bean>();
            if (isBatchEdit)
            {
                Bean bean1 = new Bean();
                bean1.Name = "不做修改";
                bean1.Value = "-1";
                lists.Add(bean1);
            }
            if (isPDDtoPDD)
            {
                Bean bean1 = new Bean();
                bean1.Name = "未选择";
                bean1.Value = "0";
                lists.Add(bean1);
            }
            // Property must be set before this call. A null values list leaves only the sentinel
            // rows, or none at all.
            if (Property.values != null)
            {
                foreach (var bean in Property.values)
                {
                    Bean tmpbean = new Bean();
                    tmpbean.Name = bean.value;
                    tmpbean.Value = bean.vid;
                    lists.Add(tmpbean);
                }
            }

            cmbProperty.DataSource = lists;
            cmbProperty.DisplayMember = "Name";
            cmbProperty.ValueMember = "Value";
        }

        /// <summary>
        /// 根据父类属性值的不同重新加载
        /// </summary>
        /// <param name="parentValue"></param>
        public void InitCmbByParentValue(String parentValue)
        {
            InitCmbByParentValue(false, parentValue);
        }

        public bool isNeedVisible()
        {
            // Returns false only when the list holds just the single "未选择" row.
            // InitCmbByParentValue leaves that row alone when batch edit is off and no value
            // matches the parent. With batch edit, the "-1" row makes the count 2, so this returns
            // true.
            if (this.cmbProperty.Items.Count == 1 && (this.cmbProperty.Items[0] as Bean).Name == "未选择")
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 根据父类属性值的不同重新加载
        /// </summary>
        /// <param name="isBatchEdit"></param>
        /// <param name="parentValue"></param>
        public void InitCmbByParentValue(bool isBatchEdit, String parentValue)
        {
            lists = new List<Bean>();
            if (isBatchEdit)
            {
                Bean bean1 = new Bean();
                bean1.Name = "不做修改";
                bean1.Value = "-1";
                lists.Add(bean1);
            }

            // Unlike in InitCmb, the "0" row is always added here, so a child list is never empty,
            // even when nothing matches the parent.
            Bean bean2 = new Bean();
            bean2.Name = "未选择";
            bean2.Value = "0";
            lists.Add(bean2);

            if (Property.values != null)
            {
                foreach (var bean in Property.values)
                {
                    bool isParentbean = false;
                    // Values without parent_vids are kept for every parent. The rest are kept only
                    // when one of their parent vids equals parentValue as a string: parent_vids 10
                    // and 11 match parentValue "11" but not "12".
                    if (bean.parent_vids != null && bean.parent_vids.Count > 0)
                    {
                        //bean 匹配上才加载
                        foreach (var tmp in bean.parent_vids)
                        {
                            if (tmp == parentValue)
                            {
                                isParentbean = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        isParentbean = true;
                    }

                    if (isParentbean)
                    {
                        Bean tmpbean = new Bean();
                        tmpbean.Name = bean.value;
                        tmpbean.Value = bean.vid;
                        lists.Add(tmpbean);
                    }
                }
            }
            cmbProperty.DataSource = lists;
            cmbProperty.DisplayMember = "Name";
            cmbProperty.ValueMember = "Value";
        }

        public void SetPropertyName(String name)
        {
            lblProperty.Text = name;
            // Reset to hidden on every call, so a control renamed away from the brand property
            // loses the search button. Only the exact names "品牌" and "*品牌" show it.
            panelSearchBrand.Visible = false;
            if (name == "品牌" || name == "*品牌")
            {
                panelSearchBrand.Visible = true;
            }
        }

        /// <summary>
        /// 设置属性值
        /// </summary>
        /// <param name="Value"></param>
        public void SetPropertyValue(String Value)
        {
            // Matches Value against the bound Value member, which is the vid, so one of the Init
            // methods must have run first.
            cmbProperty.SelectedValue = Value;
        }

        /// <summary>
        /// 设置属性值
        /// </summary>
        /// <param name="Value"></param>
        public void SetBrandPropertyValue(String Value, String Name)
        {
            cmbProperty.SelectedValue = Value;
            // A null SelectedValue here means the vid was not among the loaded items, so the value
            // is looked up remotely by its Name.
            if (cmbProperty.SelectedValue == null)
            {
                pddGoodsTemplatePropertyValueSearchRequest request = new pddGoodsTemplatePropertyValueSearchRequest();
                request.cat_id = cat_id;
                request.template_pid = Property.id;
                request.value = Name;
                request.page_size = "20";
                int pagenum = 1;
                // This local list shadows the field. The field only changes if a match is found.
                IList<CommonUtil.Bean> lists = new List<Bean>();
                // Pages of 20 are fetched until a page comes back null, empty or shorter than 20.
                // Results of 20, 20 and 7 take three calls and collect 47 items, while exactly 40
                // results need a third call that returns nothing.
                while (true)
                {
                    request.page_num = (pagenum).ToString();

                    var rsp = APIUtil.pddGoodsTemplatePropertyValueSearch(request, this.shopId);
                    pagenum = pagenum + 1;

                    if (rsp != null && rsp.Response != null && rsp.Response.List != null)
                    {
                        if (rsp.Response.List.Count > 0)
                        {
                            foreach (var bean in rsp.Response.List)
                            {
                                Bean tmpbean = new Bean();
                                tmpbean.Name = bean.value;
                                tmpbean.Value = bean.vid;
                                lists.Add(tmpbean);
                            }
                            if (rsp.Response.List.Count == 20)
                            {
                                continue;
                            }
                        }
                    }

                    break;
                }

                foreach (var bean in lists)
                {
                    // The match is by vid, not by the Name used for searching. Without a match,
                    // the drop-down is left as it was, with nothing selected.
                    if (bean.Value == Value)
                    {
                        // On a match, the list is replaced by that single item, which is then
                        // selected. The earlier options are discarded.
                        this.lists = new List<Bean>();

                        this.lists.Add(bean);

                        cmbProperty.DataSource = this.lists;
                        cmbProperty.DisplayMember = "Name";
                        cmbProperty.ValueMember = "Value";

                        cmbProperty.SelectedItem = bean;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 设置单位
        /// </summary>
        /// <param name="unit"></param>
        public void SetUnit(String unit)
        {
            lblUnit.Text = unit;
        }

        public String GetValue()
        {
            CommonUtil.Bean bean = cmbProperty.SelectedItem as CommonUtil.Bean;
            if (bean != null)
            {
                // The batch-edit row yields "-1:不做修改" and the unselected row yields "0:未选择", so
                // callers receive sentinels in the same vid:name form.
                return bean.Value + ":" + bean.Name;
            }
            else
            {
                return "";
            }
        }

        public event cmbSelectChangedHandle SelectChangedHandle;

        public delegate void cmbSelectChangedHandle(object sender, object control, EventArgs e);

        private void cmbProductSaler_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.SelectChangedHandle != null)
            {
                // Handlers receive the inner combo box as sender and this control as the second
                // argument, with fresh EventArgs instead of the original ones.
                this.SelectChangedHandle.Invoke(sender, this, new EventArgs());
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchPropertyView view = new SearchPropertyView();
            view.shopId = shopId;
            view.cat_id = cat_id;
            // The dialog searches with the same category, shop and property id that
            // SetBrandPropertyValue uses.
            view.template_pid = Property.id;
            if (view.ShowDialog() == DialogResult.OK)
            {
                Bean bean = view.SelectBean;
                if (bean != null)
                {
                    // A chosen item replaces the whole list, so the earlier options are gone until
                    // an Init method runs again. Cancel, or a dialog with no selection, leaves
                    // everything unchanged.
                    lists = new List<Bean>();
                    lists.Add(bean);

                    cmbProperty.DataSource = lists;
                    cmbProperty.DisplayMember = "Name";
                    cmbProperty.ValueMember = "Value";

                    cmbProperty.SelectedItem = bean;
                }
            }
        }
    }
}
