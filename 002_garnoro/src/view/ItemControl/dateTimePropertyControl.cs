/*
 * Shows one date property as a name label, a date picker and a unit label, and exchanges the value
 * as a yyyy-MM-dd string. The constructor replaces the designer's default date with one month
 * before now.
 */
using System;
using System.Windows.Forms;

using PDDSDK.Response;
using CommonUtil;

namespace garnoro.view.ItemControl
{
    public partial class dateTimePropertyControl : UserControl
    {
        public dateTimePropertyControl()
        {
            InitializeComponent();

            // 初始化时间
            dtpText.Value = DateTime.Now.AddMonths(-1);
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
            this.lblProperty.Text = name;
        }

        // 设置属性值
        public void SetPropertyValue(string Value)
        {
            // The picker rejects dates below the MinDate set in the designer, so an early
            // converted date fails here.
            this.dtpText.Value = DataConvert.ToDateTime(Value);
        }

        // 设置单位
        public void SetUnit(string unit)
        {
            this.lblUnit.Text = unit;
        }

        // 获取当前值
        public string GetValue()
        {
            // Only the date part is kept, matching the format the picker displays.
            return this.dtpText.Value.ToString("yyyy-MM-dd");
        }
    }
}
