/*
 * Shared static state and operations behind both panels. conString, the fixed service list and the
 * database list live here. Services are read through ServiceController and sc.exe, and changed
 * with ServiceController or sc config. Databases are listed from master.sys.master_files and
 * shrunk, detached, dropped or attached with SQL sent over conString. The service and database
 * operations record their outcome in runDescription on the affected object instead of throwing,
 * apart from the SQL operations, which let their exceptions propagate.
 */
using System;
using System.ServiceProcess;
using System.IO;
using System.Diagnostics;
using System.Data.Linq;
using System.Linq;
using System.Collections.ObjectModel;
using System.Data;
using System.Collections.Generic;

namespace Jaltavia.Develop
{
    public static class developTools
    {
        /// <summary>
        /// Empty until the database panel's connection selection sets it, so database calls made
        /// before then have no server to reach.
        /// </summary>
        public static string conString = ""; //数据库连接字符串

        /// <summary>
        /// The three monitored services. Each starts with status ContinuePending and isSetup false
        /// until refreshServerInfo reads the real values.
        /// </summary>
        public static List<serverInfo> serverInfoList = new List<serverInfo>
        {
            new serverInfo(){group = "开发",serverName= "MSDTC",fullName= "事务",description=""},
            new serverInfo(){group = "开发",serverName= "MSSQLSERVER",fullName= "SQL Server",description=""},
            new serverInfo(){group = "开发",serverName= "MSSQL$SQLEXPRESS",fullName= "SQL Express",description=""}
        };

        /// <summary>
        /// An ObservableCollection so that grids bound to it follow Clear and Add without being
        /// rebound.
        /// </summary>
        public static ObservableCollection<dbInfo> dbInfoList = new ObservableCollection<dbInfo>();

        /// <summary>
        /// 刷新服务信息
        /// </summary>
        public static void refreshServerInfo()
        {


            foreach (var item in serverInfoList)
            {
                var serviceC = new System.ServiceProcess.ServiceController();
                serviceC.ServiceName = item.serverName;
                serviceC.MachineName = ".";
                try
                {
                    // Reading Status throws for a service that is not installed. Then only
                    // runDescription is set, and the other fields keep whatever values they had
                    // before.
                    item.serverStatus = serviceC.Status;
                    item.displayName = serviceC.DisplayName;
                    item.isSetup = true;
                    // Starts one sc.exe process per installed service on every refresh.
                    item.startType = getServerStartType(item);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    item.runDescription = "服务未安装";
                }
            }


        }
        /// <summary>
        /// 启动服务
        /// </summary>
        /// <param name="serverInfo"></param>
        public static void startService(serverInfo serverInfo)
        {
            if (serverInfo.isSetup == false)
            {
                serverInfo.runDescription = "服务未安装"; return;
            }
            // The check uses the cached status from the last refresh, not a fresh query.
            if (serverInfo.serverStatus != ServiceControllerStatus.Stopped)

            {
                serverInfo.runDescription = "当前服务状态无法启动"; return;
            }

            var serviceC = new System.ServiceProcess.ServiceController();
            serviceC.ServiceName = serverInfo.serverName;
            serviceC.MachineName = ".";

            try
            {
                serviceC.Start();
                // Polls and blocks the calling UI thread until the service reaches Running or
                // falls back to Stopped.
                serviceC.Refresh();
                while (serviceC.Status != System.ServiceProcess.ServiceControllerStatus.Running && serviceC.Status != System.ServiceProcess.ServiceControllerStatus.Stopped)
                {
                    System.Threading.Thread.Sleep(250);
                    serviceC.Refresh();
                }
                serverInfo.serverStatus = serviceC.Status;
                // A service that drops back to Stopped after Start is reported as not started,
                // with the status in the message.
                serverInfo.runDescription = serviceC.Status == System.ServiceProcess.ServiceControllerStatus.Running ? string.Format("服务已启动:{0}", DateTime.Now) : string.Format("服务无法启动:{0}", serviceC.Status);

            }
            catch (Exception e)
            {

                serverInfo.runDescription = string.Format("服务无法启动:{0}", e.Message);
            }
        }

        /// <summary>
        /// 停止服务
        /// </summary>
        /// <param name="serverInfo"></param>
        public static void stopService(serverInfo serverInfo)
        {
            if (serverInfo.isSetup == false)
            {
                serverInfo.runDescription = "服务未安装"; return;

            }
            if (serverInfo.serverStatus != ServiceControllerStatus.Running)
            {
                serverInfo.runDescription = "当前服务状态无法启动"; return;
            }
            var serviceC = new System.ServiceProcess.ServiceController();
            serviceC.ServiceName = serverInfo.serverName;
            serviceC.MachineName = ".";

            try
            {
                serviceC.Stop();
                // WaitForStatus has no timeout here, so the call does not return until the service
                // reports Stopped.
                serviceC.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped);

                serverInfo.serverStatus = serviceC.Status;

                serverInfo.runDescription = string.Format("服务已停止:{0}", DateTime.Now);


            }
            catch (Exception e)
            {

                serverInfo.runDescription = string.Format("服务无法停止:{0}", e.Message);
            }
        }
        /// <summary>
        /// 设置服务启动类型
        /// </summary>
        /// <param name="serverInfo"></param>
        /// <param name="startType"></param>
        public static void setServerStartType(serverInfo serverInfo, startType startType)
        {
            if (serverInfo.isSetup == false)
            {
                serverInfo.runDescription = "服务未安装"; return;
            }

            try
            {
                Process p = new Process();
                p.StartInfo.FileName = "sc.exe";
                p.StartInfo.CreateNoWindow = false;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                // "boot" is the fallback, covering startType.boot and any value not listed in the
                // switch.
                var startType1 = "boot";
                switch (startType)
                { 
                    case startType.system: startType1 = "system" ; break; 
                    case startType.auto: startType1 = "auto"; break;
                    case startType.demand: startType1 = "demand" ; break;
                    case startType.disabled: startType1 = "disabled" ; break;
                    }
                    
                // sc expects a space after "start=". For example, MSSQLSERVER with auto gives:
                // config "MSSQLSERVER" start= auto.
                p.StartInfo.Arguments = "config \"" + serverInfo.serverName + "\" start= " + startType1;

                p.Start();
                p.WaitForExit();
                serverInfo.runDescription = string.Format("服务启动已改为:{0}", startType1);
                // Reloads every service, so the new start type is read back from sc qc rather than
                // assumed.
                refreshServerInfo();
            }
            catch (Exception e)
            {

                serverInfo.runDescription = string.Format("服务无法启动:{0}", e.Message);
            }
        }

        /// <summary>
        /// Reads the start type from the text printed by "sc qc &lt;name&gt;". The checks run in
        /// order: AUTO_START, then DEMAND_START, then DISABLED. Anything else, including
        /// SYSTEM_START or output with none of these words, maps to boot. A match at position 0
        /// would not count, since the test is &gt; 0.
        /// </summary>
        public static startType getServerStartType(serverInfo serverInfo)
        {
           
            ProcessStartInfo p = new ProcessStartInfo();
            p.FileName = "sc.exe";
            p.UseShellExecute = false;
            p.RedirectStandardError = true;
            p.RedirectStandardInput = true;
            p.RedirectStandardOutput = true;
            p.CreateNoWindow = true;
            p.Arguments = "qc \"" + serverInfo.serverName + "\"";
            Process t2 = Process.Start(p);
            var result = t2.StandardOutput.ReadToEnd();
            
            if (result.IndexOf("AUTO_START") > 0) { return Develop.startType.auto; }

            if (result.IndexOf("DEMAND_START") > 0) { return Develop.startType.demand; }

            if (result.IndexOf("DISABLED") > 0) { return Develop.startType.disabled; }
                        
            
            return Develop.startType.boot;
        }
        /// <summary>
        /// 刷新数据库举行
        /// </summary>
        public static void refreshDbInfoList()
        {

            // Cleared before the query, so a failed query leaves the list empty.
            dbInfoList.Clear();
            try
            {

                using (System.Data.Linq.DataContext db = new System.Data.Linq.DataContext(conString))
                {

                    // file_id 1 is a database's primary data file and 2 its log file. The name
                    // column is the logical file name, and it becomes dbName, which the later SQL
                    // calls use as the database name. size is a count of 8 KB pages. The excluded
                    // names are the system databases' files.
                    var infoList = db.ExecuteQuery<dbInfo>(@"select file_id as fileType,name as dbName , database_id as dbNo,  size as dbSize , physical_name as dbPath from master.sys.master_files " + @" where name not in ('master','mastlog','tempdev','templog','modeldev','modellog','MSDBData','MSDBLog')").ToList();


                    foreach (var item in infoList.Where(p => p.fileType == 1))
                    {

                        var logList = infoList.Where(p => p.fileType == 2 && p.dbNo == item.dbNo).ToList();

                        // The first log row with the same database_id supplies logPath and
                        // logSize.
                        if (logList.Count != 0) { item.logPath = logList[0].dbPath; item.logSize = logList[0].dbSize; }
                        else
                        {
                            item.runDescription = "日志不存在";
                        }

                        if (!System.IO.File.Exists(item.logPath)) { item.runDescription = "日志文件不存在"; }
                        // Later checks overwrite runDescription, so a missing data file is
                        // reported over a missing log.
                        if (!System.IO.File.Exists(item.dbPath)) { item.runDescription = "数据库不存在"; }

                        dbInfoList.Add(item);

                    }

                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);

                System.Windows.MessageBox.Show("数据库服务在连接期间有状态改变,请退出本程序后再重新运行本程序以完成操做");

            }
        }

        /// <summary>
        /// For names placed inside [ ]: each ] is doubled, so a]b becomes a]]b, and null becomes
        /// empty.
        /// </summary>
        private static string sqlName(string name)
        {
            return (name ?? "").Replace("]", "]]");
        }

        /// <summary>
        /// For values placed inside N'...': each quote is doubled, so it's becomes it''s, and null
        /// becomes empty.
        /// </summary>
        private static string sqlString(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        public static void deleteDB(dbInfo dbInfo)
        {

            var con = new System.Data.SqlClient.SqlConnection(conString);
            con.Open();
            var commond = con.CreateCommand();
            commond.CommandTimeout = 1500;
            // Backup history in msdb is removed first, then the database is dropped on the same
            // connection.
            commond.CommandText = string.Format(@"EXEC msdb.dbo.sp_delete_database_backuphistory @database_name = N'{0}'", sqlString(dbInfo.dbName));
            commond.ExecuteNonQuery();

            commond.CommandText = string.Format(@"USE [master] DROP DATABASE [{0}]", sqlName(dbInfo.dbName));
            commond.ExecuteNonQuery();
            con.Close();
        }
        public static void contractionDB(dbInfo dbInfo)
        {

            var con = new System.Data.SqlClient.SqlConnection(conString);
            con.Open();
            var commond = con.CreateCommand();
            commond.CommandTimeout = 1500;
            // SHRINKDATABASE with only a name and no target percentage; the 1500-second timeout
            // covers long shrinks.
            commond.CommandText = string.Format(@"USE [master]  DBCC SHRINKDATABASE(N'{0}' )", sqlString(dbInfo.dbName));
            commond.ExecuteNonQuery();
            con.Close();
        }

        public static void closeDB(dbInfo dbInfo)
        {

            var con = new System.Data.SqlClient.SqlConnection(conString);
            con.Open();
            var commond = con.CreateCommand();
            commond.CommandTimeout = 1500;
            // SINGLE_USER WITH ROLLBACK IMMEDIATE rolls back and disconnects other sessions, so
            // the detach that follows is not blocked by open connections.
            commond.CommandText = string.Format(@"USE [master]  ALTER DATABASE [{0}] SET  SINGLE_USER WITH ROLLBACK IMMEDIATE", sqlName(dbInfo.dbName));
            commond.ExecuteNonQuery();
            commond.CommandText = string.Format(@"USE [master]  EXEC master.dbo.sp_detach_db @dbname = N'{0}'", sqlString(dbInfo.dbName));
            commond.ExecuteNonQuery();
            con.Close();
        }



        /// <summary>
        /// path has no extension. For example, "D:\data\shop" attaches D:\data\shop.mdf with
        /// D:\data\shop_log.ldf as its log, so the log must sit beside the data file under that
        /// name.
        /// </summary>
        public static void openDB(string dbName, string path)
        {

            var con = new System.Data.SqlClient.SqlConnection(conString);
            con.Open();
            var commond = con.CreateCommand();
            commond.CommandTimeout = 1500;
            commond.CommandText = string.Format(@"USE [master]  CREATE DATABASE [{0}] ON ( FILENAME = N'{1}.mdf' ),( FILENAME = N'{1}_log.ldf' ) FOR ATTACH ", sqlName(dbName), sqlString(path));
            commond.ExecuteNonQuery();
            // After each attach, the server-wide remote query timeout is set to 0, which means no
            // limit. RECONFIGURE WITH OVERRIDE then applies it at once.
            commond.CommandText = string.Format(@"USE [master]  EXEC sys.sp_configure N'remote query timeout (s)', N'0'");
            commond.ExecuteNonQuery();
            commond.CommandText = string.Format(@"USE [master]  RECONFIGURE WITH OVERRIDE");
            commond.ExecuteNonQuery();

            con.Close();
        }



    }

    /// <summary>
    /// Holds one service's state for grid binding. Every setter raises PropertyChanged with the
    /// property's name, even when the value is unchanged.
    /// </summary>
    public class serverInfo : System.ComponentModel.INotifyPropertyChanged //定义类对象
    {
        private string _group = "";
        public string group { get { return _group; } set { _group = value; SendPropertyChanged("group"); } }
        private string _serverName = "";
        public string serverName { get { return _serverName; } set { _serverName = value; SendPropertyChanged("serverName"); } }
        private string _fullName = "";
        public string fullName { get { return _fullName; } set { _fullName = value; SendPropertyChanged("fullName"); } }
        private string _displayName = "";
        public string displayName { get { return _displayName; } set { _displayName = value; SendPropertyChanged("displayName"); } }
        /// <summary>
        /// Stays ContinuePending until a refresh reads the real status. refreshUI shows no start or
        /// stop button for this state.
        /// </summary>
        private System.ServiceProcess.ServiceControllerStatus _serverStatus = System.ServiceProcess.ServiceControllerStatus.ContinuePending;
        public System.ServiceProcess.ServiceControllerStatus serverStatus { get { return _serverStatus; } set { _serverStatus = value; SendPropertyChanged("serverStatus"); } }

        private string _description = "";

        public string description { get { return _description; } set { _description = value; SendPropertyChanged("description"); } }
        private bool _isSetup = false;
        public bool isSetup { get { return _isSetup; } set { _isSetup = value; SendPropertyChanged("isSetup"); } }
        private string _runDescription = "";
        public string runDescription { get { return _runDescription; } set { _runDescription = value; SendPropertyChanged("runDescription"); } }
        private startType _startType = startType.boot;
        public startType startType { get { return _startType; } set { _startType = value; SendPropertyChanged("startType"); } }


        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached; otherwise it notifies with the name passed in.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }  

}
