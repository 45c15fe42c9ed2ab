/*
 * Shows one spec value as a check box next to a note text box and a pair of overlapping links
 * (编辑/确定). Plain properties carry identity data: value id, spec id, goods id, image path and two
 * flags. They have no side effects. InitControl puts the control into display mode: the check box
 * shows the value name, the note goes into the hidden text box, and the edit link appears only
 * when IsCustom is true. IsCustom therefore has to be set before InitControl. No event handlers
 * are attached here.
 */
using System.Windows.Forms;

namespace garnoro.view.ItemControl
{
    public class ckbNoteControl : UserControl
    {
        //是否是新的修图专业版规格
        private bool isNewSellPro = false;

        //是否是自定义的
        private bool isCustom = false;

        //规格值ID
        private string valueId;

        //规格值名称
        private string valueName;

        //备注
        private string noteValue;//规格值备注

        //商品ID Pdd
        private string controlId;

        //规格ID
        private string specId;

        //规格图路径
        private string imgPath;


        public ckbNoteControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 是否是新SellPro规格
        /// </summary>
        public bool IsNewSellPro
        {
            get { return isNewSellPro; }
            set { isNewSellPro = value; }
        }



        /// <summary>
        /// 是否是自定义
        /// </summary>
        public bool IsCustom
        {
            // Only InitControl reads this. Changing it afterwards does not affect linkEdit until
            // InitControl runs again.
            get { return isCustom; }
            set { isCustom = value; }
        }



        /// <summary>
        /// 规格值ID
        /// </summary>
        public string ValueId
        {
            get { return valueId; }
            set { valueId = value; }
        }

        /// <summary>
        /// 规格值名称
        /// </summary>
        public string ValueName
        {
            // InitControl overwrites this. Setting it directly does not update the check box text.
            get { return valueName; }
            set { valueName = value; }
        }

        /// <summary>
        /// 规格备注
        /// </summary>
        public string NoteValue
        {
            // The note is also copied into txbDetail.Text. Text typed into the box is not written
            // back here.
            get { return noteValue; }
            set { noteValue = value; }
        }

        /// <summary>
        /// 商品ID Pdd
        /// </summary>
        public string ControlId
        {
            get { return controlId; }
            set { controlId = value; }
        }

        /// <summary>
        /// 规格ID
        /// </summary>
        public string SpecId
        {
            get { return specId; }
            set { specId = value; }
        }

        /// <summary>
        /// 规格图路径
        /// </summary>
        public string ImgPath
        {
            get { return imgPath; }
            set { imgPath = value; }
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        /// <param name="valueName"></param>
        /// <param name="noteValue"></param>
        public void InitControl(string valueName,string noteValue)
        {
            // Display mode hides the text box and the OK link, so only the check box is visible.
            this.ckbDetail.Visible = true;
            this.txbDetail.Visible = false;
            this.linkEdit.Visible = true;
            this.linkOK.Visible = false;
            this.ValueName = valueName;
            this.NoteValue = noteValue;
            // The note is put into the hidden box so it is already there when the box is shown.
            this.txbDetail.Text = noteValue;
            this.ckbDetail.Text = valueName;
            // This decides linkEdit's visibility over the line above. Example: with IsCustom
            // false, only the check box is visible.
            if (IsCustom)
            {
                this.linkEdit.Visible = true;
            }
            else
            {
                this.linkEdit.Visible = false;
            }
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ckbDetail = new System.Windows.Forms.CheckBox();
            this.txbDetail = new System.Windows.Forms.TextBox();
            this.linkOK = new System.Windows.Forms.LinkLabel();
            this.linkEdit = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // ckbDetail
            // 
            this.ckbDetail.Location = new System.Drawing.Point(2, 2);
            this.ckbDetail.Name = "ckbDetail";
            this.ckbDetail.Size = new System.Drawing.Size(57, 18);
            this.ckbDetail.TabIndex = 91;
            this.ckbDetail.Text = "checkBox1";
            this.ckbDetail.UseVisualStyleBackColor = true;
            // 
            // txbDetail
            // 
            this.txbDetail.Location = new System.Drawing.Point(50, 1);
            this.txbDetail.Name = "txbDetail";
            this.txbDetail.Size = new System.Drawing.Size(140, 21);
            this.txbDetail.TabIndex = 90;
            // 
            // linkOK
            // 
            this.linkOK.AutoSize = true;
            this.linkOK.Location = new System.Drawing.Point(195, 4);
            this.linkOK.Name = "linkOK";
            this.linkOK.Size = new System.Drawing.Size(29, 12);
            this.linkOK.TabIndex = 89;
            this.linkOK.TabStop = true;
            this.linkOK.Text = "确定";
            this.linkOK.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // linkEdit
            // 
            this.linkEdit.AutoSize = true;
            this.linkEdit.Location = new System.Drawing.Point(196, 4);
            this.linkEdit.Name = "linkEdit";
            this.linkEdit.Size = new System.Drawing.Size(29, 12);
            this.linkEdit.TabIndex = 88;
            this.linkEdit.TabStop = true;
            this.linkEdit.Text = "编辑";
            this.linkEdit.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // ckbNoteControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ckbDetail);
            this.Controls.Add(this.txbDetail);
            this.Controls.Add(this.linkOK);
            this.Controls.Add(this.linkEdit);
            this.Name = "ckbNoteControl";
            this.Size = new System.Drawing.Size(226, 23);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CheckBox ckbDetail;
        /// <summary>
        /// txbDetail starts at x=50, over the right end of the 57-pixel-wide ckbDetail. The two
        /// share that space, and InitControl shows only the check box.
        /// </summary>
        private TextBox txbDetail;
        private LinkLabel linkOK;
        /// <summary>
        /// linkEdit at x=196 and linkOK at x=195 sit on almost the same spot. Their Visible flags
        /// decide which one appears.
        /// </summary>
        private LinkLabel linkEdit;
    }
}
