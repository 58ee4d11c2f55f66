/*
 * Extends the WinForms DataGridView with typed-input filtering, validation, multi-cell undo,
 * clipboard paste, per-column RowFilter filtering, sorting, find, style dialogs and export of the
 * bound DataView to an .xls sheet through OLE DB. Per-column rules in ExColPros, held by the
 * nested gridEdit, decide which editor keys are accepted, how typed or pasted text is converted,
 * and which read-only cells are still written. Each bulk change (paste, Ctrl+D, increment, Delete)
 * first pushes the old values of its cells as one gridUndo step, so Ctrl+Z restores them together.
 * Filters are kept one slot per column in exColFilters and joined into a RowFilter on ExDataView,
 * which must be assigned before filter, sort or export are used. The context menus are built once
 * in the constructor and shown from mouse-up handlers, which record MouseAtCol and MouseAtRow for
 * the menu items to act on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
using System.Linq;

namespace MelvaZo
{
    /// <summary>
    /// exDataGridView类，大幅增强DataGridView的编辑及用户体验功能
    /// </summary>
    public class exGrid : DataGridView
    {
        /// <summary>
        /// 复制粘贴后修改事件的委托
        /// </summary>
        /// <param name="sender">发送对象.</param>
        /// <param name="Col">列索引.</param>
        /// <param name="Row">行索引.</param>
        /// <param name="value">写入的新数值.</param>
        /// <param name="CancelYn">设置为true后代表不执行默认写入单元格操作.</param>
        public delegate void exGridCellChangeValueDele(object sender, int Col, int Row, string value, ref bool CancelYn);
        /// <summary>
        /// 复制粘贴后插入（修改）前的事件
        /// </summary>
        public event exGridCellChangeValueDele exGridPasting;
        /// <summary>
        /// 删除单元格中的数据后的事件
        /// </summary>
        public event exGridCellChangeValueDele exGridDelete;
        /// <summary>
        /// exGrid类中要绑定的数据视图
        /// </summary>
        public DataView ExDataView
        {
            get { return _exDataView; }
            set
            {
                // Assigning the view also rebinds the grid through DataSource; a null view clears
                // the binding and skips the column-type pass below.
                _exDataView = value;DataSource = _exDataView;
                // Mono's binding, unlike .NET's, leaves ValueType empty on designer columns; the
                // menus and dialogs read it, so it is taken from the bound table column.
                if (value != null)
                {
                    // Only columns whose DataPropertyName names a table column get a ValueType;
                    // unbound or unmatched columns keep what they had. FilterForm reads
                    // ValueType.Name to decide whether to offer the like operators, so it depends
                    // on this pass.
                    foreach (DataGridViewColumn col in Columns)
                    {
                        if (value.Table.Columns.Contains(col.DataPropertyName))
                        {
                            col.ValueType = value.Table.Columns[col.DataPropertyName].DataType;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Holds the column rules, the undo stack, the first-error flag used by OnCellValidating
        /// and the last value that OnCellValidating compares against; created once per grid and
        /// used by every editing path.
        /// </summary>
        private gridEdit edit = new gridEdit();
        /// <summary>
        /// 是否允许粘贴数据，默认允许
        /// </summary>
        private bool _PasteYn = true;
        /// <summary>
        /// 粘贴时是否检查数据的合法性
        /// </summary>
        private bool _PasteCheckYn = true;
        /// <summary>
        /// 是否检查数据的合法性（用户手工输入时检查）
        /// </summary>
        private bool _exCheckDataYn;
        /// <summary>
        /// Backing field of ExDataView; filter, sort and export all go through the property and
        /// expect it to be set.
        /// </summary>
        private DataView _exDataView;
        private string _exFindDefColName = "";
        /// <summary>
        /// The combo and text editors are captured the first time each is shown and then reused, so
        /// their event handlers are attached only on that first capture.
        /// </summary>
        private ComboBox gridCombox;
        private DataGridViewTextBoxEditingControl gridTextbox;
        /// <summary>
        /// Created on the first find request and kept, so the search history and chosen column
        /// survive between searches.
        /// </summary>
        private GridFindForm FindWindow;
        /// <summary>
        /// ExColPros starts empty; callers must add one entry per column before editing, because
        /// the editing, validation, paste and undo code index it by column and throw when the entry
        /// is missing.
        /// </summary>
        public exGrid()
            : base()
        {
            DefaultCellStyle.SelectionBackColor = Color.FromArgb(169, 178, 202);
            RowHeadersDefaultCellStyle.SelectionBackColor = Color.FromArgb(169, 178, 202);
            #region 双缓冲
            this.SetStyle(ControlStyles.AllPaintingInWmPaint |
                    ControlStyles.DoubleBuffer |
                    ControlStyles.OptimizedDoubleBuffer, true);
            #endregion
            ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.UpdateStyles();
            InitMenu();
            TopLeftHeaderCell.Value = "行号";
            TopLeftHeaderCell.ToolTipText = "左键点我全选,右键点我设置表格样式";

            // Lets GetClipboardContent, used by exGridCopy, add header text to the copied data
            // according to what is selected.
            this.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;

            // Header cell styles are only drawn when visual styles are off, which the filter code
            // needs to show a filtered column's header in red.
            this.EnableHeadersVisualStyles = false;
        }

        /// <summary>
        /// Runs when the grid is collected; it disposes the cached find window and drops the
        /// references to the editors and the edit state.
        /// </summary>
        ~exGrid()
        {
            if (FindWindow != null)
            {
                FindWindow.Dispose();
                FindWindow = null;
            }
            gridCombox = null;
            gridTextbox = null;
            edit = null;
        }
        /// <summary>
        /// 检查输入数据的合法性
        /// </summary>
        public bool exCheckDataYn
        {
            get
            {
                return _exCheckDataYn;
            }

            set
            {
                _exCheckDataYn = value;
            }
        }

        /// <summary>
        /// 列的输入性质
        /// </summary>
        public List<exColPropertyClass> ExColPros
        {
            // Index i of this list must describe column i. The list belongs to edit and cannot be
            // replaced through this property, only filled.
            get { return edit.ExColPros; }
        }


        //自定义输入
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            // Editor setup is chosen by the current column's input type, so ExColPros must hold an
            // entry for that column or this throws.
            int col = CurrentCell.ColumnIndex;
            GridColumnInputType type = ExColPros[col].ColumnInputType;

            switch (type)
            {
                // 修改编辑模式
                case GridColumnInputType.comboCol:
                    // Only the first combo editor shown is wired; later shows reuse the stored
                    // reference, so Enter opens the list and digit keys pick items.
                    if (gridCombox == null)
                    {
                        gridCombox = e.Control as ComboBox;
                        if (gridCombox != null)
                        {
                            gridCombox.Enter += new EventHandler(gridCombox_Enter);
                            gridCombox.KeyPress += new KeyPressEventHandler(gridCombox_KeyPress);
                        }

                    }
                    break;
                // Date and bool editors get no extra handlers or length limit.
                case GridColumnInputType.DateColumn:
                case GridColumnInputType.BoolCol:
                    break;
                default:
                    // Every other type, numeric ones included, goes through the text editor. Its
                    // MaxLength is refreshed on each show because the one editor moves between
                    // columns with different limits.
                    if (gridTextbox == null)
                    {
                        gridTextbox = e.Control as DataGridViewTextBoxEditingControl;
                        if (gridTextbox != null)
                        {
                            gridTextbox.MaxLength = ExColPros[col].ColMaxLength;
                            // Removing before adding keeps TxtCells_KeyPress from being attached
                            // twice to the same control.
                            gridTextbox.KeyPress -= TxtCells_KeyPress;
                            gridTextbox.KeyPress += TxtCells_KeyPress;
                        }

                    }
                    else
                    {
                        gridTextbox.MaxLength = ExColPros[col].ColMaxLength;
                    }
                    break;
            }
            base.OnEditingControlShowing(e);
        }
        /// <summary>
        /// 下拉框自动弹出
        /// </summary>
        bool ComboxDropDownYn;
        private void gridCombox_Enter(object sender, EventArgs e)
        {
            if (!ComboxDropDownYn)
            {
                ComboxDropDownYn = true;
                gridCombox.DroppedDown = true;
            }
        }
        private void gridCombox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (13), Esc (27) and the third listed control character leave the list alone;
            // every other key opens it.
            if (e.KeyChar != (char)17 && e.KeyChar != (char)27 && e.KeyChar != (char)13)
            {
                gridCombox.DroppedDown = true;
                //当输入1～9时直接选中下拉菜单相应项
                if (e.KeyChar >= '1' && e.KeyChar <= '9')
                {
                    //将输入的字符转化为对应的数字
                    int index = e.KeyChar - '1';
                    if (gridCombox.Items.Count > index)
                    {
                        gridCombox.SelectedIndex = index;
                    }
                }
            }
        }
        //解决不能输入负数的问题
        private void TxtCells_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filters characters typed into the text editor by the column's input type; setting
            // e.Handled drops the key. Columns that are not int or floating accept every key.
            GridColumnInputType type = ExColPros[CurrentCell.ColumnIndex].ColumnInputType;
            switch (type)
            {
                case GridColumnInputType.intCol:
                    //输入的为数字和Backspace键时 不做处理 其他按键相应 
                    if ((e.KeyChar == 8) || ((e.KeyChar > 47) && (e.KeyChar < 58)))
                    {
                        return;
                    }
                    else
                        if (e.KeyChar == '-')
                        {
                            DataGridViewTextBoxEditingControl tb1 = sender as DataGridViewTextBoxEditingControl;
                            if (tb1.Text.Contains("-") || tb1.SelectionStart != 0)
                            {
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    break;
                case GridColumnInputType.Single:
                case GridColumnInputType.Double:
                case GridColumnInputType.Decimal:
                    //输入的为数字和Backspace键时 不做处理 其他按键相应 
                    if ((e.KeyChar == 8) || ((e.KeyChar > 47) && (e.KeyChar < 58)))
                    {
                        return;
                    }
                    else
                    {
                        DataGridViewTextBoxEditingControl tb2 = sender as DataGridViewTextBoxEditingControl;
                        // A point is kept once, only after at least one character and not at
                        // position 0, so "0.5" can be typed but ".5" cannot.
                        if (e.KeyChar == '.' && !tb2.Text.Contains(".") && tb2.Text.Length > 0 && tb2.SelectionStart != 0)
                        {
                            e.Handled = false;
                            return;
                        }
                        // Minus follows the same rule as for int columns; every other non-digit is
                        // dropped.
                        if (e.KeyChar == '-')
                        {
                            DataGridViewTextBoxEditingControl tb1 = sender as DataGridViewTextBoxEditingControl;
                            if (tb1.Text.Contains("-") || tb1.SelectionStart != 0)
                            {
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 处理按键功能
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Ctrl+F opens find, Ctrl+D copies from the row above, Ctrl+V pastes when PasteYn
            // allows it, Ctrl+Z undoes one step, and Delete clears the selected cells.
            // base.OnKeyDown still runs afterwards for every key.
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    //删除单元格中的数据
                    case Keys.E:
                        break;
                    case Keys.F:
                        exFind();
                        break;
                    case Keys.D:
                        CopyPreviousCell();
                        break;
                    case Keys.V:
                        if (PasteYn)
                        {
                            exGridPaste();
                        }
                        break;
                    case Keys.Z:
                        exUndo();
                        break;
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                exDeleteCellsValue();
            }
            base.OnKeyDown(e);
        }
        // Mono's DataGridView, unlike .NET's, begins editing on Ctrl with a letter (KeyEntersEditMode
        // ignores Ctrl) and on the release of a letter, so the editor's text was committed over the
        // work of the shortcuts; outside editing, those keys are raised here without that.
        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            // WParam carries the virtual key code; OR-ing in the current modifier state gives a
            // Keys value that can be tested against Keys.Control. 0x100 and 0x101 are the Win32
            // key-down and key-up messages.
            Keys keyData = (Keys)m.WParam.ToInt32() | ModifierKeys;
            bool shortcut = m.Msg == 0x100 && (keyData & Keys.Control) == Keys.Control
                && Array.IndexOf(new[] { Keys.F, Keys.D, Keys.V, Keys.Z }, keyData & Keys.KeyCode) >= 0;
            // Outside edit mode, shortcut key-downs and every key-up are sent to OnKeyDown or
            // OnKeyUp directly and their e.Handled is returned, so base processing never sees
            // them; other keys, and all keys in edit mode, take the base path.
            if (!IsCurrentCellInEditMode && (shortcut || m.Msg == 0x101))
            {
                KeyEventArgs e = new KeyEventArgs(keyData);
                if (shortcut)
                {
                    OnKeyDown(e);
                }
                else
                {
                    OnKeyUp(e);
                }
                return e.Handled;
            }
            return base.ProcessKeyEventArgs(ref m);
        }
        // Mono, unlike .NET, leaves the focus on the closed editor when Esc cancels an edit, and a
        // click does not give it back, so no key reached the grid; it is given back here.
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            // Edit mode is read before base processing, because base ends the edit on Esc and
            // IsCurrentCellInEditMode would then already be false.
            bool cancelled = e.KeyCode == Keys.Escape && IsCurrentCellInEditMode;
            bool handled = base.ProcessDataGridViewKey(e);
            if (cancelled)
            {
                Focus();
            }
            return handled;
        }
        //验证数据
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            // Checks run only with exCheckDataYn on and non-empty text, so clearing a cell is
            // never rejected here.
            if (_exCheckDataYn && e.FormattedValue.ToString() != "")
            {
                string ErrStr = "";
                object OutValue = null;
                // ConverCellValue validates and converts in one call; here only its success flag
                // is used and the converted value is dropped.
                if (!ConverCellValue(e.ColumnIndex, e.FormattedValue.ToString(), ref OutValue))
                {
                    ErrStr = "输入的数值不正确!";
                }
                if (ErrStr != "")
                {
                    // On a first error the edit is cancelled: the row shows the error, the cell
                    // stays in edit mode and ErrYn is set. On a second error in a row the edit is
                    // rolled back with CancelEdit, the error text is cleared and the old value is
                    // kept.
                    if (!edit.ErrYn)//第一次验证错误，显示错误，保持编辑状态。
                    {
                        Rows[e.RowIndex].ErrorText = ErrStr;
                        e.Cancel = true;
                        edit.ErrYn = true;
                    }
                    else
                    {
                        edit.ErrYn = false;
                        Rows[e.RowIndex].ErrorText = "";
                        CancelEdit();//记录之前第一次验证错误，所以这次是第二次验证错误，则强制退出编辑状态，恢复原有值。
                    }
                }
                else
                {
                    Rows[e.RowIndex].ErrorText = "";
                }
            }
            // At this point cell.Value still holds the committed value, not the typed text. When
            // it differs from edit.originalCellValue it is pushed as an undo step, and it becomes
            // the new comparison value for the next validation.
            if (!e.Cancel)
            {
                DataGridViewCell cell = this[e.ColumnIndex, e.RowIndex];
                if (e.ColumnIndex > -1 && e.RowIndex > -1 && cell.Value != null && !cell.Value.Equals(edit.originalCellValue))
                {
                    exAddUndo(e.ColumnIndex, e.RowIndex, cell.Value);

                }
                edit.originalCellValue = cell.Value;
            }

            base.OnCellValidating(e);
        }
        //验证数据结束
        protected override void OnCellValidated(DataGridViewCellEventArgs e)
        {
            // Once any cell passes validation the error flag and row error text are reset, so the
            // next error starts again at the first-error stage.
            edit.ErrYn = false;
            this.Rows[e.RowIndex].ErrorText = "";
            base.OnCellValidated(e);
        }
        protected override void OnCellEnter(DataGridViewCellEventArgs e)
        {
            // Re-arms the automatic drop-down for the combo editor of the cell just entered.
            ComboxDropDownYn = false;
            base.OnCellEnter(e);
        }
        protected override void OnUserDeletedRow(DataGridViewRowEventArgs e)
        {
            // Undo steps store row indexes, which point at other rows once a row is removed, so
            // the whole history is dropped.
            clearUndoList();
            base.OnUserDeletedRow(e);
        }
        /// <summary>
        /// 快捷键复制上一行的值
        /// </summary>
        /// <returns></returns>
        public int CopyPreviousCell()
        {
            // Returns how many cells were written. The selection is pushed as one undo step before
            // any write, so Ctrl+Z restores every selected cell.
            int count = 0;
            if (SelectedCells.Count > 0)
            {
                exAddUndo(SelectedCells);
                List<Point> cells = new List<Point>();
                foreach (DataGridViewCell dc in SelectedCells)
                {
                    cells.Add(new Point(dc.RowIndex, dc.ColumnIndex));
                }
                // CompareRowCol orders by X and then by Y. Here X holds the row index, so the
                // cells are processed top to bottom. Each cell copies the cell one row above in
                // the same column. Because earlier rows are written first, the value cascades:
                // selecting rows 0 to 3 copies row 0 down into rows 1, 2 and 3.
                cells.Sort(CompareRowCol);
                int rowIndex;
                int aboveRowIndex;
                int colIndex;
                for (int i = 0; i < cells.Count; i++)
                {
                    Point oldpoint = cells[i];
                    rowIndex = oldpoint.X;

                    // Row 0 has no row above and is skipped.
                    if (rowIndex > 0)
                    {
                        aboveRowIndex = rowIndex - 1;
                        colIndex = cells[i].Y;
                        // Combo-column cells are written even when read-only; other read-only
                        // cells are skipped. An exception from a write is swallowed and that cell
                        // is not counted.
                        if (ExColPros[colIndex].ColumnInputType != GridColumnInputType.comboCol && this[colIndex, rowIndex].ReadOnly)
                        {
                            continue;
                        }
                        try
                        {
                            DataGridViewCell cell = this[colIndex, rowIndex];
                            cell.Value = this[colIndex, aboveRowIndex].Value;
                            count++;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// 快捷键数字增加
        /// </summary>
        /// <returns></returns>
        private void CellsIncreaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item always increments by 1.
            CellsIncrease(1);
        }
        /// <summary>
        /// Writes the value of the row above plus AddNum into each selected numeric cell. Because
        /// rows are handled top to bottom, each reads its already updated neighbour: with row 0
        /// holding 5, rows 1 to 3 selected and AddNum 1, they become 6, 7 and 8.
        /// </summary>
        public void CellsIncrease(int AddNum)
        {
            if (SelectedCells.Count > 0)
            {
                exAddUndo(SelectedCells);
                List<Point> cells = new List<Point>();
                foreach (DataGridViewCell dc in SelectedCells)
                {
                    cells.Add(new Point(dc.RowIndex, dc.ColumnIndex));
                }
                cells.Sort(CompareRowCol);
                int rowIndex;
                int aboveRowIndex;
                int colIndex;
                GridColumnInputType type;
                for (int i = 0; i < cells.Count; i++)
                {
                    Point oldpoint = cells[i];
                    rowIndex = oldpoint.X;

                    if (rowIndex > 0)
                    {
                        aboveRowIndex = rowIndex - 1;
                        colIndex = cells[i].Y;
                        // Only int, Single, Double and Decimal columns are incremented; other
                        // column types are skipped silently.
                        type = ExColPros[colIndex].ColumnInputType;
                        if ((type == GridColumnInputType.intCol || type == GridColumnInputType.Decimal
                            || type == GridColumnInputType.Double || type == GridColumnInputType.Single))
                        {
                            if (this[colIndex, rowIndex].ReadOnly)
                            {
                                continue;
                            }
                            try
                            {
                                if (type == GridColumnInputType.intCol)
                                {
                                    // GetIntValue gives 0 for null, DBNull or unparsable text, so
                                    // a blank cell above restarts the sequence at AddNum.
                                    this[colIndex, rowIndex].Value = GetIntValue(this[colIndex, aboveRowIndex].Value) + AddNum;
                                }
                                else
                                {
                                    // Single, Double and Decimal columns are all computed as
                                    // decimal through GetDecimalValue, which also gives 0 for
                                    // blank or unparsable values.
                                    this[colIndex, rowIndex].Value = GetDecimalValue(this[colIndex, aboveRowIndex].Value) + AddNum;
                                }


                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
        }
        //按单元格坐标先行后列的方式进行排序。
        private int CompareRowCol(Point cellA, Point cellB)
        {
            // Returns -1, 0 or 1, comparing X first and Y only on a tie; callers store the row in
            // X, giving top-to-bottom, then left-to-right order.
            int result = CompareXy(cellA.X, cellB.X);
            if (result == 0)
            {
                result = CompareXy(cellA.Y, cellB.Y);
            }
            return result;
        }
        //比较XY的大小
        private int CompareXy(int x, int y)
        {
            // A three-way comparison without subtraction, so extreme int values cannot overflow
            // the result.
            if (x > y)
            {
                return 1;
            }
            else
                if (x == y)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
        }

        /// <summary>
        /// 删除选中范围内单元格中的数据
        /// </summary>
        /// <returns></returns>
        public int exDeleteCellsValue()
        {
            int count = 0;
            // Nothing happens when the whole grid is ReadOnly. The selection is pushed as one undo
            // step before any cell is cleared.
            if (ReadOnly == false)
            {
                exAddUndo(SelectedCells);
                // Iterate all cells and clear values of cells selected from first to last
                foreach (DataGridViewCell dc in SelectedCells)
                {
                    try
                    {
                        // Combo-column cells reach the exGridDelete handler even when read-only,
                        // but only writable cells are set to DBNull; the handler can keep a cell's
                        // value by setting its ref flag.
                        if (ExColPros[dc.ColumnIndex].ColumnInputType == GridColumnInputType.comboCol || !dc.ReadOnly)
                        {
                            bool cancelYn = false;
                            if (exGridDelete != null)
                            {
                                // A cell whose Value is null makes ToString throw; the catch
                                // absorbs it, so that cell gets neither the handler call nor the
                                // clear, and is not counted.
                                exGridDelete(this, dc.ColumnIndex, dc.RowIndex, dc.Value.ToString(), ref cancelYn);
                            }
                            if (!cancelYn && !dc.ReadOnly)
                            {
                                dc.Value = System.DBNull.Value;
                            }
                        }
                        count++;
                    }
                    catch (Exception)
                    {
                    }
                }
                // Keeps the comparison value used by OnCellValidating in step with the current
                // cell after the clear; CurrentCell must not be null here.
                edit.originalCellValue = CurrentCell.Value;
            }
            return count;
        }
        #region 撤销功能
        /// <summary>
        /// 添加撤销记录
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <param name="originalValue"></param>
        public void exAddUndo(int col, int row, object originalValue)
        {
            // Each overload pushes one undo step holding one or more cells; Ctrl+Z restores all
            // cells of the latest step together.
            edit.Undo.AddUndo(col, row, originalValue);
        }

        /// <summary>
        /// 添加选中区域的撤销记录
        /// </summary>
        /// <param name="cells"></param>
        public void exAddUndo(DataGridViewSelectedCellCollection cells)
        {
            edit.Undo.AddUndo(cells);
        }
        /// <summary>
        /// 添加指定区域的撤销记录
        /// </summary>
        /// <param name="cells"></param>
        public void exAddUndo(List<DataGridViewCell> cells)
        {
            edit.Undo.AddUndo(cells);
        }
        /// <summary>
        /// 执行撤销操作
        /// </summary>
        public void exUndo()
        {
            // Restores and removes the most recent step; with an empty stack nothing happens.
            edit.Undo.Undo(this);
        }
        /// <summary>
        /// 清除撤销记录
        /// </summary>
        public void clearUndoList()
        {
            edit.Undo.Clear();
        }
        #endregion
        #region 复制粘贴
        /// <summary>
        /// 复制粘贴检查
        /// </summary>
        public bool PasteYn
        {
            // Checked by both Ctrl+V and the Paste menu item; exGridPaste itself does not read it.
            get { return _PasteYn; }
            set { _PasteYn = value; }

        }

        /// <summary>
        /// 粘贴前值验证
        /// </summary>
        public bool PasteCheckYn
        {
            // When true, each pasted string goes through ConverCellValue and a cell whose text
            // fails is left unchanged; when false the raw string is assigned as is.
            get { return _PasteCheckYn; }
            set { _PasteCheckYn = value; }

        }
        private void CopyHeaderRowStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds one tab-separated line of every column's HeaderText, hidden columns included:
            // columns A, B and C give "A\tB\tC".
            string headerText = "";
            //复制标题行
            DataGridViewColumn colinfo;
            for (int i = 0; i < ColumnCount; i++)
            {
                colinfo = Columns[i];
                headerText += colinfo.HeaderText;
                if (i < ColumnCount - 1)
                {
                    headerText += '\t';
                }
                Clipboard.SetText(headerText);
            }
        }
        /// <summary>
        /// 复制所有数据
        /// </summary>
        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            exGridCopy();
        }
        private void exGridCopy()
        {
            //复制文字内容
            //获取剪贴板内容
            DataObject content = GetClipboardContent();

            // GetClipboardContent returns null when nothing is selected, and the clipboard is then
            // left untouched.
            if (content != null)
            {
                Clipboard.SetDataObject(content);
            }
        }
        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (PasteYn)
            {
                exGridPaste();
            }
        }
        /// <summary>
        /// 粘贴到表格
        /// </summary>
        private bool exGridPaste()
        {
            // Pasting starts at the current cell and fills right and down. Rows past RowCount and
            // columns past ColumnCount are dropped, so no rows are ever added.
            if (ReadOnly == true)
            {
                return false;
            }
            String clipboardText = Clipboard.GetText();
            if (String.IsNullOrEmpty(clipboardText) || CurrentCell == null)
            {
                return false;
            }
            int rowIndex = CurrentCell.RowIndex;
            int columnIndex = CurrentCell.ColumnIndex;

            // 检查末尾换行
            bool hasLastNewLine = clipboardText.EndsWith("\r\n");

            // 按换行符分割
            String[] lines = clipboardText.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            List<DataGridViewCell> cells = new List<DataGridViewCell>();
            List<string> cellValue = new List<string>();
            for (int i = 0; i < lines.Length; i++)
            {
                if (rowIndex + i >= RowCount)
                {
                    break;
                }
                if (hasLastNewLine && i == lines.Length - 1)
                {
                    continue;
                }
                // One leading tab is removed, so a line whose first field is empty starts at the
                // current column instead of one column to the right.
                if (lines[i].StartsWith("\t"))
                {
                    lines[i] = lines[i].Substring(1, lines[i].Length - 1);
                }

                // 按制表符分割
                String[] cellSplit = lines[i].Split('\t');
                int cells_length = cellSplit.Length;
                DataGridViewRow currentGridRow = Rows[rowIndex + i];//取第rowIndex+行数据
                for (int j = 0; j < cells_length; j++)
                {
                    if (columnIndex + j >= ColumnCount)
                    {
                        break;
                    }
                    cells.Add(currentGridRow.Cells[columnIndex + j]);
                    cellValue.Add(cellSplit[j]);
                }
            }
            // All target cells form one undo step before any is written, so Ctrl+Z reverts the
            // whole paste, including cells that WriteCellValue then skips.
            if (cells.Count > 0)
            {
                edit.Undo.AddUndo(cells);
            }
            for (int i = 0; i < cells.Count; i++)
            {
                WriteCellValue(cells[i], cellValue[i]);
            }
            // Returns true whenever there was clipboard text and a current cell, even if no cell
            // changed.
            return true;
        }
        /// <summary>
        /// Hidden columns and read-only cells are skipped silently. exGridPasting sees the raw text
        /// first and can veto the write; with checking on, empty text becomes DBNull through
        /// ConverCellValue.
        /// </summary>
        private void WriteCellValue(DataGridViewCell cell, String value)
        {
            int col = cell.ColumnIndex;
            int row = cell.RowIndex;

            //满足复制检测
            if (Columns[col].Visible && !cell.ReadOnly)
            {
                bool cancelYn = false;
                if (exGridPasting != null)
                {
                    exGridPasting(this, col, row, value, ref cancelYn);
                }
                if (!cancelYn)
                {
                    if (PasteCheckYn)
                    {
                        object outvalue = null;
                        if (this.ConverCellValue(col, value, ref outvalue))
                        {
                            cell.Value = outvalue;
                        }
                        else
                        {
                            //验证不正确则不过粘贴
                            return;
                        }
                    }
                    else
                    {
                        cell.Value = value;
                    }
                }

            }
        }
        #endregion
        #region 查找表格
        /// <summary>
        /// 默认查找的列名
        /// </summary>
        [DescriptionAttribute("默认查找的列名")]
        [CategoryAttribute("Data")]
        public string ExFindDefColName
        {
            get
            {
                // A key of the find column list, preselected in the find window; it is read only
                // when that window is first created.
                return _exFindDefColName;
            }

            set
            {
                _exFindDefColName = value;
            }
        }
        Dictionary<string, string> _exFindColValues = null;
        /// <summary>
        /// 查找窗口的查找列，如果怎不设置则自动获得所有列，key为列，value为列头
        /// </summary>
        public Dictionary<string, string> ExFindColValues
        {
            get
            {
                // Keys are column identifiers and values the header texts shown in the find
                // window. Left null, it is filled from all columns on first use by exFind.
                return _exFindColValues;
            }

            set
            {
                _exFindColValues = value;
            }
        }
        /// <summary>
        /// 查找定位
        /// </summary>
        public void exFind()
        {
            // The window and its column list are built only once; later changes to ExFindColValues
            // or ExFindDefColName do not reach an existing window.
            if (FindWindow == null)
            {
                if (this.ExFindColValues == null)
                {
                    _exFindColValues = new Dictionary<string, string>();
                    foreach (DataGridViewColumn col in this.Columns)
                    {
                        // Keys are DataPropertyNames; two columns with the same one, such as
                        // several unbound columns with empty names, make Add throw.
                        _exFindColValues.Add(col.DataPropertyName, col.HeaderText);
                    }
                }
                FindWindow = new GridFindForm(this, this.ExFindColValues, this.ExFindDefColName);
                FindWindow.Owner = this.TopLevelControl as Form;
            }
            // Closing a form shown with ShowDialog hides it without disposing it, which lets the
            // same window be shown again.
            FindWindow.ShowDialog();
        }
        #endregion
        #region 筛选功能
        private void FilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            exFilter();
        }
        /// <summary>
        /// 是否允许筛选功能
        /// </summary>
        public bool exCanFilterYn = true;
        /// <summary>
        /// 列筛选方式
        /// </summary>
        protected GridFilterSql[] exColFilters = new GridFilterSql[100];
        /// <summary>
        /// One column's filter: ColName with LogicA and ValueA, optionally joined by AndOr to a
        /// second condition LogicB with ValueB on the same column. Operators carry any opening
        /// quote and values carry their closing quote or # delimiters, so GetGridFilter only
        /// concatenates. exColFilters holds 100 such slots, one per column index.
        /// </summary>
        protected class GridFilterSql
        {
            public string ColName;
            public string LogicA;
            public string LogicB;
            public string ValueA;
            public string ValueB;
            public string AndOr;
            public GridFilterSql()
            {
            }
        }
        private void CancelFilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Resets the header color that exFilter set, then clears the slot of the right-clicked
            // column and reapplies the remaining filters.
            Columns[MouseAtCol].HeaderCell.Style.ForeColor = Color.Black;
            exCancelColFilter(MouseAtCol);
        }

        private void CancelAllFilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // All headers go back to black and every slot is emptied.
            for (int i = 0; i < ColumnCount; i++)
            {
                Columns[i].HeaderCell.Style.ForeColor = Color.Black;
            }
            exCancelAllFilter();
        }

        /// <summary>
        /// 表格内在数据视图上筛选
        /// </summary>
        public void exFilter()
        {
            // Shows FilterForm for MouseAtCol; its OK button stores that column's slot before
            // closing, and the full expression is then rebuilt from all slots and applied to
            // ExDataView. A filtered column's header is drawn red.
            if (exCanFilterYn)
            {
                FilterForm f1 = new FilterForm(this);
                f1.ShowDialog();
                if (f1.OkYn)
                {
                    string filter = GetGridFilter();
                    try
                    {
                        ExDataView.RowFilter = filter;
                        Columns[MouseAtCol].HeaderCell.Style.ForeColor = Color.Red;
                    }
                    catch (Exception es)
                    {
                        // A condition the DataView rejects is shown and dropped from its slot, and
                        // the other columns' filters stay.
                        MessageBox.Show("出现错误：" + es.Message);
                        exColFilters[MouseAtCol] = null;
                        ExDataView.RowFilter = GetGridFilter();
                        Columns[MouseAtCol].HeaderCell.Style.ForeColor = Color.Black;
                    }
                }
                f1.Dispose();
            }
        }

        public void exCancelColFilter(int col)
        {
            exColFilters[col] = null;
            // Rebuilds the expression from the remaining slots; an empty result clears the view's
            // filter.
            ExDataView.RowFilter = GetGridFilter();
        }
        public void exCancelAllFilter()
        {
            // A fresh array of 100 empty slots replaces the old one.
            exColFilters = new GridFilterSql[100];
            ExDataView.RowFilter = GetGridFilter();

        }
        /// <summary>
        /// 返回过滤表达式
        /// </summary>
        /// <returns></returns>
        private string GetGridFilter()
        {
            // Slots are joined with " and " in column order, each in parentheses. Name with "like
            // '" and "ab%'" plus Age with ">" and "30" give "(Name like 'ab%') and (Age >30)"; a
            // second condition adds " or Age <5" inside Age's parentheses. Only slots below
            // ColumnCount are read.
            string filter = "";
            int filterCount = 0;
            GridFilterSql ff1;
            string s;
            for (int i = 0; i < ColumnCount; i++)
            {
                ff1 = exColFilters[i];
                s = "";
                if (ff1 != null)
                {
                    if (filterCount > 0)
                    {
                        filter += " and ";
                    }
                    s = ff1.ColName + " " + ff1.LogicA + ff1.ValueA;
                    if (ff1.AndOr != null)
                    {
                        s = s + " " + ff1.AndOr + " " + ff1.ColName + " " + ff1.LogicB + ff1.ValueB;
                    }
                    s = "(" + s + ")";
                    filter += s;
                    filterCount++;
                }
            }
            return filter;
        }
        #endregion

        #region  快捷菜单
        private ContextMenuStrip GridHeaderMenu;
        private ContextMenuStrip GridAllSetMenu;
        private ContextMenuStrip GridDataMenu;
        private ToolStripMenuItem FrozenColToolStripMenuItem;
        private ToolStripMenuItem AutoResizeColumnsToolStripMenuItem;
        private ToolStripMenuItem AllFormatSetToolStripMenuItem;
        private ToolStripMenuItem ColSetToolStripMenuItem;
        private ToolStripMenuItem DeleteColStyleToolStripMenuItem;
        private ToolStripMenuItem FilterToolStripMenuItem;
        private ToolStripMenuItem CancelFilterToolStripMenuItem;
        private ToolStripMenuItem CancelAllFilterToolStripMenuItem;
        private ToolStripMenuItem CopyHeaderRowStripMenuItem;
        private ToolStripMenuItem SortToolStripMenuItem;
        private ToolStripMenuItem Sort_AscToolStripMenuItem;
        private ToolStripMenuItem Sort_DescToolStripMenuItem;
        private ToolStripMenuItem CancelSortToolStripMenuItem;
        private ToolStripMenuItem CopyToolStripMenuItem;
        private ToolStripMenuItem PasteToolStripMenuItem;
        private ToolStripMenuItem ExportDataToolStripMenuItem;
        private ToolStripMenuItem CellsIncreaseToolStripMenuItem;
        /// <summary>
        /// Builds three menus: GridHeaderMenu for a column header, GridAllSetMenu for the top-left
        /// corner cell and GridDataMenu for data cells. All are created once per grid.
        /// </summary>
        private void InitMenu()
        {
            //表头右键菜单
            GridHeaderMenu = new ContextMenuStrip();
            this.GridHeaderMenu.Name = "RightMenu";
            GridHeaderMenu.Size = new System.Drawing.Size(153, 70);
            //菜单项
            FrozenColToolStripMenuItem = new ToolStripMenuItem();
            DeleteColStyleToolStripMenuItem = new ToolStripMenuItem();
            ColSetToolStripMenuItem = new ToolStripMenuItem();
            FilterToolStripMenuItem = new ToolStripMenuItem();
            CancelFilterToolStripMenuItem = new ToolStripMenuItem();
            CancelAllFilterToolStripMenuItem = new ToolStripMenuItem();
            CopyHeaderRowStripMenuItem = new ToolStripMenuItem();
            //
            // rightmenuItem1
            //
            GridHeaderMenu.Items.AddRange(new ToolStripItem[] { this.FrozenColToolStripMenuItem, this.ColSetToolStripMenuItem, this.DeleteColStyleToolStripMenuItem, this.FilterToolStripMenuItem, this.CancelFilterToolStripMenuItem, this.CancelAllFilterToolStripMenuItem, this.CopyHeaderRowStripMenuItem });
            //
            // FrozenColToolStripMenuItem
            //
            this.FrozenColToolStripMenuItem.Click -= new System.EventHandler(this.FrozenColToolStripMenuItem_Click);
            this.FrozenColToolStripMenuItem.Click += new System.EventHandler(this.FrozenColToolStripMenuItem_Click);
            this.FrozenColToolStripMenuItem.Name = "FrozenColToolStripMenuItem";
            this.FrozenColToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.FrozenColToolStripMenuItem.Text = "冻结选中列";
            //
            // ColSetToolStripMenuItem
            //
            this.ColSetToolStripMenuItem.Click -= new System.EventHandler(this.ColSetToolStripMenuItem_Click);
            this.ColSetToolStripMenuItem.Click += new System.EventHandler(this.ColSetToolStripMenuItem_Click);
            this.ColSetToolStripMenuItem.Name = "ColSetToolStripMenuItem";
            this.ColSetToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ColSetToolStripMenuItem.Text = "(&S)列样式设置";
            //
            // DeleteColStyleToolStripMenuItem
            //
            this.DeleteColStyleToolStripMenuItem.Click -= new System.EventHandler(this.DeleteColStyleToolStripMenuItem_Click);
            this.DeleteColStyleToolStripMenuItem.Click += new System.EventHandler(this.DeleteColStyleToolStripMenuItem_Click);
            this.DeleteColStyleToolStripMenuItem.Name = "DeleteColStyleToolStripMenuItem";
            this.DeleteColStyleToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.DeleteColStyleToolStripMenuItem.Text = "(&S)删除列样式";
            //
            // FilterToolStripMenuItem
            //
            this.FilterToolStripMenuItem.Click -= new System.EventHandler(this.FilterToolStripMenuItem_Click);
            this.FilterToolStripMenuItem.Click += new System.EventHandler(this.FilterToolStripMenuItem_Click);
            this.FilterToolStripMenuItem.Name = "FilterToolStripMenuItem";
            this.FilterToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.FilterToolStripMenuItem.Text = "筛选(&T)";
            //
            // CancelFilterToolStripMenuItem
            //
            this.CancelFilterToolStripMenuItem.Click -= new System.EventHandler(this.CancelFilterToolStripMenuItem_Click);
            this.CancelFilterToolStripMenuItem.Click += new System.EventHandler(this.CancelFilterToolStripMenuItem_Click);
            this.CancelFilterToolStripMenuItem.Name = "CancelFilterToolStripMenuItem";
            this.CancelFilterToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.CancelFilterToolStripMenuItem.Text = "取消当前列筛选(&Y)";
            //
            // CancelAllFilterToolStripMenuItem
            //
            this.CancelAllFilterToolStripMenuItem.Click -= new System.EventHandler(this.CancelAllFilterToolStripMenuItem_Click);
            this.CancelAllFilterToolStripMenuItem.Click += new System.EventHandler(this.CancelAllFilterToolStripMenuItem_Click);
            this.CancelAllFilterToolStripMenuItem.Name = "CancelAllFilterToolStripMenuItem";
            this.CancelAllFilterToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.CancelAllFilterToolStripMenuItem.Text = "取消所有筛选(&R)";
            //
            // CopyHeaderRowStripMenuItem
            //
            this.CopyHeaderRowStripMenuItem.Click -= new System.EventHandler(this.CopyHeaderRowStripMenuItem_Click);
            this.CopyHeaderRowStripMenuItem.Click += new System.EventHandler(this.CopyHeaderRowStripMenuItem_Click);
            this.CopyHeaderRowStripMenuItem.Name = "CopyHeaderRowStripMenuItem";
            this.CopyHeaderRowStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.CopyHeaderRowStripMenuItem.Text = "复制标题行";
            //
            //排序菜单
            //

            CancelSortToolStripMenuItem = new ToolStripMenuItem();
            Sort_AscToolStripMenuItem = new ToolStripMenuItem();
            Sort_DescToolStripMenuItem = new ToolStripMenuItem();
            SortToolStripMenuItem = new ToolStripMenuItem();
            SortToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.Sort_AscToolStripMenuItem, Sort_DescToolStripMenuItem, CancelSortToolStripMenuItem });
            this.SortToolStripMenuItem.Name = "SortToolStripMenuItem";
            this.SortToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.SortToolStripMenuItem.Text = "排序";
            // Stays hidden until ExSortYn is set to true.
            this.SortToolStripMenuItem.Visible = false;
            // 
            // Sort_AscToolStripMenuItem
            // 
            this.Sort_AscToolStripMenuItem.Name = "Sort_AscToolStripMenuItem";
            this.Sort_AscToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.Sort_AscToolStripMenuItem.Text = "升序";
            this.Sort_AscToolStripMenuItem.Click -= new System.EventHandler(this.Sort_AscToolStripMenuItem_Click);
            this.Sort_AscToolStripMenuItem.Click += new System.EventHandler(this.Sort_AscToolStripMenuItem_Click);
            // 
            // Sort_DescToolStripMenuItem
            // 
            this.Sort_DescToolStripMenuItem.Name = "Sort_DescToolStripMenuItem";
            this.Sort_DescToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.Sort_DescToolStripMenuItem.Text = "降序";
            this.Sort_DescToolStripMenuItem.Click -= new System.EventHandler(this.Sort_DescToolStripMenuItem_Click);
            this.Sort_DescToolStripMenuItem.Click += new System.EventHandler(this.Sort_DescToolStripMenuItem_Click);
            // 
            // CancelSortToolStripMenuItem
            // 
            this.CancelSortToolStripMenuItem.Name = "CancelSortToolStripMenuItem";
            this.CancelSortToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.CancelSortToolStripMenuItem.Text = "取消排序";
            this.CancelSortToolStripMenuItem.Click -= new System.EventHandler(this.CancelSortToolStripMenuItem_Click);
            this.CancelSortToolStripMenuItem.Click += new System.EventHandler(this.CancelSortToolStripMenuItem_Click);

            GridHeaderMenu.Items.Add(this.SortToolStripMenuItem);

            //表头的表格式菜单
            AllFormatSetToolStripMenuItem = new ToolStripMenuItem();
            this.AllFormatSetToolStripMenuItem.Click -= new System.EventHandler(this.AllFormatSetToolStripMenuItem_Click);
            this.AllFormatSetToolStripMenuItem.Click += new System.EventHandler(this.AllFormatSetToolStripMenuItem_Click);
            AutoResizeColumnsToolStripMenuItem = new ToolStripMenuItem();
            //
            //AllFormatSetToolStripMenuItem
            //
            this.AllFormatSetToolStripMenuItem.Name = "AllFormatSetToolStripMenuItem";
            this.AllFormatSetToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.AllFormatSetToolStripMenuItem.Text = "表格样式";
            //
            //AutoResizeColumnsToolStripMenuItem
            //
            this.AutoResizeColumnsToolStripMenuItem.Click -= new System.EventHandler(this.AutoResizeColumnsToolStripMenuItem_Click);
            this.AutoResizeColumnsToolStripMenuItem.Click += new System.EventHandler(this.AutoResizeColumnsToolStripMenuItem_Click);
            this.AutoResizeColumnsToolStripMenuItem.Name = "AutoResizeColumnsToolStripMenuItem";
            this.AutoResizeColumnsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.AutoResizeColumnsToolStripMenuItem.Text = "自动调整所有列宽";
            //
            // Grid_AllSetMenu
            //
            GridAllSetMenu = new ContextMenuStrip();
            this.GridAllSetMenu.Name = "GridAllSetMenu";
            GridAllSetMenu.Size = new System.Drawing.Size(153, 70);
            GridAllSetMenu.Items.AddRange(new ToolStripItem[] { this.AllFormatSetToolStripMenuItem, this.AutoResizeColumnsToolStripMenuItem });

            //数据菜单
            GridDataMenu = new ContextMenuStrip();
            this.GridDataMenu.Name = "DataMenu";
            GridDataMenu.Size = new System.Drawing.Size(153, 70);
            ExportDataToolStripMenuItem = new ToolStripMenuItem();
            CopyToolStripMenuItem = new ToolStripMenuItem();
            PasteToolStripMenuItem = new ToolStripMenuItem();
            CellsIncreaseToolStripMenuItem = new ToolStripMenuItem();
            //
            // exportdataToolStripMenuItem
            //
            this.ExportDataToolStripMenuItem.Click -= new System.EventHandler(this.ExportDataToolStripMenuItem_Click);
            this.ExportDataToolStripMenuItem.Click += new System.EventHandler(this.ExportDataToolStripMenuItem_Click);
            this.ExportDataToolStripMenuItem.Name = "ExportDataToolStripMenuItem";
            this.ExportDataToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ExportDataToolStripMenuItem.Text = "&导出数据为Excel文件(&X)";
            //
            // CopyToolStripMenuItem
            //
            this.CopyToolStripMenuItem.Click -= new System.EventHandler(this.CopyToolStripMenuItem_Click);
            this.CopyToolStripMenuItem.Click += new System.EventHandler(this.CopyToolStripMenuItem_Click);
            this.CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
            this.CopyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.CopyToolStripMenuItem.Text = "复制(&C)";
            //
            // PasteToolStripMenuItem
            //
            this.PasteToolStripMenuItem.Click -= new System.EventHandler(this.PasteToolStripMenuItem_Click);
            this.PasteToolStripMenuItem.Click += new System.EventHandler(this.PasteToolStripMenuItem_Click);
            this.PasteToolStripMenuItem.Name = "PasteToolStripMenuItem";
            this.PasteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.PasteToolStripMenuItem.Text = "粘贴(&V)";
            //
            //CellsIncreaseToolStripMenuItem
            //
            this.CellsIncreaseToolStripMenuItem.Click -= new System.EventHandler(this.CellsIncreaseToolStripMenuItem_Click);
            this.CellsIncreaseToolStripMenuItem.Click += new System.EventHandler(this.CellsIncreaseToolStripMenuItem_Click);
            this.CellsIncreaseToolStripMenuItem.Name = "CellsIncrease";
            this.CellsIncreaseToolStripMenuItem.Text = "数字递增";
            //
            // GridDataMenu
            //
            this.GridDataMenu.Items.AddRange(new ToolStripItem[] { this.CopyToolStripMenuItem, this.PasteToolStripMenuItem, this.ExportDataToolStripMenuItem, this.CellsIncreaseToolStripMenuItem });

        }
        /// <summary>
        /// Client coordinates of the last mouse-up, used as the popup position for every context
        /// menu.
        /// </summary>
        private Point MouseLocation = new Point(0, 0);
        /// <summary>
        /// 鼠标当前按下的是哪一列，如右键则表示右键点的列
        /// </summary>
        protected int MouseAtCol;
        /// <summary>
        /// 鼠标当前按下的是哪一行，如右键则表示右键点的行
        /// </summary>
        protected int MouseAtRow;
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Mono, unlike .NET, selects the cell under a right-click, which would drop the
            // selection that the cell menu acts on.
            if (e.Button != MouseButtons.Right)
            {
                base.OnMouseDown(e);
            }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // The location is stored before base.OnMouseUp, because base raises CellMouseUp, whose
            // handler shows menus at this location.
            MouseLocation.X = e.X;
            MouseLocation.Y = e.Y;
            base.OnMouseUp(e);
            // Mono raises CellMouseUp for data cells only, so a right-click on a header that
            // opened no menu there opens its menu here.
            HitTestInfo hit = HitTest(e.X, e.Y);
            // Row -1 is the header row; the visibility checks stop this from opening a second menu
            // when OnCellMouseUp has already shown one.
            if (e.Button == MouseButtons.Right && hit.RowIndex == -1 && hit.Type != DataGridViewHitTestType.None
                && !GridHeaderMenu.Visible && !GridAllSetMenu.Visible)
            {
                MouseAtCol = hit.ColumnIndex;
                MouseAtRow = -1;
                ShowHeaderMenu();
            }
        }
        protected override void OnCellMouseUp(DataGridViewCellMouseEventArgs e)
        {
            // Records the clicked column and row for the menu handlers that run later.
            MouseAtCol = e.ColumnIndex;
            MouseAtRow = e.RowIndex;
            //右键表头
            if (e.RowIndex == -1 && e.Button == MouseButtons.Right)
            {
                ShowHeaderMenu();
            }
            else
            {
                if (e.RowIndex > -1 && e.ColumnIndex >= 0 && e.Button == MouseButtons.Right)
                {
                    // A right-click makes the cell current only when fewer than two cells are
                    // selected, so a multi-cell selection survives for copy, paste and increment.
                    if (SelectedCells.Count < 2)
                    {
                        CurrentCell = this[e.ColumnIndex, e.RowIndex];
                    }
                    GridDataMenu.Show(this, MouseLocation);
                }
            }

            base.OnCellMouseUp(e);
        }
        private void ShowHeaderMenu()
        {
            //右键表头行
            if (MouseAtCol >= 0)
            {
                // Column -1 is the top-left corner cell, which gets the whole-grid menu. For a
                // column header the freeze item text follows the column's Frozen state, and the
                // column-style items need at least one selected column.
                FrozenColToolStripMenuItem.Text = Columns[MouseAtCol].Frozen ? "取消冻结此列及之后列" : "冻结此列及之前列";
                this.ColSetToolStripMenuItem.Enabled = SelectedColumns.Count > 0;
                DeleteColStyleToolStripMenuItem.Enabled = ColSetToolStripMenuItem.Enabled;
                GridHeaderMenu.Show(this, MouseLocation);
            }//右键表格
            else if (MouseAtCol == -1)
            {
                GridAllSetMenu.Show(this, MouseLocation);
            }
        }

        private void AllFormatSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetAllCellsStyle();
        }
        private void ColSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetColStyle();
        }
        private void DeleteColStyleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteColStyle();
        }
        private void DeleteColStyle()
        {
            // Resets font, alignment and colors of the selected columns to unset values, so they
            // take the grid's DefaultCellStyle again.
            foreach (DataGridViewColumn col in SelectedColumns)
            {
                col.DefaultCellStyle.Font = null;
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.NotSet;
                col.DefaultCellStyle.ForeColor = Color.Empty;
                col.DefaultCellStyle.BackColor = Color.Empty;
            }
        }
        #region 格式设置
        /// <summary>
        /// 表格格式设置
        /// </summary>
        private void SetAllCellsStyle()
        {
            // Copies the grid's default style into a CellStyleClass, edits it in CellFormatForm
            // and applies it only after OK.
            CellStyleClass newCellStyle = new CellStyleClass();
            newCellStyle.前景色 = DefaultCellStyle.ForeColor;
            newCellStyle.背景色 = DefaultCellStyle.BackColor;
            newCellStyle.字体 = DefaultCellStyle.Font;
            newCellStyle.对齐方式 = DefaultCellStyle.Alignment;
            newCellStyle.默认行高 = RowTemplate.Height;
            CellFormatForm format1 = new CellFormatForm();
            format1.CellStyle = newCellStyle;
            format1.ShowDialog();
            if (format1.OkYn)
            {
                DefaultCellStyle.ForeColor = newCellStyle.前景色;
                DefaultCellStyle.BackColor = newCellStyle.背景色;
                DefaultCellStyle.Font = newCellStyle.字体;
                DefaultCellStyle.Alignment = newCellStyle.对齐方式;
                // A changed row height goes to RowTemplate for new rows and to every existing row.
                if (newCellStyle.默认行高 != RowTemplate.Height)
                {
                    RowTemplate.Height = newCellStyle.默认行高;
                    foreach (DataGridViewRow row1 in Rows)
                    {
                        row1.Height = newCellStyle.默认行高;
                    }
                }
            }
        }
        /// <summary>
        /// 设置列的样式
        /// </summary>
        private void SetColStyle()
        {
            // One CellStyleClass is made per selected column and merged into the first: a property
            // that differs between columns becomes empty (null font, Empty color, alignment 0), so
            // the dialog shows only shared values.
            List<CellStyleClass> styleList = new List<CellStyleClass>();
            CellStyleClass cellstyle;
            foreach (DataGridViewColumn col in SelectedColumns)
            {
                cellstyle = new CellStyleClass();
                cellstyle.字体 = col.DefaultCellStyle.Font;
                cellstyle.对齐方式 = col.DefaultCellStyle.Alignment;
                cellstyle.前景色 = col.DefaultCellStyle.ForeColor;
                cellstyle.背景色 = col.DefaultCellStyle.BackColor;
                styleList.Add(cellstyle);
            }
            // Needs at least one selected column; ShowHeaderMenu disables this item when none is
            // selected.
            CellStyleClass initFormat = styleList[0];

            for (int i = 1; i < styleList.Count; i++)
            {
                initFormat.字体 = styleList[i].字体 == initFormat.字体 ? initFormat.字体 : null;
                initFormat.对齐方式 = styleList[i].对齐方式 == initFormat.对齐方式 ? initFormat.对齐方式 : (DataGridViewContentAlignment)0;
                initFormat.前景色 = styleList[i].前景色 == initFormat.前景色 ? initFormat.前景色 : Color.Empty;
                initFormat.背景色 = styleList[i].背景色 == initFormat.背景色 ? initFormat.背景色 : Color.Empty;
            }
            CellFormatForm format1 = new CellFormatForm();
            format1.CellStyle = initFormat;
            format1.ShowDialog();

            // CellFormatForm sets CellStyle to null when closed without OK, so this tests for OK.
            // Only non-empty properties are written, so properties left mixed stay per column; the
            // edits live in initFormat, the object the property grid changed.
            if (format1.CellStyle != null)
            {
                foreach (DataGridViewColumn col in SelectedColumns)
                {
                    if (initFormat.字体 != null) col.DefaultCellStyle.Font = initFormat.字体;
                    if (initFormat.前景色 != Color.Empty) col.DefaultCellStyle.ForeColor = initFormat.前景色;
                    if (initFormat.背景色 != Color.Empty) col.DefaultCellStyle.BackColor = initFormat.背景色;
                    if (initFormat.对齐方式 != 0) col.DefaultCellStyle.Alignment = initFormat.对齐方式;
                }
            }
        }

        #endregion

        private void FrozenColToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // In DataGridView, freezing a column also freezes the columns to its left, and
            // unfreezing it unfreezes those to its right, as the menu text describes.
            Columns[MouseAtCol].Frozen = !Columns[MouseAtCol].Frozen;
        }
        #endregion
        #region 导出Excel
        private void ExportDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportToExcel();
        }
        /// <summary>
        /// Excel模板
        /// </summary>
        public string ExcelTempalteName = "";
        private string ExportTableName = "导出数据";
        public void ExportToExcel()
        {
            // The template is looked up in the process's current directory, which can differ from
            // the executable's folder; a trailing backslash is added so the name joins as a path.
            string RunPath = System.Environment.CurrentDirectory;
            if (!RunPath.EndsWith(@"\"))
            {
                RunPath += @"\";
            }
            //Excel模板
            ExcelTempalteName = RunPath + @"exportTempalte.xls";

            //选择保存路径
            SaveFileDialog FileDlg = new SaveFileDialog();
            FileDlg.DefaultExt = "xls";
            FileDlg.Filter = "Excel文件|*.xls";
            string FileName = null;
            // When the chosen file is missing, the template is copied there first; then a Jet
            // connection opens it, a sheet table is created and every row of ExDataView is
            // inserted.
            if (FileDlg.ShowDialog() == DialogResult.OK)
            {
                OleDbConnection excelConn = null;
                try
                {
                    FileName = FileDlg.FileName;
                    //Excel文件不存在则创建
                    if (!System.IO.File.Exists(FileName))
                    {
                        try
                        {
                            // A failed copy is reported and the export carries on to the
                            // connection attempt, whose error is caught below.
                            System.IO.File.Copy(ExcelTempalteName, FileName);
                        }
                        catch (Exception es1)
                        {
                            MessageBox.Show("出现错误，错误原因：" + es1.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    //建立Excel连接
                    string excelConnStr = "Provider=Microsoft.jet.oledb.4.0;"
               + "Extended Properties='Excel 8.0;HDR=YES;IMEX=2';"
               + "Data Source={0};";
                    excelConnStr = string.Format(excelConnStr, FileName);
                    excelConn = new OleDbConnection(excelConnStr);
                    excelConn.Open();
                    //建立导出数据的表
                    Dictionary<string, Type> Fields;
                    // Fields receives column names and types in grid column order and is reused
                    // for the inserts, so both statements list the same fields.
                    string sqlCreateTemp = GetCreateExcelSheetSql(out Fields);

                    OleDbCommand excelComm = new OleDbCommand(sqlCreateTemp, excelConn);
                    excelComm.ExecuteNonQuery();
                    //复制数据

                    InsertExcelData(Fields, excelConn);
                    excelConn.Close();
                    excelConn.Dispose();
                    MessageBox.Show("导出成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception es2)
                {
                    // An error also releases the connection and the file.
                    if (excelConn != null)
                    {
                        excelConn.Dispose();
                    }
                    MessageBox.Show("出现错误：" + es2.Message);
                }

            }
        }
        /// <summary>
        /// 返回建立Excel临时表的SQL语句
        /// </summary>
        private string GetCreateExcelSheetSql(out Dictionary<string, Type> Fields)
        {
            // Columns Name (string, MaxLength 20) and Qty (int) give "Create Table
            // <ExportTableName> (Name text(20),Qty integer)". Every grid column must be bound to a
            // column of ExDataView.Table; an unbound column or a repeated name throws, and
            // ExportToExcel shows the error.
            string Result = "Create Table " + ExportTableName + " (";
            Fields = new Dictionary<string, Type>();

            for (int i = 0; i < ColumnCount; i++)
            {
                DataColumn dataCol1 = ExDataView.Table.Columns[Columns[i].DataPropertyName];
                //取字段定义名
                Fields.Add(dataCol1.ColumnName, dataCol1.DataType);
                string ColType = "";
                if (dataCol1.DataType == typeof(string))
                {
                    ColType = dataCol1.ColumnName + " text(";
                    // DataColumn.MaxLength is -1 when no limit is set, and then a text width of 10
                    // is used. Other types map to integer, double, datetime or bit, and an
                    // unlisted type to text(255).
                    int MaxLength = dataCol1.MaxLength > 0 ? dataCol1.MaxLength : 10;
                    ColType += MaxLength.ToString() + ")";
                }
                else
                    if (dataCol1.DataType == typeof(byte) || dataCol1.DataType == typeof(short) || dataCol1.DataType == typeof(int))
                    {
                        ColType = dataCol1.ColumnName + " integer";
                    }
                    else
                        if (dataCol1.DataType == typeof(float) || dataCol1.DataType == typeof(double) || dataCol1.DataType == typeof(decimal))
                        {
                            ColType = dataCol1.ColumnName + " double";
                        }
                        else
                            if (dataCol1.DataType == typeof(DateTime))
                            {
                                ColType = dataCol1.ColumnName + " datetime";
                            }
                            else
                                if (dataCol1.DataType == typeof(bool))
                                {
                                    ColType = dataCol1.ColumnName + " bit";
                                }
                                else
                                {
                                    ColType = dataCol1.ColumnName + " text(255)";
                                }
                Result += ColType;
                if (i < ColumnCount - 1)
                {
                    Result += ",";
                }
            }
            Result += ")";

            return Result;
        }
        /// <summary>
        /// 向Excel插入数据
        /// </summary>
        /// <param name="Fields"></param>
        /// <param name="excelConn"></param>
        private void InsertExcelData(Dictionary<string, Type> Fields, OleDbConnection excelConn)
        {
            // The field list is built once, then one INSERT runs per row of the view, so only rows
            // passing the current RowFilter are exported, in the view's sort order.
            string Prefix = "Insert Into " + ExportTableName + "(";
            OleDbCommand excelComm = new OleDbCommand();
            excelComm.Connection = excelConn;
            //插入SQL前半部分
            foreach (string fieldName in Fields.Keys)
            {
                Prefix = Prefix + fieldName + ",";
            }
            // Removes the trailing comma left by the loop.
            Prefix = Prefix.Remove(Prefix.Length - 1, 1);
            Prefix += ") Values (";

            //插入数据
            foreach (DataRowView dr1 in ExDataView)
            {
                // A row with Name "ab" and Qty 3 gives "Insert Into <table>(Name,Qty) Values
                // (?,3)" with one parameter holding ab.
                string sqlInsertData = Prefix;
                // Only string values, and those of unlisted types, are sent as "?" parameters,
                // added in field order, because OLE DB binds parameters by position. Other values
                // are written into the SQL text directly.
                excelComm.Parameters.Clear();
                foreach (string fieldName in Fields.Keys)
                {
                    string fieldStr = null;
                    // DBNull becomes the literal null whatever the column type.
                    if (dr1[fieldName] == System.DBNull.Value)
                    {
                        fieldStr = "null";
                    }
                    else
                        if (Fields[fieldName] == typeof(string))
                        {
                            fieldStr = "?";
                            excelComm.Parameters.AddWithValue("@p" + excelComm.Parameters.Count, dr1[fieldName].ToString());
                        }
                        else
                            if (Fields[fieldName] == typeof(byte) || Fields[fieldName] == typeof(short) || Fields[fieldName] == typeof(int))
                            {
                                // Integer values go through GetIntValue and floating ones through
                                // GetDecimalValue, each then formatted with ToString.
                                fieldStr = GetIntValue(dr1[fieldName]).ToString();
                            }
                            else
                                if (Fields[fieldName] == typeof(float) || Fields[fieldName] == typeof(double) || Fields[fieldName] == typeof(decimal))
                                {
                                    fieldStr = GetDecimalValue(dr1[fieldName]).ToString();
                                }
                                else
                                    if (Fields[fieldName] == typeof(DateTime))
                                    {
                                        // The # delimiters mark a date literal in Jet SQL,
                                        // written year first as Jet reads it whatever the culture.
                                        fieldStr = "#" + ((DateTime)dr1[fieldName]).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "#";
                                    }
                                    else
                                    {
                                        if (Fields[fieldName] == typeof(bool))
                                        {
                                            // A bool is written as the text True or False.
                                            fieldStr = dr1[fieldName].ToString();
                                        }
                                        else
                                        {
                                            // An unlisted type goes into its text column as text.
                                            fieldStr = "?";
                                            excelComm.Parameters.AddWithValue("@p" + excelComm.Parameters.Count, dr1[fieldName].ToString());
                                        }
                                    }
                    sqlInsertData = sqlInsertData + fieldStr + ",";
                }
                sqlInsertData = sqlInsertData.Remove(sqlInsertData.Length - 1, 1);
                sqlInsertData += ")";
                excelComm.CommandText = sqlInsertData;
                excelComm.ExecuteNonQuery();
            }
        }
        #endregion
        #region 数据视图排序菜单
        /// <summary>
        /// 是否在菜单里出排序功能
        /// </summary>
        public bool ExSortYn
        {
            // Setting it also shows or hides the sort submenu in the header menu.
            get { return _ExSortYn; }
            set { _ExSortYn = value; SortToolStripMenuItem.Visible = value; }
        }

        private bool _ExSortYn;
        /// <summary>
        /// Sorting sets ExDataView.Sort on the clicked column's DataPropertyName, replacing any
        /// earlier sort, so only one column is sorted at a time and the view's RowFilter stays.
        /// </summary>
        private void Sort_AscToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ExDataView != null)
            {
                string DataPropertyName = Columns[MouseAtCol].DataPropertyName;
                ExDataView.Sort = DataPropertyName + " asc";
            }
        }
        private void Sort_DescToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ExDataView != null)
            {
                string DataPropertyName = Columns[MouseAtCol].DataPropertyName;
                ExDataView.Sort = DataPropertyName + " desc";
            }
        }
        private void CancelSortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ExDataView != null)
            {
                // An empty Sort string returns the view to its unsorted order.
                ExDataView.Sort = "";
            }
        }
        #endregion
        #region 数据类型验证
        /// <summary>
        /// 验证转换输入值
        /// </summary>
        private bool ConverCellValue(int col, string inValue, ref object outValue)
        {
            // Returns false when the text does not fit the column type; for most types outValue is
            // then left untouched. Empty text always succeeds and yields DBNull. Numbers and dates
            // are parsed with the current culture.
            bool RevalueOk = true;
            if (inValue != string.Empty)
            {
                GridColumnInputType CellType = ExColPros[col].ColumnInputType;
                switch (CellType)
                {
                    case GridColumnInputType.intCol:
                        int i;
                        RevalueOk = int.TryParse(inValue, out i);
                        if (!RevalueOk) { break; }
                        outValue = i;
                        break;
                    case GridColumnInputType.Single:
                        float single;
                        RevalueOk = float.TryParse(inValue, out single);
                        if (!RevalueOk) { break; }
                        outValue = single;
                        break;
                    case GridColumnInputType.Double:
                        double dou;
                        RevalueOk = double.TryParse(inValue, out dou);
                        if (!RevalueOk) { break; }
                        outValue = dou;
                        break;
                    case GridColumnInputType.Decimal:
                        decimal d;
                        RevalueOk = decimal.TryParse(inValue, out d);
                        if (!RevalueOk) { break; }
                        outValue = d;
                        break;
                    case GridColumnInputType.TextColumm:
                        // Text columns fail when longer than ColMaxLength, which defaults to 10.
                        RevalueOk = inValue.Length <= ExColPros[col].ColMaxLength;
                        if (!RevalueOk) { break; }
                        outValue = inValue;
                        break;
                    case GridColumnInputType.DateColumn:
                        DateTime mdate;
                        RevalueOk = DateTime.TryParse(inValue, out mdate);
                        if (!RevalueOk) { break; }
                        outValue = mdate;
                        break;
                    case GridColumnInputType.PercentCol:
                        decimal dvalue;
                        // "15%" loses its sign and is divided by 100, giving 0.15; "0.15" without
                        // a sign is taken as 0.15 directly.
                        if (inValue.EndsWith("%"))
                        {
                            inValue = inValue.Replace("%", "");
                            RevalueOk = decimal.TryParse(inValue, out dvalue);
                            dvalue = dvalue / 100;
                        }
                        else
                        {
                            RevalueOk = decimal.TryParse(inValue, out dvalue);
                        }
                        if (!RevalueOk) { break; }
                        outValue = dvalue;
                        break;
                    case GridColumnInputType.comboCol:
                        // The text must equal a display value exactly; the first matching key is
                        // returned as an int, so with {1:"A", 2:"B"} the text "B" gives 2. A combo
                        // column without DisplayValues throws here.
                        Dictionary<short, string> dis = ExColPros[col].DisplayValues;
                        var query = from x in dis where x.Value == inValue select x.Key;

                        RevalueOk = false;
                        foreach (var item in query)
                        {
                            int d1 = item;
                            outValue = d1;
                            RevalueOk = true;
                            break;
                        }
                        break;
                    case GridColumnInputType.BoolCol:
                        // Always succeeds: only "true" in any letter case maps to true, every
                        // other text to false.
                        outValue = inValue.ToUpper() == "TRUE";
                        break;
                    case GridColumnInputType.yyyymmColumn:
                        // Needs six characters as year and month: "202403" is checked as the date
                        // 2024-03-1 and stored unchanged as text, while "202413" fails. outValue
                        // is assigned even on failure, and callers ignore it then.
                        inValue = inValue.Trim();
                        if (inValue.Length != 6)
                        {
                            RevalueOk = false;
                            break;
                        }
                        string dateStr = inValue.Substring(0, 4) + "-" + inValue.Substring(4, 2) + "-1";
                        DateTime testDate;
                        RevalueOk = DateTime.TryParse(dateStr, out testDate);
                        outValue = inValue;
                        break;
                    default:
                        // Any other type passes the text through unchanged.
                        outValue = inValue;
                        break;
                }
            }
            else
            {
                outValue = System.DBNull.Value;
            }
            return RevalueOk;
        }
        /// <summary>
        /// 将游标的值转为Decimal
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public decimal GetDecimalValue(object value)
        {
            // Null, DBNull and unparsable values give 0; parsing uses the current culture.
            decimal tmpValue = 0;
            if (value != null)
            {
                decimal.TryParse(value.ToString(), out tmpValue);
            }
            return tmpValue;
        }
        /// <summary>
        /// 将游标的值转为Int
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int GetIntValue(object value)
        {
            // Static twin for int: null, DBNull or text such as "3.5", which int.TryParse rejects,
            // give 0.
            int tmpValue = 0;
            if (value != null)
            {
                int.TryParse(value.ToString(), out tmpValue);
            }
            return tmpValue;
        }
        #endregion
        private void AutoResizeColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AutoResizeColumns();
        }
        /// <summary>
        /// 列表换行号
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            // Row header cells get a one-based row number, red for the current row and black
            // otherwise, over the normal background and border; row index 0 shows 1. The error
            // icon is added when the row has ErrorText, and e.Handled stops the default header
            // painting.
            int rowIndex = e.RowIndex;
            if ((e.ColumnIndex == -1) && (rowIndex > -1))
            {
                rowIndex = e.RowIndex + 1;
                e.PaintBackground(e.CellBounds, Rows[rowIndex - 1].Selected);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                StringFormat centerFormat1 = new StringFormat();
                centerFormat1.Alignment = StringAlignment.Center;
                centerFormat1.LineAlignment = StringAlignment.Center;
                if (CurrentRow != null)
                {
                    if (rowIndex == CurrentRow.Index + 1)
                    {
                        e.Graphics.DrawString(rowIndex.ToString(), e.CellStyle.Font,
                            Brushes.Red, e.CellBounds, centerFormat1);
                    }
                    else
                    {
                        e.Graphics.DrawString(rowIndex.ToString(), e.CellStyle.Font,
                            Brushes.Black, e.CellBounds, centerFormat1);
                    }
                }
                else
                {
                    e.Graphics.DrawString(rowIndex.ToString(), e.CellStyle.Font,
                        Brushes.Black, e.CellBounds, centerFormat1);
                }
                if (Rows[e.RowIndex].ErrorText != "")
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.ErrorIcon);
                }
                centerFormat1.Dispose();
                e.Handled = true;
            }
            base.OnCellPainting(e);
        }
        /// <summary>
        /// 列属性
        /// </summary>
        public class exColPropertyClass
        {
            /// <summary>
            /// Per-column input rules; a new entry describes a text column limited to 10
            /// characters. ColMaxLength sets the editor's MaxLength and also fails longer text in
            /// ConverCellValue.
            /// </summary>
            public exColPropertyClass()
            {
                ColMaxLength = 10;
                ColumnInputType = GridColumnInputType.TextColumm;
            }
            /// <summary>
            /// 列中允许的最大字符数
            /// </summary>
            private int _ColMaxLength;
            /// <summary>
            /// 单元格输入方式
            /// </summary>
            public GridColumnInputType ColumnInputType;

            /// <summary>
            /// Maps stored short keys to display text; used by ConverCellValue for combo columns
            /// and by FilterForm to offer a fixed value list.
            /// </summary>
            private Dictionary<short, string> _DisplayValues;

            /// <summary>
            /// 列字符最大长度可自动设置
            /// </summary>
            public int ColMaxLength
            {
                get
                {
                    return _ColMaxLength;
                }

                set
                {
                    // Negative values are stored as 0.
                    _ColMaxLength = value < 0 ? 0 : value;
                }
            }

            /// <summary>
            /// 列显示值
            /// </summary>
            public Dictionary<short, string> DisplayValues
            {
                get
                {
                    return _DisplayValues;
                }

                set
                {
                    _DisplayValues = value;
                }
            }
        }
        /// <summary>
        /// 编号与名称
        /// </summary>
        public class CodesValues
        {
            /// <summary>
            /// Pairs an int code with a display string.
            /// </summary>
            private int _code;
            private string _value;

            public int Code
            {
                get { return _code; }
                set { _code = value; }
            }

            public string Value
            {
                get { return _value; }
                set { _value = value; }
            }
            public CodesValues(int theCode, string theValue)
            {
                _code = theCode;
                _value = theValue;
            }
        }
        #region 定义委托，Card Combox，编号名称选择后发生事件
        /// <summary>
        /// Card Combox，编号名称选择后发生事件委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Col"></param>
        /// <param name="Row"></param>
        public delegate void exComboxSelect(object sender, int Col, int Row);
        #endregion
        #region 编辑
        /// <summary>
        /// Bundles one grid's editing state: the column rules, the undo stack, the first-error flag
        /// for validation and the value compared in OnCellValidating.
        /// </summary>
        public class gridEdit
        {
            /// <summary>
            /// 撤销功能类
            /// </summary>
            public gridUndo Undo
            {
                get
                {
                    return this._Undo;
                }
            }
            /// <summary>
            /// 列属性
            /// </summary>
            public List<exColPropertyClass> ExColPros
            {
                get
                {
                    return this._exColPros;
                }
            }
            public bool ErrYn
            {
                get
                {
                    return _ErrYn;
                }

                set
                {
                    _ErrYn = value;
                }
            }

            /// <summary>
            /// Replaces the rule list with a new empty one; the grid's ExColPros then returns the
            /// new list.
            /// </summary>
            public void initColPros()
            {
                _exColPros = new List<exColPropertyClass>();

            }
            ~gridEdit()
            {
                _exColPros = null;
            }
            gridUndo _Undo = new gridUndo();
            List<exColPropertyClass> _exColPros = new List<exColPropertyClass>();
            public object originalCellValue;
            bool _ErrYn;
        }
        #endregion
        #region 撤销功能
        /// <summary>
        /// 撤销功能类
        /// </summary>
        public class gridUndo
        {
            /// <summary>
            /// Steps are kept in push order; the last element is the next one undone.
            /// </summary>
            List<undoClass> undoList = new List<undoClass>();
            /// <summary>
            /// 撤销次数存放数量
            /// </summary>
            const int undoMax = 1000;
            /// <summary>
            /// 添加撤销记录
            /// </summary>
            /// <param name="col"></param>
            /// <param name="row"></param>
            /// <param name="originalValue"></param>
            public void AddUndo(int col, int row, object originalValue)
            {
                BeforeAdd();
                this.undoList.Add(new undoClass(col, row, originalValue));
            }
            /// <summary>
            /// 添加撤销记录
            /// </summary>
            /// <param name="cells"></param>
            public void AddUndo(DataGridViewSelectedCellCollection cells)
            {
                BeforeAdd();
                this.undoList.Add(new undoClass(cells));
            }
            public void AddUndo(List<DataGridViewCell> cells)
            {
                BeforeAdd();
                this.undoList.Add(new undoClass(cells));
            }
            /// <summary>
            /// 记录已满时移除最早的记录
            /// </summary>
            private void BeforeAdd()
            {
                // At 1000 steps the oldest is dropped before the new one is added, so the stack
                // never holds more than 1000.
                if (undoList.Count == undoMax)
                {
                    undoList.RemoveAt(0);
                }
            }
            public void Clear()
            {
                undoList.Clear();
            }
            public int count
            {
                get
                {
                    return undoList.Count;
                }
            }

            /// <summary>
            /// Restores every cell of the latest step, skipping read-only cells outside combo
            /// columns and swallowing errors from indexes that no longer exist, then drops the
            /// step. The writes set Value directly and raise no CellValidating, so undoing pushes
            /// no new step.
            /// </summary>
            public void Undo(exGrid grid1)
            {
                if (count > 0)
                {
                    undoClass UndoLst1 = undoList[count - 1];
                    foreach (undoStruct stru1 in UndoLst1.UndoList)
                    {
                        try
                        {
                            DataGridViewCell cell1 = grid1[stru1.ColIndex, stru1.RowIndex];
                            if (grid1.ExColPros[stru1.ColIndex].ColumnInputType != GridColumnInputType.comboCol && cell1.ReadOnly)
                            {
                                continue;
                            }
                            cell1.Value = stru1.CellValue;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    undoList.RemoveAt(count - 1);
                }
            }

            #region 结构
            /// <summary>
            /// Column index, row index and value of one cell at the time it was recorded.
            /// </summary>
            public struct undoStruct
            {
                private int _colIndex;
                private int _rowIndex;
                private object _cellValue;
                public int ColIndex
                {
                    get
                    {
                        return _colIndex;
                    }

                    set
                    {
                        _colIndex = value;
                    }
                }

                public int RowIndex
                {
                    get
                    {
                        return _rowIndex;
                    }

                    set
                    {
                        _rowIndex = value;
                    }
                }

                public object CellValue
                {
                    get
                    {
                        return _cellValue;
                    }

                    set
                    {
                        _cellValue = value;
                    }
                }

                public undoStruct(int col, int row, object value)
                {
                    _colIndex = col;
                    _rowIndex = row;
                    _cellValue = value;
                }
            }
            #endregion
            #region 类
            /// <summary>
            /// One undo step; each constructor records ColumnIndex, RowIndex and Value of its cells
            /// at the time of the call.
            /// </summary>
            class undoClass
            {
                private List<undoStruct> undoLst = new List<undoStruct>();
                public List<undoStruct> UndoList
                {
                    get
                    {
                        return undoLst;
                    }
                }

                public undoClass(List<DataGridViewCell> cells)
                {
                    foreach (DataGridViewCell c1 in cells)
                    {
                        undoLst.Add(new undoStruct(c1.ColumnIndex,
                            c1.RowIndex, c1.Value));
                    }
                }
                public undoClass(DataGridViewSelectedCellCollection cells)
                {
                    foreach (DataGridViewCell c1 in cells)
                    {
                        undoLst.Add(new undoStruct(c1.ColumnIndex,
                            c1.RowIndex, c1.Value));
                    }
                }

                public undoClass(int col, int row, object originalValue)
                {
                    undoLst.Add(new undoStruct(col, row, originalValue));
                }
            }
            #endregion
        }
        #endregion
        #region 列筛选窗口
        /// <summary>
        /// 表格筛选窗口
        /// </summary>
        class FilterForm : Form
        {
            /// <summary>
            /// 是否确定
            /// </summary>
            public bool OkYn;
            /// <summary>
            /// The grid whose MouseAtCol column is filtered; read throughout the form and written
            /// back by the OK button.
            /// </summary>
            exGrid FilterGrid = null;
            /// <summary>
            /// These operator strings go into the RowFilter text as they are, e.g. "Age is null",
            /// so the value is cleared for them.
            /// </summary>
            const string IsNullLogics = "is null";
            const string NotIsNullLogics = "not is null";
            #region 窗口设计部分
            private Button OK_button;
            private Button Cancel_button;
            private List<ListCombo> LogicsA;
            private List<ListCombo> LogicsB;
            private GroupBox groupBox1;
            private ComboBox comboBoxA;
            private ComboBox comboBox_LogicA;
            private RadioButton radioButtonOr;
            private RadioButton radioButtonAnd;
            private ComboBox comboBoxB;
            private ComboBox comboBox_LogicB;
            /// <summary>
            /// Layout of two rows of operator list and value box, with And and Or radio buttons
            /// between them; And starts checked. Cancel is the form's CancelButton, so Esc closes
            /// without setting OkYn.
            /// </summary>
            private void InitializeComponent()
            {
                this.OK_button = new System.Windows.Forms.Button();
                this.Cancel_button = new System.Windows.Forms.Button();
                this.groupBox1 = new System.Windows.Forms.GroupBox();
                this.radioButtonOr = new System.Windows.Forms.RadioButton();
                this.radioButtonAnd = new System.Windows.Forms.RadioButton();
                this.comboBoxB = new System.Windows.Forms.ComboBox();
                this.comboBox_LogicB = new System.Windows.Forms.ComboBox();
                this.comboBoxA = new System.Windows.Forms.ComboBox();
                this.comboBox_LogicA = new System.Windows.Forms.ComboBox();
                this.groupBox1.SuspendLayout();
                this.SuspendLayout();
                // 
                // OK_button
                // 
                this.OK_button.Location = new System.Drawing.Point(170, 183);
                this.OK_button.Name = "OK_button";
                this.OK_button.Size = new System.Drawing.Size(85, 28);
                this.OK_button.TabIndex = 12;
                this.OK_button.Text = "确定(&O)";
                this.OK_button.UseVisualStyleBackColor = true;
                this.OK_button.Click += new System.EventHandler(this.OK_button_Click);
                // 
                // Cancel_button
                // 
                this.Cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Cancel_button.Location = new System.Drawing.Point(303, 183);
                this.Cancel_button.Name = "Cancel_button";
                this.Cancel_button.Size = new System.Drawing.Size(85, 28);
                this.Cancel_button.TabIndex = 13;
                this.Cancel_button.Text = "取消(&C)";
                this.Cancel_button.UseVisualStyleBackColor = true;
                this.Cancel_button.Click += new System.EventHandler(this.Cancel_button_Click);
                // 
                // groupBox1
                // 
                this.groupBox1.Controls.Add(this.radioButtonOr);
                this.groupBox1.Controls.Add(this.radioButtonAnd);
                this.groupBox1.Controls.Add(this.comboBoxB);
                this.groupBox1.Controls.Add(this.comboBox_LogicB);
                this.groupBox1.Controls.Add(this.comboBoxA);
                this.groupBox1.Controls.Add(this.comboBox_LogicA);
                this.groupBox1.Location = new System.Drawing.Point(3, 21);
                this.groupBox1.Name = "groupBox1";
                this.groupBox1.Size = new System.Drawing.Size(414, 144);
                this.groupBox1.TabIndex = 14;
                this.groupBox1.TabStop = false;
                this.groupBox1.Text = "筛选设置";
                // 
                // radioButton_Or
                // 
                this.radioButtonOr.AutoSize = true;
                this.radioButtonOr.Location = new System.Drawing.Point(77, 66);
                this.radioButtonOr.Name = "radioButtonOr";
                this.radioButtonOr.Size = new System.Drawing.Size(35, 16);
                this.radioButtonOr.TabIndex = 5;
                this.radioButtonOr.Text = "或";
                this.radioButtonOr.UseVisualStyleBackColor = true;
                // 
                // radioButton_And
                // 
                this.radioButtonAnd.AutoSize = true;
                this.radioButtonAnd.Checked = true;
                this.radioButtonAnd.Location = new System.Drawing.Point(19, 66);
                this.radioButtonAnd.Name = "radioButtonAnd";
                this.radioButtonAnd.Size = new System.Drawing.Size(35, 16);
                this.radioButtonAnd.TabIndex = 4;
                this.radioButtonAnd.TabStop = true;
                this.radioButtonAnd.Text = "与";
                this.radioButtonAnd.UseVisualStyleBackColor = true;
                // 
                // comboBox_B
                // 
                this.comboBoxB.Font = new System.Drawing.Font("宋体", 10F);
                this.comboBoxB.FormattingEnabled = true;
                this.comboBoxB.Location = new System.Drawing.Point(158, 104);
                this.comboBoxB.Name = "comboBoxB";
                this.comboBoxB.Size = new System.Drawing.Size(242, 21);
                this.comboBoxB.TabIndex = 3;
                this.comboBoxB.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
                this.comboBoxB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
                // 
                // comboBox_LogicB
                // 
                this.comboBox_LogicB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.comboBox_LogicB.Font = new System.Drawing.Font("宋体", 10F);
                this.comboBox_LogicB.FormattingEnabled = true;
                this.comboBox_LogicB.Location = new System.Drawing.Point(6, 104);
                this.comboBox_LogicB.Name = "comboBox_LogicB";
                this.comboBox_LogicB.Size = new System.Drawing.Size(146, 21);
                this.comboBox_LogicB.TabIndex = 2;
                // 
                // comboBox_A
                // 
                this.comboBoxA.Font = new System.Drawing.Font("宋体", 10F);
                this.comboBoxA.FormattingEnabled = true;
                this.comboBoxA.Location = new System.Drawing.Point(158, 31);
                this.comboBoxA.Name = "comboBoxA";
                this.comboBoxA.Size = new System.Drawing.Size(242, 21);
                this.comboBoxA.TabIndex = 1;
                this.comboBoxA.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
                this.comboBoxA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
                // 
                // comboBox_LogicA
                // 
                this.comboBox_LogicA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.comboBox_LogicA.Font = new System.Drawing.Font("宋体", 10F);
                this.comboBox_LogicA.FormattingEnabled = true;
                this.comboBox_LogicA.Location = new System.Drawing.Point(6, 31);
                this.comboBox_LogicA.Name = "comboBox_LogicA";
                this.comboBox_LogicA.Size = new System.Drawing.Size(146, 21);
                this.comboBox_LogicA.TabIndex = 0;
                // 
                // FilterForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.CancelButton = this.Cancel_button;
                this.ClientSize = new System.Drawing.Size(423, 215);
                this.Controls.Add(this.groupBox1);
                this.Controls.Add(this.Cancel_button);
                this.Controls.Add(this.OK_button);
                this.Name = "FilterForm";
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.Text = "筛选";
                this.Load += new System.EventHandler(this.FilterForm_Load);
                this.groupBox1.ResumeLayout(false);
                this.groupBox1.PerformLayout();
                this.ResumeLayout(false);
            }

            #endregion
            /// <summary>
            /// Each value box has its own binding source, so a selection in one does not move the
            /// other's position.
            /// </summary>
            BindingSource ValueListSourceA = new BindingSource();
            BindingSource ValueListSourceB = new BindingSource();
            public FilterForm(exGrid grid1)
            {
                InitializeComponent();
                FilterGrid = grid1;
            }
            private void FilterForm_Load(object sender, EventArgs e)
            {
                init();
            }
            private void init()
            {
                // The second operator starts with no selection, which makes the second condition
                // optional.
                SetLogicList();
                //自动选择比较符
                comboBox_LogicA.DataSource = LogicsA;
                comboBox_LogicA.DisplayMember = "Value";
                comboBox_LogicA.ValueMember = "Code";
                comboBox_LogicB.DataSource = LogicsB;
                comboBox_LogicB.DisplayMember = "Value";
                comboBox_LogicB.ValueMember = "Code";
                //不自动选择比较符
                comboBox_LogicB.SelectedIndex = -1;

                SetCombox();
                ShowOldFilter();

            }
            private void SetLogicList()
            {
                LogicsA = new List<ListCombo>();
                LogicsA.Add(new ListCombo("=", "等于"));
                LogicsA.Add(new ListCombo("<>", "不等于"));
                LogicsA.Add(new ListCombo(">", "大于"));
                LogicsA.Add(new ListCombo(">=", "大于或等于"));
                LogicsA.Add(new ListCombo("<", "小于"));
                LogicsA.Add(new ListCombo("<=", "小于或等于"));
                // Like operators are offered only when the column's ValueType is String, which is
                // why ExDataView's setter fills ValueType from the table; a column whose ValueType
                // is null throws here.
                if (FilterGrid.Columns[FilterGrid.MouseAtCol].ValueType.Name == "String")
                {
                    // The opening quote, and % for contains, is part of the operator; GetValue
                    // adds the closing %', so "like '" with "ab%'" means starts-with and "like '%"
                    // with "ab%'" means contains.
                    LogicsA.Add(new ListCombo(@"like '", "起始于"));
                    LogicsA.Add(new ListCombo(@"not like '", "并非起始于"));
                    LogicsA.Add(new ListCombo(@"like '%", "包含"));
                    LogicsA.Add(new ListCombo(@"not like '%", "不包含"));
                }
                LogicsA.Add(new ListCombo(IsNullLogics, "空值"));
                LogicsA.Add(new ListCombo(NotIsNullLogics, "非空值"));
                // A copy of the list gives the second operator box its own item list.
                LogicsB = new List<ListCombo>(LogicsA);
            }
            /// <summary>
            /// 获得上次显示筛选信息
            /// </summary>
            private void ShowOldFilter()
            {
                // Restores the dialog from the column's saved slot, so reopening the filter shows
                // the previous condition.
                GridFilterSql hisFilter = FilterGrid.exColFilters[FilterGrid.MouseAtCol];
                if (hisFilter != null)
                {
                    GetOldCombox(LogicsA, comboBox_LogicA, comboBoxA, hisFilter.LogicA, hisFilter.ValueA);
                    //只有一个条件只需设置其中一组，与LogicsB对象ValueListSourceB是同一个。
                    if (hisFilter.LogicB != null)
                    {
                        GetOldCombox(LogicsB, comboBox_LogicB, comboBoxB, hisFilter.LogicB, hisFilter.ValueB);
                        if (hisFilter.AndOr == "and")
                        {
                            radioButtonAnd.Checked = true;
                        }
                        else
                        {
                            radioButtonOr.Checked = true;
                        }
                    }
                }
            }
            /// <summary>
            /// 获取当前保存的值
            /// </summary>
            /// <param name="Logics"></param>
            /// <param name="combox_Logic"></param>
            /// <param name="combox_Value"></param>
            /// <param name="logicV"></param>
            /// <param name="Value"></param>
            private void GetOldCombox(List<ListCombo> Logics, ComboBox combox_Logic, ComboBox combox_Value, string logicV, string Value)
            {
                // In a list box the saved value is key text, turned back into an int, or into a
                // bool for bool columns; a free-text box gets it through GetOldValue. An empty
                // saved value, as for the null operators, leaves the value box blank.
                if (Value != null && Value != "")
                {
                    if (combox_Value.DropDownStyle == ComboBoxStyle.DropDownList)
                    {
                        if (FilterGrid.ExColPros[FilterGrid.MouseAtCol].ColumnInputType != GridColumnInputType.BoolCol)
                        {
                            int c = Convert.ToInt32(Value);
                            combox_Value.SelectedValue = c;
                        }
                        else
                        {
                            bool b = Convert.ToBoolean(Value);
                            combox_Value.SelectedValue = b;
                        }
                    }
                    else
                    {
                        combox_Value.Text = GetOldValue(Value);
                    }

                }
                combox_Logic.SelectedValue = logicV;
            }
            private string GetOldValue(string value)
            {
                // Saved values include quotes, date delimiters and the trailing like wildcard.
                // Stripping them turns "'abc'", "abc%'" and "#2024-01-05 00:00:00#" back into
                // "abc" and "2024-01-05 00:00:00" for the text box.
                string Result = value.Replace("'", "");
                if (FilterGrid.ExColPros[FilterGrid.MouseAtCol].ColumnInputType == GridColumnInputType.DateColumn)
                {
                    Result = Result.Trim('#');
                }
                if (Result.EndsWith(@"%"))
                {
                    Result = Result.Remove(Result.Length - 1);
                }
                return Result;
            }
            /// <summary>
            /// 设置选择框
            /// </summary>
            private void SetCombox()
            {
                // Both value boxes use the column's DisplayValues when it has any; bool columns
                // are then given a fixed true/false list instead.
                SetComboxList(comboBoxA, ValueListSourceA);
                SetComboxList(comboBoxB, ValueListSourceB);
                int col = FilterGrid.MouseAtCol;
                if (FilterGrid.ExColPros[col].ColumnInputType == GridColumnInputType.BoolCol)
                {
                    FillBoolCombox(comboBoxA);
                    FillBoolCombox(comboBoxB);
                }
            }
            /// <summary>
            /// 下拉框
            /// </summary>
            /// <param name="combo1"></param>
            private void FillBoolCombox(ComboBox combo1)
            {
                // Keys true and false are what the filter compares, so GetValue returns the text
                // True or False.
                combo1.DropDownStyle = ComboBoxStyle.DropDownList;
                Dictionary<bool, string> values = new Dictionary<bool, string>();
                values.Add(true, "是");
                values.Add(false, "否");
                BindingSource source1 = new BindingSource();
                source1.DataSource = values;
                combo1.DataSource = source1;
                combo1.ValueMember = "Key";
                combo1.DisplayMember = "Value";
                combo1.SelectedIndex = -1;
            }
            private void SetComboxList(ComboBox combo1, BindingSource ValueListSource)
            {
                int col = FilterGrid.MouseAtCol;
                // A column with DisplayValues gets a list-only box bound to the keys, so the
                // filter compares stored keys; otherwise the box accepts free text.
                if (FilterGrid.ExColPros[col].DisplayValues != null)
                {
                    combo1.DropDownStyle = ComboBoxStyle.DropDownList;
                    ValueListSource.DataSource = FilterGrid.ExColPros[col].DisplayValues;
                    combo1.DataSource = ValueListSource;
                    combo1.ValueMember = "Key";
                    combo1.DisplayMember = "Value";
                    combo1.SelectedIndex = -1;
                }
                else
                {
                    combo1.DataSource = null;
                    combo1.DropDownStyle = ComboBoxStyle.DropDown;
                }
            }
            private GridFilterSql GetFilterSql()
            {
                DataGridViewColumn col1 = FilterGrid.Columns[FilterGrid.MouseAtCol];
                GridFilterSql filterClass = new GridFilterSql();
                // An empty value turns the operator into is null, and both null operators clear
                // the value, so "equals" with a blank box filters for empty cells.
                if (comboBox_LogicA.SelectedIndex > -1)
                {
                    filterClass.ColName = col1.Name;
                    filterClass.LogicA = comboBox_LogicA.SelectedValue.ToString();
                    filterClass.ValueA = GetValue(col1, filterClass.LogicA, comboBoxA);
                    if (string.IsNullOrEmpty(filterClass.ValueA))
                    {
                        filterClass.LogicA = IsNullLogics;
                    }
                    if (filterClass.LogicA == IsNullLogics || filterClass.LogicA == NotIsNullLogics)
                    {
                        filterClass.ValueA = "";
                    }
                }
                // The second condition counts only when an operator is chosen; AndOr otherwise
                // stays null, which GetGridFilter reads as a single condition.
                if (comboBox_LogicB.SelectedIndex > -1)
                {
                    if (radioButtonAnd.Checked)
                    {
                        filterClass.AndOr = "and";
                    }
                    else
                    {
                        filterClass.AndOr = "or";
                    }
                    filterClass.LogicB = comboBox_LogicB.SelectedValue.ToString();
                    filterClass.ValueB = GetValue(col1, filterClass.LogicB, comboBoxB);

                    if (string.IsNullOrEmpty(filterClass.ValueB))
                    {
                        filterClass.LogicB = IsNullLogics;
                    }

                    if (filterClass.LogicB == IsNullLogics || filterClass.LogicB == NotIsNullLogics)
                    {
                        filterClass.ValueB = "";
                    }
                }
                return filterClass;
            }
            /// <summary>
            /// 获取筛选值
            /// </summary>
            /// <param name="col"></param>
            /// <param name="LogicStr"></param>
            /// <param name="combo1"></param>
            /// <returns></returns>
            private string GetValue(DataGridViewColumn col, string LogicStr, ComboBox combo1)
            {
                string Result = "";
                // Free text loses its single quotes and is then shaped by type: text gets quotes
                // or the like suffix, numbers fall back to 0 when unparsable, dates become #...#
                // literals or null. A list box returns the selected key as text, or 0 when nothing
                // is chosen.
                if (comboBoxA.DropDownStyle != ComboBoxStyle.DropDownList)
                {
                    Result = combo1.Text.Replace("'", "");
                    GridColumnInputType type1 = FilterGrid.ExColPros[FilterGrid.MouseAtCol].ColumnInputType;
                    switch (type1)
                    {
                        case GridColumnInputType.TextColumm:
                            // "ab" with a like operator becomes "ab%'", with any other operator
                            // "'ab'".
                            if (LogicStr.Contains("like"))
                            {
                                Result = Result + "%'";
                            }
                            else
                            {
                                Result = "'" + Result + "'";
                            }
                            break;
                        case GridColumnInputType.intCol:
                        case GridColumnInputType.Single:
                        case GridColumnInputType.Double:
                        case GridColumnInputType.Decimal:
                            decimal d = 0;
                            if (decimal.TryParse(Result,out d)==false)
                            {
                                Result = "0";
                            }
                            break;
                        case GridColumnInputType.DateColumn:
                            // A date goes into the filter between # delimiters, written year first so
                            // that the view reads it whatever the culture.
                            DateTime mDate;
                            if (DateTime.TryParse(Result, out mDate) == false)
                            {
                                // An unparsable date gives null, which GetFilterSql turns into is
                                // null.
                                Result = null;
                            }
                            else
                            {
                                Result = "#" + mDate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "#";
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    if (combo1.SelectedIndex > -1)
                    {
                        Result = combo1.SelectedValue.ToString();
                    }
                    else
                    {
                        Result = "0";
                    }
                }
                return Result;
            }
            #region 确定按钮
            private void Cancel_button_Click(object sender, EventArgs e)
            {
                Close();
            }
            private void OK_button_Click(object sender, EventArgs e)
            {
                // Saves the slot before closing; exFilter reads OkYn once ShowDialog returns.
                FilterGrid.exColFilters[FilterGrid.MouseAtCol] = GetFilterSql();
                OkYn = true;
                Close();
            }
            #endregion

            private void comboBox_KeyPress(object sender, KeyPressEventArgs e)
            {
                //ENTER
                if (e.KeyChar == 13)
                {
                    OK_button_Click(null, null);
                }
            }
        }
        /// <summary>
        /// Code is the operator string stored in the filter; Value is the label shown in the
        /// operator lists.
        /// </summary>
        public class ListCombo
        {
            private string _code;
            private string _value;

            public string Code
            {
                get { return _code; }
                set { _code = value; }
            }

            public string Value
            {
                get { return _value; }
                set { _value = value; }
            }
            public ListCombo(string theCode, string theValue)
            {
                _code = theCode;
                _value = theValue;
            }
        }

        #endregion
        #region 查找窗口
        /// <summary>
        /// 表格查找窗口
        /// </summary>
        class GridFindForm : Form
        {
            exGrid grid1;
            private Dictionary<string, string> _exFindColValues;
            private GroupBox groupBox1;
            private Label label1;
            private CheckBox checkBox_Exact;
            private Label label2;
             private Button FindButton;
            private Button EscButton;
            private ComboBox comboBox_SelectCol;
            private ComboBox comboBox_Find;
            BindingSource bs = new BindingSource();

            /// <param name="theGrid">查找的exgrid表格</param>
            /// <param name="FindColValues">查找的列及列名的字典</param>
            /// <param name="DefColName">默认查找的列</param>
            public GridFindForm(exGrid theGrid, Dictionary<string, string> FindColValues, string DefColName)
            {
                // The column list is bound once here, so a reused window keeps the dictionary it
                // was built with.
                InitializeComponent();
                grid1 = theGrid;
                _exFindColValues = FindColValues;
                FillColName(DefColName);
            }
            /// <summary>
            /// 查找列下拉绑定
            /// </summary>
            /// <param name="DefCol"></param>
            private void FillColName(string DefCol)
            {
                // The dictionary's key/value pairs fill the list, showing header text and
                // returning keys; the default column is selected by its position among the keys,
                // which enumerate in the same order as the pairs.
                bs.DataSource = this._exFindColValues;
                comboBox_SelectCol.Items.Clear();
                comboBox_SelectCol.DataSource = bs;
                comboBox_SelectCol.DisplayMember = "Value";
                comboBox_SelectCol.ValueMember = "Key";
                if (DefCol != "")
                {
                    BindingSource colsource1 = new BindingSource();
                    colsource1.DataSource = this._exFindColValues.Keys;
                    comboBox_SelectCol.SelectedIndex = colsource1.IndexOf(DefCol);
                }
            }
            private void StartSet()
            {
            }
            private void StartFind()
            {
                if (comboBox_SelectCol.Items.Count == 0)
                {
                    return;
                }
                if (comboBox_SelectCol.SelectedIndex == -1)
                {
                    comboBox_SelectCol.SelectedIndex = 0;
                }
                // Searching starts on the row below the current cell; CurrentCellAddress.Y is -1
                // with no current cell, so it then starts at row 0.
                int rowIndex = grid1.CurrentCellAddress.Y + 1;
                // grid1[ColName, i] looks the column up by its Name, so the keys of the column
                // list must equal column Names.
                string ColName = comboBox_SelectCol.SelectedValue.ToString();
                string findStr = comboBox_Find.Text;
                Find(rowIndex, grid1.RowCount, ColName, findStr);

                SaveFindHistory();
            }
            /// <summary>
            /// 当下拉框记录少于10时自动保存记录，大于10时保存前9，删除第一个
            /// </summary>
            private void SaveFindHistory()
            {
                // A new non-empty search goes to the top of the list; when more than nine entries
                // exist the tenth is removed first, keeping at most ten.
                string findStr = comboBox_Find.Text;
                if (findStr != "" && !comboBox_Find.Items.Contains(findStr))
                {
                    if (comboBox_Find.Items.Count > 9)
                    {
                        comboBox_Find.Items.RemoveAt(9);
                    }
                    comboBox_Find.Items.Insert(0, findStr);
                }
            }
            /// <summary>
            /// 在表格rowIndex到maxRowIndex范围内查找字符串，查找从rowIndex, ColumnIndex单元格开始进行
            /// </summary>
            /// <param name="rowIndex">起始行</param>
            /// <param name="maxRowIndex">终止行</param>
            /// <param name="ColName">查找列</param>
            /// <param name="findStr">查找的字符串</param>
            private void Find(int rowIndex, int maxRowIndex, string ColName, string findStr)
            {
                // Compares each cell's FormattedValue exactly or as a case-sensitive substring,
                // and the first hit becomes the current cell. With no hit it searches rows 0 to
                // rowIndex-1 once more: from current row 4 of 10 it checks rows 5 to 9, then 0 to
                // 4, and reports not found only when that second pass also fails.
                if (findStr != "")
                {
                    bool findOk = false;
                    bool exact = checkBox_Exact.Checked;
                    for (int i = rowIndex; i < maxRowIndex; i++)
                    {
                        DataGridViewCell cell = grid1[ColName, i];
                        string cellvalue = cell.FormattedValue.ToString();
                        if (exact)
                        {
                            if (cellvalue == findStr)
                            {
                                grid1.CurrentCell = cell;
                                findOk = true;
                                break;
                            }
                        }
                        else
                        {
                            if (cellvalue.IndexOf(findStr) > -1)
                            {
                                grid1.CurrentCell = cell;
                                findOk = true;
                                break;
                            }
                        }
                    }
                    if (findOk == false)
                    {
                        if (rowIndex > 0)
                        {
                            Find(0, rowIndex, ColName, findStr);
                            rowIndex = 0;
                        }
                        else
                        {
                            MessageBox.Show("未找到!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }

            #region 窗口设计部分
            private void FindForm_Load(object sender, EventArgs e)
            {
                StartSet();
            }
            private void FindForm_Shown(object sender, EventArgs e)
            {
                // Focus goes to the search box on every showing, since the window is reused.
                comboBox_Find.Focus();
            }
            private void EscButton_Click(object sender, EventArgs e)
            {
                // Closing a modal form only hides it, which lets exFind show this window again
                // with its state.
                this.Close();
            }
            private void FindButton_Click(object sender, EventArgs e)
            {
                StartFind();
            }
            private void comboBox_Find_KeyPress(object sender, KeyPressEventArgs e)
            {
                if (e.KeyChar == 13)
                {
                    StartFind();
                }
            }
            private void InitializeComponent()
            {
                this.groupBox1 = new System.Windows.Forms.GroupBox();
                this.checkBox_Exact = new System.Windows.Forms.CheckBox();
                this.label2 = new System.Windows.Forms.Label();
                this.label1 = new System.Windows.Forms.Label();
                this.FindButton = new System.Windows.Forms.Button();
                this.EscButton = new System.Windows.Forms.Button();
                this.comboBox_Find = new System.Windows.Forms.ComboBox();
                this.comboBox_SelectCol = new System.Windows.Forms.ComboBox();
                this.groupBox1.SuspendLayout();
                this.CancelButton = this.EscButton;
                this.SuspendLayout();
                // 
                // groupBox1
                // 
                this.groupBox1.Controls.Add(this.comboBox_SelectCol);
                this.groupBox1.Controls.Add(this.comboBox_Find);
                this.groupBox1.Controls.Add(this.checkBox_Exact);
                this.groupBox1.Controls.Add(this.label2);
                this.groupBox1.Controls.Add(this.label1);
                this.groupBox1.Location = new System.Drawing.Point(8, 12);
                this.groupBox1.Name = "groupBox1";
                this.groupBox1.Size = new System.Drawing.Size(293, 104);
                this.groupBox1.TabIndex = 0;
                this.groupBox1.TabStop = false;
                // 
                // checkBox_Exact
                // 
                this.checkBox_Exact.AutoSize = true;
                this.checkBox_Exact.Location = new System.Drawing.Point(215, 63);
                this.checkBox_Exact.Name = "checkBox_Exact";
                this.checkBox_Exact.Size = new System.Drawing.Size(72, 16);
                this.checkBox_Exact.TabIndex = 3;
                this.checkBox_Exact.Text = "精确查找";
                this.checkBox_Exact.UseVisualStyleBackColor = true;
                // 
                // label2
                // 
                this.label2.AutoSize = true;
                this.label2.Location = new System.Drawing.Point(9, 64);
                this.label2.Name = "label2";
                this.label2.Size = new System.Drawing.Size(53, 12);
                this.label2.TabIndex = 6;
                this.label2.Text = "查找范围";
                // 
                // label1
                // 
                this.label1.AutoSize = true;
                this.label1.Location = new System.Drawing.Point(9, 25);
                this.label1.Name = "label1";
                this.label1.Size = new System.Drawing.Size(53, 12);
                this.label1.TabIndex = 7;
                this.label1.Text = "查找内容";
                // 
                // FindButton
                // 
                this.FindButton.Location = new System.Drawing.Point(57, 126);
                this.FindButton.Name = "FindButton";
                this.FindButton.Size = new System.Drawing.Size(67, 20);
                this.FindButton.TabIndex = 4;
                this.FindButton.Text = "查找(&F)";
                this.FindButton.UseVisualStyleBackColor = true;
                this.FindButton.Click += new System.EventHandler(this.FindButton_Click);
                // 
                // EscButton
                // 
                this.EscButton.Location = new System.Drawing.Point(196, 126);
                this.EscButton.Name = "EscButton";
                this.EscButton.Size = new System.Drawing.Size(67, 20);
                this.EscButton.TabIndex = 5;
                this.EscButton.Text = "取消(&C)";
                this.EscButton.UseVisualStyleBackColor = true;
                this.EscButton.Click += new System.EventHandler(this.EscButton_Click);
                // 
                // comboBox_Find
                // 
                this.comboBox_Find.FormattingEnabled = true;
                this.comboBox_Find.Location = new System.Drawing.Point(69, 22);
                this.comboBox_Find.Name = "comboBox_Find";
                this.comboBox_Find.Size = new System.Drawing.Size(218, 20);
                this.comboBox_Find.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_Find_KeyPress);
                this.comboBox_Find.TabIndex = 1;
                // 
                // comboBox_SelectCol
                // 
                this.comboBox_SelectCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.comboBox_SelectCol.FormattingEnabled = true;
                this.comboBox_SelectCol.Location = new System.Drawing.Point(69, 59);
                this.comboBox_SelectCol.Name = "comboBox_SelectCol";
                this.comboBox_SelectCol.Size = new System.Drawing.Size(129, 20);
                this.comboBox_SelectCol.TabIndex = 2;
                // 
                // FindForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(313, 158);
                this.Controls.Add(this.EscButton);
                this.Controls.Add(this.FindButton);
                this.Controls.Add(this.groupBox1);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "FindForm";
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.Text = "查找";
                this.Load += new System.EventHandler(this.FindForm_Load);
                this.Shown += new System.EventHandler(this.FindForm_Shown);
                this.groupBox1.ResumeLayout(false);
                this.groupBox1.PerformLayout();
                this.ResumeLayout(false);
            }
            #endregion
        }
        #endregion
        #region  格式设置窗口
        /// <summary>
        /// Edits a CellStyleClass in a PropertyGrid, changing the caller's object in place. Closing
        /// without OK sets CellStyle to null and leaves OkYn false, which is how callers tell OK
        /// from cancel.
        /// </summary>
        class CellFormatForm : Form
        {
            public CellStyleClass CellStyle
            {
                get;
                set;
            }
            public bool OkYn = false;
            public CellFormatForm()
            {
                InitializeComponent();
            }
            #region 窗口设计部分
            private PropertyGrid propertyGrid1;
            private Button Ok_button;
            private Button Cancel_button;
            private void InitializeComponent()
            {
                this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
                this.Ok_button = new System.Windows.Forms.Button();
                this.Cancel_button = new System.Windows.Forms.Button();
                this.SuspendLayout();
                // 
                // propertyGrid1
                // 
                this.propertyGrid1.Location = new System.Drawing.Point(-1, 2);
                this.propertyGrid1.Name = "propertyGrid1";
                this.propertyGrid1.Size = new System.Drawing.Size(323, 252);
                this.propertyGrid1.TabIndex = 7;
                this.propertyGrid1.Font =new Font("宋体",12);
                // 
                // Ok_button
                // 
                this.Ok_button.Location = new System.Drawing.Point(33, 260);
                this.Ok_button.Name = "Ok_button";
                this.Ok_button.Size = new System.Drawing.Size(75, 23);
                this.Ok_button.TabIndex = 8;
                this.Ok_button.Text = "确定(&O)";
                this.Ok_button.UseVisualStyleBackColor = true;
                this.Ok_button.Click += new System.EventHandler(this.Ok_button_Click);
                // 
                // Cancel_button
                // 
                this.Cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Cancel_button.Location = new System.Drawing.Point(172, 260);
                this.Cancel_button.Name = "Cancel_button";
                this.Cancel_button.Size = new System.Drawing.Size(75, 23);
                this.Cancel_button.TabIndex = 9;
                this.Cancel_button.Text = "取消(&C)";
                this.Cancel_button.UseVisualStyleBackColor = true;
                this.Cancel_button.Click += new System.EventHandler(this.Cancel_button_Click);
                // 
                // CellFormatForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.MaximizeBox = false;
                this.CancelButton = this.Cancel_button;
                this.ClientSize = new System.Drawing.Size(325, 295);
                this.Controls.Add(this.Cancel_button);
                this.Controls.Add(this.Ok_button);
                this.Controls.Add(this.propertyGrid1);
                this.Name = "CellFormatForm";
                this.Text = "格式设置";
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.Load += new System.EventHandler(this.CellFormatForm_Load);
                this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CellFormatForm_FormClosed);
                this.ResumeLayout(false);
            }
            #endregion
            private void CellFormatForm_Load(object sender, EventArgs e)
            {
                // The property grid edits the caller's object directly, not a copy made here.
                propertyGrid1.SelectedObject = CellStyle;
            }
            private void CellFormatForm_FormClosed(object sender, FormClosedEventArgs e)
            {
                if (OkYn == false)
                {
                    this.CellStyle = null;
                }
            }
            private void Cancel_button_Click(object sender, EventArgs e)
            {
                Close();
            }
            private void Ok_button_Click(object sender, EventArgs e)
            {
                OkYn = true;
                Close();
            }
        }
        /// <summary>
        /// 格式属性类，用属性对话框实现
        /// </summary>
        public class CellStyleClass
        {
            /// <summary>
            /// Starts at 0 and changes only through the row height setter.
            /// </summary>
            int rowHeight;
            /// <summary>
            /// The Description and Category attributes give the help text and grouping shown in the
            /// PropertyGrid.
            /// </summary>
            [Description("单元格字体"), CategoryAttribute("字体.颜色")]
            public Font 字体 { get; set; }
            [DescriptionAttribute("单元格前景色"), CategoryAttribute("字体.颜色")]
            public Color 前景色 { get; set; }
            [DescriptionAttribute("单元格背景色"), CategoryAttribute("字体.颜色")]
            public Color 背景色 { get; set; }
            [DescriptionAttribute("单元格对齐方式"), CategoryAttribute("布局")]
            public DataGridViewContentAlignment 对齐方式 { get; set; }

            public int 默认行高
            {
                get
                {
                    return rowHeight;
                }

                set
                {
                    // Values outside 6 to 299 are ignored and the previous height kept, so 300
                    // leaves it unchanged.
                    if (value > 5 && value < 300)
                    {
                        rowHeight = value;
                    }
                }
            }
        }
        #endregion
    }
}
