/*
 * Tests for the rename history form. Rename lists one file, sets its new name and runs the rename,
 * so each call adds one history entry. Each test then opens the history form from the toolbar and
 * restores or deletes entries inside the dialog callback. Afterwards it checks the files on disk
 * and the Histroy, Dates and dirs tables through FileDataClass.FillTable.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MelvaZo.Tests
{
    public class HistroyTests
    {
        private static void Rename(AppDir app, string from, string to)
        {
            app.AddFiles(from + ".txt");
            // The file just added is the last grid row, so RowCount - 1 is its index even after
            // earlier renames.
            int row = app.Grid.RowCount - 1;
            app.Grid["NewFileName", row].Value = to;
            app.Click("ReName_ToolStripButton");
        }

        [Fact]
        public void HistroyListsTheBatchByDateAndRestoresTheOldName()
        {
            using (AppDir app = new AppDir())
            {
                Rename(app, "a", "x");
                string[] dates = null;
                int rows = -1;
                app.Dialog("toolStripButton_Histroy", f =>
                {
                    ToolStripComboBox date = (ToolStripComboBox)Modal.Item(f, "DateToolStripComboBox");
                    dates = date.Items.Cast<string>().ToArray();
                    exGrid grid = Modal.Get<exGrid>(f, "exGrid1");
                    // The latest date is chosen on opening.
                    rows = grid.RowCount;
                    date.SelectedIndex = 0;
                    Assert.Equal("x.txt", grid["NewFileName", 0].Value);
                    grid.Rows[0].Selected = true;
                    // Read answers the restore confirmation with Yes before the click asks for it.
                    Modal.Read(DialogResult.Yes);
                    Modal.Click(f, "Restore_toolStripButton");
                    Assert.Equal(0, grid.RowCount);
                    f.Close();
                });
                // Two entries: the fixed first one and one date for the single rename batch.
                Assert.Equal(2, dates.Length);
                Assert.Equal("所有日期", dates[0]);
                Assert.Equal(1, rows);
                Assert.True(File.Exists(Path.Combine(app.Files, "a.txt")));
                Assert.False(File.Exists(Path.Combine(app.Files, "x.txt")));
                // A restored entry is removed from the Histroy table.
                Assert.Equal(0, FileDataClass.FillTable("Select id From Histroy").Rows.Count);
            }
        }

        /// <summary>
        /// a.txt is recreated so restoring x to a must fail with an already-exists error, leaving
        /// x.txt; deleting all entries then empties the grid without touching y.txt.
        /// </summary>
        [Fact]
        public void RestoreRefusesWhereTheOldNameExistsAndDeleteCleansUpDates()
        {
            using (AppDir app = new AppDir())
            {
                Rename(app, "a", "x");
                Rename(app, "b", "y");
                app.MakeFile("a.txt");
                string errors = null;
                app.Dialog("toolStripButton_Histroy", f =>
                {
                    exGrid grid = Modal.Get<exGrid>(f, "exGrid1");
                    ToolStripComboBox date = (ToolStripComboBox)Modal.Item(f, "DateToolStripComboBox");
                    date.SelectedIndex = 0;
                    DataGridViewRow a = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["OldFileName"].Value == "a.txt");
                    grid.ClearSelection();
                    a.Selected = true;
                    Modal.Read(DialogResult.Yes);
                    // The error list form is answered before the restore click, so its text is
                    // captured and the form closed.
                    Modal.Answer(e => { errors = Modal.Find<TextBox>(e, t => true).Text; e.Close(); });
                    Modal.Click(f, "Restore_toolStripButton");
                    Assert.True(File.Exists(Path.Combine(app.Files, "x.txt")));
                    foreach (DataGridViewRow r in grid.Rows) r.Selected = true;
                    Modal.Click(f, "DelToolStripButton");
                    Assert.Equal(0, grid.RowCount);
                    f.Close();
                });
                Assert.Contains("已经存在", errors);
                Assert.True(File.Exists(Path.Combine(app.Files, "y.txt")));
                // Opening again cleans up the dates and folders that no entry uses.
                app.Dialog("toolStripButton_Histroy", f => f.Close());
                Assert.Equal(0, FileDataClass.FillTable("Select id From Dates").Rows.Count);
                Assert.Equal(0, FileDataClass.FillTable("Select id From dirs").Rows.Count);
            }
        }
    }
}
