// Stand-in for System.Data.OleDb.OleDbDataAdapter of the Jet 4.0 OLE DB provider (Windows only):
// fills a DataTable from the connection's SQLite database, with Jet's column types. Only the
// called members.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter : IDisposable
    {
        private readonly OleDbCommand select;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            select = new OleDbCommand(selectCommandText, selectConnection);
        }

        /// <summary>
        /// Adds only the name and type of each missing column. The real FillSchema also sets
        /// primary keys and column properties such as AllowDBNull and MaxLength, and applies
        /// schemaType, which this stub ignores.
        /// </summary>
        public DataTable[] FillSchema(DataTable dataTable, SchemaType schemaType)
        {
            using (SqliteCommand cmd = select.ToSqlite())
            using (SqliteDataReader reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
            {
                AddColumns(dataTable, reader);
            }
            return new DataTable[] { dataTable };
        }

        public int Fill(DataTable dataTable)
        {
            int count = 0;
            using (SqliteCommand cmd = select.ToSqlite())
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                AddColumns(dataTable, reader);
                while (reader.Read())
                {
                    DataRow row = dataTable.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        row[reader.GetName(i)] = JetSql.ToJetValue(reader.GetValue(i));
                    }
                    dataTable.Rows.Add(row);
                    row.AcceptChanges();
                    count++;
                }
            }
            return count;
        }

        private static void AddColumns(DataTable dataTable, SqliteDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (!dataTable.Columns.Contains(reader.GetName(i)))
                {
                    dataTable.Columns.Add(reader.GetName(i), JetSql.ToJetType(reader.GetFieldType(i)));
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
