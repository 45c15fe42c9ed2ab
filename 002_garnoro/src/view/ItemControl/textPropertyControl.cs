/*
 * Shows one property as a name label, a text box and a unit, which is either a fixed label or a
 * dropdown. SetUnit picks the form: a comma-separated list fills the dropdown, and anything else
 * goes into the label, with a hint added for control_type "12" or "13". GetUnit undoes this by
 * reading the dropdown selection, or else the label text with that hint removed. Property must be
 * set before SetUnit or GetUnit runs on a unit without a comma, and SetPropertyUnit only works
 * after SetUnit has filled the dropdown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CommonUtil;
using PDDSDK.Response;

namespace garnoro.view.ItemControl
{
    public partial class textPropertyControl : UserControl
    {
        public textPropertyControl()
        {
            InitializeComponent();
        }

        // 所属模块ID
        private string _module_id;

        public string module_id
        {
            get { return _module_id; }
            set { _module_id = value; }
        }

        // 属性数据
        private PDDProperty _property;

        public PDDProperty Property
        {
            get { return _property; }
            set { _property = value; }
        }

        // 设置属性名称
        public void SetPropertyName(string name)
        {
            this.lblProperty.Text=name;
        }

        // 设置属性值
        public void SetPropertyValue(string Value)
        {
            this.txbProperty.Text = Value;
        }

        public void SetPropertyUnit(string Value)
        {
            if ((!string.IsNullOrEmpty(Value)) && (this.comboBox1.Items != null))
            {
                // Matches on Name; if no item matches, the current selection stays as it was.
                foreach (Bean bean in this.comboBox1.Items)
                {
                    if (bean.Name == Value)
                    {
                        this.comboBox1.SelectedItem = bean;
                        break;
                    }
                }
            }
        }

        // 设置单位或单位选项
        public void SetUnit(string unit)
        {
            if (string.IsNullOrEmpty(unit))
            {
                this.comboBox1.Visible = false;
                this.lblUnit.Visible = false;
                this.lblUnit.Text = "";
            }
            else
            {
                // 两种情况：单位下拉和直接显示单位
                if (unit.IndexOf(",") >= 0)
                {
                    // Example: "cm,mm" gives two items whose Name and Value are both the piece;
                    // "cm," also yields an empty item.
                    string[] units = unit.Split(',');
                    IList<Bean> items = new List<Bean>();
                    foreach (string s in units)
                    {
                        Bean bean = new Bean();
                        bean.Value = s;
                        bean.Name = s;
                        items.Add(bean);
                    }
                    // Binding through DataSource makes the Bean objects the combo's items and lets
                    // GetUnit read SelectedValue.
                    comboBox1.DataSource = items;
                    comboBox1.Visible = true;
                    lblUnit.Visible = false;
                }
                else
                {
                    comboBox1.Visible = false;
                    lblUnit.Visible = true;

                    // 尺寸
                    if (this.Property.control_type == "12")
                    {
                        // GetUnit strips exactly this hint string, so both copies must stay
                        // identical; for example "cm" with type "12" is shown with the hint and
                        // read back as "cm".
                        this.lblUnit.Text = unit + "(例3*5填写为3,5)";
                    }
                    // 组合
                    else if (this.Property.control_type == "13")
                    {
                        this.lblUnit.Text = unit + "(例3*5*8填写为3,5,8)"; ;
                    }
                    // 普通直接单位
                    else
                    {
                        this.lblUnit.Text = unit;
                    }
                }
            }
        }

        // 获取当前值
        public string GetValue()
        {
            return this.txbProperty.Text;
        }

        // 获取当前选中的单位
        public string GetUnit()
        {
            // A non-null SelectedValue means the dropdown is bound and has a selection; otherwise
            // the unit comes from the label, which is "" when SetUnit got an empty unit.
            if (this.comboBox1.SelectedValue != null)
            {
                return DataConvert.ToString(this.comboBox1.SelectedValue);
            }
            else 
            {
                // 尺寸
                if (this.Property.control_type == "12")
                {
                    return this.lblUnit.Text.Replace("(例3*5填写为3,5)", "");
                }
                // 组合
                else if (this.Property.control_type == "13") 
                {
                    return this.lblUnit.Text.Replace("(例3*5*8填写为3,5,8)", ""); ;
                }
                // 普通直接单位
                else
                {
                    return this.lblUnit.Text;
                }
            }
        }
    }
}
