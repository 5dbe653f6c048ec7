/*
 * Entry point of an uninstaller that takes a version suffix and a mode ("data", "code" or
 * "access") as its two arguments. "access" only deletes the subfolders of DATA<suffix> in the
 * current directory. The other modes build two database names, then for each SQL Server service
 * check it runs, find which of those databases are attached, ask the user to confirm, detach them
 * and move their files to a BAK folder; "code" mode also rebuilds the code system's data folder
 * while keeping BAK. Finally the matching installer executable is launched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DBUninstaller
{
    internal class Program
    {
        /// <summary>
        /// Checked in this order; only the first, the Express instance, gets a version check.
        /// </summary>
        private static readonly List<string> ServeiceNameList = new List<string> { "MSSQL$SQLEXPRESS", "MSSQLSERVER" };

        private static readonly List<string> ExtensionList = new List<string> { ".mdf", "_log.ldf" };


        /// <summary>
        /// Filled once by Main from the arguments and filtered per instance by GetUsingDBList.
        /// </summary>
        private static readonly List<string> DBNameList = new List<string>();
        private static string[] _allArgs;
        /// <summary>
        /// If no listed service runs the user is warned, but the installer is still launched.
        /// </summary>
        private static bool _hasService;

        /// <summary>
        /// Folder above the code database's DB\2016 files, set by SetBakDB in code mode; empty
        /// means no code database was backed up.
        /// </summary>
        private static string _filePath = "";
        
        private static void Main(string[] args)
        {
            _allArgs = args;
            if (args[1] == @"data")
            {
                // For example, arguments "2016 data" yield eduData2016DB and eduCache2016DB.
                DBNameList.Add(string.Format(@"eduData{0}DB", args[0]));
                DBNameList.Add(string.Format(@"eduCache{0}DB", args[0]));
            }
            else if (args[1] == @"code")
            {
                DBNameList.Add(string.Format(@"eduCodeDB"));
                DBNameList.Add(string.Format(@"eduCode{0}DB", args[0]));
            }
            else if (args[1] == @"access")
            {
                try
                {
                    var curentDirectory = Environment.CurrentDirectory;
                    // Only subfolders are deleted; loose files and DATA<suffix> itself stay. A
                    // missing folder throws and is shown to the user.
                    var dddd = Directory.EnumerateDirectories(string.Format("{0}\\DATA{1}", curentDirectory, args[0])).ToList();
                    foreach (var aPath in dddd)
                    {
                        Directory.Delete(aPath, true);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                return;
            }
            foreach (var serviceName in ServeiceNameList)
            {
                InitialDBSettings(serviceName);
            }
            if (!_hasService)
            {
                MessageBox.Show(@"未检测到运行的SQL SERVER服务，安装系统补丁包或开启SQL SERVER服务！");
            }
           
            if (!args.Any())
            {
                MessageBox.Show(@"数据库分离完成，可手动删除软件安装目录");
            }
            else
            {
                var errorMsg = "";
                if (_allArgs[1] == @"code")
                {
                    errorMsg = DBTools.RunExe(@".\学校(机构)代码系统辅助工具安装包.exe", null);
                }
                else
                {
                    errorMsg = DBTools.RunExe(@".\标准版教育统计系统安装包.exe", null);
                }
                // RunExe returns an empty string on success, so any other text is an error.
                if(errorMsg!="")
                {
                    MessageBox.Show(errorMsg);
                }
            }

        }

        /// <summary>
        /// With nothing attached, code mode still rebuilds the fixed D:\EDUCODE folder; otherwise
        /// Cancel leaves this instance untouched.
        /// </summary>
        private static void InitialDBSettings(string serviceName)
        {
            var msg = "";
            var usingDBList = GetUsingDBList(serviceName);
            if (usingDBList == null || usingDBList.Count == 0)
            {
                if (_allArgs[1] == @"code")
                {
                    RefreashEduCode(@"D:\EDUCODE");
                }
            }
            else
            {

                if (_allArgs[1] == @"code")
                {
                    msg = string.Format("检测到数据库{0}下已有挂载{1}学校(机构)代码系统数据库，点击“确定”覆盖已有版本",
                        serviceName, _allArgs[0]);

                }
                else
                {
                    msg = string.Format("检测到数据库{0}下已有挂载{1}教育事业统计系统数据库，点击“确定”覆盖已有版本",
                        serviceName , _allArgs[0]);
                }

                if (MessageBox.Show(msg, "", MessageBoxButtons.OKCancel) ==
                    DialogResult.Cancel)
                {
                    return;
                }
                MessageBox.Show(@"点击“确定”开始备份数据，请耐心等待3--5分钟");
                DeleteDBs(usingDBList, serviceName);
                // _filePath is only set once a code database file moved to BAK, so the rebuild
                // runs only then.
                if (_allArgs[1]== @"code" && _filePath != "")
                {
                    RefreashEduCode(_filePath);
                }
            }
            
        }

        /// <summary>
        /// Returns null when the service is stopped; otherwise points DBTools at this instance,
        /// which every later query for it depends on.
        /// </summary>
        private static List<string> GetUsingDBList(string serviceName)
        {
            if (!DBTools.IsServerStart(serviceName))
            {
                return null;
            }
            _hasService = true;
            DBTools.ServiceName = serviceName;
            if (serviceName == ServeiceNameList[0])
            {
                var isRightVersion =
                    DBTools.FindDataView(@"select @@VERSION", null).Table.Rows[0][0].ToString();
                // On the Express instance anything other than SQL Server 2008 R2 ends the whole
                // process.
                if (!isRightVersion.StartsWith(@"Microsoft SQL Server 2008 R2"))
                {
                    MessageBox.Show(@"没有安装SQL SERVER 2008, 请重新安装补丁包");
                    Environment.Exit(Environment.ExitCode);
                }
            }
            return DBNameList.Where(DBTools.IsDBOpen).ToList();
        }

        private static void DeleteDBs(IEnumerable<string> usingDBList, string serviceName)
        {
            DBTools.ServiceName = serviceName;
            foreach (var dbName in usingDBList)
            {
                DeleteDB(dbName);
            }
        }

        private static void DeleteDB(string dbName)
        {
            // An empty path means the file was not found, so the database stays attached.
            var path = DBTools.GetDBPath(dbName);
            if (path == "")
            {
                return;
            }
            DBTools.CloseDB(dbName);
            // eduCodeDB files are deleted after detaching rather than backed up.
            if (dbName == @"eduCodeDB")
            {
                File.Delete(path);
                File.Delete(path.Replace(".mdf", "_log.ldf"));
                return;
            }
            SetBakDB(path,dbName);

        }

        private static void SetBakDB(string path , string dbName)
        {
            var data = new FileInfo(path);
            if (!data.Exists)
            {
                return;
            }
            // For example, a data file in D:\EDU\DB\2016 gets the backup folder D:\EDU\BAK.
            var bakDir = new DirectoryInfo(data.DirectoryName.Replace("\\DB\\2016", "") + "\\BAK");
            if (_allArgs[1] == @"code")
            {
                _filePath = data.DirectoryName.Replace("\\DB\\2016", "");
            }
            if (!bakDir.Exists)
            {
                bakDir.Create();
            }
            foreach (var extension in ExtensionList)
            {
                // Both the .mdf and its _log.ldf move, replacing any earlier backup of the same
                // name; a missing source file makes MoveTo throw.
                var file = new FileInfo(data.DirectoryName + "\\" + dbName + extension);
                path = bakDir.FullName + "\\" + dbName + extension;
                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                file.MoveTo(path);
            }
        }

        /// <summary>
        /// Empties filePath but keeps its BAK subfolder: BAK is moved to a GUID-named folder at the
        /// drive root, the folder is deleted and recreated, then BAK moves back. For example,
        /// D:\EDUCODE gives driver "D:\".
        /// </summary>
        private static void RefreashEduCode(string filePath)
        {
            var driver = filePath.Substring(0, 3);
            var guid = Guid.NewGuid().ToString();
            Exception ex;
            if (!Directory.Exists(filePath))
            {
                return;
            }
            if (Directory.Exists(filePath + "\\BAK"))
            {
                if (Directory.Exists(driver + "\\" + guid))
                {
                    Directory.Delete(driver + "\\" + guid, true);
                }
                Directory.Move(filePath + "\\BAK", driver + "\\" + guid);
            }
            try
            {
                Directory.Delete(filePath, true);
                Thread.Sleep(1);
            }
            catch (Exception ex1)
            {
                ex = ex1;
                // A failed delete is only reported while eduCode2016 is still attached; the folder
                // is recreated either way.
                if (DBTools.IsDBOpen("eduCode2016"))
                {
                    MessageBox.Show(ex.Message);
                }
            }
            Directory.CreateDirectory(filePath);
            Thread.Sleep(1);
            if (Directory.Exists(driver + guid))
            {
                try
                {
                    Directory.Move(driver + guid, filePath + "\\BAK");
                }
                catch (Exception ex2)
                {
                    ex = ex2;
                    // Tells the user where the set-aside backup remains when it cannot be moved
                    // back.
                    MessageBox.Show(@"错误:" + ex.Message + "\n请在" + driver + "\\" + guid + "文件夹中查找备份数据库");
                }
            }
        }

    }
}
