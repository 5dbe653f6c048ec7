/*
 * Builds a per-region analysis table in the cache database from a list of statistics. It then lets
 * the user page through that table, filter it by a value range on one statistic, and export it to
 * CSV. Load must run first: it stores the statistics and region, derives the column list, drops
 * any previous analysisTemp table, runs the generated SQL that recreates it, and shows the first
 * page. Refresh, CreateSql and the export all read the state Load sets, and each query opens its
 * own connection from EduClientTools.ConnectionString.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Data;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;

namespace EduClient2016
{
    /// <summary>
    /// AnalysisWindow.xaml 的交互逻辑
    /// </summary>
    public partial class AnalysisWindow : Window
    {
        /// <summary>
        /// Statistics passed to Load; CreateSql emits one union member per item, in this order.
        /// </summary>
        private ObservableCollection<StatisticsIndex> _statisticsList;
        /// <summary>
        /// Column list used both as the SELECT list in Refresh and as the header row written into
        /// exported CSV files.
        /// </summary>
        private string _head = "";
        /// <summary>
        /// Region value substituted for placeholder {0} in every SQL template.
        /// </summary>
        private string _regionAD = "";

        public AnalysisWindow()
        {
            InitializeComponent();
        }
        public void Load(ObservableCollection<StatisticsIndex> statisticsList, string regionAD)
        {

            // Each name is followed by a comma, e.g. A and B give "A,B,", so appending the fixed
            // columns leaves no trailing comma; with no statistics only the fixed columns remain.
            String head = statisticsList.Aggregate("", (current, item) => current + item.statisticsName + ",");
            _head = head + "schoolAttrib,schoolTypeGroup,schoolType,organizationNo,organizationName,isNation,isCount,isLastYearCancel,universityType,businessType,businessTypeNo,regionNo,regionA,regionB,regionC,regionD,regionE,cityCountryGroup,cityCountryType,cityCountryTypeNo,statisticsOrganizationLevel,statisticsOrganizationNo,statisticsOrganizationName,statisticsRegionA,statisticsRegionB,statisticsRegionC,gatherOrganizationType,gatherOrganizationLevel,gatherOrganizationNo,gatherOrganizationName,gatherRegionA,gatherRegionB,gatherRegionC,gatherRegionD,ownerAttrib,ownerTypeGroup,ownerType,ownerTypeNo,ownerOrganizationNo,ownerOrganizationName";

            _statisticsList = statisticsList;
            _regionAD = regionAD;

            //条件
            conditionComboBox.DisplayMemberPath = "statisticsName";
            conditionComboBox.ItemsSource = statisticsList;
            conditionComboBox.SelectedIndex = 0;

            //临时表删除
            clearTemp();

            //执行sql;创建临时表
            ExSql();
            //刷新sql查询结果到界面
            Refresh();

        }

        private void seeButton_Click(object sender, RoutedEventArgs e)
        {
            Refresh();

        }

        private void saveButton_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog d = new SaveFileDialog();
            d.Filter = "Excel |*.csv";
            if (d.ShowDialog() == false)
            {
                return;
            }
            String message = "";
            // Runs bcp to copy the whole analysisTemp table out in character mode (-c) with comma
            // field separators (-t), using a Windows login (-T) against the current server (-S);
            // standard output is captured so the result text can be checked.
            Process p = new Process
            {
                StartInfo =
                {
                    FileName = "BCP",
                    Arguments = string.Format("{0}.dbo.analysisTemp out  \"{1}\"    -T  -c  -t \",\"  -S {2} ",EduClientTools.EduCacheDBName, d.FileName,EduClientTools.CurrentServerName),
                    WindowStyle=ProcessWindowStyle.Hidden,
                    RedirectStandardInput = false,
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                }
            };
            try
            {
                p.Start();
                string read = p.StandardOutput.ReadToEnd().Trim();
                p.WaitForExit();
                // bcp ends its output with a row-count summary; only the last three characters of
                // the trimmed output are compared with the ending of that summary, and any other
                // ending is shown to the user as the error text.
                if (read.Substring(read.Length - 3) != "行。)")
                {
                    message = read;
                    MessageBox.Show(message);
                }
                else
                {
                    // bcp writes no header, so the file is read back and rewritten with _head as
                    // its first line, using the system default code page for both the read and the
                    // write.
                    String text = File.ReadAllText(d.FileName,Encoding.Default);
                    text = _head + "\r\n" + text;
                    File.WriteAllText(d.FileName, text, Encoding.Default);
                    MessageBox.Show("导出完成");
                }
            }
            catch (Exception ex)
            {
                // Exceptions, such as bcp not being found, reach only the console, not a message
                // box.
                message = "！！！ERROR:" + ex.Message;
            }
            Console.WriteLine(message);
          
        }

 
        //清除数据库中的临时表
        void clearTemp() {
            // A failure here, such as the table not existing yet, is only logged, so Load carries
            // on to recreate the table.
            try
            {
                using (SqlConnection conn = new SqlConnection(EduClientTools.ConnectionString))
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    // The use statement switches the session to the cache database so the
                    // unqualified table name resolves there.
                    cmd.CommandText = string.Format("use {0} DROP TABLE [analysisTemp] ",EduClientTools.EduCacheDBName);
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        
        }

        //执行创建临时也的sql
        void ExSql()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(EduClientTools.ConnectionString))
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    // Allows the generated SQL up to 1800 seconds (30 minutes), far above the
                    // 30-second default.
                    cmd.CommandTimeout = 1800;

                    cmd.CommandText = CreateSql();
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }
            }
            catch (Exception ex)
            {
                // Errors are shown, but Load still calls Refresh afterwards, which queries
                // whatever analysisTemp then exists.
                MessageBox.Show( ex.Message);
            }

        }

        /// <summary>
        /// Assembles the script from three setting templates: a head, one line per statistic joined
        /// by union all, and a foot. Each template is formatted with the same placeholders: {0}
        /// region, {1} columnTag, {2} statisticsName, {3} templateNo, {4} DID and {5} the names
        /// gathered so far.
        /// </summary>
        private string CreateSql() {

            string sqlHead = EduClientTools.Settings.analysisA;
            string sqlLine = EduClientTools.Settings.analysisB;
            string sqlFoot = EduClientTools.Settings.analysisC;

            string regionAD = _regionAD;


            string columnTag = "";
            string statisticsName = "";
            string templateNo = "";
            string did = "";
            string statisticsNameCombine = "";

            // The head sees only the region; the other five placeholders are still empty here.
            sqlHead = string.Format(sqlHead,regionAD,columnTag,statisticsName,templateNo,did,statisticsNameCombine);
            string sqlCenter = "";
            foreach (StatisticsIndex s in _statisticsList)
            {
                columnTag = s.columnTag;
                statisticsName = s.statisticsName;
                templateNo = s.templateNo;
                did = s.DID.ToString(System.Globalization.CultureInfo.InvariantCulture);

                string temp = sqlLine;
                // statisticsNameCombine is extended after formatting, so each line sees only
                // earlier names: for A then B, A's line gets an empty {5} and B's line gets "A,".
                temp = string.Format(temp, regionAD, columnTag, statisticsName, templateNo, did, statisticsNameCombine);

                sqlCenter += temp + " union all ";
                statisticsNameCombine += s.statisticsName + ",";

            }
            // Removes the trailing comma and the trailing separator; for A and B this leaves "A,B"
            // and "lineA union all lineB". This expects at least one statistic.
            statisticsNameCombine = statisticsNameCombine.Substring(0, statisticsNameCombine.Length - 1);
            sqlCenter = sqlCenter.Substring(0, sqlCenter.Length - " union all ".Length);

            // The foot gets the last statistic's values for {1} to {4} and the full
            // comma-separated name list for {5}.
            sqlFoot = string.Format(sqlFoot, regionAD, columnTag, statisticsName, templateNo, did, statisticsNameCombine);

            return sqlHead + sqlCenter + sqlFoot;
        }

      
        private void frontButton_Click(object sender, RoutedEventArgs e)
        {
            // Moves one page back; on page 1 the decrement gives 0 and the page is left unchanged,
            // so this button stops at page 1.
            int num;
            if (!Int32.TryParse(pageTextBox.Text, out num))
            {
                MessageBox.Show("每页行数,应为数字");
                return;
            }
            num--;
            if (num == 0) return;
            pageTextBox.Text = num.ToString(System.Globalization.CultureInfo.InvariantCulture);
            Refresh();
        }

        private void nextButton_Click(object sender, RoutedEventArgs e)
        {
            int num;
            if (!Int32.TryParse(pageTextBox.Text, out num))
            {
                MessageBox.Show("每页行数,应为数字");
                return;
            }
            num++;
            // The result is 0 only when the text was -1; other values move forward and refresh.
            if (num == 0) return;
            pageTextBox.Text = num.ToString(System.Globalization.CultureInfo.InvariantCulture);
            Refresh();
        }

        private void conditionCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool; null hides the panel just as false does, and Refresh
            // applies the filter using the same test.
            if (conditionCheckBox.IsChecked != null && ((bool) (conditionCheckBox.IsChecked) == true))
            {
                conditionStackPanel.Visibility = Visibility.Visible;
                return;
            }


            conditionStackPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Loads one page of analysisTemp into the grid. Rows get an ID from ROW_NUMBER over the
        /// chosen ordering, and IDs num*pageSize-pageSize+1 through num*pageSize are kept; for
        /// example, page 3 with a page size of 20 gives IDs 41 to 60.
        /// </summary>
        void Refresh()
        {
            int num;
            if (!Int32.TryParse(pageTextBox.Text, out num))
            {
                MessageBox.Show("每页行数,应为数字");
                return;
            }

            int pageSize;
            if (!Int32.TryParse(pageSizeTextBox.Text, out pageSize))
            {
                MessageBox.Show("当前页,应为数字");
                return;
            }

            string sql;
            if (conditionCheckBox.IsChecked != null && ((bool) (conditionCheckBox.IsChecked) == true))
            {
                int left ;
                if (!Int32.TryParse(conditionLeft.Text, out left))
                {
                    MessageBox.Show("条件左边,应为数字");
                    return;
                }
                int right ;
                if (!Int32.TryParse(conditionRight.Text, out right))
                {
                    MessageBox.Show("条件右边,应为数字");
                    return;
                }
                if (left > right)
                {
                    MessageBox.Show("条件左边 不应该大于 条件右边");
                    return;
                }
                string sortNo = "asc";
                // Ascending unless the radio button is explicitly unchecked; a null state keeps
                // asc.
                if (conditionRadioButton.IsChecked != null && (bool) !(conditionRadioButton.IsChecked))
                    sortNo = "desc";

                var cmbItem = conditionComboBox.SelectedItem as StatisticsIndex;
                if (cmbItem == null)
                {
                    MessageBox.Show("请选择条件项");
                    return;
                }
                // The chosen statistic name is used as a column name, wrapped in brackets with any
                // ] doubled so it stays one identifier.
                String statisticsName = "[" + (cmbItem.statisticsName ?? "").Replace("]", "]]") + "]";


                // Placeholders: {0} and {1} are the ID range, {2} the column, {3} the direction,
                // {4} and {5} the inclusive value bounds, {6} the column list and {7} the cache
                // database. The range filter runs inside the subquery before paging, so IDs number
                // only the matching rows.
                sql = "SELECT ID, {6} FROM  ( SELECT ROW_NUMBER() OVER (ORDER BY {2} {3}) AS ID,*  FROM {7}.dbo.analysisTemp where  {2} >= {4} and {2} <= {5}) AS T  WHERE T.ID>= {0} and T.ID<= {1}  ";

                sql = string.Format(sql, num * pageSize - pageSize + 1, num * pageSize, statisticsName, sortNo, left, right, _head,EduClientTools.EduCacheDBName);

            }
            else
            {
                // Without a filter, rows are numbered by statisticsOrganizationNo, then
                // OrganizationNo.
                sql =
                    "SELECT  ID, {2} FROM  ( SELECT ROW_NUMBER() OVER (ORDER BY statisticsOrganizationNo asc,OrganizationNo asc) AS ID,*  FROM {3}.dbo.analysisTemp) AS T  WHERE T.ID>= {0} and T.ID<= {1} ";
                sql = string.Format(sql, num * pageSize - pageSize + 1, num * pageSize, _head,EduClientTools.EduCacheDBName);
            }
            try
            {
                using (SqlConnection conn = new SqlConnection(EduClientTools.ConnectionString))
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    DataTable t = new DataTable();
                    // The reader's rows are copied into the DataTable, so the grid keeps its data
                    // after the connection closes.
                    t.Load(cmd.ExecuteReader());
                    
                    dataGrid.ItemsSource = t.AsDataView();

                    conn.Close();

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
       
    }
}
