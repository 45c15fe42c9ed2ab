/*
 * Lays out a fixed dialog for choosing a video source, with three radio buttons, two text boxes
 * and two red hint labels. The constructor only builds the controls. All the radio buttons have
 * the form as their parent, so Windows Forms lets only one of them be checked at a time.
 */
using CCWin;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    public class JJVideoView : Skin_Mac
    {        
        private System.ComponentModel.IContainer components;
        private RadioButton rdbGet1688;
        private Label label1;
        private RadioButton radioButton1;
        private TextBox textBox1;
        private Label label2;
        private RadioButton radioButton2;
        private TextBox textBox2;

        public JJVideoView()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rdbGet1688 = new RadioButton();
            this.label1 = new Label();
            this.radioButton1 = new RadioButton();
            this.textBox1 = new TextBox();
            this.label2 = new Label();
            this.radioButton2 = new RadioButton();
            this.textBox2 = new TextBox();
            this.SuspendLayout();
            // 
            // rdbGet1688
            // 
            this.rdbGet1688.AutoSize = true;
            this.rdbGet1688.Location = new Point(40, 70);
            this.rdbGet1688.Name = "rdbGet1688";
            this.rdbGet1688.Size = new Size(95, 16);
            this.rdbGet1688.TabIndex = 0;
            this.rdbGet1688.TabStop = true;
            this.rdbGet1688.Text = "智能获取视频";
            this.rdbGet1688.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(159, 70);
            this.label1.Name = "label1";
            this.label1.Size = new Size(245, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "智能从上家获取视频（仅支持1688分销商品）";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new Point(40, 92);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(161, 16);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "从商品链接获取   链接：";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(196, 91);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(327, 21);
            this.textBox1.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(529, 94);
            this.label2.Name = "label2";
            this.label2.Size = new Size(137, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "（仅支持1688商品链接）";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(40, 117);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(83, 16);
            this.radioButton2.TabIndex = 5;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "从本地上传";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // textBox2
            // 
            this.textBox2.Location = new Point(161, 116);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(362, 21);
            this.textBox2.TabIndex = 6;
            // 
            // JJVideoView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(705, 213);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rdbGet1688);
            this.Name = "JJVideoView";
            this.Text = "讲解视频";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
