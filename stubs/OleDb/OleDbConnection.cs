// Stand-in for System.Data.OleDb.OleDbConnection of the Jet 4.0 OLE DB provider, which exists
// only on Windows (Mono's OleDb throws "OleDb is not implemented"). data.mdb is handed to SQLite
// through Mono.Data.Sqlite; a connection whose Extended Properties name Excel works on an
// in-memory database that Close writes into the workbook (ExcelBook). Only the called members.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        private readonly string dataSource;
        private readonly bool excel;
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            // As with Jet, "\" in the Data Source is a separator.
            dataSource = builder["Data Source"].ToString().Replace('\\', '/');
            object extended;
            excel = builder.TryGetValue("Extended Properties", out extended)
                && extended.ToString().StartsWith("Excel", StringComparison.OrdinalIgnoreCase);
        }

        public ConnectionState State
        {
            get { return Sqlite == null ? ConnectionState.Closed : Sqlite.State; }
        }

        public void Open()
        {
            // Jet opens an existing file only; it never creates one.
            if (!File.Exists(dataSource))
            {
                throw new FileNotFoundException("找不到文件 '" + dataSource + "'。", dataSource);
            }
            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
            sqlite.DataSource = excel ? ":memory:" : dataSource;
            Sqlite = new SqliteConnection(sqlite.ConnectionString);
            Sqlite.Open();
        }

        public void Close()
        {
            if (Sqlite == null)
            {
                return;
            }
            try
            {
                if (excel)
                {
                    ExcelBook.Save(Sqlite, dataSource);
                }
            }
            finally
            {
                Sqlite.Dispose();
                Sqlite = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
