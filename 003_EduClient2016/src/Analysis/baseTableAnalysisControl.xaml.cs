/*
 * Shows the rows of a selected template in a grid, lets the user pick a row and one or more
 * columns (optionally with a range filter on one column), then builds an analysis query and opens
 * its result in a new window. A template selection change calls loadTemplate, which reads the
 * template view and binds it to the grid. Selecting cells fills the row and column text boxes.
 * imageButton_click checks those boxes and the region choice, fills the query format from
 * settings, and passes it to tableAnalysisDataGridControl. The templateNo field is shared by the
 * selection handler and loadTemplate.
 */
using static EduClient2016.EduClientTools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using EduClient2016.Control;
using System.Data.SqlClient;
using System.Data;
using ALF.EDU.DataModel;

namespace EduClient2016.Analysis
{
    /// <summary>
    /// baseTableAnalysisControl.xaml 的交互逻辑
    /// </summary>
    public partial class baseTableAnalysisControl : UserControl
    {
        /// <summary>
        /// {0} receives the showType suffix, which picks the view; with an empty suffix the view is
        /// excelTemplateView. Column A is selected last, the first three rows are excluded, and
        /// results keep their row order.
        /// </summary>
        private string sql = @"select B,C,D,E,F,G,H,I,J,K,L,M,N,O,P,Q,R,S,T,U,V,W,X,Y,Z,AA,AB,AC,AD,AE,AF,AG,AH,A from excelTemplate{0}View where templateNo=@templateNo and (row !=1 and row !=2 and row !=3) order by row";
        /// <summary>
        /// Holds the last selected template number; an empty string means no template is selected.
        /// </summary>
        private string templateNo = "";
        public baseTableAnalysisControl()
        {

            InitializeComponent();
            try
            {
                templateControl.LoadTemplate(0);
                templateControl.SelectChange += (ss, ee) =>
                {
                    // Reset before reading the selection, so clearing the selection passes "" and
                    // loadTemplate empties the grid.
                    templateNo = "";
                    if (templateControl.SelectItem != null)
                        templateNo = templateControl.SelectItem.templateNo;
                    loadTemplate("", templateNo);
                };
                this.dataGrid.SelectedCellsChanged += new SelectedCellsChangedEventHandler(dataGrid_SelectedCellsChanged);
                this.leftComboBox.ItemsSource = new List<string>() { "=", "<=", "<", "!=" };
                this.rightComboBox.ItemsSource = new List<string>() { "=", "<=", "<", "!=" };
                // Selects index 0 in both operator lists, so SelectedItem is not null when
                // imageButton_click builds the filter.
                this.clearSearch();
            }
            catch { }

        }

        /// <summary>
        /// Rebuilds the boxes from the whole selection each time. rTextbox ends up with column A of
        /// the last selected cell's row, and cTextbox collects distinct headers, each followed by a
        /// comma. Example: cells B and D in the row where A=5 give "5" and "B,D,".
        /// </summary>
        void dataGrid_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            rTextbox.Text = "";
            cTextbox.Text = "";
            currentTextBox.Text = "";
            if (dataGrid.CurrentCell.Column != null)
            {
                currentTextBox.Text = dataGrid.CurrentCell.Column.Header.ToString();
            }
            foreach (DataGridCellInfo cellInfo in dataGrid.SelectedCells)
            {
                
                var items = cellInfo.Item as DataRowView;
                if (items != null)
                {
                    rTextbox.Text = items.Row["A"].ToString();

                     var columnA = cellInfo.Column;
                     var columnNo = columnA.Header.ToString();
                     // The leading comma stops partial matches: with "AB," already listed,
                     // checking B tests ",AB," for ",B,", which fails, so B is still added.
                     if (!("," + cTextbox.Text).Contains("," + columnNo + ","))
                     {
                         cTextbox.Text += columnNo + ",";
                     }
                    
                }
            }
        }


        /// <summary>
        /// Clears the title and grid first, so the grid stays empty when templateNo is empty or no
        /// template matches OperateYear. Otherwise it runs the view query with templateNo as a
        /// parameter.
        /// </summary>
        public void loadTemplate(string showType, string templateNo)
        {
            title.Text = "请选择模板...";
            dataGrid.ItemsSource = null;
            if (templateNo == "")
            {
                return;
            }
            var templateList = EduClientTools.DataDB.excelTemplateTable.Where(p => p.recordYear == EduClientTools.OperateYear && p.templateNo == templateNo).ToList();
            if(templateList.Count == 0)
            {
                title.Text = "该模板无法查看";
                return;
            }
            title.Text = templateList[0].templateName + " - " + templateList[0].templateNoDisplay;
            this.templateNo = templateNo;
            SqlConnection conn = new SqlConnection(EduClientTools.ConnectionString);
            conn.Open();
            var cmd = conn.CreateCommand();
            cmd.CommandText = string.Format(sql, showType);
            cmd.Parameters.AddWithValue("@templateNo", templateNo);
            var dt = new DataTable();
            // DataTable.Load reads every row before the connection closes, so the bound DataView
            // does not need an open connection.
            dt.Load(cmd.ExecuteReader());
            dataGrid.ItemsSource = dt.AsDataView();
            conn.Close();

            var checkData = DataDB.excelTemplateCheckExpress.Where(p => p.recordYear == EduClientTools.OperateYear && p.checkTemplateNo == templateNo).ToList();
        }


        private void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            var textBox = sender as TextBox;
            Console.WriteLine(textBox.DataContext);
        }


        /// <summary>
        /// Clears only the picked row and columns and leaves the range filter unchanged.
        /// </summary>
        private void clearFieldButton_click(object sender, EventArgs e)
        {
            rTextbox.Text = "";
            cTextbox.Text = "";
        }
        private void clearSearchButton_click(object sender, EventArgs e)
        {
            this.clearSearch();
        }
        /// <summary>
        /// Resets the filter to unchecked, both bounds to 0 and both operators to "=".
        /// </summary>
        private void clearSearch()
        {
            searchCheckBox.IsChecked = false;
            leftTextBox.Text = "0";
            currentTextBox.Text = "";
            rightTextBox.Text = "0";
            rightComboBox.SelectedIndex = 0;
            leftComboBox.SelectedIndex = 0;
        }
        private void imageButton_click(object sender, EventArgs e)
        {
            if (templateControl.SelectItem == null)
            {
                MessageBox.Show("请选择要查看的表");
                return;
            }
            return_getRegionTreeNodeList node = regionTreeControl.selectItem;
            // For organization "360" with no region picked, empty node parts are used, so the
            // concatenated region code is "".
            if(CurrentUser.organizationNo == "360" && node == null)
            {
                node = new return_getRegionTreeNodeList { node1 = "", node2 = "", node3 = "" };
            }
            if (node == null)
            {
                MessageBox.Show("请选择要查看数据的范围");
                return ;
            }
            int rowNo;
            // The row must parse as an int. The column list must be letters each followed by a
            // comma, e.g. "B,D,"; an empty list also matches.
            if (!int.TryParse(rTextbox.Text, out rowNo) || !System.Text.RegularExpressions.Regex.IsMatch(cTextbox.Text, "^([A-Za-z]+,)*$"))
            {
                MessageBox.Show("请选择有效单元格");
                return;
            }
            // Always restricts the query to the row whose column a equals the chosen row number.
            var whereString = string.Format(" and a={0} ", rTextbox.Text);//第一个是r
            if (searchCheckBox.IsChecked.Value == true)
            {
                double leftValue, rightValue;
                if (!System.Text.RegularExpressions.Regex.IsMatch(currentTextBox.Text, "^[A-Za-z]+$") || !double.TryParse(leftTextBox.Text, out leftValue) || !double.TryParse(rightTextBox.Text, out rightValue))
                {
                    MessageBox.Show("请选择有效单元格");
                    return;
                }
                // Produces "left op1 column and column op2 right". For example, 0, "<=", E, "<",
                // 10 gives " and  0 <= E  and  E < 10 ".
                var filterWhere = string.Format(" and  {2} {1} {0}  and  {0} {4} {3} ", currentTextBox.Text, leftComboBox.SelectedItem.ToString(), leftTextBox.Text, rightTextBox.Text, rightComboBox.SelectedItem.ToString());
                whereString += filterWhere;
            }
            // Placeholders in the settings format: {0} is the app type, {1} the region code, {2}
            // the column list, {3} the template number plus "_R", and {4} the where clause.
            var sql = string.Format
                (EduClientTools.Settings.分析查询, 
                regionTreeControl.appType.ToString(),
                node.node1 + node.node2 + node.node3, 
                cTextbox.Text, 
               templateControl.SelectItem.templateNo + "_R", 
                whereString);
            var control = new tableAnalysisDataGridControl();
            // Any exception from loadData or from showing the window produces the same
            // invalid-cell message.
            try
            {
                control.loadData(sql, templateControl.SelectItem.templateNo, rTextbox.Text, true);
                Window window = new Window
                {
                    Content = control
                };
                window.Show();
            }
            catch
            {
                MessageBox.Show("请选择有效单元格");
            }
        }
    }
}
