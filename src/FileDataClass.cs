/*
 * Keeps the in-memory table of files queued for renaming, fills it from chosen paths with each
 * file's size and date, renames each row's file on disk and can log every rename to the Jet
 * database data.mdb in the working directory. The constructor opens the one static connection and
 * builds the table; the static SQL helpers, which the history form also uses, all go through that
 * connection, so an instance must be built before they run. ReName reads NewFileName from each row
 * of the default view, moves the file, writes the row back and, when asked, adds Dates, dirs and
 * Histroy rows. ShowExtYn decides whether OldFileName carries the extension, and every path built
 * from a row follows it.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MelvaZo
{
    class FileDataClass
    {
        #region 属性
        private string _ConnString = "";
        public string ConnString
        {
            get
            {
                return _ConnString;
            }
        }

        /// <summary>
        /// One connection shared by every instance and by the static helpers; each new instance
        /// replaces it with a fresh one.
        /// </summary>
        private  static OleDbConnection _conn = null;
        public static OleDbConnection Conn
        {
            get
            {
                return _conn;
            }
        }

        /// <summary>
        /// Working directory with a trailing backslash, so a file name can be appended directly.
        /// </summary>
        private string _MyPath = "";
        public string MyPath
        {
            get
            {
                return _MyPath;
            }
        }

        private bool _showExtYn = false;
        public bool ShowExtYn
        {
            get
            {
                return _showExtYn;
            }
            set
            {
                // The field is set before SetFileExt runs because SetFileExt reads ShowExtYn to
                // choose between adding and removing the extension.
                _showExtYn = value;
                SetFileExt();
            }
        }

        /// <summary>
        /// The table the grid edits: one row per file, keyed on FullPath so the same file can't be
        /// added twice.
        /// </summary>
        private DataTable mainDt;
        public DataTable MainDt
        {
            get
            {
                return mainDt;
            }
        }
        #endregion


        public static string LastReplTxt = "";
        public static string LastAddTxt = "";


        #region 常量
        /// <summary>
        /// Column names shared by CreateTable, AddFiles, SetFileExt and ReName.
        /// </summary>
        private const string NewFileName = "NewFileName";
        private const string OldFileName = "OldFileName";
        private const string ResultField = "result";
        private const string FullPath = "FullPath";
        #endregion

        public FileDataClass()
        {
            _MyPath = Environment.CurrentDirectory;
            if (!_MyPath.EndsWith("\\"))
            {
                _MyPath = _MyPath + "\\";
            }
            // Jet 4.0 provider for .mdb files; Open fails if data.mdb is absent, because this
            // string opens the file and does not create it.
            _ConnString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + MyPath + "data.mdb;";
            _conn = new OleDbConnection(ConnString);

            OpenConn();
            CreateTable();
        }

        public void OpenConn()
        {
            if (Conn.State != ConnectionState.Open)
                Conn.Open();
        }
        public void CloseConn()
        {
            Conn.Close();
        }

        private void CreateTable()
        {

            // All text columns; only NewFileName gets a 255-character cap, so the table refuses a
            // longer typed name.
            string[] cols = new string[] { OldFileName, NewFileName, ResultField, "Path", "Ext", FullPath, "Other_Str" };
            mainDt = new DataTable();
            DataColumn dc;
            foreach (string col in cols)
            {
                dc = new DataColumn();
                dc.ColumnName = col;
                dc.DataType = typeof(string);
                if (col == NewFileName)
                {
                    dc.MaxLength = 255;
                }
                mainDt.Columns.Add(dc);
            }
            // Typed columns let dates and sizes sort by value rather than as text.
            dc = new DataColumn();
            dc.ColumnName = "modiDate";
            dc.DataType = typeof(DateTime);
            mainDt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "FileSize";
            dc.DataType = typeof(int);
            mainDt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "Other_Int";
            dc.DataType = typeof(int);
            mainDt.Columns.Add(dc);

            // FullPath as primary key makes Rows.Add throw on a repeated path, which AddFiles
            // catches per file.
            mainDt.PrimaryKey = new DataColumn[] { mainDt.Columns[FileDataClass.FullPath] };
        }

        /// <summary>
        /// Returns how many paths became rows; a null array adds nothing and shows no dialog.
        /// </summary>
        public int AddFiles(string[] theFiles)
        {
            int addCount = 0;
            if (theFiles != null)
            {
                // Rows before this index already have size and date, so GetFileInfo fills only the
                // ones added now.
                int LastRowsCount = mainDt.Rows.Count;
                List<string> errColl = new List<string>();
                foreach (string tmpPath in theFiles)
                {
                    // The display name follows ShowExtYn: with it off, "C:\a\b.txt" gives "b" here
                    // and "txt" as Ext below.
                    string fileName = (ShowExtYn) ? Path.GetFileName(tmpPath) : Path.GetFileNameWithoutExtension(tmpPath);
                    string dir = Path.GetDirectoryName(tmpPath);
                    // GetDirectoryName gives "C:\a" without a backslash, but a root such as "C:\"
                    // keeps one, hence the check.
                    if (!dir.EndsWith("\\"))
                    {
                        dir = dir + "\\";
                    }
                    string Ext = Path.GetExtension(tmpPath);
                    // GetExtension returns ".txt"; the dot is dropped here and DotExt adds it back
                    // whenever names are built.
                    if (Ext.StartsWith("."))
                    {
                        Ext = Ext.Substring(1);
                    }
                    try
                    {
                        DataRow dr = mainDt.NewRow();
                        dr[OldFileName] = fileName;
                        dr["Path"] = dir;
                        dr["Ext"] = Ext;
                        dr[FileDataClass.FullPath] = tmpPath;
                        mainDt.Rows.Add(dr);
                        addCount++;

                    }
                    catch (Exception ex)
                    {
                        // A repeated path fails the key; a fixed prefix of that message is cut and
                        // the rest kept, while other failures keep their whole message.
                        string errStr = ex.Message.Replace("列“FullPath”被约束为是唯一的。值", "");
                        errColl.Add("错误:" + errStr);
                    }
                }

                // Size and date are read before AddFiles returns: written from a pool thread into
                // the table that the grid shows, they raced the grid's own use of it (under Mono
                // the race corrupts memory and the program crashes).
                GetFileInfo(LastRowsCount);

                // Every error from the batch goes into one dialog after the rows are in.
                ShowErrForm(errColl);
            }
            return addCount;
        }

        /// <summary>
        /// Fills modiDate and FileSize for rows from LastRowsCount on; the first file that can't be
        /// read ends the loop, so that row and those after it keep no size or date.
        /// </summary>
        private void GetFileInfo(int LastRowsCount)
        {
            for (int i = LastRowsCount; i < mainDt.Rows.Count; i++)
            {
                try
                {
                    DataRow dr = mainDt.Rows[i];
                    FileInfo finfo = new FileInfo(dr[FileDataClass.FullPath].ToString());

                    DateTime dt = finfo.LastWriteTime;
                    dr["modiDate"] = dt;
                    // Size in KB, rounded half to even: 1536 bytes is 1.5 and gives 2, and 2560
                    // bytes is 2.5 and also gives 2.
                    decimal decFileSize = finfo.Length / 1024m;
                    decFileSize = Math.Round(decFileSize, 0, MidpointRounding.ToEven);
                    // A non-empty file of 512 bytes or less rounds to 0, so it is shown as 1; an
                    // empty file keeps 0.
                    if (finfo.Length > 0 && decFileSize < 1)
                    {
                        decFileSize = 1;
                    }
                    dr["FileSize"] = decFileSize;
                }
                catch (Exception)
                {
                    break;
                }
            }
        }
        /// <summary>
        /// Adding appends "." + Ext, where the file has one. Removing strips only the last
        /// extension of the name, e.g. "a.txt" becomes "a".
        /// </summary>
        public void SetFileExt()
        {
            string pathStr;
            foreach (DataRow dr in mainDt.Rows)
            {
                if (ShowExtYn)
                {
                    dr[OldFileName] = dr[OldFileName].ToString() + DotExt(dr["Ext"]);
                }
                else
                {
                    // "path" here and "Path" in the schema name the same column, because DataRow
                    // falls back to a case-insensitive lookup when no exact name matches.
                    pathStr = dr["path"].ToString() + dr[OldFileName].ToString();
                    dr[OldFileName] = Path.GetFileNameWithoutExtension(pathStr);
                }
            }
        }
        /// <summary>
        /// "." + Ext, or "" for a file without an extension.
        /// </summary>
        private static string DotExt(object ext)
        {
            return ext.ToString() != "" ? "." + ext.ToString() : "";
        }
        /// <summary>
        /// Renames the file of every row in the default view whose NewFileName is filled and
        /// differs from OldFileName, writes a status into result and returns how many files moved.
        /// With AutoSaveYn, all renames of one call are logged under a single Dates row holding the
        /// time the call began.
        /// </summary>
        public int ReName(bool AutoSaveYn)
        {
            DateTime dt = DateTime.Now;
            bool RenameDateAddYn = false;
            string cmdstr;
            Dictionary<string, int> DirsDic = GetDirDict();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = Conn;
            int DateId = 1;
            int count = 0;
            // Goes through the default view, so rows hidden by its filter are not renamed.
            foreach (DataRowView rvi in MainDt.DefaultView)
            {
                // Rows with no new name are left untouched, result included.
                if (rvi[NewFileName] != DBNull.Value && rvi[NewFileName].ToString() != "")
                {
                    bool ReNameYn = false;
                    string tmpNewFileName = rvi[NewFileName].ToString();
                    string tmpOldFileName = rvi[OldFileName].ToString();
                    if (tmpOldFileName != tmpNewFileName)
                    {

                        string path = rvi["Path"].ToString();
                        string NewPath = path + tmpNewFileName;
                        string OldPath = path + tmpOldFileName;
                        string dotExt = DotExt(rvi["Ext"]);
                        // With extensions hidden, both names lack Ext, so it is added to each: "a"
                        // to "b" with Ext "txt" moves a.txt to b.txt, and a row without an
                        // extension adds nothing.
                        if (!ShowExtYn)
                        {
                            OldPath = OldPath + dotExt;
                            NewPath = NewPath + dotExt;
                        }

                        // An existing target is reported instead of overwritten.
                        if (File.Exists(NewPath))
                        {
                            rvi[ResultField] = "已存在此文件名，无法重命";
                        }
                        else
                        {
                            try
                            {
                                File.Move(OldPath, NewPath);
                                rvi[ResultField] = "改名成功";
                                // After a move the row shows the new name as its old one and
                                // clears NewFileName, so running ReName again skips it.
                                rvi[OldFileName] = tmpNewFileName;
                                rvi[FullPath] = NewPath;
                                rvi[NewFileName] = DBNull.Value;
                                ReNameYn = true;
                                count++;
                            }
                            catch (Exception ex)
                            {
                                rvi[ResultField] = ex.Message;
                            }
                            if (ReNameYn)
                            {
                                if (AutoSaveYn)
                                {
                                    // The Dates row is written on the first successful move only,
                                    // so a call that moves nothing adds no date.
                                    if (!RenameDateAddYn)
                                    {
                                        // DateId is read as Max(id) after the insert, so the new
                                        // row must have the highest id.
                                        cmdstr = "Insert Into Dates (ReNameDate) Values (" + JetDate(dt) + ")";
                                        cmd.Parameters.Clear();
                                        cmd.CommandText = cmdstr;
                                        cmd.ExecuteNonQuery();
                                        RenameDateAddYn = true;
                                        DateId = this.GetMaxId("Dates");
                                    }
                                    int DirId = 0;

                                    // DirsDic starts from the dirs table and grows here, so each
                                    // folder is inserted once and takes the Max(id) read just
                                    // after its insert.
                                    if (!DirsDic.ContainsKey(path))
                                    {
                                        cmdstr = "Insert Into dirs (dir) Values (?)";
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("@dir", path);
                                        cmd.CommandText = cmdstr;
                                        cmd.ExecuteNonQuery();
                                        DirId = GetMaxId("dirs");
                                        DirsDic.Add(path, DirId);
                                    }
                                    else
                                    {
                                        DirId = DirsDic[path];
                                    }

                                    // OleDb binds parameters by position and ignores their names,
                                    // so the four AddWithValue calls must stay in the order of the
                                    // question marks.
                                    cmdstr = "Insert Into Histroy (DateId,dirId,OldFileName,NewFileName) Values (?,?,?,?)";
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@DateId", DateId);
                                    cmd.Parameters.AddWithValue("@dirId", DirId);
                                    // The log always holds names with their extension, whatever
                                    // ShowExtYn is; the history form builds full paths from them
                                    // by joining dir and name.
                                    if (!ShowExtYn)
                                    {
                                        cmd.Parameters.AddWithValue("@OldFileName", tmpOldFileName + dotExt);
                                        cmd.Parameters.AddWithValue("@NewFileName", tmpNewFileName + dotExt);
                                    }
                                    else
                                    {
                                        cmd.Parameters.AddWithValue("@OldFileName", tmpOldFileName);
                                        cmd.Parameters.AddWithValue("@NewFileName", tmpNewFileName);
                                    }
                                    cmd.CommandText = cmdstr;
                                    cmd.ExecuteNonQuery();
                                }
                            }
                        }
                    }
                    else
                    {
                        rvi[ResultField] = "新旧文件名相同";
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Max(id) of the table, or 0 when the table is empty, since Max over no rows gives DBNull;
        /// the cast expects id to be a Jet Long, which reads as int.
        /// </summary>
        private int GetMaxId(string tbName)
        {
            string sql = "Select Max(id) From " + tbName;
            object obValue = ExecuteScalar(sql);
            int Return = 0;
            if (obValue != DBNull.Value)
            {
                Return = (int)obValue;

            }
            return Return;
        }

        /// <summary>
        /// Maps each stored folder, trailing backslash included, to its id; Dictionary.Add throws
        /// if two dirs rows hold the same text.
        /// </summary>
        private Dictionary<string, int> GetDirDict()
        {
            string sql = "Select id,dir From dirs";
            DataTable tmpdt = FillTable(sql);
            Dictionary<string, int> Return = new Dictionary<string, int>();
            foreach (DataRow dr in tmpdt.Rows)
            {
                Return.Add(dr["dir"].ToString(), (int)dr["id"]);
            }
            return Return;
        }

        /// <summary>
        /// Removes the grid's selected rows from the table; rows still in the Added state, as
        /// AddFiles leaves them, are dropped at once. Files on disk are untouched.
        /// </summary>
        public void DeleteRows(exGrid exGrid1)
        {
            DataRowView drv;
            foreach (DataGridViewRow dgvR in exGrid1.SelectedRows)
            {
                drv = dgvR.DataBoundItem as DataRowView;
                drv.Delete();
            }
        }

        /// <summary>
        /// Shows every message in a modal list and returns false, or returns true without a dialog
        /// when the list is empty.
        /// </summary>
        public static bool ShowErrForm(List<string> errColl)
        {
            if (errColl.Count > 0)
            {
                errListForm errFrm = new errListForm();
                errFrm.ShowErrTxt(errColl);
                errFrm.ShowDialog();
                errFrm.Dispose();
                return false;
            }
            return true;
        }

        #region SQl操作
        /// <summary>
        /// The Jet literal of a date: written year first, as Jet reads it whatever the culture. A
        /// DBNull gives "##".
        /// </summary>
        public static string JetDate(object date)
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "#{0:yyyy-MM-dd HH:mm:ss}#", date);
        }

        /// <summary>
        /// FillSchema runs before Fill so the table takes the database's column types and key; the
        /// history form checks those types when it sets up its grid.
        /// </summary>
        public static DataTable FillTable(string sql)
        {
            OleDbDataAdapter ad = new OleDbDataAdapter(sql, Conn);
            DataTable dt = new DataTable();
            ad.FillSchema(dt, SchemaType.Mapped);
            ad.Fill(dt);
            ad.Dispose();
            return dt;
        }

        /// <summary>
        /// Returns null on success or the error's message on failure, leaving the caller to decide
        /// whether to look at it.
        /// </summary>
        public static string ExecuteNonQuery(string sql)
        {
            string strErr = null;
            using (OleDbCommand cmd = new OleDbCommand(sql, Conn))
            {
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    strErr = ex.Message;
                }
            }
            return strErr;
        }

        /// <summary>
        /// Lets any database error reach the caller, unlike the overload below.
        /// </summary>
        public static object ExecuteScalar(string sql)
        {
            using (OleDbCommand cmd = new OleDbCommand(sql, Conn))
            {
                return cmd.ExecuteScalar();
            }
        }
        /// <summary>
        /// Runs on the caller's command, so its connection and parameters stay as set; any failure
        /// yields null.
        /// </summary>
        public static object ExecuteScalar(string sql, OleDbCommand cmd)
        {
            cmd.CommandText = sql;
            object value = null;
            try
            {
                value = cmd.ExecuteScalar();
            }
            catch (Exception)
            {
            }
            return value;
        }
        #endregion

    }
}
