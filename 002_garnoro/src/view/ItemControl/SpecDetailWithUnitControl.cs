/*
 * One row for a specification value with a unit: a checkbox shows the value, a dropdown holds the
 * unit, and custom values can switch to a textbox with a character counter. InitControl must run
 * first; it fills text and units and resets the row to checkbox mode. The Edit and OK links toggle
 * between the two modes, and OK copies the edited text back into the checkbox and raises
 * LinkOkClick. Checkbox and unit changes are passed on through the other two events, and callers
 * read state back with GetChecked, GetValue and GetUnit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using System.Windows.Forms;
using CommonUtil;
namespace garnoro.view.ItemControl
{
    public partial class SpecDetailWithUnitControl : UserControl
    {
        public delegate void CkbCheckedChangeHandle(object sender, EventArgs e);
        public delegate void LinkOkHandle(object sender, EventArgs e);
        public delegate void CmbUnitSelectedIndexChangedHandle(object sender, EventArgs e);

        /// <summary>
        /// Read only inside InitControl, so it must be set before that call to decide whether the
        /// Edit link appears.
        /// </summary>
        public bool IsCustom { get;set; }
        public string ValueId { get; set; }
        public string ValueName { get; set; }
        public string ControlId { get; set; }
        public string SpecId { get; set; }
        public string ImgPath { get; set; }

        public SpecDetailWithUnitControl()
        {
            InitializeComponent();
        }

        public void InitControl(string valueName, IList<string> unitList, string unitValue)
        {
            ckbDetail.Visible = true;
            txbDetail.Visible = false;
            lblSpecNum.Visible = false;
            linkEdit.Visible = true;
            linkOK.Visible = false;
            ValueName = valueName;
            txbDetail.Text = valueName;
            ckbDetail.Text = valueName;
            if (IsCustom)
            {
                linkEdit.Visible = true;
            }
            else
            {
                linkEdit.Visible = false;
            }
            // Text over 18 characters is flagged red, not cut: 19 characters gives red, 18 gives
            // black.
            if (txbDetail.Text.Length>18)
            {
                ckbDetail.ForeColor = Color.Red;
            }
            else
            {
                ckbDetail.ForeColor = Color.Black;
            }


            // Each unit becomes a Bean whose Name and Value are the same string, so SelectedValue
            // and GetUnit return the unit text itself.
            IList<CommonUtil.Bean> list = new List<CommonUtil.Bean>();
            foreach(string s in unitList)
            {
                CommonUtil.Bean bean = new CommonUtil.Bean();
                bean.Value = s;
                bean.Name = s;
                list.Add(bean);
            }
            // Detaching the handler keeps the index changes caused by binding and preselection
            // from raising CmbUnitSelectedIndexChanged during setup; removing it first also avoids
            // a double subscription when InitControl runs again.
            cmbUnit.SelectedIndexChanged -= cmbUnit_SelectedIndexChanged;
            cmbUnit.DataSource = list;
            cmbUnit.DisplayMember = "Name";
            cmbUnit.ValueMember = "Value";
            // With an empty unitValue the binding's default selection, the first unit, is kept.
            if (!string.IsNullOrEmpty(unitValue))
            {
                cmbUnit.SelectedValue = unitValue;
            }
            cmbUnit.SelectedIndexChanged += cmbUnit_SelectedIndexChanged;
        }

        private void linkEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ckbDetail.Visible = false;
            txbDetail.Visible = true;
            lblSpecNum.Visible = true;
            linkEdit.Visible = false;
            linkOK.Visible = true;
            // Editing starts from the checkbox text, so text typed earlier but never confirmed
            // with OK is discarded.
            txbDetail.Text = ckbDetail.Text;
            
        }

        private void linkOK_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ckbDetail.Visible = true;
            txbDetail.Visible = false;
            lblSpecNum.Visible = false;
            linkEdit.Visible = true;
            linkOK.Visible = false;
            ckbDetail.Text = txbDetail.Text;
            if (txbDetail.Text.Length > 18)
            {
                ckbDetail.ForeColor = Color.Red;
            }
            else
            {
                ckbDetail.ForeColor = Color.Black;
            }
            // A confirmed edit sets SpecId to "0" before the owner is told through LinkOkClick.
            this.SpecId = "0";
            // The event is invoked directly, so a handler must be attached before OK can be
            // clicked; the same holds for the other two events.
            LinkOkClick(sender, e);
        }

        public void SetChecked(bool value)
        {
            ckbDetail.Checked = value;
        }

        public bool GetChecked()
        {
            return ckbDetail.Checked;
        }

        public string GetValue()
        {
            return ckbDetail.Text;
        }

        public string GetUnit()
        {
            return DataConvert.ToString(cmbUnit.SelectedValue);
        }

        public void SetUnit(string unit)
        {
            // The handler stays attached here, so a selection change made by SetUnit also raises
            // CmbUnitSelectedIndexChanged.
            cmbUnit.SelectedValue = unit;
        }

        //Event
        public event CkbCheckedChangeHandle CkbCheckedChange;

        private void ckbDetail_CheckedChanged(object sender, EventArgs e)
        {
            this.CkbCheckedChange(sender, e);
        }

        public event LinkOkHandle LinkOkClick;

        //Event handler
        private void txbDetail_TextChanged(object sender, EventArgs e)
        {
            // Counter shows current length over 18, for example "5/18"; it also updates when
            // InitControl sets the text.
            string s = txbDetail.Text.Length.ToString()+"/18";
            lblSpecNum.Text = s;
        }

        public event CmbUnitSelectedIndexChangedHandle CmbUnitSelectedIndexChanged;

        private void cmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CmbUnitSelectedIndexChanged(sender, e);
        }
    }
}
