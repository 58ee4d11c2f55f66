/*
 * UI tests for the main window's grid. Each test opens an AppDir with files listed and drives the
 * grid through keys, context menu items and modal forms. It then checks cell values, column state
 * or an exported sheet. Open and Select are shared setup. Dialog-driven steps register their
 * callbacks through Modal.Answer or Modal.Read before the key or menu that raises the form, and
 * assert on what the callback captured after that call returns.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace MelvaZo.Tests
{
    public class GridTests
    {
        /// <summary>
        /// Appends .txt to each name before adding, so Open("a", "b") lists a.txt and b.txt, one
        /// grid row each in the order given; the caller disposes the returned AppDir.
        /// </summary>
        private static AppDir Open(params string[] names)
        {
            AppDir app = new AppDir();
            app.AddFiles(names.Select(n => n + ".txt").ToArray());
            return app;
        }

        /// <summary>
        /// rows must hold at least one index, since rows[0] becomes the current cell; clearing
        /// first makes the given rows the only selected cells.
        /// </summary>
        private static void Select(exGrid grid, string column, params int[] rows)
        {
            grid.ClearSelection();
            grid.CurrentCell = grid[column, rows[0]];
            foreach (int r in rows)
            {
                grid[column, r].Selected = true;
            }
        }

        /// <summary>
        /// Walks one column through fill-down, Delete with undo, multi-line paste with undo, copy
        /// from the menu and counting up; each step starts from the values the previous one left,
        /// so after Ctrl+D rows 0 to 2 all hold n.
        /// </summary>
        [Fact]
        public void EditKeysCopyTheCellAboveDeleteUndoPasteAndCountUp()
        {
            using (AppDir app = Open("a", "b", "c"))
            {
                exGrid grid = app.Grid;
                grid.Focus();
                grid["NewFileName", 0].Value = "n";
                Select(grid, "NewFileName", 1, 2);
                // Ctrl+D with rows 1 and 2 selected copies row 0's value down, and the key must
                // not leave the cell in edit mode.
                Modal.Key(app.Main, "Control_L+d");
                Assert.False(grid.IsCurrentCellInEditMode);
                Assert.Equal(new[] { "n", "n", "n" }, app.Column("NewFileName"));

                Select(grid, "NewFileName", 2);
                Modal.Key(app.Main, "Delete");
                Assert.Equal("", app.Cell("NewFileName", 2));
                Modal.Key(app.Main, "Control_L+z");
                Assert.Equal("n", app.Cell("NewFileName", 2));

                // The text holds two lines, so a paste starting at row 1 fills rows 1 and 2 and
                // leaves row 0 as n.
                Clipboard.SetText("p1\r\np2\r\n");
                Select(grid, "NewFileName", 1);
                Modal.Key(app.Main, "Control_L+v");
                Assert.Equal(new[] { "n", "p1", "p2" }, app.Column("NewFileName"));
                // One undo reverts both pasted cells together, back to n, n, n.
                Modal.Key(app.Main, "Control_L+z");
                Assert.Equal(new[] { "n", "n", "n" }, app.Column("NewFileName"));

                Select(grid, "NewFileName", 0);
                // Menu is given the column index and row 0, the cell the context menu opens on.
                Modal.Menu(grid, grid.Columns["NewFileName"].Index, 0, "CopyToolStripMenuItem");
                Assert.Equal("n", Clipboard.GetText().Trim());

                // The numeric column is shown first; with 5 in row 0 and rows 0 to 2 selected,
                // counting up gives 5, 6, 7, each row one more than the row above.
                grid.Columns["Other_int"].Visible = true;
                grid["Other_int", 0].Value = 5;
                Select(grid, "Other_int", 0, 1, 2);
                Modal.Menu(grid, grid.Columns["Other_int"].Index, 1, "CellsIncrease");
                Assert.Equal(new[] { "5", "6", "7" }, app.Column("Other_int"));
            }
        }

        /// <summary>
        /// Escape during an edit must drop the typed value and leave the grid taking keys again,
        /// which the later Delete on row 1 shows by clearing n.
        /// </summary>
        [Fact]
        public void KeysReachTheGridAgainAfterEscCancelsAnEdit()
        {
            using (AppDir app = Open("a", "b"))
            {
                exGrid grid = app.Grid;
                grid.Focus();
                grid["NewFileName", 1].Value = "n";
                Select(grid, "NewFileName", 0);
                // F2 opens the editor on row 0, x is typed and Escape cancels, so row 0 stays
                // empty.
                Modal.Key(app.Main, "F2", "x", "Escape");
                Assert.Equal("", app.Cell("NewFileName", 0));
                Select(grid, "NewFileName", 1);
                Modal.Key(app.Main, "Delete");
                Assert.Equal("", app.Cell("NewFileName", 1));
            }
        }

        /// <summary>
        /// With names ab, cd and ab2 and the current cell on row 0, the first search for ab lands
        /// on row 2, the next wraps to row 0, and zz raises the not-found message.
        /// </summary>
        [Fact]
        public void FindGoesToTheNextMatchWrappingRound()
        {
            using (AppDir app = Open("ab", "cd", "ab2"))
            {
                exGrid grid = app.Grid;
                grid.Focus();
                grid.CurrentCell = grid["OldFileName", 0];
                string notFound = null;
                // The callback is given before Ctrl+F opens the find form, and it closes the form
                // itself so the key call can return.
                Modal.Answer(f =>
                {
                    ComboBox col = Modal.Get<ComboBox>(f, "comboBox_SelectCol");
                    col.SelectedValue = "OldFileName";
                    Modal.Get<ComboBox>(f, "comboBox_Find").Text = "ab";
                    Button find = Modal.Get<Button>(f, "FindButton");
                    find.PerformClick();
                    Assert.Equal(2, grid.CurrentCell.RowIndex);
                    find.PerformClick();
                    Assert.Equal(0, grid.CurrentCell.RowIndex);
                    Modal.Get<ComboBox>(f, "comboBox_Find").Text = "zz";
                    // Read is armed before the click and its result read after it, to get the text
                    // of the message box that the failed search raises.
                    Func<string> message = Modal.Read(DialogResult.OK);
                    find.PerformClick();
                    notFound = message();
                    f.Close();
                });
                Modal.Key(app.Main, "Control_L+f");
                Assert.Equal("未找到!", notFound);
            }
        }

        /// <summary>
        /// Cancel must leave Ext shown, while OK must hide Ext and show FileSize.
        /// </summary>
        [Fact]
        public void GridColsSetShowsTheCheckedColumnsOnlyWhenConfirmed()
        {
            using (AppDir app = new AppDir())
            {
                // ok picks the closing button; the initial-tick asserts run on each opening, so
                // the second opening also shows that Cancel left the saved column set unchanged.
                Action<bool> choose = ok => app.Dialog("GridColsSet_ToolStripMenuItem", f =>
                {
                    CheckedListBox cols = Modal.Get<CheckedListBox>(f, "checkedListBox_Cols");
                    Assert.True(cols.GetItemChecked(cols.Items.IndexOf("扩展名")));
                    Assert.False(cols.GetItemChecked(cols.Items.IndexOf("文件大小(K)")));
                    cols.SetItemChecked(cols.Items.IndexOf("扩展名"), false);
                    cols.SetItemChecked(cols.Items.IndexOf("文件大小(K)"), true);
                    Modal.Get<Button>(f, ok ? "OK_button" : "Cancel_button").PerformClick();
                });
                choose(false);
                Assert.True(app.Grid.Columns["Ext"].Visible);
                choose(true);
                Assert.False(app.Grid.Columns["Ext"].Visible);
                Assert.True(app.Grid.Columns["FileSize"].Visible);
            }
        }

        [Fact]
        public void HeaderMenuFiltersWithOneOrTwoConditionsAndSorts()
        {
            using (AppDir app = Open("ab", "cd", "abc"))
            {
                exGrid grid = app.Grid;
                int col = grid.Columns["OldFileName"].Index;
                // Arranges answers for the filter form and then opens it from the header (row -1)
                // of the column in col; a null logicB leaves the second condition and the And/Or
                // choice untouched. col is captured, so reassigning it later retargets this
                // helper.
                Action<string, string, string, string, bool> filter = (logicA, valueA, logicB, valueB, or) =>
                {
                    Modal.Answer(f =>
                    {
                        Modal.Get<ComboBox>(f, "comboBox_LogicA").Text = logicA;
                        Modal.Get<ComboBox>(f, "comboBoxA").Text = valueA;
                        if (logicB != null)
                        {
                            Modal.Get<ComboBox>(f, "comboBox_LogicB").Text = logicB;
                            Modal.Get<ComboBox>(f, "comboBoxB").Text = valueB;
                            Modal.Get<RadioButton>(f, or ? "radioButtonOr" : "radioButtonAnd").Checked = true;
                        }
                        Modal.Get<Button>(f, "OK_button").PerformClick();
                    });
                    Modal.Menu(grid, col, -1, "FilterToolStripMenuItem");
                };
                filter("起始于", "ab", null, null, false);
                Assert.Equal(new[] { "ab", "abc" }, app.Column("OldFileName"));
                // A column with an active filter gets red header text.
                Assert.Equal(Color.Red, grid.Columns[col].HeaderCell.Style.ForeColor);
                // Each new filter on the same column replaces the last: cd returns after the
                // starts-with filter had hidden it, and contains b And not contains c then keeps
                // only ab.
                filter("等于", "ab", "等于", "cd", true);
                Assert.Equal(new[] { "ab", "cd" }, app.Column("OldFileName"));
                filter("包含", "b", "不包含", "c", false);
                Assert.Equal(new[] { "ab" }, app.Column("OldFileName"));
                Modal.Menu(grid, col, -1, "CancelFilterToolStripMenuItem");
                // Cancelling the column filter brings back all three rows.
                Assert.Equal(3, grid.RowCount);

                // A condition the view rejects is reported and dropped; the other filters stay.
                filter("起始于", "ab", null, null, false);
                Func<string> message = null;
                Modal.Answer(f =>
                {
                    Modal.Get<ComboBox>(f, "comboBox_LogicA").Text = "等于";
                    Modal.Get<ComboBox>(f, "comboBoxA").Text = "x";
                    message = Modal.Read(DialogResult.OK);
                    Modal.Get<Button>(f, "OK_button").PerformClick();
                });
                // This answer is taken by the form opened on ModiDate; the error text is read and
                // the header stays black because that filter was not kept.
                col = grid.Columns["ModiDate"].Index;
                Modal.Menu(grid, col, -1, "FilterToolStripMenuItem");
                Assert.StartsWith("出现错误", message());
                Assert.Equal(Color.Black, grid.Columns[col].HeaderCell.Style.ForeColor);
                col = grid.Columns["Ext"].Index;
                // The Ext filter combines with the starts-with-ab filter still set on OldFileName,
                // so ab and abc remain.
                filter("等于", "txt", null, null, false);
                Assert.Equal(new[] { "ab", "abc" }, app.Column("OldFileName"));
                // Cancelling all filters first means the sort sees all three rows.
                Modal.Menu(grid, col, -1, "CancelAllFilterToolStripMenuItem");
                col = grid.Columns["OldFileName"].Index;

                Modal.Menu(grid, col, -1, "Sort_DescToolStripMenuItem");
                Assert.Equal(new[] { "cd", "abc", "ab" }, app.Column("OldFileName"));
                // Cancelling the sort restores the order the files were added in.
                Modal.Menu(grid, col, -1, "CancelSortToolStripMenuItem");
                Assert.Equal(new[] { "ab", "cd", "abc" }, app.Column("OldFileName"));
                Modal.Menu(grid, col, -1, "FrozenColToolStripMenuItem");
                Assert.True(grid.Columns[col].Frozen);
            }
        }

        /// <summary>
        /// Sets table-wide and per-column styles through a PropertyGrid form, and auto-sizes
        /// columns.
        /// </summary>
        [Fact]
        public void StylesForTheTableAndForSelectedColumns()
        {
            using (AppDir app = Open("a"))
            {
                exGrid grid = app.Grid;
                // Hands the form's PropertyGrid object, cast to CellStyleClass, to set, then
                // confirms with the button found by its caption.
                Action<Action<exGrid.CellStyleClass>> style = set => Modal.Answer(f =>
                {
                    set((exGrid.CellStyleClass)Modal.Find<PropertyGrid>(f, p => true).SelectedObject);
                    Modal.Find<Button>(f, b => b.Text == "确定(&O)").PerformClick();
                });
                // Foreground colour and default row height apply to the whole grid, so row 0
                // becomes 40 high.
                style(s => { s.前景色 = Color.Red; s.默认行高 = 40; });
                Modal.Menu(grid, -1, -1, "AllFormatSetToolStripMenuItem");
                Assert.Equal(Color.Red, grid.DefaultCellStyle.ForeColor);
                Assert.Equal(40, grid.Rows[0].Height);

                int width = grid.Columns["Ext"].Width;
                Modal.Menu(grid, -1, -1, "AutoResizeColumnsToolStripMenuItem");
                Assert.NotEqual(width, grid.Columns["Ext"].Width);

                // Every column must be non-sortable before SelectionMode can be set to
                // ColumnHeaderSelect, or DataGridView throws.
                foreach (DataGridViewColumn c in grid.Columns)
                {
                    c.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                grid.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
                grid.Columns["Ext"].Selected = true;
                style(s => s.背景色 = Color.Yellow);
                Modal.Menu(grid, grid.Columns["Ext"].Index, -1, "ColSetToolStripMenuItem");
                Assert.Equal(Color.Yellow, grid.Columns["Ext"].DefaultCellStyle.BackColor);
                Modal.Menu(grid, grid.Columns["Ext"].Index, -1, "DeleteColStyleToolStripMenuItem");
                // Deleting the column style leaves BackColor at Color.Empty, the unset value.
                Assert.Equal(Color.Empty, grid.Columns["Ext"].DefaultCellStyle.BackColor);
            }
        }

        /// <summary>
        /// Exports two rows, then reopens the .xls with NPOI to check headers, values, an absent
        /// cell and the date.
        /// </summary>
        [Fact]
        public void ExportWritesTheGridToAnXlsSheet()
        {
            // A machine that writes dates day first and in its own calendar.
            using (AppDir app = new AppDir("th-TH"))
            {
                app.AddFiles("a.txt", "b.txt");
                app.Grid["NewFileName", 1].Value = "新名";
                string file = Path.Combine(app.Files, "out.xls");
                // PickFiles supplies the save path and Read captures the success message, both
                // before the menu item is clicked.
                Modal.PickFiles(file);
                Func<string> message = Modal.Read(DialogResult.OK);
                Modal.Menu(app.Grid, 0, 0, "ExportDataToolStripMenuItem");
                Assert.Equal("导出成功!", message());

                ISheet sheet;
                using (FileStream s = File.OpenRead(file))
                {
                    sheet = new HSSFWorkbook(s).GetSheet("导出数据");
                }
                // Row 0 holds nine field names, with Other_Int and modiDate cased differently from
                // the grid columns Other_int and ModiDate.
                Assert.Equal(new[] { "OldFileName", "Ext", "NewFileName", "result", "Other_Int", "Other_Str", "modiDate", "FileSize", "Path" },
                    sheet.GetRow(0).Cells.Select(c => c.StringCellValue));
                // LastRowNum is zero-based, so 2 means a header plus two data rows.
                Assert.Equal(2, sheet.LastRowNum);
                Assert.Equal("b", sheet.GetRow(2).GetCell(0).StringCellValue);
                Assert.Equal("新名", sheet.GetRow(2).GetCell(2).StringCellValue);
                // Row 1 had no new name, and no cell is created for it.
                Assert.Null(sheet.GetRow(1).GetCell(2));
                // The date must come back as a date cell matching the file's write time, whatever
                // calendar the culture uses; only the day is compared.
                Assert.Equal(File.GetLastWriteTime(Path.Combine(app.Files, "b.txt")).Date, sheet.GetRow(2).GetCell(6).DateCellValue.Date);
                // FileSize is written as a number; for b.txt it is 1.
                Assert.Equal(1, sheet.GetRow(2).GetCell(7).NumericCellValue);
            }
        }
    }
}
