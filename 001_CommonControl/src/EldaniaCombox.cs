/*
 * Replaces the native drop-down list of a WinForms ComboBox with a popup panel of Label controls
 * built from a list of Bean or BeanWithImg objects. A caller passes the list to DrawPanel, which
 * sizes the panel, builds one Label per item through the method chosen by CType, binds the same
 * list as the DataSource, and shrinks the native list by setting DropDownHeight to 1. A click on
 * the control then wraps the panel in a tool-strip drop-down shown below or above it. Hovering a
 * label highlights it after restoreStyle resets the others, and clicking a label writes its Tag
 * into SelectedValue and hides the popup. The fields x, y and isCursorOnComboBox carry state
 * between label mouse events, the popup's Closed handler and the next click.
 */
namespace CommonControl
{
    #region 引用

    using CommonUtil;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    #endregion

    /// <summary>
    /// 自定义Combox控件
    /// </summary>
    public class EldaniaCombox : ComboBox
    {
        #region DLL 声明

        /// <summary>
        ///按键事件
        /// </summary>
        /// <param name="bVk">虚拟键值</param>
        /// <param name="bScan">一般为0</param>
        /// <param name="dwFlags">选项标志</param>
        /// <param name="dwExtraInfo">一般为0</param>
        [DllImport("user32.dll", EntryPoint = "keybd_event")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, int dwExtraInfo);
        #endregion

        #region 类的私有或受保护变量

        /// <summary>
        /// 选项列表设置面板
        /// </summary>
        private EldaniaPanel panel;

        /// <summary>
        /// 判断鼠标移动
        /// </summary>
        private int x = -1, y = -1;

        /// <summary>
        /// 选中时的颜色
        /// </summary>
        private Color selectBackColor = Color.FromArgb(255, 153, 102);

        /// <summary>
        /// 判断焦点是否在Combox上
        /// </summary>
        private bool isCursorOnComboBox;

        /// <summary>
        /// 面板的Tag
        /// </summary>
        private Dictionary<int, object> panelTag = new Dictionary<int, object>();

        /// <summary>
        /// 是否是键盘操作
        /// </summary>
        public bool isKeyboard = false;

        /// <summary>
        /// 面板的高度
        /// </summary>
        private int panelHeight;

        /// <summary>
        /// 填入图片名称
        /// </summary>
        string s = string.Empty;

        /// <summary>
        /// 选项文本的底部边距
        /// </summary>
        private int itemPaddingTop = 1;

        /// <summary>
        /// 选项文本的左边缘侧边距
        /// </summary>
        private int itemPaddingLeft = 4;

        /// <summary>
        /// 显示图片的左边缘侧边距
        /// </summary>
        private int itemImgPaddingLeft = 2;  

        /// <summary>
        /// 组件容器
        /// </summary>
        private IContainer components;

        #endregion

        #region 构造函数
        /// <summary>
        /// Only creates the component container; unlike the other constructor it leaves
        /// DropDownStyle at the ComboBox default.
        /// </summary>
        public EldaniaCombox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Besides creating the component container, this constructor switches to DropDownList, so
        /// the edit part cannot be typed into and the value comes only from the list.
        /// </summary>
        public EldaniaCombox(IContainer container)
        {
            InitializeComponent();
            DropDownStyle = ComboBoxStyle.DropDownList;
        }
        #endregion

        #region 属性


        /// <summary>
        /// 选项框的高度（默认高度25）
        /// </summary>
        [Browsable(true)]
        public int itemListHeight { get; set; }

        /// <summary>
        /// 选项框的宽度（默认width）
        /// </summary>
        [Browsable(true)]
        public int itemListWidth { get; set; }

        /// <summary>
        /// Used for the hover highlight in every style, for the resting colour of labels starting
        /// with "包含", and as the text colour of labels starting with "设置". Its default equals the
        /// fixed colour given to "排除" labels, so changing it makes those two kinds differ.
        /// </summary>
        [Browsable(true)]
        public Color SelectBackColor
        {
            get { return this.selectBackColor; }
            set { this.selectBackColor = value; }
        }


        /// <summary>
        /// Filled only by the DataSourceImg setter; MyImageComboBox_DrawItem draws nothing while it
        /// is null.
        /// </summary>
        ImageList imageList;

        /// <summary>
        /// 绘制类型
        /// </summary>
        [Browsable(true)]
        public RedrawStyleTypeEnum CType { get; set; }

        /// <summary>
        /// ImgList
        /// </summary>
        ImageList ImageList
        {
            get { return this.imageList; }
            set { this.imageList = value; }
        }

        /// <summary>
        /// 绑定的源
        /// </summary>
        public IList<BeanWithImg> DataSourceImg
        {
            // Returns null whenever DataSource holds something other than an IList<BeanWithImg>,
            // for example after DrawItemList has bound a List<Bean>.
            get { return DataSource as IList<BeanWithImg>; }
            set
            {
                //绑定图片列表
                var imgList = new ImageList();
                //new重置了ImgList大小14
                imgList.ImageSize = new Size(14, 14);

                // A null list leaves the image list empty but still replaces the previous one.
                if (value != null)
                {
                    // One image is added per item, with a blank 14×14 bitmap for a null bean or a
                    // missing Img, so image index i always belongs to item i.
                    for (int i = 0; i < value.Count; i++)
                    {
                        if (value[i] != null && value[i].Img != null)
                        {
                            imgList.Images.Add(value[i].Img);
                        }
                        else
                        {
                            imgList.Images.Add(new Bitmap(14, 14));
                        }
                    }
                }
                // The images are in place before the list is bound, so any item drawn through
                // MyImageComboBox_DrawItem can look up its image by index.
                ImageList = imgList;
                DataSource = value;
                // Both names refer to properties of BeanWithImg; the popup labels use the same
                // pair, so Value is what SelectedValue reads and writes.
                this.ValueMember = "Value";
                this.DisplayMember = "Name";
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// 绘制面板
        /// </summary>
        /// <param name="bi">绑定的数据对象</param>
        public void DrawPanel(object bi)
        {
            // Every call starts from a new panel and a new dictionary, so labels from an earlier
            // call are not carried over; the builders below rely on this fresh dictionary.
            panel = new EldaniaPanel();
            panelTag = new Dictionary<int, object>();

            panel.BackColor = Color.White;
            //设定默认高度
            if (this.itemListHeight == 0)
            {
                // The 25 px default applies only while the property is 0; after the first call it
                // stays set, so later calls reuse it.
                this.itemListHeight = 25;
            }

            //设定默认宽度
            if (this.itemListWidth == 0)
            {
                // The width is measured only while itemListWidth is 0, from a List<Bean> or a
                // List<BeanWithImg>. Example: a widest name of 83.6 px gives 83 + 20 = 103, raised to the
                // control's Width if that is larger.
                int width = 0;
                Graphics g = this.CreateGraphics();
                List<Bean> list = bi as List<Bean>;
                List<BeanWithImg> listImg = bi as List<BeanWithImg>;
                // If bi is neither list type, count is 0 and the width ends up 20, then raised to
                // the control's Width.
                int count = list != null ? list.Count : (listImg != null ? listImg.Count : 0);
                for (int i = 0; i < count; i++)
                {
                    string text = list != null ? list[i].Name : listImg[i].Name;
                    SizeF sizeF = g.MeasureString(text, this.Font);
                    // The measured width is truncated to whole pixels before the comparison, so
                    // only the widest truncated value is kept.
                    if (width < (int)sizeF.Width)
                    {
                        width = (int)sizeF.Width;
                    }
                }
                width += 20;
                this.itemListWidth = width;
                if (this.itemListWidth < this.Width)
                {
                    this.itemListWidth = this.Width;
                }
            }

            // CType picks the builder, and the list is cast to the type that builder expects. A
            // list of the other type casts to null, which builds no labels and leaves a panel only
            // 2 or 4 px high.
            switch (this.CType)
            {
                case RedrawStyleTypeEnum.NormalStyle:
                    var listBean = bi as List<Bean>;
                    DrawItemList(listBean);
                    break;
                case RedrawStyleTypeEnum.NormalStyleWithImg:
                    var listBeanWithImg = bi as List<BeanWithImg>;
                    DrawItemListWithImg(listBeanWithImg);
                    break;
                case RedrawStyleTypeEnum.DistrictScreening:
                    DrawDistrictScreeningList(bi as List<Bean>);
                    break;
                default:
                    var listBeanDefault = bi as List<Bean>;
                    DrawItemList(listBeanDefault);
                    break;
            }

            // Tall lists are capped at 600 px and scroll. Example: 30 rows of 25 px give a
            // panelHeight of 25 × 30 + 2 = 752, so the panel is 600 px high with a vertical scroll
            // bar. A list of 20 rows (502 px) shows at full height without scrolling.
            if (this.panelHeight > 600)
            {
                // The horizontal range is cleared before AutoScroll is turned on, since labels as
                // wide as the panel would otherwise add a horizontal bar beside the vertical one.
                this.panel.HorizontalScroll.Maximum = 0;
                this.panel.AutoScroll = true;
                // The extra 2 px leaves room for the 1 px border on each side; labels start at x =
                // 1.
                this.panel.Size = new Size(this.itemListWidth + 2, 600);
                // The handler copies the scroll position from the event into VerticalScroll.Value,
                // so the vertical offset follows each scroll event.
                this.panel.Scroll += (sender, e) =>
                {
                    panel.VerticalScroll.Value = e.NewValue;
                };
            }
            else
            {
                this.panel.AutoScroll = false;
                this.panel.Size = new Size(this.itemListWidth + 2, panelHeight);
            }

            // Redraws a 1 px dark grey border around the panel's client area on every paint, over
            // the edges the labels leave free.
            this.panel.Paint += (sender, e) =>
            {
                ControlPaint.DrawBorder(e.Graphics,
                        panel.ClientRectangle,
                        Color.DarkGray,
                        1,
                        ButtonBorderStyle.Solid,
                        Color.DarkGray,
                        1,
                        ButtonBorderStyle.Solid,
                        Color.DarkGray,
                        1,
                        ButtonBorderStyle.Solid,
                        Color.DarkGray,
                        1,
                        ButtonBorderStyle.Solid);
            };

            //将dic赋给panel，用来设置值
            this.panel.Tag = panelTag;
            // Gives the panel a reference back to this combo box, alongside the item dictionary
            // stored in Tag.
            this.panel.uc = this;
            // A 1 px native drop-down height leaves the custom panel as the visible list.
            this.DropDownHeight = 1;
        }

        /// <summary>
        /// 绘制普通类型样式的ItemList
        /// </summary>
        public void DrawItemList(List<Bean> bi)
        {
            // With a null or empty list no labels are built and the DataSource is left unchanged;
            // only panelHeight is set below, to 2.
            if (bi != null && bi.Count > 0)
            {
                for (int i = 0; i < bi.Count; i++)
                {
                    #region Label实例化赋值响应控制

                    //textbox给出初始参数
                    Label lb = new Label();
                    // Name and Tag both hold the bean's Value and Text holds its Name; the Click
                    // handler turns Tag into the new SelectedValue.
                    lb.Name = bi[i].Value;
                    lb.Text = bi[i].Name;
                    lb.Tag = bi[i].Value;
                    //单个Label参数赋值
                    lb.Location = new Point(1, this.itemListHeight * i + 1);
                    lb.Size = new Size(this.itemListWidth, itemListHeight);
                    lb.Padding = new Padding(2, 3, 0, 3);
                    //放入panel
                    lb.Parent = panel;
                    lb.BackColor = Color.White;
                    lb.ForeColor = Color.Black;

                    #region label的事件

                    // The x and y fields are shared by all labels of this control and hold the
                    // last screen cursor position. A MouseMove whose position equals the stored
                    // one is ignored, and the first event after construction always passes because
                    // both start at -1. On a real move, every label is reset by restoreStyle
                    // before this one is highlighted and focused.
                    lb.MouseMove += (sender1, e1) =>
                     {
                         //这里是为了防止鼠标悬停在列表上时，下拉框中的内容因为没有移动鼠标而自行改变的现象
                         int currentX = MousePosition.X;
                         int currentY = MousePosition.Y;
                         if (this.x == -1 && this.y == -1 || (this.x != currentX || this.y != currentY))
                         {
                             this.x = currentX;
                             this.y = currentY;
                             // The reset must come before the highlight below, or the previously
                             // hovered label would stay coloured.
                             this.restoreStyle();
                             lb.BackColor = SelectBackColor;
                             lb.ForeColor = Color.White;
                             lb.Focus();
                         }
                     };

                    lb.MouseLeave += (sender1, e1) =>
                    {
                    };


                    #endregion
                    lb.Click += (sender1, e1) =>
                    {
                        // The Tag string is matched against the Value member of the bound list, so
                        // the item with that value becomes selected. Hiding the popup is handled
                        // by the Click handler that OnMouseClick adds to every panel control.
                        this.SelectedValue = DataConvert.ToString(lb.Tag);
                    };

                    string beanName = lb.Text;

                    // Names containing the remark marker get a text colour from the first colour
                    // word found, checked in the order red, grey, yellow, green, blue, purple. A
                    // name with the marker but no colour word keeps black. restoreNormalStyle
                    // applies the same mapping, so these colours come back after a hover reset.
                    if (beanName.Contains("备注标记"))
                    {
                        if (beanName.Contains("红色"))
                        {
                            lb.ForeColor = Color.Red;
                        }
                        else if (beanName.Contains("灰色"))
                        {
                            lb.ForeColor = Color.Gray;
                        }
                        else if (beanName.Contains("黄色"))
                        {
                            lb.ForeColor = Color.Yellow;
                        }
                        else if (beanName.Contains("绿色"))
                        {
                            lb.ForeColor = Color.Green;
                        }
                        else if (beanName.Contains("蓝色"))
                        {
                            lb.ForeColor = Color.Blue;
                        }
                        else if (beanName.Contains("紫色"))
                        {
                            lb.ForeColor = Color.Purple;
                        }
                    }


                    // Keys run 0 to n-1 in list order. A second call on the same dictionary
                    // without DrawPanel would repeat those keys, and Dictionary.Add throws on a
                    // duplicate key.
                    panelTag.Add(i, bi[i]);
                    #endregion
                }
                //combox 赋值
                this.DataSource = bi;
                //下拉列表显示的属性值
                this.DisplayMember = "Name";
                //下拉列表值对应下拉对象的属性
                this.ValueMember = "Value";
                //选中第一个框
                this.SelectedIndex = 0;
            }
            // The height is the row count times the row height plus 2 px of border. Example: 4
            // items at 25 px give 102; a null list gives 2.
            this.panelHeight = this.itemListHeight * (bi != null ? bi.Count : 0) + 2;
        }

        /// <summary>
        /// 绘制地域筛选包含或排除样式的ItemList
        /// </summary>
        public void DrawDistrictScreeningList(List<Bean> bi)
        {
            // Same flow as DrawItemList, but the rows are inset and spaced apart, and the text
            // prefix decides the resting colours.
            if (bi != null && bi.Count > 0)
            {
                for (int i = 0; i < bi.Count; i++)
                {
                    #region Label实例化赋值响应控制

                    //textbox给出初始参数
                    Label lb = new Label();
                    lb.Name = bi[i].Value;
                    lb.Text = bi[i].Name;
                    lb.Tag = bi[i].Value;
                    //单个Label参数赋值
                    lb.Location = new Point(4, (this.itemListHeight + 3) * i + 3);
                    // The width is reduced by 6 px so an inset row stays inside the panel border.
                    lb.Size = new Size(this.itemListWidth - 6, itemListHeight);
                    lb.Padding = new Padding(2, 3, 0, 3);
                    //放入panel
                    lb.Parent = panel;

                    lb.BackColor = Color.White;
                    lb.ForeColor = Color.Black;

                    Color BackColor = Color.White;
                    Color ForeColor = Color.Gray;

                    // "包含" rows rest in SelectBackColor with white text, "排除" rows in the fixed
                    // orange with white text, and "设置" rows on white with SelectBackColor text.
                    // All other rows are white with grey text. JudgeColor restores exactly these
                    // colours after a hover.
                    if (lb.Text.StartsWith("包含"))
                    {
                        BackColor = SelectBackColor;
                        ForeColor = Color.White;
                    }
                    else if (lb.Text.StartsWith("排除"))
                    {
                        BackColor = Color.FromArgb(255, 153, 102);
                        ForeColor = Color.White;
                    }
                    else if (lb.Text.StartsWith("设置"))
                    {
                        ForeColor = SelectBackColor;
                    }

                    lb.BackColor = BackColor;
                    lb.ForeColor = ForeColor;

                    #region label的事件
                    // Only rows starting with "所有省份" get the extra outline. Its width is estimated
                    // at 14 px per character (4 characters give 56 px), and its height is the row
                    // height minus 5.
                    lb.Paint += (sender1, e1) =>
                    {
                        if (lb.Text.StartsWith("所有省份"))
                        {
                            lb.BorderStyle = BorderStyle.None;
                            Rectangle ShowBoard = new Rectangle(lb.Location.X - 2, lb.Location.Y - 2, lb.Text.Length * 14, itemListHeight - 5);
                            ControlPaint.DrawBorder(e1.Graphics,
                                ShowBoard,
                                Color.DarkGray,
                                1,
                                ButtonBorderStyle.Outset,
                                Color.DarkGray,
                                1,
                                ButtonBorderStyle.Outset,
                                Color.DarkGray,
                                1,
                                ButtonBorderStyle.Inset,
                                Color.DarkGray,
                                1,
                                ButtonBorderStyle.Inset);
                        }
                    };

                    lb.MouseMove += (sender1, e1) =>
                    {
                        //这里是为了防止鼠标悬停在列表上时，下拉框中的内容因为没有移动鼠标而自行改变的现象
                        int currentX = MousePosition.X;
                        int currentY = MousePosition.Y;
                        if (this.x == -1 && this.y == -1 || (this.x != currentX || this.y != currentY))
                        {
                            this.x = currentX;
                            this.y = currentY;
                            this.restoreStyle();
                            // A "设置" row gets a hand cursor instead of the highlight colours.
                            // OnMouseClick later skips labels with that cursor when it picks the
                            // label to pre-highlight.
                            if (lb.Text.StartsWith("设置"))
                            {
                                lb.Cursor = Cursors.Hand;
                            }
                            else
                            {
                                lb.BackColor = SelectBackColor;
                                lb.ForeColor = Color.White;
                            }
                            lb.Focus();
                        }
                    };

                    lb.MouseLeave += (sender1, e1) =>
                    {
                    };


                    #endregion
                    lb.Click += (sender1, e1) =>
                    {
                        this.SelectedValue = DataConvert.ToString(lb.Tag);
                    };


                    panelTag.Add(i, bi[i]);
                    #endregion
                }
                //combox 赋值
                this.DataSource = bi;
                //下拉列表显示的属性值
                this.DisplayMember = "Name";
                //下拉列表值对应下拉对象的属性
                this.ValueMember = "Value";
                //选中第一个框
                this.SelectedIndex = 0;
            }
            // The height is the row count times the row pitch, plus 4 px. Example: 3 items at 25
            // px give 28 × 3 + 4 = 88.
            this.panelHeight = (this.itemListHeight + 3) * (bi != null ? bi.Count : 0) + 4;
        }

        /// <summary>
        /// 判断Label的背景色和前背景
        /// </summary>
        /// <param name="lbCurrentSelected"></param>
        public void JudgeColor(Label lbCurrentSelected)
        {
            // Puts a district-screening label back to its resting colours by text prefix. "设置"
            // labels are left unchanged because hovering never recolours them.
            if (lbCurrentSelected.Text.StartsWith("包含"))
            {
                lbCurrentSelected.BackColor = SelectBackColor;
                lbCurrentSelected.ForeColor = Color.White;
            }
            else if (lbCurrentSelected.Text.StartsWith("排除"))
            {
                lbCurrentSelected.BackColor = Color.FromArgb(255, 153, 102);
                lbCurrentSelected.ForeColor = Color.White;
            }
            else if (!lbCurrentSelected.Text.StartsWith("设置"))
            {
                lbCurrentSelected.BackColor = Color.White;
                lbCurrentSelected.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// 绘制带图片样式的普通类型ItemList
        /// </summary>
        public void DrawItemListWithImg(List<BeanWithImg> bi)
        {
            // Owner drawing applies to the combo box's own items, which MyImageComboBox_DrawItem
            // paints with images. Those images come only from DataSourceImg, since this method
            // binds DataSource directly without building an image list.
            this.DrawMode = DrawMode.OwnerDrawVariable;
            this.DrawItem += MyImageComboBox_DrawItem;
            if (bi != null && bi.Count > 0)
            {
                for (int i = 0; i < bi.Count; i++)
                {
                    #region Label实例化赋值响应控制

                    //textbox给出初始参数
                    Label lb = new Label();
                    lb.Name = bi[i].Value;
                    lb.Text = bi[i].Name;
                    lb.Tag = bi[i].Value;
                    //单个Label参数赋值
                    lb.Location = new Point(1, this.itemListHeight * i + 1);
                    lb.Size = new Size(this.itemListWidth, itemListHeight);
                    lb.Padding = new Padding(2, 3, 0, 3);
                    //放入panel
                    lb.Parent = panel;

                    lb.BackColor = Color.White;
                    lb.ForeColor = Color.Black;


                    #region label的事件
                    // On each paint the bean is found by comparing its Value with the label's Tag.
                    // When the bean has an image, the label's own text is cleared and the image
                    // and name are drawn by hand. Labels without an image keep the standard Label
                    // text.
                    lb.Paint += (sender1, e1) =>
                    {
                        Label lbCurrentSelected = sender1 as Label;

                        lb.BorderStyle = BorderStyle.None;
                        Rectangle ShowBoard = lb.ClientRectangle;

                        BeanWithImg temp = bi.Find(p => p.Value == DataConvert.ToString(lbCurrentSelected.Tag));
                        Image leftImage = null;
                        if (temp != null && temp.Img != null)
                        {
                            leftImage = temp.Img;

                            Size imageSize = leftImage.Size;

                            int imageX = ShowBoard.Left + itemImgPaddingLeft;
                            // The image is drawn 2 px from the left and 3 px from the top. The
                            // text starts 4 px plus the image width from the left, so a 14 px
                            // image puts it at x = 18, y = 4.
                            int imageY = ShowBoard.Top + itemPaddingTop + 2;
                            int leftWidht = leftImage.Width;
                            int leftHeight = leftImage.Height;

                            if (!string.IsNullOrEmpty(temp.Name))
                            {
                                // The name is copied into the field s because Text is emptied on
                                // the next line. After that the Label paints no text of its own,
                                // leaving only the string drawn here beside the image.
                                s = temp.Name;
                            }
                            lbCurrentSelected.Text = "";

                            Rectangle imageDestRectangle = new Rectangle(new Point(imageX, imageY), new Size(leftWidht, leftHeight));
                            e1.Graphics.DrawImage(leftImage, imageDestRectangle);
                            e1.Graphics.DrawString(s, lb.Font, new SolidBrush(Color.Black), ShowBoard.Left + itemPaddingLeft + imageSize.Width, ShowBoard.Top + itemPaddingTop + 3);
                        }
                    };

                    lb.MouseMove += (sender1, e1) =>
                    {
                        //这里是为了防止鼠标悬停在列表上时，下拉框中的内容因为没有移动鼠标而自行改变的现象
                        int currentX = MousePosition.X;
                        int currentY = MousePosition.Y;
                        if (this.x == -1 && this.y == -1 || (this.x != currentX || this.y != currentY))
                        {
                            this.x = currentX;
                            this.y = currentY;
                            this.restoreStyle();
                            lb.BackColor = SelectBackColor;
                            lb.ForeColor = Color.White;
                            lb.Focus();
                        }
                    };

                    lb.MouseLeave += (sender1, e1) =>
                    {
                    };

                    #endregion
                    lb.Click += (sender1, e1) =>
                    {
                        this.SelectedValue = DataConvert.ToString(lb.Tag);
                    };



                    panelTag.Add(i, bi[i]);
                    #endregion
                }
                //combox 赋值
                this.DataSource = bi;
                //下拉列表显示的属性值
                this.DisplayMember = "Name";
                //下拉列表值对应下拉对象的属性
                this.ValueMember = "Value";
                //选中第一个框
                this.SelectedIndex = 0;
            }
            this.panelHeight = this.itemListHeight * (bi != null ? bi.Count : 0) + 2;
        }

        /// <summary>
        /// 通过重绘原始的Combox来实现在线状态的显示.
        /// </summary>
        private void MyImageComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            //数据还没加载完，直接返回，防止加载过程中报错
            if (imageList == null)
                return;
            // Paints one item of the combo box itself: background, then the image at 2 px from the
            // left and 1 px from the top, then the text, then the focus rectangle.
            Rectangle rect = e.Bounds;
            Size imgSize = imageList.ImageSize;
            Font font = this.Font;
            //只处理ComboBox本身数据源的情况，绑定在刷新之前将DrawMode设置为OwnerDrawVariable也可以。
            //使用这个方法需注意数据源可能引发的性能问题
            if (e.Index >= 0 && this.Items.Count > e.Index)
            {
                // The text is the item's ToString result, not the DisplayMember property.
                string text = this.Items[e.Index].ToString();
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Near;
                e.DrawBackground();

                int imageX = rect.Left + itemImgPaddingLeft;
                int imageY = rect.Top + itemPaddingTop;
                // The image is taken by item index. DataSourceImg adds a blank image for beans whose
                // Img is null, so indexes line up with Items.
                int leftWidht = imageList.Images[e.Index].Width;
                int leftHeight = imageList.Images[e.Index].Height;
                Rectangle imageDestRectangle = new Rectangle(new Point(imageX, imageY), new Size(leftWidht, leftHeight));

                e.Graphics.DrawImage(imageList.Images[e.Index], imageDestRectangle);
                // A new brush is created for each item drawn, using the foreground colour the
                // event supplies for the item's state.
                e.Graphics.DrawString(text, font, new SolidBrush(e.ForeColor), rect.Left + itemPaddingLeft + imgSize.Width, rect.Top + itemPaddingTop + 1);

                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// 鼠标单击
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // When the popup closed because the user clicked on the combo box itself, this click
            // does not reopen it. The flag is cleared, and a key-down then key-up (dwFlags 2) of
            // virtual key 13, the Enter key, is sent through keybd_event instead.
            if (this.isCursorOnComboBox)//如果单击弹出Panel
            {//将isCursorOnComboBox重新置为false，以使下一次单击显示Panel
                this.isCursorOnComboBox = false;
                keybd_event((byte)13, 0, 0, 0);
                keybd_event((byte)13, 0, 2, 0);
                return;
            }

            // Nothing opens until DrawPanel has created the panel.
            if (this.panel != null)
            {
                // A new host and drop-down are created on every opening around the same panel, so
                // its labels and their state carry over between openings.
                ToolStripControlHost host = new ToolStripControlHost(panel);

                HsToolStripDropDown frm = new HsToolStripDropDown();
                // With zero margin and padding and AutoSize off, the drop-down fits the panel's
                // own size exactly.
                host.Margin = Padding.Empty;
                host.Padding = Padding.Empty;
                host.AutoSize = false;
                frm.Padding = Padding.Empty;
                frm.Items.Add(host);

                // On close, isCursorOnComboBox becomes true only for a mouse-driven close with the
                // cursor inside the control's client bounds, edges included. The label colours are
                // then reset and isKeyboard is cleared for the next opening.
                frm.Closed += (o, a) =>
                {
                    //控制鼠标在Panel上点击Panel重新打开
                    if (this.isKeyboard)
                    {
                        this.isCursorOnComboBox = false;
                    }
                    else
                    {
                        //判断鼠标是否在combox上
                        Point point = this.PointToClient(Cursor.Position);
                        if (0 <= point.X && point.X <= this.Width)
                        {
                            if (0 <= point.Y && point.Y <= this.Height)
                            {
                                this.isCursorOnComboBox = true;
                            }
                            else
                            {
                                this.isCursorOnComboBox = false;
                            }
                        }
                        else
                        {
                            this.isCursorOnComboBox = false;
                        }
                    }
                    this.restoreStyle();
                    this.isKeyboard = false;
                };

                // 计算弹出方向。上方还是下方
                Point desktopPos = this.PointToScreen(new Point(this.Left, this.Top));
                Rectangle area = Screen.GetWorkingArea(this);
                // The popup opens above the control when its bottom would pass the working area's
                // height, and below it otherwise. Example: a screen Y of 900 with a 200 px panel
                // and a 1040 px area gives 1100, so it opens above.
                if (desktopPos.Y + this.panel.Height > area.Height)
                {
                    frm.Show(this, 0, -this.panel.Height);
                }
                else
                {
                    frm.Show(this, 0, this.Height);
                }
                frm.Focus();

                // The flag limits the pre-highlight to one label. With no selected value that is
                // the first label without a hand cursor; otherwise it is the label whose Tag
                // equals the selected value.
                bool flag = false;

                foreach (Control v in this.panel.Controls)
                {
                    if (v.GetType() == typeof(Label) && !flag)
                    {
                        Label vv = v as Label;
                        if (string.IsNullOrEmpty(DataConvert.ToString(this.SelectedValue)))
                        {
                            if (vv.Cursor != Cursors.Hand)
                            {
                                vv.BackColor = this.SelectBackColor;
                                vv.ForeColor = Color.White;
                                vv.Focus();
                                flag = true;
                            }
                        }
                        else if (DataConvert.ToString(vv.Tag) == DataConvert.ToString(this.SelectedValue))
                        {
                            if (vv.Cursor != Cursors.Hand)
                            {
                                vv.BackColor = this.SelectBackColor;
                                vv.ForeColor = Color.White;
                                vv.Focus();
                                flag = true;
                            }
                        }
                    }

                    //点击后隐藏Combox
                    v.Click += (o, a) =>
                    {
                        frm.Hide();
                    };
                }
            }
        }

        /// <summary>
        /// 基础还原样式
        /// </summary>
        public void restoreStyle()
        {
            // NormalStyleWithImg and any other style share the normal reset; only
            // DistrictScreening uses its own prefix colours.
            switch (CType)
            {
                case RedrawStyleTypeEnum.NormalStyle:
                    this.restoreNormalStyle();
                    break;
                case RedrawStyleTypeEnum.NormalStyleWithImg:
                    this.restoreNormalStyle();
                    break;
                case RedrawStyleTypeEnum.DistrictScreening:
                    this.restoreDistrictScreening();
                    break;
                default:
                    this.restoreNormalStyle();
                    break;
            }
        }


        /// <summary>
        /// 基础Lable还原
        /// </summary>
        public void restoreNormalStyle()
        {
            // Sets every Label back to a white background and to black text, or to its
            // remark-marker colour when the text contains the marker. This mirrors the colours
            // DrawItemList assigns.
            if (this.panel != null)
            {
                foreach (Control v in this.panel.Controls)
                {
                    if (v.GetType() == typeof(Label))
                    {
                        Label vv = v as Label;
                        vv.BackColor = Color.White;
                        //备注标记单独判断
                        string a = vv.Text;
                        if (a.Contains("备注标记"))
                        {
                            if (a.Contains("红色"))
                            {
                                vv.ForeColor = Color.Red;
                            }
                            else if (a.Contains("灰色"))
                            {
                                vv.ForeColor = Color.Gray;
                            }
                            else if (a.Contains("黄色"))
                            {
                                vv.ForeColor = Color.Yellow;
                            }
                            else if (a.Contains("绿色"))
                            {
                                vv.ForeColor = Color.Green;
                            }
                            else if (a.Contains("蓝色"))
                            {
                                vv.ForeColor = Color.Blue;
                            }
                            else if (a.Contains("紫色"))
                            {
                                vv.ForeColor = Color.Purple;
                            }
                        }
                        else
                        {
                            vv.ForeColor = Color.Black;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 地域筛选包含排除样式状态
        /// </summary>
        public void restoreDistrictScreening()
        {
            // Applies JudgeColor to every Label in the panel, so each one returns to its prefix
            // colour.
            if (this.panel != null)
            {
                foreach (Control v in this.panel.Controls)
                {
                    if (v.GetType() == typeof(Label))
                    {
                        Label vv = v as Label;
                        JudgeColor(vv);
                    }
                }
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the container made in InitializeComponent is disposed here; the base class
            // handles the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
        #endregion
    }
}
