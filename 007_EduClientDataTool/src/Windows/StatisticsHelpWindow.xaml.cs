/*
 * Shows the result of a duplicate-data check query in a grid and lets the user refresh it, export
 * it to a CSV file, or go back to the main window. Load gets the query from
 * Classes.FindDataTools.GetSameCheckSql, runs it through ALF.MSSQL.Tools.GetSqlDataView and binds
 * the returned DataView. It runs when the window loads and on each refresh click. The export
 * handler passes the same SQL to ExportCSV with a user-chosen file while coverGrid is shown. Both
 * the back button and the Closed handler show Classes.Tools.mainWindow again if it is hidden.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Data;

namespace EduClientDataTool.Windows
{
    /// <summary>
    /// StatisticsHelpWindow.xaml 的交互逻辑
    /// </summary>
    public partial class StatisticsHelpWindow : Window
    {
        public StatisticsHelpWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体Window加载 方法
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //填充数据
            this.Load();
        }
        /// <summary>
        /// 窗体关闭方法
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        private void Window_Closed(object sender, EventArgs e)
        {
            // This is the shared main window reference. It is shown only when hidden, so a main
            // window that is already visible is left as it is.
            if (Classes.Tools.mainWindow.Visibility == System.Windows.Visibility.Hidden)
            {
                Classes.Tools.mainWindow.Show();
            }
            this.Close();
        }
        #region 查重
        #region 重复数据检查
        /// <summary>
        /// 加载
        /// </summary>
        public void Load()
        {
            // Any error text from the query comes back through this ref variable. A non-empty
            // value is treated as failure, and the grid result is then not inspected.
            string exceptMessage = "";
            //先清除列表
            this.sameDataGrid.ItemsSource = null;
            //重载 数据
            this.sameDataGrid.ItemsSource = ALF.MSSQL.Tools.GetSqlDataView(Classes.FindDataTools.GetSameCheckSql(), ref exceptMessage);
            if (exceptMessage != "")
            {
                MessageBox.Show(String.Format("错误：\n{0}", exceptMessage), "错误提示");

            }
            else
            {

                // On success the grid's source is the DataView the query returned. Any row in it
                // means the check found duplicates; zero rows produce no message.
                DataView dv = this.sameDataGrid.ItemsSource as DataView;
                if (dv.Count != 0)
                {
                    MessageBox.Show("列表中的学校有重复数据，请重新接收列表中学校的上报数据，或初始化对应报表并重新填写数据");
                }

            }
        }
        /// <summary>
        /// 刷新数据事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreashDataButton_Click(object sender, RoutedEventArgs e)
        {
            this.Load();
        }
        #endregion
        #region 导出
        /// <summary>
        /// 导出数据事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownLoadDataButton_Click(object sender, RoutedEventArgs e)
        {
            // The overlay is shown before the save dialog opens, so it has to be hidden on every
            // exit path, including cancel.
            this.coverGrid.Visibility = System.Windows.Visibility.Visible;
            string exceptMessage = "";
            //查重读取
            string sql = Classes.FindDataTools.GetSameCheckSql();
            //设置文件保存操作
            System.Windows.Forms.SaveFileDialog sf = new System.Windows.Forms.SaveFileDialog()
            {
                Filter = "(*.csv)|*.csv",
            };
            // Only Cancel is tested, so any other dialog result goes on to export into
            // sf.FileName.
            if (sf.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                this.coverGrid.Visibility = System.Windows.Visibility.Hidden;
                return;
            }
            else
            {
                //导出
                exceptMessage = ALF.MSSQL.Tools.ExportCSV(sql, sf.FileName);
                // ExportCSV returns empty text when it succeeds. The overlay is hidden in
                // either case.
                if (exceptMessage != "")
                {
                    MessageBox.Show(exceptMessage);
                }
                this.coverGrid.Visibility = System.Windows.Visibility.Hidden;
            }
        }
        /// <summary>
        /// 返回主界面事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BakButton_Click(object sender, RoutedEventArgs e)
        {
            // This returns the same way as Window_Closed: it shows the hidden main window, then
            // closes this one.
            if (Classes.Tools.mainWindow.Visibility == System.Windows.Visibility.Hidden)
            {
                Classes.Tools.mainWindow.Show();
            }
            this.Close();
        }
        #endregion
        #endregion
    }
}
