/*
 * Shows one checkbox per value of a multi-select property and converts between the checked boxes
 * and a semicolon-separated string. Property must be assigned before InitCkb builds the boxes, and
 * each box is tagged with its vid. SetPropertyValue then checks boxes by vid, and GetValue reads
 * the checked ones back as vid:text pairs.
 */
using System;
using System.Windows.Forms;
using PDDSDK.Response;

namespace garnoro.view.ItemControl
{
    public partial class ckbPropertyControl : UserControl
    {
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
        public ckbPropertyControl()
        {
            InitializeComponent();

            // Clears the designer placeholder so no tip shows until SetTip is called.
            lblTip.Text = "";
        }

        public void InitCkb()
        {
            // Rebuilds from scratch, so calling this again does not duplicate boxes.
            flpCkb.Controls.Clear();

            int count = 0;
            // Property must be set before this call. A null values list just leaves the panel
            // empty.
            if (Property.values != null)
            {
                foreach (var bean in Property.values)
                {
                    CheckBox ckb = new CheckBox();
                    ckb.Text = bean.value;
                    ckb.Tag = bean.vid;
                    count++;
                    flpCkb.Controls.Add(ckb);
                }
            }
            //每行6个，2行12个  超出调整高度
            if (count>12)
            {
                // Two rows of six fit the default size. Integer division adds 30 pixels per full
                // extra row of six, plus 30: 13 boxes give +30 and 19 give +60. The growth is
                // added to the current Height.
                this.Height = this.Height + (count - 12) / 6 * 30 + 30;
                flpCkb.Height = this.Height;
            }
        }

        public void SetPropertyName(String name)
        {
            lblProperty.Text = name;
        }
        /// <summary>
        /// 设置属性值
        /// </summary>
        /// <param name="Value"></param>
        public void SetPropertyValue(String Value)
        {
            if (!string.IsNullOrEmpty(Value))
            {
                // Each piece is compared against the box tags, which are bare vids. Pieces with no
                // match are ignored, and boxes that are already checked stay checked.
                String[] arrValue= Value.Split(';');
                foreach (var item in arrValue)
                {
                    foreach (Control control in flpCkb.Controls)
                    {
                        CheckBox ckb = control as CheckBox;
                        if (ckb != null)
                        {
                            if(CommonUtil.DataConvert.ToString(ckb.Tag)== item)
                            {
                                ckb.Checked = true;
                                // Only the first box with a matching vid is checked for each
                                // piece.
                                break;
                            }
                        }
                    }
                }
            }
           
        }

        /// <summary>
        /// 设置提示文字
        /// </summary>
        /// <param name="tip"></param>
        public void SetTip(String tip)
        {
            lblTip.Text = "("+tip+")";
        }
        public String GetValue()
        {
            //多选拼接
            String Value = "";
            foreach (Control control in flpCkb.Controls)
            {
                CheckBox ckb = control as CheckBox;
                if (ckb != null)
                {
                    if (ckb.Checked == true)
                    {
                        // With vids 5 and 7 checked and texts Red and Blue, this builds
                        // "5:Red;7:Blue;", and the trim below drops the trailing separator. If
                        // nothing is checked, an empty string is returned.
                        Value = Value + CommonUtil.DataConvert.ToString(ckb.Tag) + ":"+ckb.Text + ";";
                    }
                }
            }
            Value = Value.Trim(';');
            return Value;
        }
    }
}
