/*
 * Wraps the SQL Server and process calls the uninstaller needs: checking whether a Windows service
 * runs, querying the master database, detaching or dropping a database, locating its .mdf file and
 * launching an executable. The static ServiceName set by the caller decides which instance and
 * credentials DynamicConnString targets, so it must be set before queries that rely on it. Every
 * query runs through FindDataView, which turns failures into a message box and an empty view;
 * IsDBOpen and GetDBPath read that as "not found".
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.ServiceProcess;
using System.Windows.Forms;

namespace DBUninstaller
{
    internal class DBTools
    {
        /// <summary>
        /// Holds the most recent query text built by IsDBOpen or GetDBPath before it is run.
        /// </summary>
        public static string Tmp = "";

        /// <summary>
        /// {0} is the data source and {1} the authentication part; the catalog stays master because
        /// the queries read master.sys views.
        /// </summary>
        public static string ConnStringFormat = "Data Source ={0}; Initial Catalog =master ; {1}";

        /// <summary>
        /// For example, "MSSQL$SQLEXPRESS" gives "Data Source =.\sqlexpress; Initial Catalog
        /// =master ; Integrated Security=true", while any unlisted name, including the empty
        /// default, targets the local default instance "." with Windows authentication.
        /// </summary>
        public static string DynamicConnString
        {
            get
            {
                if (ServiceName == "MSSQL$SQLEXPRESS")
                    return string.Format(ConnStringFormat, @".\sqlexpress", @"Integrated Security=true");
                else if (ServiceName == "SERVERCODE")
                    return string.Format(ConnStringFormat, ServiceName, @"User ID=sa;Password=SERVERCODE_PASSWORD");
                else if (ServiceName == "SERVERDB")
                    return string.Format(ConnStringFormat, ServiceName, @"User ID=sa;Password=SERVERDB_PASSWORD");
                else
                    return string.Format(ConnStringFormat, ".", @"Integrated Security=true");
            }
        }

        public static string ServiceName = "";


        /// <summary>
        /// A null connString falls back to DynamicConnString. On a failed open or query the user
        /// sees the error and gets an empty DataView, so callers must check the row count.
        /// </summary>
        public static DataView FindDataView(string sql, string connString)
        {
            if (connString == null)
                connString = DynamicConnString;
            using (var conn = new SqlConnection(connString))
            {
                var table = new DataTable();
                try
                {
                    conn.Open();
                    var ds = new SqlDataAdapter(sql, conn);
                    ds.Fill(table);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(@"数据库查询失败：" + ex.Message);
                }
                conn.Close();
                return new DataView(table);
            }
        }

        /// <summary>
        /// An unknown service name throws inside the try and yields false.
        /// </summary>
        public static bool IsServerStart(string serviceName)
        {
            var sc = new ServiceController
            {
                ServiceName = serviceName,
                MachineName = "."
            };
            try
            {
                return sc.Status == ServiceControllerStatus.Running;
            }
            catch
            {
                return false;
            }
        }

        public static bool IsDBOpen(string dbName)
        {
            // Matches by file name substring, not by database name; quotes are doubled to keep the
            // name inside the literal.
            Tmp = string.Format("select COUNT(0) from master.sys.master_files where physical_name like '%{0}.mdf%'", dbName.Replace("'", "''"));
            var v = FindDataView(Tmp, DynamicConnString);
            // True only when the count is exactly 1, so an empty view or two matching files both
            // give false.
            return v.Table.Rows.Count != 0 && v.Table.Rows[0][0].ToString() == @"1";
        }

        /// <summary>
        /// Forcing single-user mode rolls back other sessions so the detach is not blocked; a
        /// failure there is only logged and detach is still tried.
        /// </summary>
        public static void CloseDB(string dbName)
        {
            var conn = new SqlConnection(DynamicConnString);
            var cmd = conn.CreateCommand();
            conn.Open();
            try
            {
                cmd.CommandText = string.Format("ALTER DATABASE [{0}] SET  SINGLE_USER WITH ROLLBACK IMMEDIATE", dbName.Replace("]", "]]"));
                cmd.CommandTimeout = 1500;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            try
            {
                cmd.CommandText = string.Format("EXEC master.dbo.sp_detach_db @dbname = N'{0}' ", dbName.Replace("'", "''"));
                cmd.ExecuteNonQuery();
            }
            catch
            {
                // If detaching fails the database is dropped instead; an error from the drop
                // reaches the caller after the connection is closed.
                cmd.CommandText = string.Format("drop database [{0}]", dbName.Replace("]", "]]"));
                cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Returns an empty string after telling the user when no file matches, which DeleteDB
        /// takes as a signal to skip.
        /// </summary>
        public static string GetDBPath(string dbName)
        {
            Tmp = string.Format("select physical_name from master.sys.master_files where physical_name like '%{0}.mdf%'",
                dbName.Replace("'", "''"));
            var view = FindDataView(Tmp, DynamicConnString);
            if (view.Table.Rows.Count == 0)
            {
                MessageBox.Show(@"未能获取数据库物理路径");
                return "";
            }
            return FindDataView(Tmp, DynamicConnString).Table.Rows[0][0].ToString();
        }

        /// <summary>
        /// Starts the program without waiting; returns an empty string on success or the exception
        /// message.
        /// </summary>
        public static string RunExe(string path, string args)
        {
            try
            {
                var process = new Process {StartInfo = {FileName = path}};
                if (args != null)
                {
                    process.StartInfo.Arguments = args;
                }
                process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                process.Start();
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
