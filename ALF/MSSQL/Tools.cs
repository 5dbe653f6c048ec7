using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using ALF.MSSQL.DataModel;

namespace ALF.MSSQL
{
    /// <summary>
    /// SQL Server access for the clients: every call opens its own connection to the server that
    /// DataBaseType (and ConnInfo) names, in the database DBName. Errors come back as text.
    /// </summary>
    public static class Tools
    {
        public static string DBName = "master";

        public static DataBaseEngineType DataBaseType = DataBaseEngineType.MSSQLExpress;

        public static ConnInfo ConnInfo = new ConnInfo();

        internal static string ConnectionString(DataBaseEngineType dataBaseType, string dbName = null)
        {
            var builder = new SqlConnectionStringBuilder { InitialCatalog = dbName ?? DBName, ApplicationName = "ALF" };
            switch (dataBaseType)
            {
                case DataBaseEngineType.MSSQLLocal:
                    builder.DataSource = ".";
                    builder.IntegratedSecurity = true;
                    break;
                case DataBaseEngineType.RemoteOwner:
                    builder.DataSource = ConnInfo.ConnIp;
                    builder.UserID = "sa";
                    builder.Password = ConnInfo.ConnPw;
                    break;
                default:
                    builder.DataSource = @".\SQLEXPRESS";
                    builder.IntegratedSecurity = true;
                    break;
            }
            builder.ConnectTimeout = 15;
            return builder.ConnectionString;
        }

        /// <summary>
        /// Runs sql; returns "" on success and the error text otherwise. timeout is in seconds.
        /// </summary>
        public static string ExecSql(string sql, int timeout = 30, DataBaseEngineType? dataBaseType = null)
        {
            try
            {
                using (var conn = new SqlConnection(ConnectionString(dataBaseType ?? DataBaseType)))
                using (var command = new SqlCommand(sql, conn) { CommandTimeout = timeout })
                {
                    conn.Open();
                    command.ExecuteNonQuery();
                }
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// The first column of every row as text; an empty list and the error text on failure.
        /// </summary>
        public static List<string> GetSqlListString(string sql, ref string errorMessage, int timeout = 30)
        {
            var view = GetSqlDataView(sql, ref errorMessage, timeout);
            return view.Table.Rows.Cast<DataRow>().Select(p => Convert.ToString(p[0])).ToList();
        }

        /// <summary>
        /// The rows of sql; an empty view and the error text on failure.
        /// </summary>
        public static DataView GetSqlDataView(string sql, ref string errorMessage, int timeout = 30, DataBaseEngineType? dataBaseType = null)
        {
            // The table belongs to a data set, so that DataSetTransferToList can map its rows.
            var table = new DataSet().Tables.Add();
            errorMessage = "";
            try
            {
                using (var conn = new SqlConnection(ConnectionString(dataBaseType ?? DataBaseType)))
                using (var adapter = new SqlDataAdapter(sql, conn))
                {
                    adapter.SelectCommand.CommandTimeout = timeout;
                    adapter.Fill(table);
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
            }
            return table.DefaultView;
        }

        /// <summary>
        /// One new T for each row of the first table, its public properties set from the columns
        /// of the same name (DBNull and missing columns leave the default).
        /// </summary>
        public static List<T> DataSetTransferToList<T>(T sample, DataSet dataSet) where T : new()
        {
            var list = new List<T>();
            if (dataSet == null || dataSet.Tables.Count == 0)
            {
                return list;
            }
            var table = dataSet.Tables[0];
            var properties = typeof(T).GetProperties().Where(p => p.CanWrite && table.Columns.Contains(p.Name)).ToList();
            foreach (DataRow row in table.Rows)
            {
                var item = new T();
                foreach (var property in properties)
                {
                    var value = row[property.Name];
                    if (value == DBNull.Value)
                    {
                        continue;
                    }
                    var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    property.SetValue(item, type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type), null);
                }
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Appends the rows of an XML file written by DataSet.WriteXml, read with its schema file
        /// (fileName + "Schema"), to the table of that name; returns "" or the error text.
        /// </summary>
        public static string ImportDataFromXml(string tableName, string fileName)
        {
            try
            {
                var dataSet = new DataSet();
                dataSet.ReadXmlSchema(fileName + "Schema");
                dataSet.ReadXml(fileName);
                using (var conn = new SqlConnection(ConnectionString(DataBaseType)))
                using (var bulkCopy = new SqlBulkCopy(conn) { DestinationTableName = tableName, BulkCopyTimeout = 0 })
                {
                    conn.Open();
                    var table = dataSet.Tables[0];
                    foreach (DataColumn column in table.Columns)
                    {
                        bulkCopy.ColumnMappings.Add(column.ColumnName, column.ColumnName);
                    }
                    bulkCopy.WriteToServer(table);
                }
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Writes the rows of sql to a comma separated file with a header line (UTF-8 with BOM, so
        /// that Excel reads Chinese text); returns "" or the error text.
        /// </summary>
        public static string ExportCSV(string sql, string fileName)
        {
            var message = "";
            var view = GetSqlDataView(sql, ref message, 36000);
            if (message != "")
            {
                return message;
            }
            try
            {
                File.WriteAllText(fileName, ToCsv(view.Table), new UTF8Encoding(true));
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        internal static string ToCsv(DataTable table)
        {
            var text = new StringBuilder();
            text.AppendLine(string.Join(",", table.Columns.Cast<DataColumn>().Select(p => CsvField(p.ColumnName))));
            foreach (DataRow row in table.Rows)
            {
                text.AppendLine(string.Join(",", row.ItemArray.Select(p => CsvField(Convert.ToString(p)))));
            }
            return text.ToString();
        }

        private static string CsvField(string value)
        {
            return value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
