/*
 * Wraps a check-box grid with paging buttons, a page-number box, select-all and select-none links
 * and a summary label. The host sets TotalCount, PageCount, PageNum, PageSize and DataName and
 * then calls DisplayTotalInfo, which enables the buttons and rebuilds the label. The previous,
 * next and jump handlers change PageNum first and then raise SearchDataEvent, so the host loads
 * the page the user asked for. The grid's SelectionChanged also refreshes the label, except while
 * the grid reports NotCauseSelectionChanged during its own bulk updates.
 */
using System;
using System.Windows.Forms;

namespace CommonControl
{
    public partial class DataGridViewAndPage : UserControl
    {
        #region 公共属性、方法

        /// <summary>
        /// Remembers the requested InfoVisible value so that DisplayTotalInfo can show the label
        /// again after an empty result has hidden it.
        /// </summary>
        private bool _displayInfo = true;

        public int TotalCount { get; set; }
        private int _pageCount { get; set; }
        private int _pageNum { get; set; }
        /// <summary>
        /// The page setters do no clamping. The host must keep PageNum between 1 and PageCount,
        /// because the button logic compares the two directly.
        /// </summary>
        public int PageCount
        {
            get { return _pageCount; }
            set { _pageCount = value; }
        }

        public int PageSize { get; set; }

        public int PageNum
        {
            get { return _pageNum; }
            set { _pageNum = value; }
        }

        public string DataName { get; set; }

        /// <summary>
        /// The getter reads the label itself, so it returns false while DisplayTotalInfo has hidden
        /// the label for a zero TotalCount, even if true was set.
        /// </summary>
        public bool InfoVisible
        {
            set
            {
                lblText.Visible = value;
                _displayInfo = value;
            }
            get { return lblText.Visible; }
        }

        #endregion

        #region 构造函数

        public DataGridViewAndPage()
        {
            InitializeComponent();
            // Clears the designer's placeholder text so nothing shows until DisplayTotalInfo runs.
            lblText.Text = "";
            mydataGridView.AddCheckBoxColumn();
            mydataGridView.SelectionChanged += DataGridView_SelectionChanged;
            mydataGridView.RowsAdded += DataGridView_RowsAdded;
            mydataGridView.RowsRemoved += DataGridView_RowsRemoved;
            mydataGridView.DataSourceChanged += DataGridView_DataSourceChanged;
            // A wheel turn over the control moves focus to the grid, so later wheel input goes to
            // the grid.
            MouseWheel += DataGridViewWithSelectButton_MouseWheel;
        }

        #endregion

        #region 控件相关属性

        public DataGridViewWithCheckBox MyDataGridView
        {
            get { return mydataGridView; }
        }

        #endregion

        #region 数据源相关控制

        private void DataGridView_DataSourceChanged(object sender, EventArgs e)
        {
            if(mydataGridView.Rows.Count>0)
            {
                // Clears the selection of the first row after a new data source is bound, so the
                // pages start with nothing selected.
                mydataGridView.Rows[0].Selected = false;
            }
        }

        private void DataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            //Do Nothing
        }

        private void DataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            //Do Nothing
        }


        private void DataGridViewWithSelectButton_MouseWheel(object sender, MouseEventArgs e)
        {
            mydataGridView.Focus();
        }

        private void DataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Skipped during the grid's bulk check or selection updates, so the label is rebuilt
            // once instead of once per row.
            if (mydataGridView.NotCauseSelectionChanged)
            {
                return;
            }
            DisplayTotalInfo();
        }

        #endregion

        #region 显示统计信息

        /// <summary>
        /// Derives every button state from TotalCount, PageCount and PageNum. For example, with 45
        /// items on 3 pages and PageNum 2, jumping, previous and next are all enabled. With PageNum
        /// 3, next is disabled and previous keeps its earlier state. A TotalCount of zero or less
        /// disables every control and hides the label.
        /// </summary>
        public void DisplayTotalInfo()
        {
            SuspendLayout();
            int mTotalCount = TotalCount;
            int mRowCount = mydataGridView.Rows.Count;
            if (mTotalCount <= 0)
            {
                lblText.Visible = false;
                
                btnNext.Enabled = false;
                btnPre.Enabled = false;
                txtPage.Enabled = false;
                btnTurn.Enabled = false;
            }
            else
            {
                if (PageCount > 1)
                {
                    btnTurn.Enabled = true;
                    txtPage.Enabled = true;
                }
                else
                {
                    btnTurn.Enabled = false;
                    txtPage.Enabled = false;
                }

                if (PageNum == 1)
                {
                    btnPre.Enabled = false;
                }
                 
                if (PageNum == PageCount)
                {
                    btnNext.Enabled = false;
                }

                // Only pages before the last re-enable both buttons. The first page still gets
                // previous turned on here, which overrides the earlier disable, and it is turned
                // off again only by the click handlers.
                if (1 <= PageNum && PageNum < PageCount)
                {
                    btnNext.Enabled = true;
                    btnPre.Enabled = true;
                }

                if (!_displayInfo)
                {
                    lblText.Visible = false;
                }
                else if (!lblText.Visible)
                {
                    lblText.Visible = true;
                }

                string dataName = DataName;
                if(string.IsNullOrEmpty(dataName))
                {
                    dataName = "数据";
                }

                txtPage.Text = "";
                // Shows the page count, total count, data name, current page, the row count on
                // this page and the number of currently selected rows.
                lblText.Text = "共" + PageCount.ToString() + "页" + TotalCount + "条" + dataName + "，当前第" + PageNum + "页" + mRowCount + "条，已选择"
                                               + mydataGridView.SelectedRows.Count + "条";
                    
            }
            ResumeLayout();
        }

        #endregion

        #region 控制按钮以及文本框

        private void txtPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every key except digits and Backspace (char 8). Pasted text is not
            // filtered, so btnTurn_Click still validates the input.
            e.Handled = true;
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8) //如果是数字,或Backspace退格
            {
                e.Handled = false;
            }
        }

        private void btnPre_Click(object sender, EventArgs e)
        {
            if (PageCount > 0)
            {
                if (PageNum > 1)
                {
                    btnNext.Enabled = true;
                    // Decrements before searching, so the SearchDataEvent handler receives the new
                    // page.
                    PageNum = PageNum - 1;
                    SafeSearchData(PageNum, PageSize);
                    if (PageNum <= 1)
                    {
                        btnPre.Enabled = false;
                    }
                }
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (PageCount > 0)
            {
                if (PageNum < PageCount)
                {
                    btnPre.Enabled = true;
                    PageNum = PageNum + 1;
                    SafeSearchData(PageNum, PageSize);
                    if (PageNum >= PageCount)
                    {
                        btnNext.Enabled = false;
                    }
                }
            }
        }

        private void btnTurn_Click(object sender, EventArgs e)
        {
            string goal = txtPage.Text.Trim();
            // The comparison with the current page uses the raw input before clamping. For
            // example, typing 9 on page 5 of 5 still clamps to 5 and searches again.
            if (String.IsNullOrEmpty(goal) || !IsNumberic(goal) || Convert.ToInt32(goal) == PageNum)
            {
                return;
            }
            // Clamps the input into the range 1..PageCount. Zero or a negative pasted number goes
            // to page 1, and anything past the end goes to the last page.
            if (Convert.ToInt32(goal) <= 1)
            {
                PageNum = 1;
                btnPre.Enabled = false;
                btnNext.Enabled = true;
            }
            else if (Convert.ToInt32(goal) >= PageCount)
            {
                PageNum = PageCount;
                btnNext.Enabled = false;
                btnPre.Enabled = true;
            }
            else
            {
                PageNum = Convert.ToInt32(goal);
                btnNext.Enabled = true;
                btnPre.Enabled = true;
            }
            //指定某一页
            SafeSearchData(PageNum, PageSize);
        }

        private bool IsNumberic(string oText)
        {
            try
            {
                // Text outside the int range or that is not a number makes Convert throw, which is
                // reported as not numeric.
                Convert.ToInt32(oText);
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region 链接控件点击

        private void linkSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The links work only while the check-box column is visible, because selection here is
            // driven by the check values.
            if(mydataGridView.CheckBoxColumnVisible)
            {
                mydataGridView.SelectAll();
            }
        }

        private void linkNotSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if(mydataGridView.CheckBoxColumnVisible)
            {
                mydataGridView.ClearSelect();
            }
        }

        #endregion

        #region 搜索数据

        private void SafeSearchData(int pageNum, int pageSize)
        {
            if (SearchDataEvent != null)
            {
                // The event receives the PageSize property.
                SearchDataEvent(pageNum, PageSize);
            }
        }

        public event CommonSearchData SearchDataEvent;

        #endregion

    }
}
