/*
 * Drives the rename form through an AppDir and checks the files on disk, the grid cells, the
 * status label and the history tables that one rename batch leaves behind. Each test adds files,
 * types names into the NewFileName column and clicks toolbar buttons or menu items by name.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MelvaZo.Tests
{
    public class RenameTests
    {
        [Fact]
        public void RenameWritesResultsAndLogsTheBatch()
        {
            // A machine that writes dates day first and in its own calendar.
            using (AppDir app = new AppDir("th-TH"))
            {
                // taken.txt exists before the batch, so renaming b to taken must be refused while
                // rows a and c are still processed.
                app.MakeFile("taken.txt");
                app.AddFiles("a.txt", "b.txt", "c.txt");
                app.Grid["NewFileName", 0].Value = "x";
                app.Grid["NewFileName", 1].Value = "taken";
                // c is the row's current name, which gives the same-name case, so one batch covers
                // success, a clash and no change.
                app.Grid["NewFileName", 2].Value = "c";
                app.Click("ReName_ToolStripButton");

                Assert.True(File.Exists(Path.Combine(app.Files, "x.txt")));
                Assert.False(File.Exists(Path.Combine(app.Files, "a.txt")));
                // After a success, the OldFileName cell takes the new name, shown without its
                // extension.
                Assert.Equal("x", app.Cell("OldFileName", 0));
                Assert.Equal("改名成功", app.Cell("result", 0));
                Assert.Equal("已存在此文件名，无法重命", app.Cell("result", 1));
                Assert.Equal("新旧文件名相同", app.Cell("result", 2));
                Assert.Equal("此次共有: 1 个文件改名成功.", app.Main.Controls.OfType<StatusStrip>().First().Items["ReNameInfo_ToolStripStatusLabel"].Text);
                // The history row keeps full names with extensions and reaches its folder through
                // dirId. The inner join drops any row without a matching dirs entry.
                var log = FileDataClass.FillTable("Select h.OldFileName,h.NewFileName,d.dir From Histroy As h Inner Join dirs As d On h.dirId=d.id");
                Assert.Equal(1, log.Rows.Count);
                Assert.Equal("a.txt", log.Rows[0]["OldFileName"]);
                Assert.Equal("x.txt", log.Rows[0]["NewFileName"]);
                // This one batch leaves a single Dates row.
                var dates = FileDataClass.FillTable("Select ReNameDate From Dates");
                Assert.Equal(1, dates.Rows.Count);
                Assert.InRange((DateTime)dates.Rows[0]["ReNameDate"], DateTime.Now.AddMinutes(-1), DateTime.Now);
            }
        }

        [Fact]
        public void RenameWithoutAutoSaveLogsNothing()
        {
            using (AppDir app = new AppDir())
            {
                app.AddFiles("a.txt");
                // This click turns auto-save off here, so the file is still renamed but neither
                // Histroy nor Dates gets a row.
                Modal.Click(app.Main, "AutoSaveYnToolStripMenuItem");
                app.Grid["NewFileName", 0].Value = "x";
                app.Click("ReName_ToolStripButton");
                Assert.True(File.Exists(Path.Combine(app.Files, "x.txt")));
                Assert.Equal(0, FileDataClass.FillTable("Select id From Histroy").Rows.Count);
                Assert.Equal(0, FileDataClass.FillTable("Select id From Dates").Rows.Count);
            }
        }

        [Fact]
        public void ShowingExtensionsRenamesWithTheTypedExtension()
        {
            using (AppDir app = new AppDir())
            {
                app.AddFiles("a.txt");
                // With extensions shown, the old name reads a.txt and the typed b.log changes the
                // extension too. A second click hides it again, and the cell reads b.
                Modal.Click(app.Main, "ShowExt_ToolStripMenuItem");
                Assert.Equal("a.txt", app.Cell("OldFileName", 0));
                app.Grid["NewFileName", 0].Value = "b.log";
                app.Click("ReName_ToolStripButton");
                Assert.True(File.Exists(Path.Combine(app.Files, "b.log")));
                Modal.Click(app.Main, "ShowExt_ToolStripMenuItem");
                Assert.Equal("b", app.Cell("OldFileName", 0));
            }
        }

        [Fact]
        public void DeleteRowsLeavesTheFiles()
        {
            using (AppDir app = new AppDir())
            {
                app.AddFiles("a.txt", "b.txt");
                // Clearing the selection first makes the delete act on row 0 alone. Only the grid
                // row goes, and a.txt stays on disk.
                app.Grid.ClearSelection();
                app.Grid.Rows[0].Selected = true;
                app.Click("DelToolStripButton");
                Assert.Equal(1, app.Grid.RowCount);
                Assert.True(File.Exists(Path.Combine(app.Files, "a.txt")));
            }
        }
    }
}
