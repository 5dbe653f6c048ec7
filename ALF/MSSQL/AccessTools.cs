using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace ALF.MSSQL
{
    /// <summary>
    /// An Access database (.mdb) through the Jet OLE DB provider: FilePath and Password name it.
    /// Errors come back as text.
    /// </summary>
    public static class AccessTools
    {
        public static string FilePath = "";

        public static string Password = "";

        public static string ConnString
        {
            get { return string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Database Password={1}", FilePath, Password); }
        }

        public static void ExecuteNonQuery(string sql, out string errorMessage)
        {
            errorMessage = ExecBatchSql(new List<string> { sql });
        }

        /// <summary>
        /// Runs the statements in one transaction; returns "" or the error text (nothing is kept
        /// then).
        /// </summary>
        public static string ExecBatchSql(List<string> sqlList)
        {
            try
            {
                using (var conn = new OleDbConnection(ConnString))
                {
                    conn.Open();
                    using (var transaction = conn.BeginTransaction())
                    {
                        foreach (var sql in sqlList)
                        {
                            new OleDbCommand(sql, conn, transaction).ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// The rows of sql in a table named tableName (or "Table"); an empty data set and the error
        /// text on failure.
        /// </summary>
        public static DataSet ExecuteDataSet(string sql, ref string errorMessage, string tableName = "")
        {
            var dataSet = new DataSet();
            errorMessage = "";
            try
            {
                using (var conn = new OleDbConnection(ConnString))
                using (var adapter = new OleDbDataAdapter(sql, conn))
                {
                    adapter.Fill(dataSet, string.IsNullOrEmpty(tableName) ? "Table" : tableName);
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                dataSet.Tables.Add(string.IsNullOrEmpty(tableName) ? "Table" : tableName);
            }
            return dataSet;
        }

        public static object ExecuteScalar(string sql, ref string errorMessage)
        {
            errorMessage = "";
            try
            {
                using (var conn = new OleDbConnection(ConnString))
                using (var command = new OleDbCommand(sql, conn))
                {
                    conn.Open();
                    return command.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// The rows of sql as objects of T, mapped by property name.
        /// </summary>
        public static List<T> ExecuteDataList<T>(T sample, string sql, out string errorMessage, string tableName = "") where T : new()
        {
            errorMessage = "";
            return Tools.DataSetTransferToList(sample, ExecuteDataSet(sql, ref errorMessage, tableName));
        }

        /// <summary>
        /// Writes the rows of sql to directory\tableName+extension (DataSet XML) and their schema
        /// to the same name + "Schema", the pair that ImportDataFromXml reads; returns "" or the
        /// error text.
        /// </summary>
        public static string ExportDataToXml(string sql, string directory, string extension, string tableName)
        {
            var errorMessage = "";
            var dataSet = ExecuteDataSet(sql, ref errorMessage, tableName);
            if (errorMessage != "")
            {
                return errorMessage;
            }
            try
            {
                Directory.CreateDirectory(directory);
                var fileName = Path.Combine(directory, tableName + extension);
                dataSet.WriteXmlSchema(fileName + "Schema");
                dataSet.WriteXml(fileName);
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Appends the rows of a DataSet XML file, read with its schema file (fileName + "Schema"), to
        /// the Access table tableName; returns "" or the error text.
        /// </summary>
        public static string ImportDataFromXml(string tableName, string fileName)
        {
            try
            {
                var source = new DataSet();
                source.ReadXmlSchema(fileName + "Schema");
                source.ReadXml(fileName);
                using (var conn = new OleDbConnection(ConnString))
                using (var adapter = new OleDbDataAdapter(string.Format("select * from [{0}]", tableName.Replace("]", "]]")), conn))
                using (var builder = new OleDbCommandBuilder(adapter) { QuotePrefix = "[", QuoteSuffix = "]" })
                {
                    var table = new DataTable();
                    adapter.Fill(table);
                    foreach (DataRow row in source.Tables[0].Rows)
                    {
                        var newRow = table.NewRow();
                        foreach (DataColumn column in source.Tables[0].Columns)
                        {
                            if (table.Columns.Contains(column.ColumnName))
                            {
                                newRow[column.ColumnName] = row[column];
                            }
                        }
                        table.Rows.Add(newRow);
                    }
                    adapter.Update(table);
                }
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
