/*
 * Shows and edits the G316_V rows of one table instance in a WPF data grid, keyed by _instanceID.
 * load() reads the rows and the major code list from Access or SQL Server. createBaseData pads in
 * template rows from DynamicTableStruct.G316VStruct, and refreshShow binds a sorted, filtered copy
 * of _dataList to the grid. The button handlers change _dataList and then call refreshShow, while
 * the cell handlers lock, tint or fill cells by each row's DID. Only DID 4 and 6 rows can be
 * deleted, and only DID 2, 4 and 6 rows are written back, by deleting and reinserting the whole
 * instance.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Jaltavia.MsOffice;
using Microsoft.Win32;

namespace EduClient2016.DynamicTable
{
    public partial class G316Control : UserControl, IDynamicTableControlInterface
    {
        #region 初始化
        public G316Control()
        {
            InitializeComponent();

            // The first choice shows every row; the other two limit the grid to rows of that
            // intake type and switch which panel refreshShow opens.
            typeComboBox.ItemsSource = new List<string> { "全部", "高中起点本科", "专科起点本科"};
            typeComboBox.SelectedItem = "全部";
            // The handler is attached only after the initial selection is set, so selecting "全部"
            // here does not run createBaseData while _dataList is still null; load() must run
            // before the user changes the filter.
            typeComboBox.SelectionChanged += (s, e) =>
            {
                // Switching type pads the list with that type's template rows before the grid is
                // rebound.
                createBaseData(typeComboBox.SelectedItem.ToString());

                refreshShow();
            };
            editPanel.Visibility = Visibility.Collapsed;
        }
        #endregion

        #region IDynamicTableInterface
        /// <summary>
        /// Major code list, filled by load(); used to check imported rows on Access and to fill
        /// name, category and type when a code is typed.
        /// </summary>
        private List<codeUniversityMajor> _majorList;

        /// <summary>
        /// Starts true, so cells and panels stay locked until SetReadOnly(false) is called.
        /// </summary>
        private bool _isReadOnly = true;

        /// <summary>
        /// The current filter text; the template lookups in the add, import and select handlers
        /// need it to equal a groupA value of a data row in G316VStruct.
        /// </summary>
        public string filterType
        {
            get
            {
                return typeComboBox.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Row of the text box that last got focus; delButton_click deletes it, and refreshShow
        /// clears it each time the grid is rebound.
        /// </summary>
        private G316_V _currentItem = null;

        /// <summary>
        /// In-memory rows of the instance, template rows included; edits stay here and reach the
        /// database only through saveButton_click.
        /// </summary>
        private List<G316_V> _dataList = null;
        private Guid _instanceID;

        /// <summary>
        /// The title is shown in the header and is also reused in the default Excel file name.
        /// </summary>
        public void load(Guid instanceID, string title)
        {
            _instanceID = instanceID;
            infoTextBlock.Text = title;

            load();
        }

        private void load()
        {
            // Access takes the GUID as a braced literal, so the doubled braces produce {guid}; the
            // SQL Server branch rebuilds the query with quotes instead.
            string strSQL = string.Format("select * from G316_V where instanceID={{{0}}} order by DID ", _instanceID);
            string errString = "";
            if (EduClientTools.IsLoadFromAccess)
            {
                _dataList = ALF.MSSQL.Tools.DataSetTransferToList<G316_V>(new G316_V(), ALF.MSSQL.AccessTools.ExecuteDataSet(strSQL, ref errString, ""));
                _majorList = ALF.MSSQL.Tools.DataSetTransferToList<codeUniversityMajor>(new codeUniversityMajor(), ALF.MSSQL.AccessTools.ExecuteDataSet("select * from codeUniversityMajor", ref errString, ""));
            }
            else
            {
                strSQL = string.Format("select * from G316_V where instanceID='{0}' order by DID ", _instanceID);
                _majorList = EduClientTools.DataDB.codeUniversityMajor.ToList<codeUniversityMajor>();
                _dataList = EduClientTools.DataDB.ExecuteQuery<G316_V>(strSQL).ToList();
            }

            // Passing "" only ensures the DID 1 and 2 rows; the type-specific templates are added
            // when the filter changes.
            createBaseData("");

            // A "合计" value in majorCategory or majorType is blanked and isTeacher reset to 0, so
            // those rows show no category text or teacher flag.
            foreach (G316_V item in _dataList)
            {
                if (item.majorCategory == "合计")
                {
                    item.majorCategory = "";
                    item.isTeacher = 0;
                }
                if (item.majorType == "合计")
                {
                    item.majorType = "";
                    item.isTeacher = 0;
                }
            }

            refreshShow();
        }

        /// <summary>
        /// Appends template rows for missing DIDs: DID 1 and 2 in every case, DID 3 and 4 for
        /// 高中起点本科, DID 5 and 6 for 专科起点本科; each pair is added only when no row with its data DID (4
        /// or 6) exists yet.
        /// </summary>
        private void createBaseData(string type)
        {
            //补足合计行
            if (_dataList.All(p => p.DID != 1))
            {
                // [0] throws if G316VStruct has no row with this DID.
                _dataList.Add(DynamicTableStruct.G316VStruct.Where(p => p.DID == 1).ToList()[0]);
            }
            if (_dataList.All(p => p.DID != 2))
            {
                _dataList.Add(DynamicTableStruct.G316VStruct.Where(p => p.DID == 2).ToList()[0]);
            }

            switch (type)
            {
                case "高中起点本科":
                    if (_dataList.All(p => p.DID != 4))
                    {
                        _dataList.Add(DynamicTableStruct.G316VStruct.Where(p => p.DID == 3).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G316VStruct.Where(p => p.DID == 4).ToList()[0]);
                    }
                    break;
                case "专科起点本科":
                    if (_dataList.All(p => p.DID != 6))
                    {
                        _dataList.Add(DynamicTableStruct.G316VStruct.Where(p => p.DID == 5).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G316VStruct.Where(p => p.DID == 6).ToList()[0]);
                    }
                    break;
            }
        }

        private void refreshShow()
        {
            //头部
            G316Head.Background = _isShowColor
                ? new SolidColorBrush(new Color { A = 255, R = 215, G = 215, B = 215 })
                : new SolidColorBrush(Colors.White);

            // A row focused before the rebind no longer counts, so a delete needs the user to
            // focus a cell again.
            _currentItem = null;

            if (_dataList == null)
            {
            }
            else
            {
                // The grid is cleared and both panels collapsed first, so each filter branch
                // reopens only the panel it allows.
                dataGrid.ItemsSource = null;
                savePanel.Visibility = Visibility.Collapsed;
                editPanel.Visibility = Visibility.Collapsed;

                switch (filterType)
                {
                    case "全部":
                        // Saving is offered only in the full view and only when the control is
                        // editable.
                        if (_isReadOnly == false)
                        {
                            savePanel.Visibility = Visibility.Visible;
                        }
                        // Sort key puts DID first and the numeric major code second: DID 4 with D
                        // "080901" gives 40000000 + 80901 = 40080901, ahead of the same DID with
                        // "080902"; a D that does not parse counts as 0 and leads its group. Codes
                        // stay inside their DID band while they are below 10000000.
                        dataGrid.ItemsSource = _dataList.OrderBy(p =>
                        {
                            int d = 0;
                            int.TryParse(p.D, out d);
                            return p.DID * 10000000 + d;
                        }).ToList();
                        break;
                    default:
                        // In a type view the edit panel replaces the save panel, so rows are added
                        // or removed under a type filter and saved from the full view.
                        if (_isReadOnly == false)
                        {
                            editPanel.Visibility = Visibility.Visible;
                        }

                        // Rows with groupA "网络本科生" or "其中：女" appear in every type view, next to
                        // the rows whose groupA starts with the selected type text.
                        dataGrid.ItemsSource = _dataList.Where(p => p.groupA == "网络本科生" || p.groupA == "其中：女" || p.groupA.StartsWith(filterType)).OrderBy(p =>
                        {
                            int m = 0;
                            int.TryParse(p.D, out m);
                            return p.DID * 10000000 + m;
                        }).ToList();
                        break;
                }
            }
        }

        /// <summary>
        /// Drops every row whose B is empty, whatever its DID, then drops a type's DID 3 row when
        /// no DID 4 row is left (and DID 5 when no DID 6), so a type with no data leaves none of
        /// its rows behind.
        /// </summary>
        private void arrange()
        {
            _dataList.RemoveAll(p => string.IsNullOrEmpty(p.B));

            //如果没有高中起点专升本数据 删除所有数据行
            if (_dataList.All(p => p.DID != 4))
            {
                _dataList.RemoveAll(p => p.DID == 3);
            }

            //如果没有专科起点专升本数据 删除所有数据行
            if (_dataList.All(p => p.DID != 6))
            {
                _dataList.RemoveAll(p => p.DID == 5);
            }

        }

        /// <summary>
        /// Returns the message shown by saveButton_click, or "" when every row has a B; a blank row
        /// from addButton_click blocks saving until its B is filled or arrange removes it.
        /// </summary>
        private string check()
        {
            if (_dataList.Count(p => string.IsNullOrEmpty(p.B)) != 0)
            {
                return "请检查专业填写是否正确";
            }
            return "";
        }
        #endregion


        #region 事件
        private void isTeacher_Loaded(object sender, RoutedEventArgs e)
        {
            // Editable only when the control is not read-only; DID 4 and 6 rows stop after this
            // and keep the element visible.
            if ((sender as FrameworkElement) == null) return;

            (sender as FrameworkElement).IsEnabled = _isReadOnly == false;

            G316_V row = ((sender as FrameworkElement).DataContext as G316_V);
            if (row == null) return;
            if (row.DID != 1 && row.DID != 2 && row.DID != 3 && row.DID != 5)
                return;

            // On DID 1, 2, 3 and 5 rows a Grid is tinted gray when colors are on, and any other
            // element is hidden while keeping its layout space.
            if ((sender as Grid) != null)
            {
                if (_isShowColor)
                {
                    (sender as Grid).Background = new SolidColorBrush(new Color { A = 255, R = 215, G = 215, B = 215 });
                }
            }
            else
            {
                (sender as FrameworkElement).Visibility = Visibility.Hidden;
            }
        }

        private void loadDataFromExcelButton_click(object sender, EventArgs e)
        {
            string format = ".csv";
            OpenFileDialog dialog = new OpenFileDialog { Filter = "EXCEL |*" + format };
            bool? isTrue = dialog.ShowDialog();
            if (isTrue != true) return;

            FileInfo fileInfo = new FileInfo(dialog.FileName);
            // The file name serves as the table name of the query given to
            // EduClientTools.OpenCsvFile.
            string sql = string.Format("select * from {0}", fileInfo.Name);
            try
            {
                DataView dataView = dataView = EduClientTools.OpenCsvFile(dialog.FileName, sql);

                // Template for the selected type; when no data row matches, [0] throws and the
                // catch shows the message, so nothing is imported.
                var baseData = DynamicTableStruct.G316VStruct.Where(p => p.rowType == "data" && p.groupA == filterType).ToList()[0];

                List<G316_V> newRows = new List<G316_V>();

                int i = 1;
                List<string> errorList = new List<string>();
                foreach (DataRowView row in dataView)
                {
                    G316_V majorRow;

                    int isTeacher = 0;
                    // Only the exact text "是" gives 1; any other value gives 0.
                    if (row["isTeacher"].ToString() == "是")
                    {
                        isTeacher = 1;
                    }

                    // The counter starts at 1 and rises before each row, so the first data row is
                    // reported as row 2, the sheet line under the header line.
                    i++;

                    majorRow = new G316_V
                                       {
                                           A = baseData.A,
                                           DID = baseData.DID,
                                           groupA = baseData.groupA,
                                           B = row["B"].ToString(),
                                           C = row["C"].ToString(),
                                           D = row["D"].ToString().Replace("N", "").Replace("n", ""),
                                           isTeacher = isTeacher,
                                           E = int.Parse(row["E"].ToString()),
                                           F = int.Parse(row["F"].ToString()),
                                           G = int.Parse(row["G"].ToString()),
                                           H = int.Parse(row["H"].ToString()),
                                           I = int.Parse(row["I"].ToString())
                                       };

                    //检查

                    List<codeUniversityMajor> temp;
                    // The same filter runs against two sources: the cached _majorList on Access, a
                    // new database query otherwise. A row passes only when name B and code D match
                    // a 本科 major of EduClientTools.OperateYear.
                    if (EduClientTools.IsLoadFromAccess)
                        temp = _majorList.Where(p =>
                                                p.recordYear == EduClientTools.OperateYear &&
                                                p.degree == "本科" &&
                                                p.majorName == majorRow.B &&
                                                p.majorNo == majorRow.D).ToList();
                    else
                        temp = EduClientTools.DataDB.codeUniversityMajor.Where(p =>
                                                                               p.recordYear == EduClientTools.OperateYear &&
                                                                               p.degree == "本科" &&
                                                                               p.majorName == majorRow.B &&
                                                                               p.majorNo == majorRow.D).ToList();

                    if (temp == null || temp.Count == 0)
                    {
                        string errorData = string.Format("第[{0}]行,专业名称(B列):[{1}],专业代码(D列):[{2}]有错误",
                                                          i, majorRow.B, majorRow.D);
                        errorList.Add(errorData);
                    }

                    // Failing rows are kept here as well; the error check after the loop decides
                    // whether any row is added.
                    newRows.Add(majorRow);
                }

                // Any error shows all messages in a modal window holding one multi-line text box,
                // then returns, so a single bad line rejects the whole file.
                if (errorList.Count != 0)
                {
                    //显示
                    Window window = new Window();

                    //编辑模式用text box
                    TextBox textBox = new TextBox { AcceptsReturn = true };
                    window.Content = textBox;
                    foreach (string error in errorList)
                    {
                        textBox.Text += error + "\r\n";
                    }

                    window.ShowDialog();
                    return;
                }

                // Rows are appended at the end; refreshShow sorts them into place.
                foreach (G316_V row in newRows)
                {
                    _dataList.Add(row);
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

        /// <summary>
        /// Reloads from the database, which drops any unsaved in-memory edits.
        /// </summary>
        private void refreshButton_click(object sender, EventArgs e)
        {
            load();
        }

        private void saveExcelButton_click(object sender, EventArgs e)
        {
            string prefix = "高基316";
            string sheetName = "G316";
            string format = ".xlsx";
            // .xls is used only for Office 2003; every other setting gives .xlsx.
            if (EduClientTools.ExcelFormat == ALF.OFFICE.DataModel.OfficeVersion.Office2003)
            {
                format = ".xls";
            }

            // "/" in the title becomes "-" because it cannot appear in a file name.
            SaveFileDialog dialog = new SaveFileDialog { Filter = "EXCEL |*" + format, FileName = prefix + " - " + infoTextBlock.Text.Replace("/", "-") };
            bool? isTrue = dialog.ShowDialog();
            if (isTrue != true) return;

            string tempFile = EduClientTools.ExcelPath + "高等教育基表" + format;

            if (!File.Exists(tempFile))
            {
                MessageBox.Show("指定模板不存在:" + tempFile);
            }
            else
            {
                // The template overwrites any file at the chosen path; the fill call gets the
                // file, sheet name, instance ID, format and prefix, not the in-memory _dataList.
                File.Copy(tempFile, dialog.FileName, true);
                MsExcelAdapter.SaveDataToExcelByDynamicTable(dialog.FileName, sheetName, _instanceID, EduClientTools.OfficeFormat, prefix);
                // After filling, the worksheet named "高基316" is removed from the copy.
                MsExcelAdapter.DeleteExcelWorksheet(dialog.FileName, new List<string>
                                                                        {
                                                                        "高基316"
                                                                        }, false);
            }
        }

        private void printButton_click(object sender, EventArgs e)
        {
            // The grid selection is cleared before the body is handed to the print control, which
            // then opens in a non-modal window.
            dataGrid.SelectedItem = null;
            var printControl = new Dialog.PrintControl();
            printControl.print(body, EduClientTools.PageWidth, EduClientTools.PageHeight);
            Window window = new Window { Content = printControl };
            window.Show();
        }

        private void autoButton_click(object sender, EventArgs e)
        {
            // Lets the user remove blank rows that would make check() refuse the save.
            arrange();
            refreshShow();
        }

        /// <summary>
        /// Doubles single quotes so text can sit inside a '...' SQL literal: a'b becomes a''b; null
        /// stays null, and string.Format writes it as empty text.
        /// </summary>
        private static string sqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Replaces everything stored for the instance: validate, delete the existing rows, insert
        /// the DID 2, 4 and 6 rows, then reload.
        /// </summary>
        private void saveButton_click(object sender, EventArgs e)
        {
            string checkString = check();
            if (checkString != "")
            {
                MessageBox.Show(checkString);
                return;
            }

            string breakHead = "\r\n";
            // '{{{0}}}' yields a braced GUID literal for rowID and instanceID; each statement ends
            // in CRLF so the SQL Server statements join into one text.
            string baseSQL = @"INSERT INTO G316 (rowID,recordYear,instanceID,groupA,isTeacher,DID,A,B,C,D,E,F,G,H,I) VALUES ('{{{0}}}','{1}','{{{2}}}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}')" + breakHead;
            // The SQL Server batch starts with the delete, so the inserts that follow replace the
            // old rows.
            string strSQL = string.Format("delete from G316 where instanceID='{0}' ", _instanceID) + breakHead;

            string errString;

            // On Access the delete and the inserts run as one batch in one transaction.
            var accessSqlList = new List<string> { string.Format("delete from G316 where instanceID={{{0}}} ", _instanceID) };

            foreach (G316_V item in _dataList)
            {
                // Only DID 2, 4 and 6 rows are written; DID 1, 3 and 5 rows stay in memory only.
                if (item.DID != 2 && item.DID != 4 && item.DID != 6)
                 continue;

                // Every save gives every row a new rowID, because the old rows are deleted first.
                string itemString = string.Format(baseSQL, Guid.NewGuid(), EduClientTools.OperateYear, _instanceID,
                                            item.groupA, item.isTeacher,
                                            item.DID, item.A, sqlText(item.B), sqlText(item.C), sqlText(item.D),
                                            item.E, item.F, item.G, item.H, item.I);

                if (EduClientTools.IsLoadFromAccess)
                    accessSqlList.Add(itemString);
                else
                    strSQL += itemString;
            }

            // An Access error returns before the success message and the reload, leaving _dataList
            // as it was.
            if (EduClientTools.IsLoadFromAccess)
            {
                errString = ALF.MSSQL.AccessTools.ExecBatchSql(accessSqlList);
                if (errString != "")
                {
                    MessageBox.Show(errString);
                    return;
                }
            }
            if (!EduClientTools.IsLoadFromAccess)
            {
                using (var conn = new System.Data.SqlClient.SqlConnection(EduClientTools.ConnectionString))
                {
                    try
                    {
                        conn.Open();
                        var cmd = conn.CreateCommand();
                        // The delete and all inserts run as one command in one transaction; if
                        // anything throws, Commit is never reached and the error message is shown.
                        cmd.Transaction = conn.BeginTransaction();
                        cmd.CommandText = strSQL;
                        Console.WriteLine(cmd.CommandText);
                        cmd.ExecuteNonQuery();
                        cmd.Transaction.Commit();
                        conn.Close();
                    }
                    catch (Exception e3)
                    {
                        MessageBox.Show(e3.Message);
                        return;
                    }
                }
            }

            // The reload shows what was stored and pads the template rows again.
            MessageBox.Show("保存成功");

            load();
        }

        /// <summary>
        /// Adds one row per major picked in the selection dialog; locking the degree combo on 本科
        /// limits the picks to that degree.
        /// </summary>
        private void selectMajorButton_click(object sender, EventArgs e)
        {
            Analysis.dialogWindow dialogWindow = new Analysis.dialogWindow();
            var majorInfo = new Code.CodeUniversityMajorInfo();
            majorInfo.degreeComboBox.SelectedItem = "本科";
            majorInfo.degreeComboBox.IsEnabled = false;
            dialogWindow.body.Content = majorInfo;
            dialogWindow.ShowDialog();
            if (dialogWindow.isOk)
            {
                // Template for the current type; if none exists, [0] throws and nothing here
                // catches it.
                G316_V baseData = DynamicTableStruct.G316VStruct.Where(p => p.rowType == "data" && p.groupA == filterType).ToList()[0];
                foreach (codeUniversityMajor majorInfoSelectItem in majorInfo.selectItems)
                {
                    // B and C both take the major name; there is no duplicate check, so picking a
                    // major already listed adds a second row for it.
                    var newRow = new G316_V
                                     {
                                         A = baseData.A,
                                         B = majorInfoSelectItem.majorName,
                                         C = majorInfoSelectItem.majorName,
                                         D = majorInfoSelectItem.majorNo,
                                         DID = baseData.DID,
                                         groupA = baseData.groupA,
                                         majorCategory = majorInfoSelectItem.majorCategory,
                                         majorType = majorInfoSelectItem.majorType,
                                         isTeacher = baseData.isTeacher,
                                         degree = baseData.degree,
                                         E = 0,
                                         F = 0,
                                         G = 0,
                                         H = 0,
                                         I = 0
                                     };

                    _dataList.Add(newRow);
                }
                refreshShow();
            }
        }

        private void addButton_click(object sender, EventArgs e)
        {
            // Same template lookup as the import; the new row has no B, so check() refuses to save
            // until B is filled.
            G316_V baseData = DynamicTableStruct.G316VStruct.Where(p => p.rowType == "data" && p.groupA == filterType).ToList()[0];

            var newRow = new G316_V
                             {
                                 A = baseData.A,
                                 DID = baseData.DID,
                                 groupA = baseData.groupA,
                                 isTeacher = baseData.isTeacher,

                                 E = 0,
                                 F = 0,
                                 G = 0,
                                 H = 0,
                                 I = 0
                             };

            _dataList.Add(newRow);
            refreshShow();
        }

        private void delButton_click(object sender, EventArgs e)
        {
            // _currentItem is set only by dataGridColumn_gotFocus and cleared on every
            // refreshShow.
            if (_currentItem == null)
            {
                MessageBox.Show("请选择要删除的数据行");
                return;
            }

            // Only the DID 4 and 6 rows can be deleted; every other DID gets the refusal message.
            if (_currentItem.DID == 4 || _currentItem.DID == 6)
            {
                _dataList.Remove(_currentItem);

                //要是删光了 补充一个空白数据行
                if (_dataList.All(p => p.DID != _currentItem.DID))
                {
                    addButton_click(null, null);
                }

                refreshShow();
            }
            else
            {
                MessageBox.Show("非数据行不能删除");
            }
        }

        /// <summary>
        /// Loaded handler for each text cell; Tag names the bound column, and the rules below lock
        /// or tint the cell by DID and column, with later rules overriding earlier ones.
        /// </summary>
        private void dataGridColumn_loaded(object sender, EventArgs e)
        {
            var dataControl = sender as TextBox;
            if (dataControl == null) return;

            var row = dataControl.DataContext as G316_V;

            // White is the default; the rules below overwrite it.
            dataControl.Background = new SolidColorBrush(Colors.White);
            //只锁合计
            if (row == null) return;
            // On DID 1, 2, 3 and 5 rows, B, C, D and isTeacher are locked and gray; DID 2 rows
            // keep their other columns editable and white.
            if (row.DID == 1 || row.DID == 2 || row.DID == 3 || row.DID == 5)
            {
                if (dataControl.Tag.ToString() == "B" || dataControl.Tag.ToString() == "C" || dataControl.Tag.ToString() == "D" || dataControl.Tag.ToString() == "isTeacher")
                {
                    dataControl.IsReadOnly = true;
                    if (_isShowColor)
                    {
                        dataControl.Background = new SolidColorBrush(new Color
                                                                         {
                                                                             A = 255,
                                                                             R = 215,
                                                                             G = 215,
                                                                             B = 215
                                                                         });
                    }
                }
                else if (row.DID == 2)
                {
                    if (dataControl.Tag.ToString() != "B" || dataControl.Tag.ToString() != "C" ||
                        dataControl.Tag.ToString() != "D" || dataControl.Tag.ToString() != "isTeacher" ||
                        dataControl.Tag.ToString() != "G")
                    {
                        if (_isShowColor)
                        {
                            dataControl.Background = new SolidColorBrush(Colors.White);
                        }
                    }
                }
                else
                {
                    // DID 1, 3 and 5 rows lock every other column too, tinted blue, so among these
                    // rows only DID 2 takes numbers.
                    dataControl.IsReadOnly = true;
                    if (_isShowColor)
                    {
                        dataControl.Background = new SolidColorBrush(new Color
                                                                         {
                                                                             A = 255,
                                                                             R = 141,
                                                                             G = 179,
                                                                             B = 226
                                                                         });
                    }
                }
            }
            // On data rows only B is locked; it gets its value from the import, the major dialog
            // or dataGridColumn_textChanged.
            if (row.DID == 4 || row.DID == 6)
            {
                if (dataControl.Tag.ToString() == "B")
                {
                    dataControl.IsReadOnly = true;
                    if (_isShowColor)
                    {
                        dataControl.Background = new SolidColorBrush(new Color
                                                                         {
                                                                             A = 255,
                                                                             R = 200,
                                                                             G = 255,
                                                                             B = 180
                                                                         });
                    }
                }
            }

            // Category and type are never typed, in any row.
            if (dataControl.Tag.ToString() == "majorCategory" || dataControl.Tag.ToString() == "majorType")
            {
                dataControl.IsReadOnly = true;
                if (_isShowColor)
                {
                    dataControl.Background = new SolidColorBrush(new Color
                                                                     {
                                                                         A = 255,
                                                                         R = 215,
                                                                         G = 215,
                                                                         B = 215
                                                                     });
                }
            }

            // Read-only mode comes last, so it overrides every rule above.
            if (_isReadOnly == true)
            {
                dataControl.IsReadOnly = true;
            }
        }

        /// <summary>
        /// Every key except Tab is marked handled, so typing is blocked, unless the row's D has six
        /// characters ending in "99": for "080999", Substring(4, 2) is "99" and all keys pass
        /// through.
        /// </summary>
        private void dataGridColumn_keyDown(object sender, KeyEventArgs e)
        {
            var dataControl = sender as TextBox;
            if (dataControl != null)
            {
                var row = dataControl.DataContext as G316_V;
                if (row != null && row.D != null && row.D.Length == 6)
                {
                    var majorSub = row.D.Substring(4, 2);
                    if (majorSub == "99")
                    {
                        return;
                    }
                }
            }

            if (e.Key == Key.Tab)
            {
            }
            else
                e.Handled = true;
        }


        /// <summary>
        /// Treats the box's text as a major code and refills the name columns on each change,
        /// taking the first 本科 match with no recordYear filter; text that equals no majorNo, such
        /// as a partly typed code, clears B, C, category and type.
        /// </summary>
        private void dataGridColumn_textChanged(object sender, TextChangedEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null) return;

            var row = textBox.DataContext as G316_V;
            if (row == null) return;

            List<codeUniversityMajor> temp = _majorList.Where(p => p.majorNo == textBox.Text && p.degree == "本科").ToList();

            if (temp.Count == 0)
            {
                row.majorType = "";
                row.majorCategory = "";
                row.B = "";
                row.C = "";
            }
            else
            {
                row.B = temp[0].majorName;
                row.C = temp[0].majorName;
                row.majorType = temp[0].majorType;
                row.majorCategory = temp[0].majorCategory;
            }
        }

        private void dataGridColumn_gotFocus(object sender, RoutedEventArgs e)
        {
            // Remembers the row so delButton_click knows what to delete.
            var control = sender as TextBox;
            if (control != null)
                _currentItem = control.DataContext as G316_V;
        }

        #endregion

        #region IDynamicTableControlInterface
        /// <summary>
        /// Default true; read by refreshShow and by the cell Loaded handlers.
        /// </summary>
        private bool _isShowColor = true;

        /// <summary>
        /// The control rebinds through refreshShow, which gives the cell handlers that read
        /// _isReadOnly a chance to apply the new value.
        /// </summary>
        public void SetReadOnly(bool isReadOnly)
        {
            _isReadOnly = isReadOnly;
            logoTextBlock.Visibility = isReadOnly ? Visibility.Visible : Visibility.Collapsed;
            refreshShow();
        }

        public void SetLogo(string logo)
        {
            // A null or empty logo hides the text block.
            if (!string.IsNullOrEmpty(logo))
            {
                logoTextBlock.Text = logo;
                logoTextBlock.Visibility = Visibility.Visible;
            }
            else
            {
                logoTextBlock.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Scales the body; the first call, seeing both stored sizes at zero, records the body's
        /// current size as the base. A minimum size is set only when base times size exceeds the
        /// base: height 800 at size 1.5 gives MinHeight 1200, while size 0.8 gives 640 and leaves
        /// MinHeight as it was.
        /// </summary>
        public void SetZool(double size)
        {
            bodyZool.ScaleX = size;
            bodyZool.ScaleY = size;


            if ((int)_height == 0 && (int)_width == 0)
            {
                _height = body.ActualHeight;
                _width = body.ActualWidth;

                _heightOld = body.ActualHeight;
                _widthOld = body.ActualWidth;
            }

            if (_heightOld < _height * size)
            {
                body.MinHeight = _height * size;
            }

            if (_widthOld < _width * size)
            {
                body.MinWidth = _width * size;
            }
        }

        public void SetTag(bool isShow)
        {

        }

        /// <summary>
        /// Stores the flag and rebinds, so the header and cell handlers redraw with or without
        /// tints.
        /// </summary>
        public void SetColor(bool isShowColor)
        {
            _isShowColor = isShowColor;
            refreshShow();
        }

        public void SetPrintMode()
        {
            // Only the top toolbar is hidden; nothing else changes.
            topToolBar.Visibility = Visibility.Collapsed;
        }
        #endregion

        #region 缩放bug
        /// <summary>
        /// Base size captured by the first SetZool call; the Old fields hold the same values and
        /// are what the scaled size is compared against.
        /// </summary>
        private double _height;
        private double _heightOld;
        private double _width;
        private double _widthOld;
        #endregion
    }
}
