/*
 * Runs the startup account window. It lists power users, and its buttons enter an account, create
 * or delete one, or open the settings and analysis windows. Most buttons first check that the
 * local SQL Server service matching the configured server is running. The window publishes itself
 * through the static UsingMainWindow when it loads, so other windows can show or close it. Closing
 * it ends the application.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ALF.SYSTEM;
using EduClient2016.Account;

namespace EduClient2016
{
    public partial class MainWindow
    {
        /// <summary>
        /// Set in the Loaded handler rather than the constructor, so it stays null until the window
        /// has loaded.
        /// </summary>
        public static MainWindow UsingMainWindow;

        public MainWindow()
        {
            InitializeComponent();
            Title = string.Format("标准版统计系统 v{0}", EduClientTools.SoftVer);
            Closed += MainWindow_Closed;
            Loaded += MainWindow_Loaded;
        }


        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            UsingMainWindow = this;
            userListBox.ItemsSource = EduClientTools.LoadPowerUserList();
            yearText.Text = EduClientTools.OperateYear.ToString(CultureInfo.InvariantCulture);
        }

        private void MainWindow_Closed(object sender, EventArgs e)
        {
            // Closing this window ends the whole application, including any child windows still
            // open.
            Application.Current.Shutdown();
        }


        private void loginButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!serviceStarted()) return;
            GC.Collect();
            GC.Collect();
            EduClientTools.CurrentUser = userListBox.SelectedItem as powerUser;
            // Each login gets a fresh GUID as its pool name.
            EduClientTools.PoolName = Guid.NewGuid().ToString();
            // Single throws unless exactly one structure-version row exists. A stored value below
            // 21, for example "20", blocks entry. This check runs before the null-account check
            // below.
            if (
                int.Parse(
                    EduClientTools.DataDB.sysConfig.Where(p => p.itemName == "数据结构版本").Select(p => p.itemValue).Single()) <
                21)
            {
                MessageBox.Show("软件数据库版本错误，请下载最新版本软件重新安装！");
                return;
            }
            if (EduClientTools.CurrentUser == null)
            {
                MessageBox.Show("请选择一个要进入的账号");
                return;
            }
            try
            {
                Console.WriteLine(EduClientTools.ExcelFormat);
                Hide();
                var indexWindow = new IndexWindow();
                indexWindow.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void createButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!serviceStarted()) return;
            var createWindow = new CreateAccountWindow();
            // The dialog blocks until it closes, and the list is then reloaded so a new account
            // appears.
            createWindow.ShowDialog();
            userListBox.ItemsSource = EduClientTools.LoadPowerUserList();
        }

        private void deleteButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var powerUser = userListBox.SelectedItem as powerUser;
            if (powerUser == null)
            {
                MessageBox.Show("请选择一个要删除的账号");
                return;
            }
            var list = userListBox.ItemsSource as List<powerUser>;
            if (list == null)
            {
                MessageBox.Show("用户列错误!");
                return;
            }
            var result = MessageBox.Show("是否要删除当前用户", "", MessageBoxButton.OKCancel);
            if (result != MessageBoxResult.OK)
                return;
            // Removes every entry that matches the selection on organizationNo, dutyScope and
            // organizationType, not only the selected object. The list is then saved and read
            // back.
            list.RemoveAll(
                p =>
                    p.organizationNo == powerUser.organizationNo && p.dutyScope == powerUser.dutyScope &&
                    p.organizationType == powerUser.organizationType);
            EduClientTools.SavePowerUser(list);
            userListBox.ItemsSource = EduClientTools.LoadPowerUserList();
        }

        private void button_MouseLeave(object sender, MouseEventArgs e)
        {
            infoTextBlock.Text = "";
        }

        private void button_MouseEnter(object sender, MouseEventArgs e)
        {
            var button = sender as ImageButton;
            if (button == null) return;

            // A tooltip not listed here leaves the text unchanged.
            switch (button.imageToolTip)
            {
                case "进入账号":
                    infoTextBlock.Text = "进入账号";
                    break;
                case "创建账号":
                    infoTextBlock.Text = "创建账号";
                    break;
                case "删除账号":
                    infoTextBlock.Text = "删除账号";
                    break;
                case "导入代码":
                    infoTextBlock.Text = "导入代码";
                    break;
                case "系统管理":
                    infoTextBlock.Text = "系统管理";
                    break;
                case "指标查看":
                    infoTextBlock.Text = "指标查看";
                    break;
                case "数据库管理":
                    infoTextBlock.Text = "数据库管理";
                    break;
            }
        }

        private void setupButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!serviceStarted()) return;
            // This window is not shown again here; SetWindow's Closed handler shows it through
            // UsingMainWindow.
            Hide();
            var setWindow = new SetWindow();
            try
            {
                setWindow.ShowDialog();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }


        private void setButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!serviceStarted()) return;
            EduClientTools.CurrentUser = userListBox.SelectedItem as powerUser;
            if (EduClientTools.CurrentUser == null)
            {
                MessageBox.Show("请选择一个要进入的账号");
                return;
            }
            Hide();
            var setWindow = new Window {Content = new EduClient2016.Analysis.AnalysisControl()};
            setWindow.ShowDialog();
            // Unlike the settings path, this window re-shows itself once the analysis dialog
            // returns.
            Show();
        }

        private void helpButton_click(object sender, EventArgs e)
        {
            var myProcess = new Process
            {
                StartInfo =
                {
                    FileName = "WINWORD.EXE"
                }
            };
            // DataPath is joined directly to the relative help path, so it must end with a path
            // separator.
            var parameter = EduClientTools.DataPath + "Help\\help.doc";
            myProcess.StartInfo.Arguments = parameter;
            myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            myProcess.Start();
        }

        private bool serviceStarted()
        {
            var server = EduClientTools.CurrentServerName;
            // Only these two exact server strings trigger a service check: named instance
            // SQLEXPRESS or the default instance. Any other server value passes without a check.
            if (server == @".\sqlExpress -T")
            {
                if (!WindowsTools.IsServeiceStart("MSSQL$SQLEXPRESS"))
                {
                    MessageBox.Show("所要连接的数据库不存在");
                    return false;
                }
            }
            if (server == ". -T")
            {
                if (!WindowsTools.IsServeiceStart("MSSQLSERVER"))
                {
                    MessageBox.Show("所要连接的数据库不存在");
                    return false;
                }
            }
            return true;
        }
    }
}
