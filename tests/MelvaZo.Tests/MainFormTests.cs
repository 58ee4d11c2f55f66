/*
 * Tests of the main window. They cover startup opening the data connection and exit closing it,
 * and adding files from a folder or a file picker, including duplicates and cancelling. They also
 * check the tip form and the help file beside the program. Folder and file pickers are answered
 * through Modal before the toolbar click that shows them.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MelvaZo.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartOpensDataMdbAndExitClosesIt()
        {
            using (AppDir app = new AppDir())
            {
                Assert.Equal("奇阳文件批量改名", app.Main.Text);
                // The shared FileDataClass.Conn is open after start, and Exit must close it.
                Assert.Equal(ConnectionState.Open, FileDataClass.Conn.State);
                app.Click("ExitToolStripButton");
                Assert.Equal(ConnectionState.Closed, FileDataClass.Conn.State);
            }
        }

        [Fact]
        public void OpenFolderAddsMatchingFilesWithSubFoldersWhenChecked()
        {
            using (AppDir app = new AppDir())
            {
                app.MakeFile("a.txt");
                app.MakeFile("b.log");
                app.MakeFile("sub/c.txt");
                MyIo io = new MyIo();
                // GetDirFiles returns full paths; recursion also picks up sub/c.txt, and an empty
                // folder path gives null rather than an empty array.
                Assert.Equal(new[] { Path.Combine(app.Files, "a.txt") }, io.GetDirFiles(app.Files, "*.txt", false));
                Assert.Equal(2, io.GetDirFiles(app.Files, "*.txt", true).Length);
                Assert.Null(io.GetDirFiles("", "*", false));

                Modal.Item(app.Main, "SearchPattern_toolStripTextBox").Text = "*.txt";
                // The menu item turns sub-folder search on, so the folder pick also adds c from
                // sub.
                Modal.Click(app.Main, "ShowChildYn_ToolStripMenuItem");
                Modal.PickFolder(app.Files);
                app.Click("SelectDir_ToolStripButton");
                Assert.Equal(new[] { "a", "c" }, app.Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["OldFileName"].Value).OrderBy(v => v));
                // The status label counts the files added by this pick.
                Assert.Equal("添加了 2 文件", app.Main.Controls.OfType<StatusStrip>().First().Items["CountInfo_ToolStripStatusLabel"].Text);
            }
        }

        [Fact]
        public void AddingAListedFileAgainIsReportedAndCancelAddsNothing()
        {
            using (AppDir app = new AppDir())
            {
                app.AddFiles("a.txt");
                // Names are split into base name and extension, and ModiDate is filled.
                Assert.Equal("a", app.Cell("OldFileName", 0));
                Assert.Equal("txt", app.Cell("Ext", 0));
                Assert.NotEqual("", app.Cell("ModiDate", 0));

                Modal.PickFiles(Path.Combine(app.Files, "a.txt"));
                string errors = null;
                // Adding a.txt a second time shows the error list form naming it, and no second
                // row is added.
                Modal.Answer(f => { Assert.IsType<errListForm>(f); errors = Modal.Find<TextBox>(f, t => true).Text; f.Close(); });
                app.Click("AddFiles_ToolStripButton");
                Assert.Contains("a.txt", errors);
                Assert.Equal(1, app.Grid.RowCount);

                // Cancelling the file or folder picker adds nothing.
                Modal.Answer(f => f.DialogResult = DialogResult.Cancel);
                app.Click("AddFiles_ToolStripButton");
                Modal.Answer(f => f.DialogResult = DialogResult.Cancel);
                app.Click("SelectDir_ToolStripButton");
                Assert.Equal(1, app.Grid.RowCount);
            }
        }

        [Fact]
        public void TipShowsImagesAndAddressesAndEscCloses()
        {
            using (AppDir app = new AppDir())
            {
                bool closed = false;
                app.Dialog("toolStripButton_Tip", f =>
                {
                    Assert.NotNull(Modal.Get<PictureBox>(f, "pictureBox_Wx").Image);
                    Assert.NotNull(Modal.Get<PictureBox>(f, "pictureBox_zfb").Image);
                    Assert.Contains("@", Modal.Get<TextBox>(f, "textBox_Email").Text);
                    Assert.StartsWith("http://", Modal.Get<Label>(f, "label_Web").Text);
                    Modal.Get<TextBox>(f, "textBox_Email").Focus();
                    Modal.Key(f, "Escape");
                    // Escape with focus in the text box still closes the form, so Visible is false
                    // after the key.
                    closed = !f.Visible;
                });
                Assert.True(closed);
            }
        }

        [Fact]
        public void HelpChmShipsBesideTheProgram()
        {
            byte[] chm = File.ReadAllBytes(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "help.chm"));
            // The first four bytes must read ITSF, the signature compiled HTML Help files start
            // with.
            Assert.Equal("ITSF", System.Text.Encoding.ASCII.GetString(chm, 0, 4));
        }
    }
}
