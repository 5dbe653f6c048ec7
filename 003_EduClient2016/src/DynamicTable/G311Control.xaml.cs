/*
 * Loads one instance's G311_V rows from Access or from SQL Server into one in-memory list. The
 * user can add, import, pick or delete major rows for the entry route chosen in the type combo
 * box. Saving deletes the instance's G311 rows and inserts the data rows again. Every change goes
 * through _dataList and then refreshShow, which rebuilds the grid from that list under the current
 * filter; the cell handlers then set editability, colour and major lookups as each cell loads or
 * is typed in. The editing handlers assume load has already filled _dataList and _majorList, and
 * the host sets read-only mode, colouring, zoom, logo and print mode through the interface methods
 * at the end.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.IO;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Win32;
using Jaltavia.OfficeLibrary;
using ALF;
using ALF.MSSQL;
using ALF.OFFICE;
using ALF.OFFICE.DataModel;
using Jaltavia.MsOffice;
using EduClient2016.Code;

namespace EduClient2016.DynamicTable
{
    public partial class G311Control : UserControl, IDynamicTableControlInterface
    {
        /// <summary>
        /// Major code table read once per load; dataGridColumn_textChanged searches it to fill a
        /// row's names and categories from its code.
        /// </summary>
        private List<codeUniversityMajor> _majorList;
        /// <summary>
        /// Row whose text box last got focus; delButton_click removes it, and refreshShow resets it
        /// to null whenever the grid is rebuilt.
        /// </summary>
        private G311_V _currentItem;
        /// <summary>
        /// Working set shared by every handler: the grid only ever shows a filtered, sorted copy of
        /// it, and saveButton_click writes from it.
        /// </summary>
        private List<G311_V> _dataList;
        private Guid _instanceID;
        /// <summary>
        /// Starts true, so the save and edit panels stay hidden and every cell is read-only until
        /// the host calls SetReadOnly(false).
        /// </summary>
        private bool _isReadOnly = true;
        private bool _isShowColor = true;
        /// <summary>
        /// Base body size taken on the first SetZool call; both fields stay zero until then, and
        /// that zero is the signal to capture them.
        /// </summary>
        private double _height;
        private double _heightOld;
        private double _width;
        private double _widthOld;

        public G311Control()
        {
            // The first entry "全部" shows every row; the other three are route names matched
            // against groupA and against the template rows.
            InitializeComponent();
            typeComboBox.ItemsSource = new List<String>{"全部","高中起点专科","对口招收中职生","五年制高职转入"};
            typeComboBox.SelectedItem = "全部";
            typeComboBox.SelectionChanged += new SelectionChangedEventHandler(
                delegate(object ss,
                         SelectionChangedEventArgs ee)
                {
                    // Switching route first makes sure that route's header, data and DID 2 rows
                    // exist, so a route with no saved rows still shows something to edit.
                    createBaseData(typeComboBox.SelectedItem.ToString());
                    refreshShow();
                }
                );
            editPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Current route filter; refreshShow, the import, pick and add handlers all read it to
        /// choose rows and template rows.
        /// </summary>
        public string filterType
        {
            get { return typeComboBox.SelectedItem.ToString(); }
        }

        /// <summary>
        /// Entry point for the host: stores the instance key and caption, then reads the data.
        /// </summary>
        public void load(Guid instanceID,string title)
        {
            _instanceID = instanceID;
            infoTextBlock.Text = title;
            load();
        }

        private void load()
        {
            // The Access form puts the GUID in braces, the SQL Server form below replaces it with
            // a quoted string.
            string sql = string.Format("select * from G311_V where instanceID={{{0}}} order by DID ", _instanceID);
            string err = null;
            if (EduClientTools.IsLoadFromAccess)
            {
                _dataList = ALF.MSSQL.Tools.DataSetTransferToList(new G311_V(), AccessTools.ExecuteDataSet(sql, ref err, ""));
                _majorList =
                    ALF.MSSQL.Tools.DataSetTransferToList(new codeUniversityMajor(),
                        AccessTools.ExecuteDataSet("select * from codeUniversityMajor", ref err, ""));
            }
            else
            {
                sql = string.Format("select * from G311_V where instanceID='{0}' order by DID ",_instanceID);
                _majorList = EduClientTools.DataDB.codeUniversityMajor.ToList();
                _dataList = EduClientTools.DataDB.ExecuteQuery<G311_V>(sql).ToList();
            }
            // With an empty type only the DID 1 row is ensured; the route rows are added later
            // when a route is chosen.
            createBaseData("");
            foreach (var item in _dataList)
            {
                // A "合计" category or type is blanked and its isTeacher and E reset to 0 on the
                // loaded rows, so those cells show empty and zero.
                if (item.majorCategory == "合计")
                {
                    item.majorCategory = "";
                    item.isTeacher = 0;
                    item.E = 0;
                }
                if (item.majorType == "合计")
                {
                    item.majorType = "";
                    item.isTeacher = 0;
                    item.E = 0;
                }
            }
            refreshShow();
        }

        private void refreshShow()
        {
            // Light grey header when colouring is on, white otherwise.
            G311Head.Background = _isShowColor
                                        ? new SolidColorBrush(new Color {A = 255, R = 215, G = 215, B = 215})
                                        : new SolidColorBrush(Colors.White);
            _currentItem = null;
            if (_dataList == null)
                return;
            // Clearing ItemsSource first forces the grid to rebuild its rows, which reruns the
            // cell Loaded handlers with the current read-only and colour flags.
            dataGrid.ItemsSource = null;
            savePanel.Visibility = Visibility.Collapsed;
            editPanel.Visibility = Visibility.Collapsed;
            switch (filterType)
            {
                case "全部":
                    if (!_isReadOnly)
                    {
                        savePanel.Visibility = Visibility.Visible;
                    }
                    // Sort key puts DID first and the numeric major code second: DID 4 with D
                    // "590101" gives 40,590,101; a D that does not parse counts as 0, so such rows
                    // come first in their DID. This holds while codes stay below 10,000,000.
                    dataGrid.ItemsSource = _dataList.OrderBy(p =>
                        {
                            int sub;
                            int.TryParse(p.D, out sub);
                            return (p.DID) * 10000000 + sub;
                        }).ToList();
                    break;
                default:
                    if (!_isReadOnly)
                    {
                        editPanel.Visibility = Visibility.Visible;
                    }
                    // Under a route filter, rows whose groupA is "普通专科生" or "其中：女" always stay
                    // visible; the rest must have a groupA that starts with the route name.
                    dataGrid.ItemsSource =_dataList.Where(
                        p =>
                        (p.groupA=="普通专科生"||p.groupA=="其中：女") ||
                        p.groupA.StartsWith(filterType)
                        ).OrderBy(p =>
                            {
                                int sub;
                                int.TryParse(p.D, out sub);
                                return (p.DID)*10000000 + sub;
                            }).ToList();
                    break;
            }
        }

        /// <summary>
        /// Returns an empty string when the list can be saved, otherwise the first message to show.
        /// </summary>
        private string check()
        {
            if (_dataList.Count(p => string.IsNullOrEmpty(p.B))!=0)
            {
                return "请检查专业填写是否正确";
            }
            // On the data rows (DID 4, 6, 8) E must print as one character and not be 0: E = 3
            // passes, while 0, 10 and -1 are all refused.
            if (_dataList.Where(
                    item => item.DID == 4 || item.DID == 6 || item.DID == 8)
                .Any(item => (int)item.E.Value == 0 || item.E.ToString().Length > 1))
            {
                return "请检查年制填写是否正确";
            }
            return "";
        }

        private void arrange()
        {
            //保存前检查没填专业的行并删除这些行
            _dataList.RemoveAll(p => string.IsNullOrEmpty(p.B));
            //保存前检查没有数据的高中起点专科整行
            if (_dataList.All(p => p.DID != 4))
            {
                // Each route header (3, 7, 5) is dropped when its route has no data row left after
                // the empty-major rows were removed.
                _dataList.RemoveAll(p => p.DID == 3);
            }
            if (_dataList.All(p => p.DID != 8))
            {
                _dataList.RemoveAll(p => p.DID == 7);
            }
            if (_dataList.All(p => p.DID != 6))
            {
                _dataList.RemoveAll(p => p.DID == 5);
            }
            // DID 2 goes only when no route has any data row.
            if (!_dataList.Any(p => p.DID == 4 || p.DID == 8 || p.DID == 6))
            {
                _dataList.RemoveAll(p => p.DID == 2);
            }
        }

        /// <summary>
        /// Always ensures the DID 1 row. For a route it adds that route's header (3, 5, 7) and data
        /// row (4, 6, 8), each when it is missing, plus DID 2 once. An empty or "全部"
        /// type matches no case, so only DID 1 can be added.
        /// </summary>
        private void createBaseData(string type)
        {
            // Template rows come from DynamicTableStruct.g311VStruct, the first match for each
            // DID, and are added as they are, not copied.
            if (_dataList.All(p => p.DID != 1))
            {
                //增加总计行
                _dataList.Add(DynamicTableStruct.g311VStruct.Where(p => p.DID == 1).ToList()[0]);
            }
            switch (type)
            {
                case "高中起点专科":
                    if (_dataList.All(p => p.DID != 3))
                    {
                        _dataList.Add(DynamicTableStruct.g311VStruct.Where(p => p.DID == 3).ToList()[0]);
                    }
                    if (_dataList.Count(p => p.DID == 4) == 0)
                    {
                        _dataList.Add(DynamicTableStruct.g311VStruct.Where(p => p.DID == 4).ToList()[0]);
                    }
                    if (_dataList.Count(p => p.DID == 2) == 0)
                    {
                            _dataList.Add(DynamicTableStruct.g311VStruct.Where(p => p.DID == 2).ToList()[0]);
                    }
                    break;
                case "对口招收中职生":
                    if (_dataList.All(p => p.DID != 5))
                    {
                        _dataList.Add(DynamicTableStruct.g311VStruct.Where(p => p.DID == 5).ToList()[0]);
                    }
                    if (_dataList.All(p => p.DID != 6))
                    {
                        _dataList.Add(DynamicTableStruct.g311VStruct.Where(p => p.DID == 6).ToList()[0]);
                    }
                    if (_dataList.Count(p => p.DID == 2) == 0)
                    {
                        _dataList.Add(DynamicTableStruct.g311VStruct.Where(p => p.DID == 2).ToList()[0]);
                    }
                    break;
                case "五年制高职转入":
                    if (_dataList.All(p => p.DID != 7))
                    {
                        _dataList.Add(DynamicTableStruct.g311VStruct.Where(p => p.DID == 7).ToList()[0]);
                    }
                    if (_dataList.Count(p => p.DID == 8) == 0)
                    {
                        _dataList.Add(DynamicTableStruct.g311VStruct.Where(p => p.DID == 8).ToList()[0]);
                    }
                    if (_dataList.Count(p => p.DID == 2) == 0)
                    {
                        _dataList.Add(DynamicTableStruct.g311VStruct.Where(p => p.DID == 2).ToList()[0]);
                    }
                    break;
            }
        }

        private void isTeacher_Loaded(object sender, RoutedEventArgs e)
        {
            // Handles the Loaded event of the isTeacher cell element, which may be the Grid
            // container or the control inside it.
            var obj = sender as FrameworkElement;
            if (obj == null)
                return;
            obj.IsEnabled = !_isReadOnly;
            var data = obj.DataContext as G311_V;
            if (data == null)
                return;
            // Only rows 1, 2, 3, 5 and 7 get special treatment; data rows keep the enabled state
            // set above.
            if (data.DID != 1 && data.DID != 2 && data.DID != 3 
                && data.DID != 5 && data.DID != 7)
                return;
            // On those rows the containing Grid is shaded grey and any other element is hidden, so
            // they show no isTeacher value.
            var contain = obj as Grid;
            if (contain != null)
            {
                if (_isShowColor)
                {
                    contain.Background = new SolidColorBrush(new Color {A = 255, R = 215, G = 215, B = 215});
                }
            }
            else
            {
                obj.Visibility = Visibility.Hidden;
            }
        }

        private void loadDataFromExcelButton_click(object sender, EventArgs e)
        {
            // The filter is labelled EXCEL but only accepts .csv files, which OpenCsvFile queries
            // with a select on the file name.
            OpenFileDialog dialog = new OpenFileDialog {Filter = "EXCEL |*.csv"};
            bool? nullable = dialog.ShowDialog();
            // A cancelled dialog returns false; the import then does nothing.
            if (!nullable.Value)
                return;
            var file=new FileInfo(dialog.FileName);
            string sql = string.Format("select * from {0}", file.Name);
            try
            {
                var dv = EduClientTools.OpenCsvFile(dialog.FileName, sql);
                // Imported rows take A, DID and groupA from the first template data row of the
                // current route; if no template row matches, indexing [0] throws and the catch
                // below shows the message.
                var @default = DynamicTableStruct.g311VStruct.Where(p => p.rowType == "data" && p.groupA == filterType).ToList()[0];
                var csvData = new List<G311_V>();
                // rowNo is incremented before each record, so the first record is reported as row
                // 2, the line under the CSV header.
                var rowNo = 1;
                var errList=new List<string>();
                foreach (DataRowView row in dv)
                {
                    var isTeacher = 0;
                    // Only the exact text "是" sets isTeacher to 1; any other value gives 0.
                    if (row["isTeacher"].ToString() == "是")
                    {
                        isTeacher = 1;
                    }
                    rowNo++;
                    // D loses every "N" and "n" before it is stored. Each numeric column goes
                    // through int.Parse, so an empty or non-numeric cell throws and the catch
                    // shows the message; K is always set to 0.
                    G311_V item = new G311_V
                    {
                        A = @default.A,
                        DID = @default.DID,
                        groupA = @default.groupA,
                        B = row["B"].ToString(),
                        C = row["C"].ToString(),
                        D = row["D"].ToString().Replace("N", "").Replace("n", ""),
                        isTeacher = isTeacher,
                        E = int.Parse(row["E"].ToString()),
                        F = int.Parse(row["F"].ToString()),
                        G = int.Parse(row["G"].ToString()),
                        H = int.Parse(row["H"].ToString()),
                        I = int.Parse(row["I"].ToString()),
                        J = int.Parse(row["J"].ToString()),
                        K = 0,
                        L = int.Parse(row["L"].ToString()),
                        M = int.Parse(row["M"].ToString()),
                        N = int.Parse(row["N"].ToString()),
                        O = int.Parse(row["O"].ToString()),
                        P = int.Parse(row["P"].ToString())
                    };
                    // Major check runs only against SQL Server: the name in B and code in D must
                    // match a "专科" major of the current operating year.
                    if(!EduClientTools.IsLoadFromAccess)
                    {
                        var majors = EduClientTools.DataDB.codeUniversityMajor
                            .Where(
                                p =>
                                p.recordYear == EduClientTools.OperateYear && p.degree == "专科" &&
                                p.majorName == item.B && p.majorNo == item.D).ToList();
                        if (majors==null ||majors.Count==0)
                        {
                            //专业不存在时,显示出行号、专业名称和专业代码
                            var msg = string.Format("第[{0}]行,专业名称(B列):[{1}],专业代码(D列):[{2}]有错误", rowNo, item.B, item.D);
                            errList.Add(msg);
                        }
                    }
                    csvData.Add(item);
                }
                // Import is all or nothing: if any record failed the major check, all errors are
                // listed in a window and no record is added.
                if(errList.Count!=0)
                {
                    Window win=new Window();
                    var tb = new TextBox {AcceptsReturn = true};
                    win.Content = tb;
                    foreach (var currentErr in errList)
                    {
                        tb.Text += currentErr+"\r\n";
                    }
                    win.ShowDialog();
                    return;
                }
                // Rows are appended only after every record parsed and passed the check, so a
                // failure part way leaves _dataList unchanged.
                foreach (var item in csvData)
                {
                    _dataList.Add(item);
                }
                refreshShow();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void infoButton_click(object sender, EventArgs e)
        {
            
        }

        private void refreshButton_click(object sender, EventArgs e)
        {
            load();
        }

        private void saveExcelButton_click(object sender, EventArgs e)
        {
            string fileName = "高基311";
            string houzui = ".xlsx";
            // Office 2003 gets the .xls template and extension; every other setting uses .xlsx.
            if (EduClientTools.ExcelFormat == OfficeVersion.Office2003)
            {
                houzui = ".xls";
            }
            var dialog = new SaveFileDialog {Filter = "EXCEL |*" + houzui};
            // Slashes in the caption become dashes so the suggested file name stays valid.
            dialog.FileName = fileName +
                " - " + this.infoTextBlock.Text.Replace("/", "-");
            bool? nullable = dialog.ShowDialog();
            if (!nullable.Value)
                return;
            string sourcefileName = EduClientTools.ExcelPath + "高等教育基表" + houzui;
            if (File.Exists(sourcefileName) == false)
            {
                MessageBox.Show("指定模板不存在:" + sourcefileName);
                return;
            }
            // The template is copied over the chosen file, overwriting it, and the G311 data for
            // this instance is written into the copy.
            File.Copy(sourcefileName, dialog.FileName, true);
            MsExcelAdapter.SaveDataToExcelByDynamicTable(dialog.FileName, "G311", _instanceID, EduClientTools.OfficeFormat, fileName);
            //只保留基表
            MsExcelAdapter.DeleteExcelWorksheet(dialog.FileName, new List<string>{"高基311"}, false);
        }

        private void printButton_click(object sender, EventArgs e)
        {
            // Clears the selection before the body is handed to the print control.
            dataGrid.SelectedItem = null;
            var control = new Dialog.PrintControl();
            control.print(body, EduClientTools.PageWidth, EduClientTools.PageHeight);
            var win = new Window {Content = control};
            win.Show(); 
        }

        private void autoButton_click(object sender, EventArgs e)
        {
           // Removes empty-major rows and unused headers, then redraws.
           arrange();
            refreshShow();
        }

        /// <summary>
        /// Doubles each apostrophe so text such as a major name stays inside its quoted SQL
        /// literal; null stays null.
        /// </summary>
        private static string toSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void saveButton_click(object sender, EventArgs e)
        {
            // Nothing is deleted or written unless check() passes.
            string msg = check();
            if(msg!="")
            {
                MessageBox.Show(msg);
                return;
            }
            // On SQL Server the delete and every insert are joined into one command text and run
            // in a single ExecuteNonQuery, in one transaction. On Access the delete and the inserts
            // run as one batch in one transaction, so an error keeps the rows saved before.
            string sql = string.Format("delete from G311 where instanceID='{0}' ", _instanceID)+"\r\n";
            string err;
            var accessSqlList = new List<string> { string.Format("delete from G311 where instanceID={{{0}}} ", _instanceID) };
            foreach (var row in _dataList)
            {
                // Only DID 2, 4, 6 and 8 rows are inserted; DID 1 and the route headers 3, 5, 7
                // are not stored, and K is left out of the column list.
                if (row.DID == 4 || row.DID == 6 || row.DID == 8 || row.DID == 2)
                {
                    //这些行才有数据
                    string insertSql = string.Format("INSERT INTO G311 (rowID,recordYear,instanceID,groupA,DID,isTeacher,A,B,C,D,E,F,G,H,I,J,L,M,N,O,P) " +
                          "VALUES('{{{0}}}','{1}','{{{2}}}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}','{15}','{16}','{17}','{18}','{19}','{20}') \r\n"
                          , Guid.NewGuid(), EduClientTools.OperateYear, _instanceID, toSqlText(row.groupA), row.DID, row.isTeacher, row.A, toSqlText(row.B), toSqlText(row.C), toSqlText(row.D), row.E
                          , row.F, row.G, row.H, row.I, row.J, row.L, row.M, row.N, row.O, row.P);
                    if (EduClientTools.IsLoadFromAccess)
                        accessSqlList.Add(insertSql);
                    else
                        sql += insertSql;
                }
            }
            if (EduClientTools.IsLoadFromAccess)
            {
                // ExecBatchSql returns an empty string on success; any other text is shown, and
                // the method returns without reloading.
                err = AccessTools.ExecBatchSql(accessSqlList);
                if (err != "")
                {
                    MessageBox.Show(err);
                    return;
                }
            }
            if(!EduClientTools.IsLoadFromAccess)
            {
                using(var sqlConn=new System.Data.SqlClient.SqlConnection(EduClientTools.ConnectionString))
                {
                    try
                    {
                        sqlConn.Open();
                        var sqlComm=sqlConn.CreateCommand();
                        // If ExecuteNonQuery throws, Commit is never reached and disposing the
                        // connection at the end of the using block rolls the transaction back.
                        sqlComm.Transaction = sqlConn.BeginTransaction();
                        sqlComm.CommandText = sql;
                        // Writes the full command text to the console before it runs.
                        Console.WriteLine(sqlComm.CommandText);
                        sqlComm.ExecuteNonQuery();
                        sqlComm.Transaction.Commit();
                        sqlConn.Close();
                    }
                    catch(Exception ee)
                    {
                        MessageBox.Show(ee.Message);
                        return;
                    }
                }
            }
            MessageBox.Show("保存成功");
            // Reloading replaces _dataList with what the database now holds, so the grid shows the
            // saved state.
            load();
        }

        private void selectMajorButton_click(object sender, EventArgs e)
        {
            var win = new Analysis.dialogWindow();
            // The picker is fixed to the "专科" degree and cannot be changed by the user.
            var control = new CodeUniversityMajorInfo
                              {
                                  degreeComboBox = {SelectedItem = "专科", IsEnabled = false}
                              };
            win.body.Content = control;
            win.ShowDialog();
            if (!win.isOk)
                return;
            // Picked majors join the current route using its first template data row; B and C both
            // take the major name and every count starts at 0.
            var @default = DynamicTableStruct.g311VStruct.Where(p => p.rowType == "data" && p.groupA == filterType).ToList()[0];
            foreach (var item in control.selectItems)
            {
                G311_V newRow = new G311_V
                                    {
                                        A = @default.A,
                                        B = item.majorName,
                                        C = item.majorName,
                                        D = item.majorNo,
                                        DID = @default.DID,
                                        groupA = @default.groupA,
                                        majorCategory = item.majorCategory,
                                        majorType = item.majorType,
                                        isTeacher = 0,
                                        E = 0,
                                        F = 0,
                                        G = 0,
                                        H = 0,
                                        I = 0,
                                        J = 0,
                                        K = 0,
                                        L = 0,
                                        M = 0,
                                        N = 0,
                                        O = 0,
                                        P = 0
                                    };
                _dataList.Add(newRow);
            }
            refreshShow();
        }

        private void addButton_click(object sender, EventArgs e)
        {
            // Adds a blank row to the current route with the template's D; B stays empty, so
            // check() blocks saving and arrange removes the row until a major is entered.
            var @default = DynamicTableStruct.g311VStruct.Where(p => p.rowType == "data" && p.groupA==filterType).ToList()[0];
            var newRow = new G311_V
            {
                A = @default.A,
                DID = @default.DID,
                groupA = @default.groupA,
                isTeacher = 0,
                D = @default.D,
                E = 0,
                F = 0,
                G = 0,
                H = 0,
                I = 0,
                J = 0,
                K = 0,
                L = 0,
                M = 0,
                N = 0,
                O = 0,
                P = 0
            };
            _dataList.Add(newRow);
            refreshShow();
        }

        private void delButton_click(object sender, EventArgs e)
        {
            if (_currentItem == null)
            {
                MessageBox.Show("请选择要删除的数据行");
            }
            else if (_currentItem.DID == 4 || _currentItem.DID == 6 || _currentItem.DID == 8)
            {
                _dataList.Remove(_currentItem);
                // When the last row of that DID is gone, a blank row is added so the route keeps
                // an editable line; it uses the current filter's template, and the edit panel
                // holding this button only shows under a route filter.
                if (_dataList.All(p => p.DID != _currentItem.DID))
                {
                    addButton_click(null, null);
                }
                refreshShow();
            }
            else
                MessageBox.Show("非数据行不能删除");
        }

        private void dataGridColumn_loaded(object sender, EventArgs e)
        {
            // Runs as each grid text box loads; Tag names the column it shows.
            var obj = sender as TextBox;
            if (obj == null)
                return;
            var data = obj.DataContext as G311_V;
            // Every box starts white and editable-as-is, so only the rules below shade it or lock
            // it.
            obj.Background = new SolidColorBrush(Colors.White);
            if (data == null)
                return;
            // Rows 1, 3, 5 and 7 are fully read-only: B, C, D, E and isTeacher are shaded grey,
            // the other columns get the blue shade also used for K.
            if (data.DID == 1 || data.DID == 3 || data.DID == 5 || data.DID == 7)
            {
                if(obj.Tag.ToString()=="B"||obj.Tag.ToString()=="C"||obj.Tag.ToString()=="D"
                    ||obj.Tag.ToString()=="E"||obj.Tag.ToString()=="isTeacher")
                {
                    obj.IsReadOnly = true;
                    if (_isShowColor)
                    {
                        obj.Background = new SolidColorBrush(new Color {A = 255, R = 215, G = 215, B = 215});
                    }
                }
                else
                {
                    obj.IsReadOnly = true;
                    if (_isShowColor)
                    {
                        obj.Background = new SolidColorBrush(new Color { A = 255, R = 141, G = 179, B = 226 });
                    }
                }
            }
            // On DID 2, only the identifying columns and E are locked; its count columns stay
            // editable.
            if (data.DID == 2)
            {
                if (obj.Tag.ToString() == "B" || obj.Tag.ToString() == "C" || obj.Tag.ToString() == "D"
                    || obj.Tag.ToString() == "E" || obj.Tag.ToString() == "isTeacher")
                {
                    obj.IsReadOnly = true;
                    if (_isShowColor)
                    {
                        obj.Background = new SolidColorBrush(new Color { A = 255, R = 215, G = 215, B = 215 });
                    }
                }
            }
            // On data rows B is locked because dataGridColumn_textChanged fills it from the major
            // code.
            if (data.DID == 4 || data.DID == 6 || data.DID == 8)
            {
                if (obj.Tag.ToString() == "B")
                {
                    obj.IsReadOnly = true;
                    if (_isShowColor)
                    {
                        obj.Background = new SolidColorBrush(new Color { A = 255, R = 200, G = 255, B = 180 });
                    }
                }
            }
            if(obj.Tag.ToString()=="K")
            {
                obj.IsReadOnly = true;
                if (_isShowColor)
                {
                    obj.Background = new SolidColorBrush(new Color { A = 255, R = 141, G = 179, B = 226 });
                }
            }
            // Coming after the row rules, this makes L editable on every row, including the header
            // rows locked above; only read-only mode below locks it again.
            if (obj.Tag.ToString() == "L")
            {
                obj.IsReadOnly = false;
            }
            if (obj.Tag.ToString() == "majorCategory" || obj.Tag.ToString() == "majorType")
            {
                obj.IsReadOnly = true;
                if (_isShowColor)
                {
                    obj.Background = new SolidColorBrush(new Color { A = 255, R = 215, G = 215, B = 215 });
                }
            }
            // Read-only mode wins over every rule above.
            if(_isReadOnly)
            {
                obj.IsReadOnly = true;
            }
        }

        private void dataGridColumn_keyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            var obj = sender as TextBox;
            if(obj!=null)
            {
                var data = obj.DataContext as G311_V;
                // A six-character code whose last two characters are "99", such as "590199", lets
                // keys through so the box can be typed in.
                if (data != null && (data.D.Length == 6))
                {
                    string last2 = data.D.Substring(4, 2);
                    if (last2 == "99")
                    {
                        return;
                    }
                }
            }
            // For every other row each key except Tab is swallowed, so the box cannot be typed in
            // but focus can still move on.
            if (e.Key != System.Windows.Input.Key.Tab)
            {
                e.Handled = true;
            }
        }

        private void dataGridColumn_textChanged(object sender, TextChangedEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null)
                return;
            var data = textBox.DataContext as G311_V;
            if (data == null)
                return;
            // The text box's text is taken as a major code and looked up among "专科" majors; only
            // the first match is used.
            var list = _majorList.Where(p => p.majorNo == textBox.Text && p.degree=="专科").ToList();
            if(list.Count==0)
            {
                // An unknown code clears the names and categories, so a half-typed code leaves B
                // empty and check() refuses to save.
                data.majorType = "";
                data.majorCategory = "";
                data.B = "";
                data.C = "";
            }
            else
            {
                if(list[0].degree!="专科")
                {
                    //不允许更改
                    return;
                }
                data.B = list[0].majorName;
                data.C = list[0].majorName;
                data.majorType = list[0].majorType;
                data.majorCategory = list[0].majorCategory;
            }
        }
        private void dataGridColumn_gotFocus(object sender, RoutedEventArgs e)
        {
            var textBox = sender as TextBox;
            // Records the focused row so delButton_click knows which row to remove.
            if (textBox != null)
                _currentItem = textBox.DataContext as G311_V;
        }

        #region 外部接口

        /// <summary>
        /// Scales the body and grows its minimum size so the surrounding scroll area follows the
        /// zoom.
        /// </summary>
        public void SetZool(double size)
        {
            bodyZool.ScaleX = size;
            bodyZool.ScaleY = size;
            // First call captures the unscaled size; _heightOld and _widthOld are set together
            // with it and never change afterwards.
            if ((int)_height == 0 && (int)_width == 0)
            {
                _height = body.ActualHeight;
                _width = body.ActualWidth;
                _heightOld = body.ActualHeight;
                _widthOld = body.ActualWidth;
            }
            // The minimum size only grows past the original: with a base height of 800, size 1.5
            // sets MinHeight to 1200, while size 0.5 gives 400, which is not above 800, so the
            // last MinHeight stays.
            if (_heightOld < _height * size)
            {
                body.MinHeight = _height * size;
            }
            if (_widthOld < _width * size)
            {
                body.MinWidth = _width * size;
            }
        }

        public void SetReadOnly(bool isReadOnly)
        {
            // The logo text appears in read-only mode, and refreshShow shows or hides the save and
            // edit panels to match.
            _isReadOnly = isReadOnly;
            logoTextBlock.Visibility = isReadOnly ? Visibility.Visible : Visibility.Collapsed;
            refreshShow();
        }

        public void SetLogo(string logo)
        {
            // An empty or null logo hides the text block instead of showing empty text.
            if (!String.IsNullOrEmpty(logo))
            {
                logoTextBlock.Text = logo;
                logoTextBlock.Visibility = Visibility.Visible;
            }
            else
            {
                logoTextBlock.Visibility = Visibility.Collapsed;
            }
        }

        public void SetTag(bool isShow)
        {
        }

        public void SetColor(bool isShowColor)
        {
            // Redrawing reapplies the header colour and makes the cell handlers recolour every
            // row.
            _isShowColor = isShowColor;
            refreshShow();
        }

        public void SetPrintMode()
        {
            // Hides the toolbar so only the table body is shown.
            topToolBar.Visibility = Visibility.Collapsed;
        }
        #endregion
    }
}
