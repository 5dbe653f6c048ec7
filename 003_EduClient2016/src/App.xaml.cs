/*
 * Sets up the WPF application: it styles the debug console, turns unhandled UI-thread exceptions
 * into message boxes, then picks the database backend at startup from the first command-line
 * argument. Each recognised argument fills the shared static settings in EduClientTools and Tools,
 * such as connection-string format, server name and engine type. REMOTE also reads its IP and
 * password from connConfig.EduConfig in the current directory.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using ALF.SYSTEM;
using ALF.SYSTEM.DataModel;
using ALF.MSSQL;
using ALF.MSSQL.DataModel;

namespace EduClient2016
{
    public partial class App : Application
    {
        public App()
        {
            Console.SetWindowSize(40, 5);
            Console.Title = "调试信息窗口";
            Console.BackgroundColor = ConsoleColor.White;
            Console.ForegroundColor = ConsoleColor.Black;
            Console.Clear();
            this.DispatcherUnhandledException += new System.Windows.Threading.DispatcherUnhandledExceptionEventHandler(App_DispatcherUnhandledException);
        }

        private void App_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // Marking the exception handled keeps the application running after the message box
            // instead of ending it.
            e.Handled = true;
            MessageBox.Show(e.Exception.Message);
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            String errmsg = null;
            // With no usable argument, startup stops here and none of the backend settings are
            // filled.
            if (e.Args.Length == 0 || string.IsNullOrEmpty(e.Args[0]))
            {
                MessageBox.Show("启动参数错误");
                return;
            }
            // Set before the switch, so it holds for every argument, even unknown ones that
            // return.
            Tools.DBName = EduClientTools.EduDataDBName;
            switch (e.Args[0])
            {
                case "MSSQL$SQLEXPRESS":
                    EduClientTools.ReportType = "SQLEXPRESS";
                    EduClientTools.ConStringFormat = EduClientTools.ConStringSqlexpress;
                    EduClientTools.CurrentServerName = @".\sqlExpress -T";
                    Tools.DataBaseType = DataBaseEngineType.MSSQLExpress;
                    break;
                case "MSSQLSERVER":
                    EduClientTools.ReportType = "LOCAL";
                    EduClientTools.ConStringFormat = EduClientTools.ConStringLocal;
                    EduClientTools.CurrentServerName = ". -T";
                    Tools.DataBaseType = DataBaseEngineType.MSSQLLocal;
                    break;
                case "REMOTE":
                    string currentPathConfig = System.Environment.CurrentDirectory + "\\connConfig.EduConfig";
                    if (!File.Exists(currentPathConfig))
                    {
                        MessageBox.Show("缺少配置文件");
                        return;
                    }
                    List<sysConfig> ConfigList = (List<sysConfig>)WindowsTools.XmlDeseerializer(typeof(List<sysConfig>), currentPathConfig, ref errmsg, null);
                    string connIP;
                    string connPW;
                    try
                    {
                        // Single throws if either item is missing or appears more than once; the
                        // catch shows that message and stops startup.
                        connIP = ConfigList.Single(p => p.itemName == "connIP").itemValue;
                        connPW = ConfigList.Single(p => p.itemName == "connPW").itemValue;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("配置文件错误：" + ex.Message);
                        return;
                    }
                    EduClientTools.ReportType = "LOCAL";
                    // Login credentials go straight into the format, while {0} (catalog) and {1}
                    // (application name) stay as string.Format placeholders.
                    EduClientTools.ConStringFormat = @"Data Source=" + connIP + @";Initial Catalog={0};Persist Security Info=True;User ID=sa;Password=" + connPW + @";Connect Timeout=3600;Application Name={1}";
                    // Server name plus -U/-P login options, where the local cases use -T instead.
                    EduClientTools.CurrentServerName = string.Format(@"{0} -U sa -P {1}", connIP, connPW);
                    Tools.DataBaseType = DataBaseEngineType.RemoteOwner;
                    Tools.ConnInfo = new ConnInfo() { ConnIp = connIP, ConnPw = connPW };
                    break;
                case "ACCESS":
                    // ACCESS sets only this flag; connection format, server name and engine type
                    // are left untouched.
                    EduClientTools.IsLoadFromAccess = true;
                    break;
                // Unknown arguments end startup silently, without a message.
                default:
                    return;
            }

        }
    }
}
