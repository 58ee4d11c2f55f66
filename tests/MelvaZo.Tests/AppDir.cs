using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MelvaZo.Tests
{
    /// <summary>
    /// A fresh folder to run the program in, as its users start it from the build's output: a
    /// data.mdb made from data.sql as the build makes it, the Excel template, and a folder
    /// "files" for the files to rename. The main window is opened there, in the culture named
    /// (that of the user's machine), or the current one.
    /// </summary>
    public class AppDir : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "MelvaZo-" + Guid.NewGuid().ToString("N"));
        public readonly string Files;
        public readonly frmMain Main;
        public readonly exGrid Grid;
        private readonly string oldDir = Environment.CurrentDirectory;
        private readonly CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;

        public AppDir(string culture = null)
        {
            if (culture != null)
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            }
            Files = Path.Combine(Root, "files");
            Directory.CreateDirectory(Files);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Process sqlite = Process.Start(new ProcessStartInfo("sqlite3", "data.mdb \".read '" + Path.Combine(bin, "data.sql") + "'\"")
            {
                WorkingDirectory = Root,
                UseShellExecute = false
            });
            sqlite.WaitForExit();
            File.Copy(Path.Combine(bin, "exportTempalte.xls"), Path.Combine(Root, "exportTempalte.xls"));
            Environment.CurrentDirectory = Root;
            Modal.Watch();
            Main = new frmMain();
            Main.Show();
            Grid = (exGrid)Main.Controls["exGrid1"];
        }

        public string MakeFile(string relative)
        {
            string path = Path.Combine(Files, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, relative);
            return path;
        }

        /// <summary>
        /// 添加文件, picking the files in the file dialog; makes those that are not there yet.
        /// </summary>
        public void AddFiles(params string[] names)
        {
            foreach (string n in names.Where(n => !File.Exists(Path.Combine(Files, n))))
            {
                MakeFile(n);
            }
            Modal.PickFiles(names.Select(n => Path.Combine(Files, n)).ToArray());
            Click("AddFiles_ToolStripButton");
        }

        /// <summary>
        /// Clicks a toolbar item of the main window that opens a dialog, and works the dialog.
        /// </summary>
        public void Dialog(string item, Action<Form> act)
        {
            Modal.Answer(act);
            Click(item);
        }

        public void Click(string item)
        {
            Modal.Click(Main, item);
        }

        public string Cell(string column, int row)
        {
            return Grid[column, row].FormattedValue.ToString();
        }

        public string[] Column(string column)
        {
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].FormattedValue.ToString()).ToArray();
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                f.Close();
            }
            Environment.CurrentDirectory = oldDir;
            Thread.CurrentThread.CurrentCulture = oldCulture;
            Directory.Delete(Root, true);
            Exception failure = Modal.Reset();
            if (failure != null)
            {
                throw new Exception("A dialog's answer failed", failure);
            }
        }
    }

    /// <summary>
    /// Answers the modal dialogs in the order asked, each from a timer that ticks inside the
    /// dialog's own loop.
    /// </summary>
    public static class Modal
    {
        public static Exception Failure;
        private static int asked, answered, generation;
        private static Form last;

        public static void Answer(Action<Form> act)
        {
            int turn = asked++;
            int gen = generation;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                if (last != null && !last.Visible)
                {
                    last = null;
                }
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f != last);
                if (gen != generation)
                {
                    timer.Dispose();
                }
                else if (turn == answered && dialog != null)
                {
                    timer.Dispose();
                    answered++;
                    last = dialog;
                    try
                    {
                        act(dialog);
                    }
                    catch (Exception ex)
                    {
                        // Thrown inside the dialog's loop it would only open another dialog.
                        Failure = ex;
                        dialog.DialogResult = DialogResult.Cancel;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Closes, as a failure, a modal dialog that stays unanswered for five seconds.
        /// </summary>
        public static void Watch()
        {
            int gen = generation;
            DateTime since = DateTime.MaxValue;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 500;
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                since = dialog == null ? DateTime.MaxValue : since == DateTime.MaxValue ? DateTime.Now : since;
                if (gen != generation)
                {
                    timer.Dispose();
                }
                else if (DateTime.Now - since > TimeSpan.FromSeconds(5))
                {
                    Failure = Failure ?? new Exception("unanswered dialog: " + dialog.Text + " " + string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text)));
                    dialog.DialogResult = DialogResult.Cancel;
                    since = DateTime.MaxValue;
                }
            };
            timer.Start();
        }

        /// <summary>
        /// The failure of an answer, or of a dialog asked for and never shown; starts afresh.
        /// </summary>
        public static Exception Reset()
        {
            Exception failure = Failure ?? (asked != answered ? new Exception("a dialog was not shown") : null);
            Failure = null;
            asked = answered = 0;
            generation++;
            return failure;
        }

        /// <summary>
        /// Answers the next modal dialog by reading its text and closing it.
        /// </summary>
        public static Func<string> Read(DialogResult result)
        {
            string text = null;
            Answer(f =>
            {
                // Mono's message box paints its text; it keeps it in a field.
                System.Reflection.FieldInfo message = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                text = message != null ? (string)message.GetValue(f) : string.Join("\n", f.Controls.Cast<Control>().Select(c => c.Text));
                f.DialogResult = result;
            });
            return () => text;
        }

        /// <summary>
        /// Picks a folder in the folder dialog.
        /// </summary>
        public static void PickFolder(string path)
        {
            Answer(f =>
            {
                TreeView tree = Find<TreeView>(f, t => true);
                TreeNode node = tree.Nodes[0];
                node.Expand();
                node = node.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "MyComputer://");
                node.Expand();
                node = node.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "/");
                foreach (string part in path.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    node.Expand();
                    node = node.Nodes.Cast<TreeNode>().First(n => n.Text == part);
                }
                tree.SelectedNode = node;
                Find<Button>(f, b => b.Text == "OK").PerformClick();
            });
        }

        /// <summary>
        /// Types the files' paths into the file dialog's name box and confirms.
        /// </summary>
        public static void PickFiles(params string[] paths)
        {
            Answer(f =>
            {
                ComboBox name = f.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => c.Top).First();
                // The dialog starts in the folder it last showed: typing a folder goes there first.
                name.Text = Path.GetDirectoryName(paths[0]);
                ((Button)f.AcceptButton).PerformClick();
                name.Text = paths.Length == 1 ? Path.GetFileName(paths[0]) : string.Join(" ", paths.Select(p => "\"" + Path.GetFileName(p) + "\""));
                ((Button)f.AcceptButton).PerformClick();
            });
        }

        /// <summary>
        /// Presses keys on the X keyboard in the form, one chord after the other, by their X
        /// names ("Control_L+d" holds Ctrl while d is pressed): they reach the focused control
        /// through a message loop, ProcessCmdKey first.
        /// </summary>
        public static void Key(Form form, params string[] chords)
        {
            IntPtr display = (IntPtr)typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11")
                .GetField("DisplayHandle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            // With no window manager, the window gets the input focus here.
            XSetInputFocus(display, form.Handle, 2, IntPtr.Zero);
            foreach (string chord in chords)
            {
                byte[] codes = chord.Split('+').Select(k => XKeysymToKeycode(display, XStringToKeysym(k))).ToArray();
                foreach (byte c in codes)
                {
                    Press(display, c, true);
                }
                foreach (byte c in codes.Reverse())
                {
                    Press(display, c, false);
                }
            }
        }

        /// <summary>
        /// Presses or releases a key, and lets the program handle it before the next one changes
        /// the state of the keyboard. Mono's DoEvents, unlike a message loop, skips ProcessCmdKey:
        /// the key gets a loop of its own, which ends at its first idle time after the key.
        /// </summary>
        private static void Press(IntPtr display, byte code, bool down)
        {
            XTestFakeKeyEvent(display, code, down, IntPtr.Zero);
            XFlush(display);
            KeyMessage key = new KeyMessage { Msg = down ? 0x100 : 0x101 };
            ApplicationContext loop = new ApplicationContext();
            EventHandler idle = (s, e) =>
            {
                if (key.Seen)
                {
                    loop.ExitThread();
                }
            };
            Application.AddMessageFilter(key);
            Application.Idle += idle;
            Application.Run(loop);
            Application.Idle -= idle;
            Application.RemoveMessageFilter(key);
        }

        private class KeyMessage : IMessageFilter
        {
            public int Msg;
            public bool Seen;

            public bool PreFilterMessage(ref Message m)
            {
                Seen |= m.Msg == Msg;
                return false;
            }
        }

        [DllImport("libX11")]
        private static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);

        [DllImport("libX11")]
        private static extern IntPtr XStringToKeysym(string name);

        [DllImport("libX11")]
        private static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);

        [DllImport("libX11")]
        private static extern int XFlush(IntPtr display);

        [DllImport("libXtst.so.6")]
        private static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, bool isPress, IntPtr delay);

        private static void Raise(Control control, string handler, EventArgs e)
        {
            typeof(Control).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Right-clicks a cell of the grid (row -1: the header, column -1: the row headers) and
        /// clicks an item of the menu that opens.
        /// </summary>
        public static void Menu(exGrid grid, int column, int row, string item)
        {
            Rectangle cell = row >= 0 ? grid.GetCellDisplayRectangle(column, row, true)
                : new Rectangle(column >= 0 ? grid.GetColumnDisplayRectangle(column, true).X : 0, 0, 0, grid.ColumnHeadersHeight);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Right, 1, cell.X + 5, cell.Y + cell.Height / 2, 0);
            Raise(grid, "OnMouseDown", click);
            Raise(grid, "OnMouseUp", click);
            foreach (string menu in new[] { "GridHeaderMenu", "GridAllSetMenu", "GridDataMenu" })
            {
                ContextMenuStrip strip = (ContextMenuStrip)typeof(exGrid).GetField(menu, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(grid);
                ToolStripItem found = strip.Visible ? Item(strip.Items, item) : null;
                if (found != null)
                {
                    strip.Close();
                    found.PerformClick();
                    return;
                }
            }
            throw new ArgumentException(item);
        }

        public static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = (c is T && match((T)c)) ? (T)c : Find(c, match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public static void Click(Form form, string item)
        {
            Item(form, item).PerformClick();
        }

        public static ToolStripItem Item(Form form, string name)
        {
            return form.Controls.OfType<ToolStrip>().Select(s => Item(s.Items, name)).First(i => i != null);
        }

        private static ToolStripItem Item(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripItem found = item.Name == name ? item
                    : item is ToolStripDropDownItem ? Item(((ToolStripDropDownItem)item).DropDownItems, name) : null;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
