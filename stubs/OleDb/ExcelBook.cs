// Part of the stand-in for the Jet 4.0 OLE DB provider (Windows only), for its Excel 8.0 driver:
// writes each table of the connection's in-memory database into the .xls workbook as a sheet of
// the same name, the column names as its first row (HDR=YES). Hands the .xls format to NPOI.
using System.IO;
using Mono.Data.Sqlite;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    internal static class ExcelBook
    {
        public static void Save(SqliteConnection db, string path)
        {
            HSSFWorkbook book;
            using (FileStream file = File.OpenRead(path))
            {
                book = new HSSFWorkbook(file);
            }
            ICellStyle dateStyle = book.CreateCellStyle();
            dateStyle.DataFormat = book.CreateDataFormat().GetFormat("yyyy-mm-dd hh:mm:ss");
            DataTable tables = new DataTable();
            using (SqliteDataAdapter names = new SqliteDataAdapter("Select name From sqlite_master Where type='table'", db))
            {
                names.Fill(tables);
            }
            foreach (DataRow table in tables.Rows)
            {
                ISheet sheet = book.CreateSheet(table[0].ToString());
                using (SqliteCommand cmd = new SqliteCommand("Select * From \"" + table[0] + "\"", db))
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    IRow header = sheet.CreateRow(0);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        header.CreateCell(i).SetCellValue(reader.GetName(i));
                    }
                    while (reader.Read())
                    {
                        IRow row = sheet.CreateRow(sheet.LastRowNum + 1);
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            object value = reader.GetValue(i);
                            if (value is DBNull)
                            {
                                continue;
                            }
                            ICell cell = row.CreateCell(i);
                            if (value is DateTime)
                            {
                                cell.SetCellValue((DateTime)value);
                                cell.CellStyle = dateStyle;
                            }
                            else if (value is bool)
                            {
                                cell.SetCellValue((bool)value);
                            }
                            else if (value is string)
                            {
                                cell.SetCellValue((string)value);
                            }
                            else
                            {
                                cell.SetCellValue(Convert.ToDouble(value));
                            }
                        }
                    }
                }
            }
            using (FileStream file = File.Create(path))
            {
                book.Write(file);
            }
        }
    }
}
