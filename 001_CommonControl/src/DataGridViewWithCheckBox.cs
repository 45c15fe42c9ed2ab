/*
 * Extends DataGridView with a check-box column named "checkBox" at index 0 and keeps each row's
 * check value and row selection in step. A mouse-down decides which side leads. Clicking the check
 * cell toggles the check and rebuilds the selection from the checks. Other clicks and keyboard
 * selection copy the selection into the checks. The notCauseSelectionChanged flag mutes the
 * SelectionChanged handler during bulk changes and is exposed, so a host can mute its own handler
 * too. Link cells are recolored yellow when selected and blue otherwise.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CommonControl
{
    /// <summary>
    /// 必须将AutoSizeColumnsMode设置为Fill，否则设置的宽度无效
    /// DataGridView为只读
    /// </summary>
    public partial class DataGridViewWithCheckBox : DataGridView
    {
        public const string CHECKBOXCOLUMNNAME = "checkBox";

        #region 公共属性和方法

        public DataGridViewWithCheckBox()
        {
            // The column is only created here. It is not added until AddCheckBoxColumn, so the
            // CheckBoxColumnVisible setter below only stores the value.
            InitialCheckBoxColumn();
            CheckBoxColumnVisible = true;
            DispalyTotalInfo = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;//不允许用户删除行
            ReadOnly = true;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.Fixed3D;
            RowHeadersWidth=65;
            RowTemplate.Height = 18;
            RowTemplate.Resizable=DataGridViewTriState.False;
            SelectionMode=DataGridViewSelectionMode.FullRowSelect;
            CheckedChangedWithRowSelected = true;

            DataGridViewCellStyle alternateStyle = new DataGridViewCellStyle();
            alternateStyle.BackColor = SystemColors.Menu;
            AlternatingRowsDefaultCellStyle = alternateStyle;

            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            ColumnHeadersDefaultCellStyle = headerStyle;
            // Properties set later by a designer, such as the AutoSize header mode used in
            // DataGridViewAndPage, override these defaults.
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            Sorted += MyDataGridViewWithCheckBox_Sorted;
            MouseUp += MyDataGridViewWithCheckBox_MouseUp;
            CellMouseDown += MyDataGridViewWithCheckBox_CellMouseDown;
            SelectionChanged += MyDataGridViewWithCheckBox_SelectionChanged;
            DataBindingComplete += MyDataGridViewWithCheckBox_DataBindingComplete;
            ReadOnlyChanged += DataGridViewWithCheckBox_ReadOnlyChanged;
        }

        private void DataGridViewWithCheckBox_ReadOnlyChanged(object sender, EventArgs e)
        {
            if (HasCheckBoxColumn())
            {
                // Keeps the check column read-only even when the grid is made editable, so check
                // values change only through the mouse and selection code below.
                Columns[CHECKBOXCOLUMNNAME].ReadOnly = true;
            }
        }

        /// <summary>
        /// 改变CheckBox状态会引起行的选中状态随之改变
        /// </summary>
        public bool CheckedChangedWithRowSelected { get; set; }

        public void AddCheckBoxColumn()
        {
            if (!HasCheckBoxColumn())
            {
                // A frozen column goes first, and the mouse code treats column index 0 as the
                // check cell, so the column is inserted at 0.
                if (AutoSizeColumnsMode != DataGridViewAutoSizeColumnsMode.Fill)//Fill模式下冻结列会导致不显示
                {
                    checkBoxColumn.Frozen = true;//冻结列
                }
                // A second call finds the column by name and does not insert it again. It only
                // makes the column visible again.
                Columns.Insert(0, checkBoxColumn);
            }
            CheckBoxColumnVisible = true;
        }

        private bool checkBoxColumnVisible;
        /// <summary>
        /// 控制包含CheckBox的列是否可见,
        /// 设置False的效果就是将列宽设置为0
        /// </summary>
        public bool CheckBoxColumnVisible
        {
            get
            {
                return checkBoxColumnVisible;
            }
            // The stored value is returned even when there is no column, and it is applied to the
            // column only once it has been added.
            set
            {
                if (HasCheckBoxColumn())
                {
                    checkBoxColumn.Visible = value;
                }
                checkBoxColumnVisible = value;
            }
        }

        /// <summary>
        /// //删除选中的行
        /// </summary>
        public void DeleteSelectedRows()
        {
            // Copies the selection first, because removing rows changes the SelectedRows
            // collection while it is being walked.
            DataGridViewRow[] selectedRows = new DataGridViewRow[SelectedRows.Count];
            SelectedRows.CopyTo(selectedRows, 0);
            for (int i = 0; i < selectedRows.Length; i++)
            {
                Rows.Remove(selectedRows[i]);
            }
        }


        public void SelectAll()
        {
            SelectAll_NotInvalidateCell();
        }

        private void SelectAll_NotInvalidateCell()
        {
            if (!HasCheckBoxColumn())
            {
                return;
            }
            // The earlier rows change silently. At the last row the flag is cleared and the
            // handler runs once, and then that row's own change can raise SelectionChanged
            // normally. With three rows, rows 0 and 1 update muted and row 2 triggers the refresh.
            // With no rows, the loop does not run and only the flag is reset.
            notCauseSelectionChanged = true;
            for (int i = 0; i < Rows.Count; i++)
            {
                if (i == Rows.Count - 1)
                {
                    notCauseSelectionChanged = false;
                    MyDataGridViewWithCheckBox_SelectionChanged(null, null);
                }
                Rows[i].Cells[CHECKBOXCOLUMNNAME].Value = true;
                Rows[i].Selected = true;
            }
            notCauseSelectionChanged = false;
        }

        /// <summary>
        /// 反转选择
        /// </summary>
        public void ReverseSelect()
        {
            ReverseSelect_NotInvalidateCell();
        }


        private void ReverseSelect_NotInvalidateCell()
        {
            if (!HasCheckBoxColumn())
            {
                return;
            }
            notCauseSelectionChanged = true;
            for (int i = 0; i < Rows.Count; i++)
            {
                if (i == Rows.Count - 1)
                {
                    notCauseSelectionChanged = false;
                    MyDataGridViewWithCheckBox_SelectionChanged(null, null);
                }
                // A null or unset check value reads as false, so unchecked rows and rows never
                // touched both become checked.
                bool notSelected = !(Convert.ToBoolean(Rows[i].Cells[CHECKBOXCOLUMNNAME].Value));
                Rows[i].Cells[CHECKBOXCOLUMNNAME].Value = notSelected;
                Rows[i].Selected = notSelected;
            }
            notCauseSelectionChanged = false;
        }

        public void ClearSelectRow(DataGridViewRow row)
        {
            if (row == null)
            {
                return;
            }

            // Expects the check column to be present. Calling the handler directly recolors links
            // and resyncs the checks for the one-row change.
            row.Cells[CHECKBOXCOLUMNNAME].Value = false;
            row.Selected = false;
            MyDataGridViewWithCheckBox_SelectionChanged(null, null);
        }

        public void ClearSelect()
        {
            ClearSelect_NotInvalidateCell();
        }

        private void ClearSelect_NotInvalidateCell()
        {
            if (!HasCheckBoxColumn())
            {
                return;
            }
            notCauseSelectionChanged = true;
            for (int i = 0; i < Rows.Count; i++)
            {
                if (i == Rows.Count - 1)
                {
                    notCauseSelectionChanged = false;
                    MyDataGridViewWithCheckBox_SelectionChanged(null, null);
                }
                Rows[i].Cells[CHECKBOXCOLUMNNAME].Value = false;
                Rows[i].Selected = false;
            }
            notCauseSelectionChanged = false;
        }

        /// <summary>
        /// Read by DataGridViewAndPage to skip its label refresh while bulk updates are in
        /// progress.
        /// </summary>
        public bool NotCauseSelectionChanged
        {
            get { return notCauseSelectionChanged; }
        }

        private void MyDataGridViewWithCheckBox_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }

        #endregion

        #region CheckBox列

        private bool HasCheckBoxColumn()
        {
            // Matches by column name only, so a bound column named "checkBox" would also count.
            return Columns.Contains(CHECKBOXCOLUMNNAME);
        }

        private void InitialCheckBoxColumn()
        {
            checkBoxColumn = new DataGridViewCheckBoxColumn();
            checkBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            checkBoxColumn.MinimumWidth = 30;
            // Explicit boolean true and false values keep Convert.ToBoolean reads of check cells
            // consistent.
            checkBoxColumn.FalseValue = false;
            checkBoxColumn.TrueValue = true;
            checkBoxColumn.Resizable = DataGridViewTriState.False;
            checkBoxColumn.Name = CHECKBOXCOLUMNNAME;
            checkBoxColumn.HeaderText = "";
            checkBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            checkBoxColumn.Width = 30;

        }

        //点击列头的时候只有Sorted事件被执行
        private void chkHeader_OnCheckBoxClicked(bool state)
        {
            if (state)
            {
                SelectAll_NotInvalidateCell();
            }
            else
            {
                ClearSelect_NotInvalidateCell();
            }
            return;
        }

        private void MyDataGridViewWithCheckBox_Sorted(object sender, EventArgs e)
        {
        }

        private void MyDataGridViewWithCheckBox_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;//点在标题列
            if (!HasCheckBoxColumn()) return;

            // Reset on every row mouse-down, so only a click on the check cell makes the next
            // SelectionChanged follow the check values.
            isClickChk = false;
            bool rowSelected = Convert.ToBoolean(Rows[e.RowIndex].Cells[CHECKBOXCOLUMNNAME].Value);
            // A plain left click only. Shift or Ctrl alone leaves the standard extended selection
            // to the base grid.
            if (e.Button == MouseButtons.Left && ModifierKeys != Keys.Shift && ModifierKeys != Keys.Control)
            {
                //点击CheckBox云精心
                if (e.ColumnIndex == 0)
                {
                    isClickChk = true;
                    // Toggles this row. The selection loop then raises SelectionChanged with
                    // isClickChk true, so the handler rebuilds the selection from the checks
                    // instead of overwriting them.
                    Rows[e.RowIndex].Cells[CHECKBOXCOLUMNNAME].Value = !rowSelected;
                    for (int i = 0; i < Rows.Count; i++)
                    {
                        Rows[i].Selected = Convert.ToBoolean(Rows[i].Cells[CHECKBOXCOLUMNNAME].Value);
                    }
                }
                else //点击其他列，同样选中当前行，抑制CheckBox的可见性，可见性对行的选中性控制过度麻烦
                {
                    // Clears the selection silently, then selects only this row. The
                    // SelectionChanged this raises copies the selection into the checks, leaving
                    // just this row checked when CheckedChangedWithRowSelected is true.
                    notCauseSelectionChanged = true;
                    ClearSelection();
                    notCauseSelectionChanged = false;
                    Rows[e.RowIndex].Selected = true;
                }
            }
            //右键菜单
            else if (e.Button == MouseButtons.Right)
            {
                // A right click on a checked row quietly restores the selection to the whole
                // checked set, so the checked rows stay selected together.
                if (rowSelected)
                {
                    notCauseSelectionChanged = true;
                    for (int i = 0; i < Rows.Count; i++)
                    {
                        Rows[i].Selected = Convert.ToBoolean(Rows[i].Cells[CHECKBOXCOLUMNNAME].Value);
                    }
                    notCauseSelectionChanged = false;
                }
                else
                {
                    if (e.ColumnIndex == 0)
                    {
                        isClickChk = true;
                        Rows[e.RowIndex].Cells[CHECKBOXCOLUMNNAME].Value =  true;
                        for (int i = 0; i < Rows.Count; i++)
                        {
                            Rows[i].Selected = Convert.ToBoolean(Rows[i].Cells[CHECKBOXCOLUMNNAME].Value);
                        }
                    }
                    else
                    {
                        // A right click on an unchecked data cell drops every check and selection
                        // and then selects only this row.
                        ClearSelect_NotInvalidateCell();
                        Rows[e.RowIndex].Selected = true;    
                    }
                }
            }
        }

        private void MyDataGridViewWithCheckBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (!HasCheckBoxColumn()) return;
        }

        /// <summary>
        /// 选择行的情况
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyDataGridViewWithCheckBox_SelectionChanged(object sender, EventArgs e)
        {
            // Returns while a bulk update has muted the handler. The bulk methods call this
            // handler directly once they finish.
            if (NotCauseSelectionChanged) //选中事件设置有效后 再命令发出信号
            {
                return;
            }

            // Link column indexes are collected on each call, because the columns can change with
            // the data source.
            List<int> linkColumn = new List<int>();
            foreach (DataGridViewColumn column in Columns)
            {
                if (column is DataGridViewLinkColumn)
                {
                    linkColumn.Add(column.Index);
                }
            }

            var rowSelected = false;

            //没有CheckBox列
            if (!HasCheckBoxColumn())
            {
                for (int i = 0; i < Rows.Count; i++)
                {
                    rowSelected = Rows[i].Selected;
                    foreach (int k in linkColumn)
                    {
                        (this[k, i] as DataGridViewLinkCell).LinkColor = rowSelected ? Color.Yellow : Color.Blue;
                    }
                }
                return;
            }

            if (!MultiSelect)
            {
                // In single-select mode the selection always drives the checks, whatever was
                // clicked.
                isClickChk = false;
            }
            //点击checkBox列的情况
            if (isClickChk)
            {
                // Muted while the selection is assigned, because each Selected change raises
                // SelectionChanged again.
                notCauseSelectionChanged = true;//设置不引起事件发生，只可以通过值的变化来引起了
                for (int i = 0; i < Rows.Count; i++)
                {
                    rowSelected = Convert.ToBoolean(Rows[i].Cells[CHECKBOXCOLUMNNAME].Value);
                    Rows[i].Selected = rowSelected;
                    foreach (int k in linkColumn)
                    {
                        (this[k, i] as DataGridViewLinkCell).LinkColor = rowSelected ? Color.Yellow : Color.Blue;
                    }
                }
                notCauseSelectionChanged = false;
                return;
            }

            //必须对所有行执行，否则原来选中的为选择的情况
            for (int i = 0; i < Rows.Count; i++)
            {
                rowSelected = Rows[i].Selected;
                if(CheckedChangedWithRowSelected)
                {
                    Rows[i].Cells[CHECKBOXCOLUMNNAME].Value = rowSelected;
                }
                foreach (int k in linkColumn)
                {
                    (this[k, i] as DataGridViewLinkCell).LinkColor = rowSelected ? Color.Yellow : Color.Blue;
                }
            }
        }

        /// <summary>
        /// 是否显示包括总数的统计信息
        /// </summary>
        public bool DispalyTotalInfo { get; set; }

        /// <summary>
        /// 一般情况下为用户设置
        /// </summary>
        /// <param name="totalCount"></param>
        public void SetTotalCount(int totalCount)
        {
            _manualCount = totalCount;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // An exception from base painting is caught and ignored, so painting carries on
                // without it.
                base.OnPaint(e);

                if (!DispalyTotalInfo)
                {
                    return;
                }
            }
            catch (Exception)
            {
                //Do Nothing
            }

        }
        #endregion

        private bool isClickChk;

        /// <summary>
        /// Shared mute flag, set only around bulk or programmatic selection changes and cleared
        /// afterwards.
        /// </summary>
        private bool notCauseSelectionChanged;

        /// <summary>
        /// Created once per grid instance, so adding it again after removal reuses the same column
        /// object.
        /// </summary>
        private DataGridViewCheckBoxColumn checkBoxColumn;

        private int _manualCount;


    }
}
