/*
 * Wraps the folder dialog, the multi-select open dialog and a directory listing, and disposes each
 * dialog once its answer is read. SelectDir gives "" on cancel, and GetDirFiles turns that "" into
 * null instead of searching.
 */
using System.IO;
using System.Windows.Forms;

namespace MelvaZo
{
    /// <summary>
    /// 选择目录、文件及列出目录下的文件
    /// </summary>
    class MyIo
    {
        /// <summary>
        /// 选择目录，取消时返回""
        /// </summary>
        public string SelectDir()
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.Description = "请选择要添加文件的目录";
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedPath : "";
            }
        }

        /// <summary>
        /// 目录下符合筛选字符串的文件，dir为""时返回null
        /// </summary>
        public string[] GetDirFiles(string dir, string pattern, bool includeSubDirs)
        {
            // Only the exact empty string is caught here; a null dir goes on to
            // Directory.GetFiles, which throws.
            if (dir == "")
            {
                return null;
            }
            return Directory.GetFiles(dir, pattern, includeSubDirs ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
        }

        /// <summary>
        /// 选择多个文件，未选择时返回只含""的数组
        /// </summary>
        public string[] OpenFiles()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Multiselect = true;
                dlg.Title = "添加文件";
                // Cancelling still gives one element, so callers must test its content, not the
                // array's length.
                return dlg.ShowDialog() == DialogResult.OK ? dlg.FileNames : new string[] { "" };
            }
        }
    }
}
