/*
 * Lets the Up and Down keys move a highlight through the labels of a drop-down list held in this
 * panel. ProcessCmdKey catches those keys, finds the focused Label, copies the panel's Tag
 * dictionary into panelTag and picks a handler by the CType of uc. Each handler matches the
 * focused label's Tag text against an entry's Value and takes the entry one key before or after
 * it. It then finds the child control whose Name equals that Value, scrolls to it, recolours and
 * focuses it, and writes a value into uc.SelectedValue. The panel's Tag has to be set before a key
 * press, and the child labels have to be named after the entry values.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUtil;

namespace CommonControl
{
    public class EldaniaPanel : Panel
    {
        private IContainer components;
        /// <summary>
        /// Entries are ordered by integer key and replaced by the panel's Tag on every handled
        /// arrow press; the handlers reach neighbours through key - 1 and key + 1, so keys are
        /// expected to run 0, 1, 2 … without gaps.
        /// </summary>
        public Dictionary<int, object> panelTag = new Dictionary<int, object>(); 
        public EldaniaPanel()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// The combo this panel serves: its CType picks the handler, and its SelectedValue receives
        /// the value of the newly highlighted entry.
        /// </summary>
        public EldaniaCombox uc = new EldaniaCombox();
        /// <summary>
        /// Returns true for every key, reporting each as handled, so no key reaches base
        /// processing; only Up and Down do any work.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Up || keyData == Keys.Down)
            {
                // Marks uc with isKeyboard before a handler changes its SelectedValue.
                uc.isKeyboard = true;
                foreach (Control i in Controls)
                {
                    if (i.GetType() == typeof(Label))
                    {
                        Label lb = i as Label;
                        bool isStop = false;
                        // Only a focused Label is handled; isStop then ends the scan, so at most
                        // one label moves per key press.
                        if (lb.Focused == true)
                        {
                            isStop = true;
                            // Read from Tag at each press so the handlers see the list as it
                            // stands now.
                            panelTag = this.Tag as Dictionary<int, object>;
                            if (uc != null )
                            {
                                switch (uc.CType)
                                {
                                    case RedrawStyleTypeEnum.NormalStyle:
                                            HandleNormalStyle(keyData, lb);
                                        break; 
                                    case RedrawStyleTypeEnum.NormalStyleWithImg:
                                            HandleNormalStyleWithImg(keyData, lb);
                                        break;
                                    case RedrawStyleTypeEnum.DistrictScreening:
                                        HandleDistrictScreening(keyData, lb);
                                        break;
                                    default:
                                        HandleNormalStyle(keyData, lb);
                                        break;
                                }
                            }
                        }
                        if (isStop)
                        {
                            break;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 处理普通样式
        /// </summary>
        public void HandleNormalStyle(Keys keyData, Label lb)
        {
            // Example: with entries 0 "a", 1 "b", 2 "c" and a focused label whose Tag is "b", the
            // match is key 1; Down moves to "c" and Up moves to "a".
            foreach (int key in panelTag.Keys)
            {
                if ((panelTag[key] as Bean).Value == DataConvert.ToString(lb.Tag))
                {
                    var left = new Bean();
                    // With Up at key 0, or Down at the last key, left stays the fresh Bean made
                    // above, and its Value decides the exit below.
                    if (keyData == Keys.Up)
                    {
                        if (key != 0)
                        {
                            left = panelTag[key - 1] as Bean;
                        }
                      
                    }
                    else if (keyData == Keys.Down && key < panelTag.Count - 1)
                    {
                        left = panelTag[key + 1] as Bean;
                    }
                    // Break and return both end the method here, since nothing follows the loop.
                    if (left.Value == null)
                    {
                        break;
                    }
                     if (string.IsNullOrEmpty(left.Value) ==true)
                    {
                        return;
                    }
                    // Searches only direct children, by Name, so each label must be named after
                    // its entry's Value.
                    Control[] ct = this.Controls.Find(left.Value, false);
                    if (ct == null)
                    {
                        break;
                    }
                       if (ct.Length == 0)
                    {
                        return;
                    }
                    // The cast assumes the found control is a Label.
                    Label l = (Label)ct[0];
                    if (l == null)
                    {
                        break;
                    }
                    this.ScrollControlIntoView(l);
                    // A fresh EldaniaCombox is built only to read its SelectBackColor for the
                    // highlight.
                    EldaniaCombox combox = new EldaniaCombox();
                    l.BackColor = combox.SelectBackColor;
                    l.ForeColor = Color.White;
                    l.Focus();
                    // The previously focused label goes back to black on white.
                    lb.BackColor = Color.White;
                    lb.ForeColor = Color.Black;
                    // Sets uc's SelectedValue from the entry's Value; HandleDistrictScreening
                    // reads the new label's Tag instead.
                    uc.SelectedValue = left.Value;
                    break;
                }
            }
        }


        /// <summary>
        /// 处理区域筛选样式
        /// </summary>
        public void HandleDistrictScreening(Keys keyData, Label lb)
        {
            foreach (int key in panelTag.Keys)
            {
                if ((panelTag[key] as Bean).Value == DataConvert.ToString(lb.Tag))
                {
                    var left = new Bean();
                    if (keyData == Keys.Up)
                    {
                        if (key != 0)
                        {
                            left = panelTag[key - 1] as Bean;
                        }

                    }
                    else if (keyData == Keys.Down && key < panelTag.Count - 1)
                    {
                        left = panelTag[key + 1] as Bean;
                    }
                    if (left.Value == null)
                    {
                        break;
                    }
                    if (string.IsNullOrEmpty(left.Value) == true)
                    {
                        return;
                    }
                    Control[] ct = this.Controls.Find(left.Value, false);
                    if (ct == null)
                    {
                        break;
                    }
                    if (ct.Length == 0)
                    {
                        return;
                    }
                    Label l = (Label)ct[0];
                    if (l == null)
                    {
                        break;
                    }
                    this.ScrollControlIntoView(l);
                    EldaniaCombox combox = new EldaniaCombox();
                    // Unlike the plain style, the old label's colours are left to JudgeColor
                    // rather than set to fixed black on white.
                    combox.JudgeColor(lb);
                    l.BackColor = combox.SelectBackColor;
                    l.ForeColor = Color.White;
                    l.Focus();
                    // Takes the value from the new label's Tag, not from the entry.
                    uc.SelectedValue = DataConvert.ToString(l.Tag);
                    break;
                }
            }
        }

        /// <summary>
        /// 处理带图片样式
        /// </summary>
        public void HandleNormalStyleWithImg(Keys keyData, Label lb)
        {
            foreach (int key in panelTag.Keys)
            {
                // Same steps as HandleNormalStyle, except each entry is read as a BeanWithImg.
                if ((panelTag[key] as BeanWithImg).Value == DataConvert.ToString(lb.Tag))
                {
                    var left = new BeanWithImg();
                    if (keyData == Keys.Up)
                    {
                        if (key != 0)
                        {
                            left = panelTag[key - 1] as BeanWithImg;
                        }
                     
                    }
                    else if (keyData == Keys.Down && key < panelTag.Count - 1)
                    {
                        left = panelTag[key + 1] as BeanWithImg;
                    }
                    if (left.Value == null)
                    {
                        break;
                    }
                    if (string.IsNullOrEmpty(left.Value) ==true)
                    {
                        return;
                    }
                    Control[] ct = this.Controls.Find(left.Value, false);
                    if (ct == null)
                    {
                        break;
                    }
                    if (ct.Length == 0)
                    {
                        return;
                    }
                    Label l = (Label)ct[0];
                    if (l == null)
                    {
                        break;
                    }
                    this.ScrollControlIntoView(l);
                    EldaniaCombox combox = new EldaniaCombox();
                    l.BackColor = combox.SelectBackColor;
                    l.ForeColor = Color.White;
                    l.Focus();
                    lb.BackColor = Color.White;
                    lb.ForeColor = Color.Black;
                    uc.SelectedValue = left.Value;
                    break;
                }
                
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the container made in InitializeComponent only when disposing is true, then
            // lets Panel release the rest.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

    }
}
