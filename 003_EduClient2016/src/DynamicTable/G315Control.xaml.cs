/*
 * Shows one instance's G315_V rows in a WPF data grid and lets the user edit, import, save, export
 * and print them, reading from an Access file or from SQL Server depending on
 * EduClientTools.IsLoadFromAccess. Loading fills _dataList and merges template rows from
 * DynamicTableStruct.G315VStruct into it. The filter combo box, the button handlers and the cell
 * event handlers all change that shared list in memory, then call refreshShow to rebind the grid.
 * Saving replaces every stored G315 row of the instance with the in-memory DID 2 and DID 4 rows,
 * then reloads. The IDynamicTableControlInterface methods let the host set zoom, read-only mode,
 * logo, colors and print mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Data;
using System.Data.OleDb;
using System.IO;
using ALF.MSSQL;
using ALF.OFFICE;
using ALF.OFFICE.DataModel;
using Jaltavia.MsOffice;
using Jaltavia.OfficeLibrary;
using Jaltavia.OfficeControl;
using System.Data.Linq;
using Microsoft.Win32;
using System.Data.SqlClient;

namespace EduClient2016.DynamicTable
{
    /// <summary>
    /// G315Control.xaml 的交互逻辑
    /// </summary>
    public partial class G315Control : UserControl, IDynamicTableControlInterface
    {
        /// <summary>
        /// Major code list. It checks imported rows in Access mode and fills name, category and
        /// type when a code is typed in a cell.
        /// </summary>
        List<codeUniversityMajor> _majorList;
        /// <summary>
        /// Row whose cell last got focus. delButton_click removes it, and refreshShow sets it back
        /// to null.
        /// </summary>
        G315_V _currentItem;
        /// <summary>
        /// In-memory rows of the instance plus merged template rows. Every handler reads or changes
        /// this list, and it is null until load runs.
        /// </summary>
        List<G315_V> _dataList;
        /// <summary>
        /// Instance whose G315 rows are loaded, saved and exported.
        /// </summary>
        Guid _instanceID;
        //当前单位是否只读
        private bool _isReadOnly = true;
        /// <summary>
        /// When false, the header and cells use white backgrounds instead of the shaded ones.
        /// </summary>
        private bool _isShowColor = true;
        /// <summary>
        /// Base body size captured on the first SetZool call. Both stay 0 until then.
        /// </summary>
        double _height, _heightOld;
        double _width, _widthOld;

        public G315Control()
        {
            // The filter has two choices. "全部" shows every row and offers the save panel, while
            // "高中起点专科" narrows the grid and offers the edit panel.
            InitializeComponent();
            typeComboBox.ItemsSource = new List<string>() { "全部", "高中起点专科" };
            typeComboBox.SelectedItem = "全部";
            // A change of filter first ensures the template rows that type needs, then rebinds the
            // grid.
            typeComboBox.SelectionChanged +=
                (ss, ee) =>
                {
                    this.createBaseData(typeComboBox.SelectedItem.ToString());
                    this.refreshShow();
                };
            // Stays collapsed until refreshShow finds the filter is not "全部" and the control is
            // editable.
            editPanel.Visibility = Visibility.Collapsed;
        }
        #region public
        /// <summary>
        /// Current filter text. refreshShow uses it to pick rows, and the add, select and import
        /// handlers use it to pick the template row that new rows copy.
        /// </summary>
        public String filterType
        {
            get
            {
                return typeComboBox.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Host entry point. It stores the instance and title, then loads the data.
        /// </summary>
        public void load(Guid instanceID, String title)
        {
            this._instanceID = instanceID;
            this.infoTextBlock.Text = title;
            this.load();
        }
        #endregion
      
        private void load()
        { 
            // In Access SQL the doubled braces produce literal braces around the GUID. The SQL
            // Server branch below replaces this with a quoted string.
            string sql = string.Format("select * from G315_V where instanceID={{{0}}} order by DID ", this._instanceID);
            string err = null;
            if (EduClientTools.IsLoadFromAccess)
            {
                // Access mode reads both the rows and the whole major table through data sets.
                _dataList = ALF.MSSQL.Tools.DataSetTransferToList( new G315_V(), AccessTools.ExecuteDataSet(sql, ref err, ""));
                _majorList = ALF.MSSQL.Tools.DataSetTransferToList(new codeUniversityMajor(), AccessTools.ExecuteDataSet("select * from codeUniversityMajor", ref err, ""));
            }
            else
            {
                sql = string.Format("select * from G315_V where instanceID='{0}' order by DID ", this._instanceID);
                // SQL Server mode pulls the full major table into memory once per load. The CSV
                // import still queries the database directly in this mode.
                _majorList = EduClientTools.DataDB.codeUniversityMajor.ToList();
                _dataList = EduClientTools.DataDB.ExecuteQuery<G315_V>(sql).ToList();
            }  
            
            //生成基础数据
            createBaseData("");
            // For rows labelled "合计", the category or type text is blanked and isTeacher is set to
            // 0.
            foreach (G315_V p in this._dataList)
            {
                if (p.majorCategory == "合计") { p.majorCategory = ""; p.isTeacher = 0; }
                if (p.majorType == "合计") { p.majorType = ""; p.isTeacher = 0; }
            }
            this.refreshShow();
        }

        /// <summary>
        /// Adds the DID 1 and 2 template rows if missing, and adds DID 3 when DID 4 rows exist.
        /// Each added row is the first entry in G315VStruct with that DID.
        /// </summary>
        private void createBaseData(String type)
        { 
            if (_dataList.All(p => p.DID != 1))
            {
                _dataList.Add(DynamicTableStruct.G315VStruct.Where(p => p.DID == 1).ToList()[0]);
            }
            if (_dataList.All(p => p.DID != 2))
            {
                _dataList.Add(DynamicTableStruct.G315VStruct.Where(p => p.DID == 2).ToList()[0]);
            }
            if (_dataList.Any(p => p.DID == 4) && _dataList.All(p => p.DID != 3))
            {
                _dataList.Add(DynamicTableStruct.G315VStruct.Where(p => p.DID == 3).ToList()[0]);
            }
            switch (type)
            {
                case "高中起点专科":
                    // DID 3 and DID 4 are added as a pair, and only when no DID 4 row exists yet.
                    // Repeated type switches therefore add no duplicates. With "" only DID 1 and 2
                    // are ensured, plus DID 3 when DID 4 rows exist.
                    if (_dataList.All(p => p.DID != 4))
                    {
                        _dataList.Add(DynamicTableStruct.G315VStruct.Where(p => p.DID == 3).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G315VStruct.Where(p => p.DID == 4).ToList()[0]);
                    }
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// 刷新表格显示信息
        /// </summary>

        private void refreshShow()
        {  
            this.G315Head.Background = _isShowColor ? new SolidColorBrush(Color.FromArgb(255, 215, 215, 215)) : new SolidColorBrush(Colors.White);
            _currentItem = null;
            // _currentItem is cleared even when there is no data, so a stale row can never be
            // deleted after a refresh.
            if (_dataList == null) return;
            
            this.dataGrid.ItemsSource = null; 
            this.savePanel.Visibility = Visibility.Collapsed;
            this.editPanel.Visibility = Visibility.Collapsed;
            switch (filterType)//高中起点的专科
            {
                case "全部":
                    if (!_isReadOnly)
                    {
                        this.savePanel.Visibility = Visibility.Visible;
                    }
                    this.dataGrid.ItemsSource =
                        _dataList.OrderBy(p =>
                        {
                            // The sort key is DID * 10000000 + numeric D. For DID 4 and D "530101"
                            // the key is 40530101. A six-digit code stays below 10000000, so DID
                            // always sorts first. A non-numeric or empty D counts as 0.
                            int b; int.TryParse(p.D, out b);
                            return p.DID * 10000000 + b;
                        }).ToList();
                    break;
                default:
                    if (!_isReadOnly)
                    {
                        this.editPanel.Visibility = Visibility.Visible;
                    }
                    this.dataGrid.ItemsSource =
                        _dataList.Where(p =>
                              p.groupA == "网络专科生" || p.groupA == "其中：女" || p.groupA.StartsWith(filterType))
                             .OrderBy(p =>
                                {
                                    int b; int.TryParse(p.D, out b);
                                    return p.DID * 10000000 + b;
                                }).ToList();
                    break;
            }
            
        }

        /// <summary>
        /// Removes every row with an empty major name B. If no DID 4 row remains, it also removes
        /// DID 3 rows, so the DID 3 row never stands alone.
        /// </summary>
        private void arrange()
        {
            _dataList.RemoveAll(p => string.IsNullOrEmpty(p.B));
            if (_dataList.All(p => p.DID != 4))
            {
                _dataList.RemoveAll(p => p.DID == 3);
            }
        }

        /// <summary>
        /// An empty return means the data passed. saveButton_click compares the result against "".
        /// </summary>
        private string check()
        {  
            if(this._dataList.Count(p=>string.IsNullOrEmpty(p.B))!=0)
            {
                return "请检查专业填写是否正确";
            }
            return "";
        }

        /// <summary>
        /// Runs for each isTeacher cell. The cell is disabled in read-only mode. For DID 1 to 3
        /// rows, a Grid gets the shaded background and any other element is hidden, which keeps its
        /// layout space.
        /// </summary>
        private void isTeacher_Loaded(object sender, RoutedEventArgs e)
        {
            var element = sender as FrameworkElement;
            if (element == null) return;

            element.IsEnabled = !_isReadOnly;

            var rowView = element.DataContext as G315_V;
            if (rowView == null) return;
            if (rowView.DID != 1 && rowView.DID != 2 && rowView.DID != 3) return;
            var grid = element as Grid;
            if (grid != null)
            {
                if (_isShowColor)
                {
                    grid.Background = new SolidColorBrush(Color.FromArgb(255, 215, 215, 215));
                }

            }
            else
            {
                element.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        /// <summary>
        /// Doubles single quotes so a value fits inside a quoted SQL literal. Null becomes "".
        /// </summary>
        private static string sqlText(object value)
        {
            // For example, a name like O'Neil becomes O''Neil.
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        #region click...
        private void loadDataFromExcelButton_click(object sender, EventArgs e)
        {
            #region load
            OpenFileDialog openFileDialog = new OpenFileDialog();

            string fileExt = ".csv";
            // Despite the "EXCEL" label, only .csv files are offered, and they are read through
            // EduClientTools.OpenCsvFile with a query that names the file as the table.
            openFileDialog.Filter = "EXCEL |*" + fileExt;
            bool? dlgResult = openFileDialog.ShowDialog();
            if (!(bool)dlgResult) return;

            FileInfo fi = new FileInfo(openFileDialog.FileName);
            string sql = string.Format(@"select * from {0}", fi.Name);
            try
            {
                DataView data = EduClientTools.OpenCsvFile(openFileDialog.FileName, sql);
                // New rows copy A, DID and groupA from the first template data row whose groupA
                // equals the current filter.
                G315_V baseRow = DynamicTableStruct.G315VStruct.Where(p => p.rowType == "data" && p.groupA == filterType).ToList()[0];
                List<G315_V> insertList = new List<G315_V>();
                // Starts at 1 and is incremented before each check, so the first record is
                // reported as row 2, counting the header line as row 1.
                int currentRow = 1;
                List<string> errorList = new List<string>();
                 
                foreach (DataRowView drv in data)
                {
                    int teacherFlag = 0;
                    // Only the exact text "是" sets isTeacher to 1. Any other value gives 0.
                    if (drv["isTeacher"].ToString() == "是")
                    {
                        teacherFlag = 1;
                    }
                    // An "N" or "n" is stripped from the code. int.Parse on E to H throws on blank
                    // or non-numeric cells, and the catch below shows the message with nothing
                    // added.
                    var m = new {row = new G315_V
                    {
                        A = baseRow.A,
                        DID = baseRow.DID,
                        groupA = baseRow.groupA,
                        B = drv["B"].ToString().Trim(),
                        C = drv["C"].ToString().Trim(),
                        D = drv["D"].ToString().Trim().Replace("N", "").Replace("n", ""),
                        isTeacher = teacherFlag,
                        E = int.Parse(drv["E"].ToString()),
                        F = int.Parse(drv["F"].ToString()),
                        G = int.Parse(drv["G"].ToString()),
                        H = int.Parse(drv["H"].ToString())
                    }};
                    currentRow++;
                    //check majorname
                    List<codeUniversityMajor> majorlist;
                    // A record is valid only if a major with this year, degree "专科", the same name
                    // and the same code exists. SQL Server mode queries the database, and Access
                    // mode filters the cached list.
                    if (!EduClientTools.IsLoadFromAccess)
                    {
                        majorlist = EduClientTools.DataDB.codeUniversityMajor.Where(p => p.recordYear == EduClientTools.OperateYear && p.degree == "专科"
                                                                 && p.majorName == m.row.B && p.majorNo == m.row.D).ToList();
                                                                 
                    }
                    else
                    {
                        majorlist = _majorList.Where(p => p.recordYear == EduClientTools.OperateYear && p.degree == "专科"
                                                                 && p.majorName == m.row.B && p.majorNo == m.row.D).ToList();
                    }
                    if (majorlist==null||majorlist.Count ==0)
                    {
                        string errorMsg = string.Format("第[{0}]行,专业名称(B列):[{1}],专业代码(D列):[{2}]有错误",currentRow,m.row.B,m.row.D);
                        errorList.Add(errorMsg);
                    }
                    insertList.Add(m.row);

                }
                // A single bad record rejects the whole file. Every error is listed in a text
                // window, and none of the parsed rows are added.
                if(errorList.Count != 0)
                {
                    Window win = new Window();
                    TextBox tb = new TextBox();
                    tb.AcceptsReturn = true;
                    win.Content = tb;    
                    foreach(String m in errorList)
                    {
                        tb.Text += m + "\r\n";
                    }
                    win.ShowDialog();
                    return;
                }
                // Rows join _dataList only in memory. They are not stored until saveButton_click.
                foreach (G315_V row in insertList)
                {
                    this._dataList.Add(row);
                }
                refreshShow();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            #endregion 
        }

        private void infoButton_click(object sender, EventArgs e)
        {
        }

        private void refreshButton_click(object sender, EventArgs e)
        {
            this.load();
        }

        /// <summary>
        /// Copies the workbook template over the chosen file, then fills it by dynamic table ID and
        /// instance ID. The in-memory rows are not passed, only the instance ID.
        /// </summary>
        private void saveExcelButton_click(object sender, EventArgs e)
        {
            string excelModel = "高基315";
            string dynamicID = "G315";
            string fileExt = ".xlsx";
            // The file extension follows the configured Excel format, and the matching template
            // file must exist under EduClientTools.ExcelPath.
            if (EduClientTools.ExcelFormat == OfficeVersion.Office2003)
            {
                fileExt = ".xls";
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "EXCEL |*" + fileExt;
            sfd.FileName = excelModel + " - " + this.infoTextBlock.Text.Replace("/", "-");
            bool? dlgResult = sfd.ShowDialog();
            if (!(bool)dlgResult) return;
            string targetModelPath = EduClientTools.ExcelPath + "高等教育基表" + fileExt;
            if (!File.Exists(targetModelPath))
            {
                MessageBox.Show("指定模板不存在:" + targetModelPath);
                return;
            }
            File.Copy(targetModelPath, sfd.FileName, true);
            MsExcelAdapter.SaveDataToExcelByDynamicTable(sfd.FileName, dynamicID, this._instanceID,
                EduClientTools.OfficeFormat, excelModel);
            MsExcelAdapter.DeleteExcelWorksheet(sfd.FileName, new List<string>() { "高基315" }, false); 
        }

        private void printButton_click(object sender, EventArgs e)
        { 
            // Clears the grid selection before the body element is handed to the print control and
            // shown in a new window.
            this.dataGrid.SelectedItem = null;
            EduClient2016.Dialog.PrintControl printC = new EduClient2016.Dialog.PrintControl();
            printC.print(this.body, EduClientTools.PageWidth , EduClientTools.PageHeight);               
            Window win = new Window();
            win.Content = printC;
            win.Show();
        
        }

        /// <summary>
        /// Drops rows without a major name and an orphaned DID 3 row, then rebinds.
        /// </summary>
        private void autoButton_click(object sender, EventArgs e)
        {
            this.arrange();
            this.refreshShow();
        }

        private void saveButton_click(object sender, EventArgs e)
        {
            //1. 检查数据
            string check_result = this.check();
            if (check_result != "")
            {
                MessageBox.Show(check_result);
                return;
            }

            String Enter = "\r\n";
            // Doubled braces wrap rowID and instanceID in literal braces. Numeric fields are
            // quoted as strings too. CRLF separates the statements in the SQL Server batch.
            string sql_insert = "INSERT INTO G315 (rowID,recordYear,instanceID,groupA,isTeacher,DID,A,B,C,D,E,F,G,H) " +
                "VALUES ('{{{0}}}','{1}','{{{2}}}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}')" + Enter;
            // On SQL Server the delete and all inserts are joined into one batch and run by a
            // single command, in one transaction. On Access they run as one batch in one
            // transaction.
            string sql = string.Format(@"delete from G315 where instanceID='{0}'", this._instanceID) + Enter;
            string err;
            // The delete comes first in the list, so the old rows are gone before the new inserts.
            var accessSqlList = new List<string> { string.Format(@"delete from G315 where instanceID={{{0}}} ", this._instanceID) };
            foreach (G315_V row in this._dataList)
            {
                // Only DID 2 and DID 4 rows are stored. DID 1 and DID 3 rows come from the
                // template again on the next load.
                if (row.DID == 4 || row.DID == 2)
                {
                    string s = string.Format(sql_insert,
                       Guid.NewGuid(), EduClientTools.OperateYear, _instanceID, sqlText(row.groupA), row.isTeacher, row.DID,
                       sqlText(row.A), sqlText(row.B), sqlText(row.C), sqlText(row.D), row.E, row.F, row.G, row.H
                       );
                    if (EduClientTools.IsLoadFromAccess)
                    {
                        accessSqlList.Add(s);
                    }
                    else
                        sql += s;
                }
            }
            if (EduClientTools.IsLoadFromAccess)
            {
                err = AccessTools.ExecBatchSql(accessSqlList);
                // ExecBatchSql reports success with an empty string. Anything else is shown, and
                // no reload happens.
                if (err != "")
                {
                    MessageBox.Show(err);
                    return;
                }
            }
            if (!EduClientTools.IsLoadFromAccess)
            {
                using (SqlConnection conn = new SqlConnection(EduClientTools.ConnectionString))
                {
                    try
                    {
                        conn.Open();
                        SqlCommand cmd_delete = conn.CreateCommand();
                        // The delete and every insert run as one command under one transaction,
                        // committed only after ExecuteNonQuery returns. An exception skips the
                        // success message and the reload.
                        cmd_delete.Transaction = conn.BeginTransaction();
                        cmd_delete.CommandText = sql;
                        Console.WriteLine(cmd_delete.CommandText);
                        cmd_delete.ExecuteNonQuery();
                        cmd_delete.Transaction.Commit();
                        conn.Close();
                    }
                    catch (Exception e1)
                    {
                        MessageBox.Show(e1.Message);
                        return;
                    }
                }
            }

            MessageBox.Show("保存成功");
            // Reloading re-reads the stored rows and re-merges the template rows.
            this.load();

        }

        /// <summary>
        /// Opens the major picker with degree locked to "专科". Each chosen major becomes a row built
        /// from the current filter's template row. B and C both take the major name, D takes the
        /// code, and the counts start at 0.
        /// </summary>
        private void selectMajorButton_click(object sender, EventArgs e)
        {
            Analysis.dialogWindow win = new Analysis.dialogWindow();
            Code.CodeUniversityMajorInfo majorC = new Code.CodeUniversityMajorInfo();
            majorC.degreeComboBox.SelectedItem = "专科";
            majorC.degreeComboBox.IsEnabled = false;
            win.body.Content = majorC;
            win.ShowDialog();
            if (!win.isOk) return;

            G315_V baseRow = DynamicTableStruct.G315VStruct.Where(p => p.rowType == "data" && p.groupA == filterType).ToList()[0];
            foreach (codeUniversityMajor m in majorC.selectItems)
            {
                var row = new G315_V();
                row.A = baseRow.A;
                row.B = m.majorName;
                row.C = m.majorName;
                row.D = m.majorNo;
                row.DID = baseRow.DID;
                row.groupA = baseRow.groupA;
                row.majorCategory = m.majorCategory;
                row.majorType = m.majorType;
                row.isTeacher = baseRow.isTeacher;
                row.degree = baseRow.degree;
                row.E = 0; row.F = 0; row.G = 0; row.H = 0;
                _dataList.Add(row);
            }
            refreshShow();
        }

        /// <summary>
        /// Appends a blank row copied from the current filter's template row, with isTeacher and
        /// counts at 0. The user then fills in the code.
        /// </summary>
        private void addButton_click(object sender, EventArgs e)
        {
            G315_V baseRow = DynamicTableStruct.G315VStruct.Where(p => p.rowType == "data" && p.groupA == filterType).ToList()[0];
             
            var row = new G315_V();
            row.A = baseRow.A;
            row.DID = baseRow.DID;
            row.groupA = baseRow.groupA;
            row.isTeacher = 0;
            row.E = 0; row.F = 0; row.G = 0; row.H = 0;
            _dataList.Add(row);
            refreshShow();
        }

        /// <summary>
        /// Only DID 4 rows can be deleted. When the last DID 4 row is removed, a blank row is added
        /// through addButton_click, so that section never ends up empty.
        /// </summary>
        private void delButton_click(object sender, EventArgs e)
        {
            if (_currentItem == null)
            {
                
                MessageBox.Show("请选择要删除的数据行");
            }
            else if (_currentItem.DID == 4)
            {
                _dataList.Remove(_currentItem);
                if (_dataList.All(p => p.DID != _currentItem.DID))
                {
                    addButton_click(null, null);
                }
                refreshShow();
            }
            else MessageBox.Show("非数据行不能删除");
        }

         
        /// <summary>
        /// Runs for each text cell. Tag names the column. The background is reset to white first,
        /// then each rule below may make the cell read-only and shade it.
        /// </summary>
        private void dataGridColumn_loaded(Object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null) return;
            G315_V rowView = textBox.DataContext as G315_V;
            textBox.Background = new SolidColorBrush(Colors.White);
            if (rowView == null) return;
            // In DID 1 to 3 rows, the name, code and isTeacher columns are locked. The count
            // columns are also locked except in DID 2 rows.
            if (rowView.DID == 1 || rowView.DID == 2 || rowView.DID == 3)
            {
                if (textBox.Tag.ToString() == "B" || textBox.Tag.ToString() == "C" ||
                    textBox.Tag.ToString() == "D" ||textBox.Tag.ToString() == "isTeacher")
                {
                    textBox.IsReadOnly = true;
                    if (_isShowColor)
                    {
                        textBox.Background = new SolidColorBrush(Color.FromArgb(255, 215, 215, 215));
                    }
                }

                else//其他行
                {
                    
                    if (rowView.DID != 2)
                    {
                        textBox.IsReadOnly = true; //除了本科学制的其他计划数据不能修改
                        if (_isShowColor)
                        {
                            textBox.Background = new SolidColorBrush(Color.FromArgb(255, 141, 179, 226)); //除了本科学制的其他计划数据不能修改
                        }
                        
                    }
                }
            }
            // In DID 4 rows the major name B is locked, because dataGridColumn_textChanged fills
            // it from the typed code.
            if (rowView.DID == 4)
            {
                if (textBox.Tag.ToString() == "B")
                {
                    textBox.IsReadOnly = true;
                    if (_isShowColor)
                    {
                        textBox.Background = new SolidColorBrush(Color.FromArgb(255, 200, 255, 180));
                    }
                }
            }
            // Category and type are always locked, because they are only set from the major
            // lookup.
            if (textBox.Tag.ToString() == "majorCategory" || textBox.Tag.ToString() == "majorType")
            {
                textBox.IsReadOnly = true;
                if (_isShowColor)
                {
                    textBox.Background = new SolidColorBrush(Color.FromArgb(255, 215, 215, 215));
                }
            }
            // Read-only mode locks every cell, whatever the rules above allowed.
            if(this._isReadOnly)
            {
                textBox.IsReadOnly =true;
            }
            
        }

        private void dataGridColumn_keyDown(Object sender, KeyEventArgs e)
        {

            var textBox = sender as TextBox;
            if (textBox != null)
            {
                var row = textBox.DataContext as G315_V;
                // Keys pass through only when the row's six-character code ends in "99". Otherwise
                // every key except Tab is marked handled. A null D counts as not ending in "99".
                if (row != null && row.D != null && row.D.Length == 6)
                {
                    string d = row.D.Substring(4, 2);
                    if (d == "99")//无论如何无四位码编码的数据需要填报
                    {
                        return;
                    }
                }
            }
            // Tab is always let through, so focus can move between cells even when typing is
            // blocked.
            if (e.Key == Key.Tab)
            {

            }
            else e.Handled = true;
        }

        /// <summary>
        /// Looks up the typed text as a major code with degree "专科" in _majorList, without
        /// filtering by year. A match copies the first major's name into B and C and sets its
        /// category and type. No match blanks all four. For example, the partial code "5301" clears
        /// the name until a full code matches.
        /// </summary>
        private void dataGridColumn_textChanged(Object sender, TextChangedEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null) return;
            G315_V row = textBox.DataContext as G315_V;
            if (row == null)
            {
                return;
            }
              
            List<codeUniversityMajor> majorlist = _majorList.Where(p => p.majorNo == textBox.Text && p.degree == "专科").ToList();
            if (majorlist.Count == 0)
            {
                row.majorType = "";
                row.majorCategory = "";
                row.B = "";
                row.C = "";
                return;
            }
            row.B = majorlist[0].majorName;
            row.C = majorlist[0].majorName;
            row.majorCategory = majorlist[0].majorCategory;
            row.majorType = majorlist[0].majorType;
        }

        /// <summary>
        /// Records the row being edited, so delButton_click knows which row to remove.
        /// </summary>
        private void dataGridColumn_gotFocus(Object sender, RoutedEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox != null) _currentItem = textBox.DataContext as G315_V;

        }

        #endregion

        #region DynamicTableControlInterface  Implement...
        /// <summary>
        /// Scales the body through bodyZool. On the first call it records the base size, while both
        /// stored values are still 0.
        /// </summary>
        public void SetZool(Double size)
        {
            bodyZool.ScaleX = size;
            bodyZool.ScaleY = size;
            if ((int)_height == 0 && (int)_width == 0)//绑定当前高度和宽度
            {
                this._height = body.ActualHeight;
                this._width = body.ActualWidth;
                this._heightOld = body.ActualHeight;
                this._widthOld = body.ActualWidth;
            }
            // MinHeight and MinWidth only grow when the scaled size exceeds the base. With a base
            // height of 600, size 1.5 sets MinHeight to 900. Size 0.8 gives 480 and leaves the
            // earlier minimum in place.
            if (this._heightOld < (this._height * size))
            {
                this.body.MinHeight = this._height * size;
            }
            if (this._widthOld < (this._width * size))
            {
                this.body.MinWidth = this._width * size;
            }
        }

        /// <summary>
        /// Shows the logo text in read-only mode. refreshShow then hides or shows the save and edit
        /// panels to match.
        /// </summary>
        public void SetReadOnly(Boolean isReadOnly)
        {
            this._isReadOnly = isReadOnly;
            this.logoTextBlock.Visibility = isReadOnly ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            this.refreshShow();
        }

        /// <summary>
        /// An empty or null logo hides the text block.
        /// </summary>
        public void SetLogo(String logo)
        {
            if (!string.IsNullOrEmpty(logo))
            {
                this.logoTextBlock.Text = logo;
                this.logoTextBlock.Visibility = Visibility.Visible;
            }
            else
            {
                this.logoTextBlock.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        public void SetTag(Boolean isShow)
        {
        }

        /// <summary>
        /// Rebinding reapplies the header color, and the cell handlers repaint their backgrounds.
        /// </summary>
        public void SetColor(Boolean isShowColor)
        {
            this._isShowColor = isShowColor;
            this.refreshShow();
        }

        /// <summary>
        /// Hides only the top toolbar. The grid and panels are left as they are.
        /// </summary>
        public void SetPrintMode()
        {
            this.topToolBar.Visibility = Visibility.Collapsed;
        }

        #endregion

       

    }
}
