using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MelvaZo.Tests
{
    /// <summary>
    /// A fresh folder to run the program in, as its users start it from the build's output: a
    /// data.mdb made from data.sql the way the build makes it, the Excel template, and files to
    /// rename under Files.
    /// </summary>
    public class AppDir : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "MelvaZo-" + Guid.NewGuid().ToString("N"));
        public readonly string Files;
        private readonly string oldDir = Environment.CurrentDirectory;

        public AppDir()
        {
            Files = Path.Combine(Root, "files");
            Directory.CreateDirectory(Files);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Process p = Process.Start(new ProcessStartInfo("sqlite3", "data.mdb \".read '" + Path.Combine(bin, "data.sql") + "'\"")
            {
                WorkingDirectory = Root,
                UseShellExecute = false
            });
            p.WaitForExit();
            File.Copy(Path.Combine(bin, "exportTempalte.xls"), Path.Combine(Root, "exportTempalte.xls"));
            Environment.CurrentDirectory = Root;
        }

        public string MakeFile(string relative, string text = "x")
        {
            string path = Path.Combine(Files, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                f.Close();
            }
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(Root, true);
        }
    }

    /// <summary>
    /// Answers the next modal dialog from a timer that ticks inside the dialog's own loop.
    /// </summary>
    public static class Modal
    {
        public static void Answer(Action<Form> act)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    act(dialog);
                }
            };
            timer.Start();
        }

        public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = (c as T != null && match((T)c)) ? (T)c : Find(c, match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public static void Click(ToolStrip strip, string name)
        {
            strip.Items.Find(name, true)[0].PerformClick();
        }
    }
}
