/*
 * One row for a single spec value, with a display mode (checkbox showing the value, plus an edit
 * link) and an edit mode (text box, a "length/limit" counter and an OK link). InitControl fixes
 * the length limit from IsNewSellPro, resets to display mode and shows the edit link only when
 * IsCustom is set. Edit copies the checkbox text into the text box, and OK copies it back,
 * recolours it, sets SpecId to "0" and raises LinkOkClick. Checkbox changes are passed on through
 * CkbCheckedChange. The limit is only shown and flagged in red; nothing shortens the text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view.ItemControl
{
    public partial class SpecDetailControl : UserControl
    {
        public delegate void CkbCheckedChangeHandle(object sender, EventArgs e);

        public delegate void LinkOkHandle(object sender, EventArgs e);

        //规格名称最大限制长度
        int SpecLength = 30;

        public SpecDetailControl()
        {
            InitializeComponent();
        }

        private bool _newSellPro;

        public bool IsNewSellPro
        {
            get { return _newSellPro; }
            set { _newSellPro = value; }
        }
        //是否自定义
        private bool _isCustom;

        public bool IsCustom
        {
            get { return _isCustom; }
            set { _isCustom = value; }
        }



        //属性值
        private string _valueId;

        public string ValueId
        {
            get { return _valueId; }
            set { _valueId = value; }
        }

        //推荐规格值名称
        private string _valueName;

        public string ValueName
        {
            get { return _valueName; }
            set { _valueName = value; }
        }

        //规格属性标识
        private string _controlId;

        public string ControlId
        {
            get { return _controlId; }
            set { _controlId = value; }
        }

        private string _specId;//临时的SpecId，每次插入后刷新
        //规格属性SpecId
        public string SpecId
        {
            get { return _specId; }
            set { _specId = value; }
        }
        //属性网址
        private string _imgPath;

        public string ImgPath
        {
            get { return _imgPath; }
            set { _imgPath = value; }
        }

        /// <summary>
        /// IsNewSellPro and IsCustom are read here, so set them before calling; changing them later
        /// has no effect until the next call.
        /// </summary>
        public void InitControl(string valueName)
        {
            SpecLength = 30;
            if (this.IsNewSellPro == true)
            {
                SpecLength = 18;
            }

            // Always returns to display mode, so calling this during an edit drops the uncommitted
            // text-box content.
            ckbDetail.Visible = true;
            txbDetail.Visible = false;
            lblSpecNum.Visible = false;
            linkEdit.Visible = true;
            linkOK.Visible = false;

            this.ValueName = valueName;
            txbDetail.Text = valueName;
            ckbDetail.Text = valueName;
            if (IsCustom == true)
            {
                linkEdit.Visible = true;
            }
            else
            {
                linkEdit.Visible = false;
            }

            // Example: a 20-character name gives black text under the default limit of 30, and red
            // text when IsNewSellPro lowers the limit to 18.
            if (txbDetail.Text.Length > SpecLength)
            {
                ckbDetail.ForeColor = Color.Red;
            }
            else
            {
                ckbDetail.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 编辑
        /// </summary>
        private void linkEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ckbDetail.Visible = false;
            txbDetail.Visible = true;
            lblSpecNum.Visible = true;
            linkEdit.Visible = false;
            linkOK.Visible = true;
            // The checkbox text is copied rather than ValueName, so a second edit starts from the
            // last confirmed text; setting Text also fires TextChanged, which refreshes the
            // counter.
            txbDetail.Text = ckbDetail.Text;
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void linkOK_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ckbDetail.Visible = true;
            txbDetail.Visible = false;
            lblSpecNum.Visible = false;
            linkEdit.Visible = true;
            linkOK.Visible = false;
            ckbDetail.Text = txbDetail.Text;
            // The colour is rechecked on each confirm, so shortening the text back within the
            // limit turns it black again.
            if (txbDetail.Text.Length > SpecLength)
            {
                ckbDetail.ForeColor = Color.Red;
            }
            else
            {
                ckbDetail.ForeColor = Color.Black;
            }
            this.SpecId = "0";//更改属性后，每次点击确认，刷新SpecId，以便不会插入到'修改前'属性前。
            // SpecId is reset before the event is raised, so handlers already see "0".
            LinkOkClick(sender, e);
        }

        /// <summary>
        /// 设置勾选
        /// </summary>
        /// <param name="value"></param>
        public void SetChecked(bool value)
        {
            ckbDetail.Checked = value;
        }

        /// <summary>
        /// 获取勾选
        /// </summary>
        /// <returns></returns>
        public bool GetChecked()
        {
            return ckbDetail.Checked;
        }

        /// <summary>
        /// 获取属性值
        /// </summary>
        /// <returns></returns>
        public string GetValue()
        {
            // Returns the last confirmed text, not what is still being typed in the text box.
            return ckbDetail.Text;
        }

        public event CkbCheckedChangeHandle CkbCheckedChange;

        //属性值点击事件
        private void ckbDetail_CheckedChanged(object sender, EventArgs e)
        {
            // Forwards the checkbox as sender, not this control.
            CkbCheckedChange(sender, e);
        }

        public event LinkOkHandle LinkOkClick;

        //限制规格名称字数
        private void txbDetail_TextChanged(object sender, EventArgs e)
        {
            // Example: typing "abc" with the limit set to 18 shows "3/18".
            string lblContext = txbDetail.Text.Length.ToString() + "/" + SpecLength.ToString();

            lblSpecNum.Text = lblContext;
        }
    }
}
