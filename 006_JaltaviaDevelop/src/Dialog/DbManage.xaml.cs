/*
 * A WPF panel for managing SQL Server databases on the local machine through the static
 * developTools helpers. The connection choice rewrites developTools.conString, and every button
 * then works on the shared dbInfoList, which the grid displays and which most handlers reload
 * afterwards with refreshDbInfoList. The handlers attach .mdf files, detach, delete or shrink
 * databases, open a file's folder, and copy files. Copying runs shrink, detach, file copy and
 * re-attach in that order over the whole selection.
 */
using System;
using System.ServiceProcess;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Data.Linq;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
namespace Jaltavia.Develop.Dialog
{
    /// <summary>
    /// dbManage.xaml 的交互逻辑
    /// </summary>
    public partial class dbManage : System.Windows.Controls.UserControl
    {
        public dbManage()
        {
            InitializeComponent();
            // Only these two strings are handled by the SelectionChanged handler and by
            // refreshButton_Click, so any other item would leave conString unchanged.
            this.connectionComboBox.ItemsSource = new System.Collections.Generic.List<string> { "SQLEXPRESS", "LOCAL" };
            this.connectionComboBox.SelectionChanged += (ss, ee) =>
            {
                var selectedItem = this.connectionComboBox.SelectedItem as string;
                if (selectedItem == "LOCAL")
                {
                    // The default instance is reached as "." and SQLEXPRESS as ".\SQLEXPRESS",
                    // both with Windows authentication and a 1500-second connect timeout. A fresh
                    // GUID is used as the application name each time the selection changes.
                    developTools.conString = string.Format(@"Data Source=.;Integrated Security=True;Connect Timeout=1500;Application Name={0}", Guid.NewGuid().ToString());
                }


                if (selectedItem == "SQLEXPRESS")
                {
                    developTools.conString = string.Format(@"Data Source=.\SQLEXPRESS;Integrated Security=True;Connect Timeout=1500;Application Name={0}", Guid.NewGuid().ToString());
                }
            };


            // The handler is attached above, so this selection fires it and sets conString for
            // SQLEXPRESS before any button can be used.
            this.connectionComboBox.SelectedIndex = 0;
            // The grid shows the shared ObservableCollection itself, so refreshDbInfoList's Clear
            // and Add calls appear in the grid without rebinding.
            this.dataGrid.ItemsSource = developTools.dbInfoList;
        }

        private void loadButton_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog file = new OpenFileDialog();//创建打开文件对话框实例
            file.Filter = "数据库文件|*.mdf";
            if (file.ShowDialog().Value)//当用户点击确定按钮时附加数据库,否则退出.
            {
                // Both names drop ".mdf" because openDB appends ".mdf" and "_log.ldf" itself. For
                // example, D:\data\shop.mdf gives the name "shop" and the path D:\data\shop, and
                // the log must then be D:\data\shop_log.ldf.
                string dbName = file.SafeFileName.Replace(".mdf", "");
                string dbPath = file.FileName.Replace(".mdf", "");
                developTools.openDB(dbName, dbPath);
                developTools.refreshDbInfoList();
            }
        }

        private void unloadButton_Click(object sender, RoutedEventArgs e)
        {
            var dbInfo = this.dataGrid.SelectedItem as dbInfo;
            if (dbInfo == null) { MessageBox.Show("请选择数据库"); return; }
            developTools.closeDB(dbInfo);
            developTools.refreshDbInfoList();
        }


        private void refreshButton_Click(object sender, RoutedEventArgs e)
        {
            var selectedItem = this.connectionComboBox.SelectedItem as string;

            developTools.refreshServerInfo();

            List<Jaltavia.Develop.serverInfo> mssqlinfo;

            // The service states are read again first. Each name matches one entry of
            // developTools' fixed service list, so index 0 is that service, and the database list
            // is only reloaded when it is Running.
            if (selectedItem == "LOCAL") {   mssqlinfo= developTools.serverInfoList.Where(p => p.serverName == "MSSQLSERVER").ToList();
            if (mssqlinfo[0].serverStatus != ServiceControllerStatus.Running) { MessageBox.Show("MS SQLSERVER 未安装或未运行"); return; }
            }

            if (selectedItem == "SQLEXPRESS") { mssqlinfo = developTools.serverInfoList.Where(p => p.serverName == "MSSQL$SQLEXPRESS").ToList();
            if (mssqlinfo[0].serverStatus != ServiceControllerStatus.Running) { MessageBox.Show("SQLEXPRESS未安装或未运行"); return; }
            }
            developTools.refreshDbInfoList();
        }

        private void deleteButton_Click(object sender, RoutedEventArgs e)
        {
            var dbInfo = this.dataGrid.SelectedItem as dbInfo;

            if (dbInfo == null) { MessageBox.Show("请选择数据库"); return; }

            if (MessageBox.Show("是否要删除选定的数据库", "", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                developTools.deleteDB(dbInfo);
            }
            // The list is reloaded whether or not the deletion was confirmed.
            developTools.refreshDbInfoList();
        }

        private void contractionButton_Click(object sender, RoutedEventArgs e)
        {
            var dbInfo = this.dataGrid.SelectedItem as dbInfo;

            if (dbInfo == null) { MessageBox.Show("请选择数据库"); return; }

            developTools.contractionDB(dbInfo);

            developTools.refreshDbInfoList();
        }

        private void openDirectoryButton_Click(object sender, RoutedEventArgs e)
        {
            var dbInfo = this.dataGrid.SelectedItem as dbInfo;

            if (dbInfo == null) { MessageBox.Show("请选择数据库"); return; }
            // Only the folder of the data file is opened, as an argument to explorer.exe.
            var fileInfo = new FileInfo(dbInfo.dbPath);
            new Process()
            {
                StartInfo =
                {
                    FileName = "explorer.exe",
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Normal,
                    Arguments = fileInfo.DirectoryName
                }
            }.Start();



        }

        private void bakButton_Click(object sender, RoutedEventArgs e)
        {
            // Several rows can be selected here, and each step below runs over all of them before
            // the next step starts.
            var dbInfoList = this.dataGrid.SelectedItems;

            if (dbInfoList.Count == 0) { MessageBox.Show("请选择数据库"); return; }

            var selected = MessageBox.Show("将对所选数据库进行如下操作:[收缩->分离->文件复制->附加]" + ",请注意该操作对正在运行的程序的影响", "", MessageBoxButton.YesNo);

            if (selected != MessageBoxResult.Yes) { return; }

            var fbd = new System.Windows.Forms.FolderBrowserDialog();

            if (fbd.ShowDialog() != System.Windows.Forms.DialogResult.OK) { return; }


            var dt = DateTime.Now;
            // Month and day are not zero-padded, so the folder name is the year followed by one or
            // two digits each for month and day.
            var dataString = string.Format("{0}{1}{2}", dt.Year, dt.Month, dt.Day);
            var selectedPath = fbd.SelectedPath + @"\DB_" + dataString + @"\";

            System.IO.Directory.CreateDirectory(selectedPath);

            Thread.Sleep(10);

            foreach (var item in dbInfoList)
            {
                var itemdb = item as dbInfo;
                developTools.contractionDB(itemdb);
                Console.WriteLine("{0}收缩完成", itemdb.dbName);
            }

            foreach (var item in dbInfoList)
            {
                var itemdb = item as dbInfo;
                // After detaching, SQL Server no longer holds the .mdf and .ldf files open, so
                // they can be copied in the next loop.
                developTools.closeDB(itemdb);
                Console.WriteLine("{0}卸载完成", itemdb.dbName);
            }

            foreach (var item in dbInfoList)
            {
                try
                {
                    var itemdb = item as dbInfo;
                    var dbFileInfo = new FileInfo(itemdb.dbPath);
                    var logFileInfo = new FileInfo(itemdb.logPath);

                    // File.Copy does not overwrite, so a second copy into the same day's folder
                    // throws. The message is shown, the next database is still copied, and
                    // re-attaching below still runs.
                    System.IO.File.Copy(itemdb.dbPath, selectedPath + dbFileInfo.Name);
                    System.IO.File.Copy(itemdb.logPath, selectedPath + logFileInfo.Name);
                    Console.WriteLine("{0}复制载完成", itemdb.dbName);
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            // The database is re-attached under its own dbName, from the folder of its .mdf file.
            // The log is taken as <name>_log.ldf in the same folder, whatever logPath was.
            foreach (var item in dbInfoList)
            {
                var itemdb = item as dbInfo;
                var dbFileInfo = new FileInfo(itemdb.dbPath);
                var dbName = itemdb.dbName;
                var dbPath = dbFileInfo.DirectoryName + "\\" + dbFileInfo.Name.Replace(".mdf", "");
                developTools.openDB(dbName, dbPath);
                Console.WriteLine("{0}重新加载完成", itemdb.dbName);
            }

        }
    }
}
