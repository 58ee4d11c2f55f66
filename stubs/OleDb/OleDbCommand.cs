// Stand-in for System.Data.OleDb.OleDbCommand and OleDbParameterCollection of the Jet 4.0 OLE DB
// provider (Windows only): runs the Jet SQL, carried over by JetSql, on the connection's SQLite
// database. Only the called members.
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand()
        {
            Parameters = new OleDbParameterCollection();
        }

        public OleDbCommand(string cmdText, OleDbConnection connection) : this()
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public OleDbConnection Connection { get; set; }

        public string CommandText { get; set; }

        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = ToSqlite())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = ToSqlite())
            {
                return JetSql.ToJetValue(cmd.ExecuteScalar());
            }
        }

        internal SqliteCommand ToSqlite()
        {
            SqliteCommand cmd = new SqliteCommand(JetSql.Translate(CommandText), Connection.Sqlite);
            // OLE DB binds parameters by position to the ? marks; unnamed SQLite parameters do too.
            foreach (object value in Parameters.Values)
            {
                SqliteParameter p = new SqliteParameter();
                p.Value = value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        public void Dispose()
        {
        }
    }

    public sealed class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        public int Count
        {
            get { return Values.Count; }
        }

        public void Clear()
        {
            Values.Clear();
        }

        /// <summary>
        /// The name is not used: values are bound in the order they are added.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            Values.Add(value);
        }
    }
}
