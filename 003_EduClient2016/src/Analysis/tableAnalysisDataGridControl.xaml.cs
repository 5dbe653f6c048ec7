/*
 * Shows a titled grid of query results. loadData reads a title row from excelRowHead by A and
 * templateNo, then runs the caller's SQL on a new SQL Server connection and binds the result to
 * the grid; clear unbinds it. Failures go to a message box, or back to the caller when isShowError
 * is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace EduClient2016.Analysis
{
    /// <summary>
    /// tableAnalysisDataGridControl.xaml 的交互逻辑
    /// </summary>
    public partial class tableAnalysisDataGridControl : UserControl
    {
        public tableAnalysisDataGridControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清除显示的数据
        /// </summary>
        public void clear()
        {
            this.dataGrid.ItemsSource = null;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="sqlString"></param>
        /// <param name="templateNo"></param>
        /// <param name="A"></param>
        public void loadData(string sqlString, string templateNo, string A, bool isShowError = false)
        {
            try
            {
                // Builds one string such as "[b] [c] [d] [e]" from columns B to E of the matching
                // row. The {0} and {1} placeholders take A and templateNo.
                string titleSql = "SELECT '[' + convert(nvarchar(50), B) +'] [' + convert(nvarchar(50), C) +'] [' +convert(nvarchar(50), D) +'] [' +convert(nvarchar(50), E) +']' as title  FROM excelRowHead where a={0} and templateNo={1}";
                List<string> titleList = EduClientTools.DataDB.ExecuteQuery<string>(titleSql, A, templateNo).ToList();
                // If no row matches, indexing the empty list throws, and control passes to the
                // catch before the grid is touched.
                this.titleTextBlock.Text = titleList[0];

                using (SqlConnection conn = new SqlConnection(EduClientTools.ConnectionString))
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sqlString;
                    DataTable dataTable = new DataTable();
                    // DataTable.Load reads the whole result into memory, so the bound view stays
                    // usable after the connection closes.
                    dataTable.Load(cmd.ExecuteReader());
                    this.dataGrid.ItemsSource = dataTable.AsDataView();
                    conn.Close();
                }
            }
            catch(Exception e)
            {
                // With isShowError set, the caller gets a new Exception and no message box
                // appears.
                if(isShowError)
                {
                    throw new Exception();
                }
                MessageBox.Show(e.Message);
            }
        }
    }
}
