/*
 * Loads the G312 rows of one instance from either an Access file or SQL Server (view G312_V) into
 * an in-memory list, lets the user edit that list in a WPF DataGrid, and writes it back by
 * deleting and re-inserting the instance's rows. The type combo box drives createBaseData, which
 * pads the list with structural rows taken from DynamicTableStruct.G312VStruct, and then
 * refreshShow, which rebinds the grid sorted by DID and numeric D. Buttons add rows from a
 * per-type template, import a CSV, export to an Excel template, print, tidy with arrange, or save
 * after check. Two flags, _isReadOnly and _isShowColor, are read by refreshShow and by the
 * per-cell Loaded handlers, so their setters call refreshShow so the grid is rebuilt with the new
 * state.
 */
namespace EduClient2016.DynamicTable
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Linq.Mapping;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using Microsoft.Win32;
    using Jaltavia.OfficeControl;

    public partial class G312Control : UserControl, IDynamicTableControlInterface
    {
        /// <summary>
        /// Starts as true, so the save and edit panels stay hidden and every cell is read-only
        /// until a host calls SetReadOnly(false).
        /// </summary>
        private bool _isReadOnly = true;
        /// <summary>
        /// When false, the header and cells that would get grey, blue or green backgrounds are left
        /// white.
        /// </summary>
        private bool _isShowColor = true;
        /// <summary>
        /// Working copy of every row of the instance, including the structural rows added by
        /// createBaseData. Adds, deletes and imports change only this list until saveButton_click
        /// writes it out. It is null until the first load, and refreshShow skips its grid work
        /// while it is null.
        /// </summary>
        private List<G312_V> _dataList;
        private Guid _instanceID;
        /// <summary>
        /// Major code table. It is used by dataGridColumn_textChanged to fill names from a code,
        /// and by the CSV import on the Access path to validate rows.
        /// </summary>
        private List<codeUniversityMajor> _majorList;
        /// <summary>
        /// Row whose text box last received focus. refreshShow clears it, so after any refresh a
        /// cell must be focused again before deleting.
        /// </summary>
        private G312_V _currentItem;
        /// <summary>
        /// _height and _width hold the body size captured on the first SetZool call; the *Old pair
        /// is set to the same values at that moment.
        /// </summary>
        private double _height;
        private double _heightOld;
        private double _width;
        private double _widthOld;

        public G312Control()
        {
            // The default selection is set before the SelectionChanged handler is attached, so it
            // does not run createBaseData while _dataList is still null.
            this.InitializeComponent();
            this.typeComboBox.ItemsSource = new List<string> { "全部", "高中起点本科", "专科起点本科", "第二学士学位" };
            this.typeComboBox.SelectedItem = "全部";
            this.typeComboBox.SelectionChanged += delegate(object ss, SelectionChangedEventArgs ee)
            {
                // Switching to a type adds that type's header and template rows to _dataList if
                // they are missing. They stay in the list when the user switches back to "全部",
                // until arrange or a reload removes them.
                this.createBaseData(this.typeComboBox.SelectedItem.ToString());
                this.refreshShow();
            };
            this.editPanel.Visibility = Visibility.Collapsed;
        }

        public string filterType
        {
            get
            {
                // refreshShow and the template lookups compare this text against groupA.
                return this.typeComboBox.SelectedItem.ToString();
            }
        }

        public void load(Guid instanceID, string title)
        {
            // The instance ID must be set before load(), because both query strings embed it.
            this._instanceID = instanceID;
            this.infoTextBlock.Text = title;
            this.load();
        }

        private void load()
        {
            // The Access SQL wraps the GUID in braces: the format "{{{0}}}" with GUID g produces
            // "{g}". The server branch below replaces this with a quoted string literal.
            string str = string.Format("select * from G312_V where instanceID={{{0}}} order by DID ", this._instanceID);
            string msg = null;
            if (EduClientTools.IsLoadFromAccess)
            {
                this._dataList = ALF.MSSQL.Tools.DataSetTransferToList<G312_V>(new G312_V(), ALF.MSSQL.AccessTools.ExecuteDataSet(str, ref msg, "login"));
                this._majorList = ALF.MSSQL.Tools.DataSetTransferToList<codeUniversityMajor>(new codeUniversityMajor(), ALF.MSSQL.AccessTools.ExecuteDataSet("select * from codeUniversityMajor", ref msg, "login"));
            }
            else
            {
                str = string.Format("select * from G312_V where instanceID='{0}' order by DID ", this._instanceID);
                // The server path loads the whole major table through DataDB and runs the row
                // query as raw SQL mapped onto G312_V.
                this._majorList = EduClientTools.DataDB.codeUniversityMajor.ToList<codeUniversityMajor>();
                this._dataList = EduClientTools.DataDB.ExecuteQuery<G312_V>(str, new object[0]).ToList<G312_V>();
            }
            // An empty type matches no case in createBaseData, so only the DID 1 row is ensured
            // here. Per-type rows appear when the filter changes.
            this.createBaseData("");
            // Rows labelled "合计" in majorCategory or majorType have that label blanked and E and
            // isTeacher zeroed before display.
            foreach (G312_V item in this._dataList)
            {
                if (item.majorCategory == "合计")
                {
                    item.majorCategory = "";
                    item.E = 0;
                    item.isTeacher = 0;
                }
                if (item.majorType == "合计")
                {
                    item.majorType = "";
                    item.E = 0;
                    item.isTeacher = 0;
                }
            }
            this.refreshShow();
        }

        private void refreshShow()
        {
            // The header is grey (0xd7 on each channel) when colours are on, otherwise white.
            this.G312Head.Background = this._isShowColor ? new SolidColorBrush(new Color { A = 0xff, R = 0xd7, G = 0xd7, B = 0xd7 }) : new SolidColorBrush(Colors.White);
            this._currentItem = null;
            if (this._dataList != null)
            {
                // The source is cleared before rebinding so the grid regenerates its rows. This
                // makes the cell Loaded handlers run again with the current read-only and colour
                // flags.
                this.dataGrid.ItemsSource = null;
                this.savePanel.Visibility = Visibility.Collapsed;
                this.editPanel.Visibility = Visibility.Collapsed;
                string filterType = this.filterType;
                // The "全部" view shows every row and, when editable, the save panel. A specific
                // type shows only its rows and, when editable, the add/delete panel instead.
                if (filterType == "全部")
                {
                    if (!this._isReadOnly)
                    {
                        this.savePanel.Visibility = Visibility.Visible;
                    }
                    // The sort key is DID × 10,000,000 plus D parsed as an integer. For example,
                    // DID 4 with D "080901" gives 40,000,000 + 80,901 = 40,080,901. A D that does
                    // not parse counts as 0, so such rows sort first within their DID.
                    this.dataGrid.ItemsSource = this._dataList.OrderBy(p =>
                    {
                        int code;
                        int.TryParse(p.D, out code);
                        return p.DID * 10000000.0 + code;
                    }).ToList<G312_V>();
                }
                else
                {
                    if (!this._isReadOnly)
                    {
                        this.editPanel.Visibility = Visibility.Visible;
                    }
                    // Rows pass when groupA is "普通本科生" or "其中：女", or when groupA starts with the
                    // selected type. This keeps the shared total rows visible in every type view.
                    this.dataGrid.ItemsSource = this._dataList
                        .Where(p => (p.groupA == "普通本科生") || ((p.groupA == "其中：女") || p.groupA.StartsWith(this.filterType)))
                        .OrderBy(p =>
                        {
                            int code;
                            int.TryParse(p.D, out code);
                            return p.DID * 10000000.0 + code;
                        }).ToList<G312_V>();
                }
            }
        }

        /// <summary>
        /// Returns "" when the list may be saved; otherwise it returns the message to show. Rows
        /// are not changed here.
        /// </summary>
        private string check()
        {
            // Any row in the list with a null or empty B fails the whole check.
            if (this._dataList.Count<G312_V>(p => string.IsNullOrEmpty(p.B)) != 0)
            {
                return "请检查本业填写是否正确";
            }
            // For data rows (DID 4, 6, 8), E must be a single non-zero character once printed. For
            // example, 4 passes, while 0, 10 ("10") and -3 ("-3") all fail.
            return (from item in this._dataList
                    where ((item.DID == 4) || (item.DID == 6)) || (item.DID == 8)
                    select item).Any(item => ((int)item.E.Value == 0) || (item.E.ToString().Length > 1)) ? "请检查年制填写是否正确" : "";
        }

        /// <summary>
        /// Tidies the list in place before display.
        /// </summary>
        private void arrange()
        {
            // Blank-B rows go first, so a type whose only data rows were blank also loses its
            // header in the steps below.
            this._dataList.RemoveAll(p => string.IsNullOrEmpty(p.B));
            // Each header row (3, 7, 5) is dropped when no data row of its type (4, 8, 6) remains.
            if (this._dataList.All<G312_V>(p => p.DID != 4))
            {
                this._dataList.RemoveAll(p => p.DID == 3);
            }
            if (this._dataList.All<G312_V>(p => p.DID != 8))
            {
                this._dataList.RemoveAll(p => p.DID == 7);
            }
            if (this._dataList.All<G312_V>(p => p.DID != 6))
            {
                this._dataList.RemoveAll(p => p.DID == 5);
            }
            // DID 2 is dropped only when no data row of any type is left. DID 1 is never removed
            // here.
            if (!this._dataList.Any<G312_V>(p => ((p.DID == 4) || (p.DID == 8)) || (p.DID == 6)))
            {
                this._dataList.RemoveAll(p => p.DID == 2);
            }
        }

        /// <summary>
        /// Makes sure the rows needed to show a type are present. type "" or "全部" matches no case
        /// and only ensures DID 1. Each lookup indexes [0], so G312VStruct must contain a row with
        /// that DID, or ArgumentOutOfRangeException is thrown.
        /// </summary>
        private void createBaseData(string type)
        {
            if (this._dataList.All<G312_V>(p => p.DID != 1))
            {
                this._dataList.Add((from p in DynamicTableStruct.G312VStruct
                                    where p.DID == 1
                                    select p).ToList<G312_V>()[0]);
            }
            switch (type)
            {
                case "高中起点本科":
                    // The test is on the data row (DID 4), not the header. When a DID 4 row
                    // already exists, neither 3 nor 4 is added, even if the DID 3 row is absent.
                    if (this._dataList.All<G312_V>(p => p.DID != 4))
                    {
                        this._dataList.Add((from p in DynamicTableStruct.G312VStruct
                                            where p.DID == 3
                                            select p).ToList<G312_V>()[0]);
                        this._dataList.Add((from p in DynamicTableStruct.G312VStruct
                                            where p.DID == 4
                                            select p).ToList<G312_V>()[0]);
                    }
                    // DID 2 is shared by all three types, so each case adds it only when it is
                    // missing.
                    if (this._dataList.All<G312_V>(p => p.DID != 2))
                    {
                        this._dataList.Add((from p in DynamicTableStruct.G312VStruct
                                            where p.DID == 2
                                            select p).ToList<G312_V>()[0]);
                    }
                    break;

                case "专科起点本科":
                    // Same pattern as above for the header 5 and data row 6.
                    if (this._dataList.All<G312_V>(p => p.DID != 6))
                    {
                        this._dataList.Add((from p in DynamicTableStruct.G312VStruct
                                            where p.DID == 5
                                            select p).ToList<G312_V>()[0]);
                        this._dataList.Add((from p in DynamicTableStruct.G312VStruct
                                            where p.DID == 6
                                            select p).ToList<G312_V>()[0]);
                    }
                    if (this._dataList.All<G312_V>(p => p.DID != 2))
                    {
                        this._dataList.Add((from p in DynamicTableStruct.G312VStruct
                                            where p.DID == 2
                                            select p).ToList<G312_V>()[0]);
                    }
                    break;

                case "第二学士学位":
                    // Same pattern for the header 7 and data row 8.
                    if (this._dataList.All<G312_V>(p => p.DID != 8))
                    {
                        this._dataList.Add((from p in DynamicTableStruct.G312VStruct
                                            where p.DID == 7
                                            select p).ToList<G312_V>()[0]);
                        this._dataList.Add((from p in DynamicTableStruct.G312VStruct
                                            where p.DID == 8
                                            select p).ToList<G312_V>()[0]);
                    }
                    if (this._dataList.All<G312_V>(p => p.DID != 2))
                    {
                        this._dataList.Add((from p in DynamicTableStruct.G312VStruct
                                            where p.DID == 2
                                            select p).ToList<G312_V>()[0]);
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs for each isTeacher cell as it is created.
        /// </summary>
        private void isTeacher_Loaded(object sender, RoutedEventArgs e)
        {
            FrameworkElement element = sender as FrameworkElement;
            if (element != null)
            {
                element.IsEnabled = !this._isReadOnly;
                G312_V p = element.DataContext as G312_V;
                // For non-data rows (DID 1, 2, 3, 5, 7), a Grid host is only tinted grey, while
                // any other element is hidden. This way those rows show no isTeacher input.
                if ((p != null) && ((p.DID == 1) || (p.DID == 2) || (p.DID == 3) || (p.DID == 5) || (p.DID == 7)))
                {
                    Grid grid = element as Grid;
                    if (grid != null)
                    {
                        if (this._isShowColor)
                        {
                            grid.Background = new SolidColorBrush(new Color { A = 0xff, R = 0xd7, G = 0xd7, B = 0xd7 });
                        }
                    }
                    else
                    {
                        element.Visibility = Visibility.Hidden;
                    }
                }
            }
        }

        /// <summary>
        /// Imports rows for the currently selected type from a CSV. Rows are added only when every
        /// row parses and matches a known major.
        /// </summary>
        private void loadDataFromExcelButton_click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog
            {
                Filter = "EXCEL |*.csv"
            };
            if (dialog.ShowDialog() != true)
            {
                return;
            }
            System.IO.FileInfo info = new System.IO.FileInfo(dialog.FileName);
            // The file name, not the full path, is used as the table name in the query passed to
            // OpenCsvFile.
            string strCommandText = string.Format("select * from [{0}]", info.Name);
            try
            {
                DataView dataForDataGrid = EduClientTools.OpenCsvFile(dialog.FileName, strCommandText);
                // The template is the first data row in G312VStruct whose groupA equals the
                // filter. When none matches, [0] throws, and the catch below shows the message.
                G312_V template = (from p in DynamicTableStruct.G312VStruct
                                   where (p.rowType == "data") && (p.groupA == this.filterType)
                                   select p).ToList<G312_V>()[0];
                List<G312_V> importList = new List<G312_V>();
                // The counter is raised before each row is used, so the first CSV data row is
                // reported as row 2. This matches the sheet, where row 1 holds the headers.
                int rowNumber = 1;
                List<string> errorList = new List<string>();
                foreach (DataRowView view in dataForDataGrid)
                {
                    G312_V row = new G312_V();
                    int isTeacher = 0;
                    if (view["isTeacher"].ToString() == "是")
                    {
                        isTeacher = 1;
                    }
                    rowNumber++;
                    row.A = template.A;
                    row.DID = template.DID;
                    row.groupA = template.groupA;
                    row.B = view["B"].ToString();
                    row.C = view["C"].ToString();
                    // Every "N" or "n" is stripped from the code before it is matched against
                    // majorNo.
                    row.D = view["D"].ToString().Replace("N", "").Replace("n", "");
                    row.isTeacher = isTeacher;
                    // int.Parse throws on an empty or non-numeric cell. That aborts the whole
                    // import through the catch, and nothing is added because rows are appended
                    // only after the loop.
                    row.E = int.Parse(view["E"].ToString());
                    row.F = int.Parse(view["F"].ToString());
                    row.G = int.Parse(view["G"].ToString());
                    row.H = int.Parse(view["H"].ToString());
                    row.I = int.Parse(view["I"].ToString());
                    row.J = int.Parse(view["J"].ToString());
                    row.K = int.Parse(view["K"].ToString());
                    // L is not read from the file and is always set to 0.
                    row.L = 0;
                    row.M = int.Parse(view["M"].ToString());
                    row.N = int.Parse(view["N"].ToString());
                    row.O = int.Parse(view["O"].ToString());
                    row.P = int.Parse(view["P"].ToString());
                    row.Q = int.Parse(view["Q"].ToString());
                    row.R = int.Parse(view["R"].ToString());
                    List<codeUniversityMajor> majorList = null;
                    // The Access path validates against the cached _majorList. The server path
                    // queries the major table directly. Both require the operating year, degree
                    // "本科", and an exact name (B) and code (D) match.
                    if (EduClientTools.IsLoadFromAccess)
                    {
                        majorList = (from p in this._majorList
                                 where ((p.recordYear == EduClientTools.OperateYear) && (p.degree == "本科")) && ((p.majorName == row.B) && (p.majorNo == row.D))
                                 select p).ToList<codeUniversityMajor>();
                    }
                    else
                    {
                        majorList = (from p in EduClientTools.DataDB.codeUniversityMajor
                                 where ((p.recordYear == EduClientTools.OperateYear) && (p.degree == "本科")) && ((p.majorName == row.B) && (p.majorNo == row.D))
                                 select p).ToList<codeUniversityMajor>();
                    }
                    if ((majorList == null) || (majorList.Count == 0))
                    {
                        string error = string.Format("第[{0}]行,专业名称(B列):[{1}],专业代码(D列):[{2}]有错误", rowNumber, row.B, row.D);
                        errorList.Add(error);
                    }
                    // Rows with errors are still built, so that every bad row is listed. The error
                    // check below then decides whether any row is kept.
                    importList.Add(row);
                }
                // If any row failed, nothing is imported and each error is listed, one per line,
                // in a modal window.
                if (errorList.Count != 0)
                {
                    Window window = new Window();
                    TextBox box = new TextBox
                    {
                        AcceptsReturn = true
                    };
                    window.Content = box;
                    foreach (string errorLine in errorList)
                    {
                        box.Text = box.Text + errorLine + "\r\n";
                    }
                    window.ShowDialog();
                }
                else
                {
                    foreach (G312_V importRow in importList)
                    {
                        this._dataList.Add(importRow);
                    }
                    this.refreshShow();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void infoButton_click(object sender, EventArgs e)
        {
        }

        private void refreshButton_click(object sender, EventArgs e)
        {
            // Reloads from the database, discarding unsaved edits to _dataList.
            this.load();
        }

        private void saveExcelButton_click(object sender, EventArgs e)
        {
            // Exports through a workbook template: .xlsx by default, or .xls when the Office 2003
            // format is configured.
            string fileName = "高基312";
            string houzui = ".xlsx";
            if (EduClientTools.ExcelFormat == ALF.OFFICE.DataModel.OfficeVersion.Office2003)
            {
                houzui = ".xls";
            }
            SaveFileDialog dialog = new SaveFileDialog
            {
                Filter = "EXCEL |*" + houzui,
                FileName = fileName + " - " + this.infoTextBlock.Text.Replace("/", "-")
            };
            if (dialog.ShowDialog() != true)
            {
                return;
            }
            string sourcefileName = EduClientTools.ExcelPath + "高等教育基表" + houzui;
            if (!System.IO.File.Exists(sourcefileName))
            {
                MessageBox.Show("指定模板不存在:" + sourcefileName);
                return;
            }
            // The template is copied over the chosen file (overwrite allowed) before data is
            // written into it.
            System.IO.File.Copy(sourcefileName, dialog.FileName, true);
            // The adapter receives the instance ID rather than _dataList.
            Jaltavia.MsOffice.MsExcelAdapter.SaveDataToExcelByDynamicTable(dialog.FileName, "G312", this._instanceID, EduClientTools.OfficeFormat, fileName);
            Jaltavia.MsOffice.MsExcelAdapter.DeleteExcelWorksheet(dialog.FileName, new List<string> { "高基312" }, false);
        }

        private void printButton_click(object sender, EventArgs e)
        {
            // Selection is cleared so that no highlighted row appears in the printout.
            this.dataGrid.SelectedItem = null;
            EduClient2016.Dialog.PrintControl control = new EduClient2016.Dialog.PrintControl();
            // The body is laid out at the configured page size and shown in a non-modal window.
            control.print(this.body, EduClientTools.PageWidth, EduClientTools.PageHeight);
            new Window { Content = control }.Show();
        }

        private void autoButton_click(object sender, EventArgs e)
        {
            // Removes blank and orphaned rows (see arrange), then rebinds the grid.
            this.arrange();
            this.refreshShow();
        }

        /// <summary>
        /// Escapes a value for a single-quoted SQL literal by doubling quotes: O'Neil becomes
        /// O''Neil. Null stays null, which string.Format renders as empty text.
        /// </summary>
        private static string sqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void saveButton_click(object sender, EventArgs e)
        {
            // Any non-empty message means nothing is written.
            string msg = this.check();
            if (msg != "")
            {
                MessageBox.Show(msg);
            }
            else
            {
                // The server path sends this delete and every insert as one batch in one command,
                // in one transaction. The Access path runs them as one batch in one transaction.
                // Either way an error keeps the rows saved before.
                string sql = string.Format("delete from G312 where instanceID='{0}' ", this._instanceID) + "\r\n";
                // The Access form of the delete uses braces around the GUID, matching the query in
                // load.
                List<string> accessSqlList = new List<string> { string.Format("delete from G312 where instanceID={{{0}}} ", this._instanceID) };
                foreach (G312_V gv in this._dataList)
                {
                    // Only the shared row (DID 2) and data rows (4, 6, 8) are stored. Rows 1, 3, 5
                    // and 7 are rebuilt by createBaseData after each load.
                    if ((((gv.DID == 4) || (gv.DID == 6)) || (gv.DID == 8)) || (gv.DID == 2))
                    {
                        // Each insert gets a fresh rowID and the current operating year. Only B, C
                        // and D pass through sqlText, and L is not in the column list.
                        string insertSql = string.Format("INSERT INTO G312 (rowID,recordYear,instanceID,groupA,DID,isTeacher,A,B,C,D,E,F,G,H,I,J,K,M,N,O,P,Q,R) VALUES('{{{0}}}','{1}','{{{2}}}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}','{15}','{16}','{17}','{18}','{19}','{20}','{21}','{22}') \r\n", new object[] { Guid.NewGuid(), EduClientTools.OperateYear, this._instanceID, gv.groupA, gv.DID, gv.isTeacher, gv.A, sqlText(gv.B), sqlText(gv.C), sqlText(gv.D), gv.E, gv.F, gv.G, gv.H, gv.I, gv.J, gv.K, gv.M, gv.N, gv.O, gv.P, gv.Q, gv.R });
                        if (EduClientTools.IsLoadFromAccess)
                        {
                            accessSqlList.Add(insertSql);
                        }
                        else
                        {
                            sql = sql + insertSql;
                        }
                    }
                }
                if (EduClientTools.IsLoadFromAccess)
                {
                    // ExecBatchSql reports success as "", and any other text is shown and stops
                    // the save.
                    msg = ALF.MSSQL.AccessTools.ExecBatchSql(accessSqlList);
                    if (msg != "")
                    {
                        MessageBox.Show(msg);
                        return;
                    }
                }
                if (!EduClientTools.IsLoadFromAccess)
                {
                    // The whole script runs as one command. If anything throws before Commit, the
                    // transaction is left uncommitted when the using block disposes the
                    // connection.
                    using (SqlConnection connection = new SqlConnection(EduClientTools.ConnectionString))
                    {
                        try
                        {
                            connection.Open();
                            SqlCommand command = connection.CreateCommand();
                            command.Transaction = connection.BeginTransaction();
                            command.CommandText = sql;
                            Console.WriteLine(command.CommandText);
                            command.ExecuteNonQuery();
                            command.Transaction.Commit();
                            connection.Close();
                        }
                        catch (Exception exception)
                        {
                            MessageBox.Show(exception.Message);
                            return;
                        }
                    }
                }
                MessageBox.Show("保存成功");
                // Reloading replaces _dataList with the stored rows and regenerates the structural
                // rows.
                this.load();
            }
        }

        /// <summary>
        /// Adds one data row per major chosen in a dialog whose degree is fixed to "本科".
        /// </summary>
        private void selectMajorButton_click(object sender, EventArgs e)
        {
            EduClient2016.Analysis.dialogWindow window = new EduClient2016.Analysis.dialogWindow();
            EduClient2016.Code.CodeUniversityMajorInfo info = new EduClient2016.Code.CodeUniversityMajorInfo();
            info.degreeComboBox.SelectedItem = "本科";
            info.degreeComboBox.IsEnabled = false;
            window.body.Content = info;
            window.ShowDialog();
            if (window.isOk)
            {
                // The template is looked up only after the dialog is confirmed. Its A, DID and
                // groupA place the new rows under the current type.
                G312_V template = (from p in DynamicTableStruct.G312VStruct
                                   where (p.rowType == "data") && (p.groupA == this.filterType)
                                   select p).ToList<G312_V>()[0];
                // No duplicate check is made, so choosing a major already in the list adds a
                // second row for it.
                foreach (codeUniversityMajor major in info.selectItems)
                {
                    // The major's name fills both B and C. All count columns start at zero.
                    G312_V item = new G312_V
                    {
                        A = template.A,
                        B = major.majorName,
                        C = major.majorName,
                        D = major.majorNo,
                        DID = template.DID,
                        groupA = template.groupA,
                        majorCategory = major.majorCategory,
                        majorType = major.majorType,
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
                        P = 0,
                        Q = 0,
                        R = 0
                    };
                    this._dataList.Add(item);
                }
                this.refreshShow();
            }
        }

        /// <summary>
        /// Adds a blank data row for the current type, copying A, DID, groupA and the template's D.
        /// It is reached from the edit panel, which refreshShow shows only for a specific type, and
        /// from delButton_click.
        /// </summary>
        private void addButton_click(object sender, EventArgs e)
        {
            G312_V er = (from p in DynamicTableStruct.G312VStruct
                         where (p.rowType == "data") && (p.groupA == this.filterType)
                         select p).ToList<G312_V>()[0];
            G312_V item = new G312_V
            {
                A = er.A,
                DID = er.DID,
                groupA = er.groupA,
                isTeacher = 0,
                D = er.D,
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
                P = 0,
                Q = 0,
                R = 0
            };
            this._dataList.Add(item);
            this.refreshShow();
        }

        /// <summary>
        /// Deletes the focused row if it is a data row (DID 4, 6 or 8).
        /// </summary>
        private void delButton_click(object sender, EventArgs e)
        {
            if (this._currentItem == null)
            {
                MessageBox.Show("请选择要删除的数据行");
            }
            else if ((this._currentItem.DID == 4) || (this._currentItem.DID == 6) || (this._currentItem.DID == 8))
            {
                this._dataList.Remove(this._currentItem);
                // When the last data row of that DID has been removed, a blank one is added from
                // the current filter's template. This keeps every shown type with at least one
                // data row.
                if (this._dataList.All<G312_V>(p => p.DID != this._currentItem.DID))
                {
                    this.addButton_click(null, null);
                }
                this.refreshShow();
            }
            else
            {
                MessageBox.Show("非数据行不能删除");
            }
        }

        /// <summary>
        /// Sets read-only state and colour for each cell as it loads. Later rules overwrite earlier
        /// ones, so their order decides the result. box.Tag must carry the column name, since every
        /// rule reads it.
        /// </summary>
        private void dataGridColumn_loaded(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            if (box != null)
            {
                G312_V dataContext = box.DataContext as G312_V;
                if (dataContext != null)
                {
                    box.Background = new SolidColorBrush(Colors.White);
                    // Header rows (1, 3, 5, 7) are read-only in every column: name, code, E and
                    // isTeacher are grey, and the other columns are blue.
                    if (((dataContext.DID == 1) || (dataContext.DID == 3)) || (dataContext.DID == 5) || (dataContext.DID == 7))
                    {
                        if ((((box.Tag.ToString() == "B") || (box.Tag.ToString() == "C")) || (box.Tag.ToString() == "D")) || (((box.Tag.ToString() == "E") || (box.Tag.ToString() == "isTeacher"))))
                        {
                            box.IsReadOnly = true;
                            if (this._isShowColor)
                            {
                                box.Background = new SolidColorBrush(new Color { A = 0xff, R = 0xd7, G = 0xd7, B = 0xd7 });
                            }
                        }
                        else
                        {
                            box.IsReadOnly = true;
                            if (this._isShowColor)
                            {
                                box.Background = new SolidColorBrush(new Color { A = 0xff, R = 0x8d, G = 0xb3, B = 0xe2 });
                            }
                        }
                    }
                    // In the shared DID 2 row, only the name, code, E and isTeacher columns are
                    // locked. Its count columns stay editable unless the control is read-only.
                    if ((dataContext.DID == 2) && ((((box.Tag.ToString() == "B") || (box.Tag.ToString() == "C")) || (box.Tag.ToString() == "D")) || (((box.Tag.ToString() == "E") || (box.Tag.ToString() == "isTeacher")))))
                    {
                        box.IsReadOnly = true;
                        if (this._isShowColor)
                        {
                            box.Background = new SolidColorBrush(new Color { A = 0xff, R = 0xd7, G = 0xd7, B = 0xd7 });
                        }
                    }
                    // In data rows, B is locked and tinted green because the code lookup in
                    // dataGridColumn_textChanged fills it.
                    if (((dataContext.DID == 4) || (dataContext.DID == 6) || (dataContext.DID == 8)) && (box.Tag.ToString() == "B"))
                    {
                        box.IsReadOnly = true;
                        if (this._isShowColor)
                        {
                            box.Background = new SolidColorBrush(new Color { A = 0xff, R = 200, G = 0xff, B = 180 });
                        }
                    }
                    // L is read-only for every row.
                    if (box.Tag.ToString() == "L")
                    {
                        box.IsReadOnly = true;
                        if (this._isShowColor)
                        {
                            box.Background = new SolidColorBrush(new Color { A = 0xff, R = 0x8d, G = 0xb3, B = 0xe2 });
                        }
                    }
                    if ((box.Tag.ToString() == "majorCategory") || (box.Tag.ToString() == "majorType"))
                    {
                        box.IsReadOnly = true;
                        if (this._isShowColor)
                        {
                            box.Background = new SolidColorBrush(new Color { A = 0xff, R = 0xd7, G = 0xd7, B = 0xd7 });
                        }
                    }
                    // Read-only mode locks every box whatever the rules above chose.
                    if (this._isReadOnly)
                    {
                        box.IsReadOnly = true;
                    }
                }
            }
        }

        /// <summary>
        /// In boxes using this handler, every key except Tab is swallowed, except in rows whose
        /// 6-character D ends in "99" at positions 4–5. For example, "080999" allows typing and
        /// "080901" does not. Rows without such a D, or without a G312_V context, are also blocked.
        /// </summary>
        private void dataGridColumn_keyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            TextBox box = sender as TextBox;
            if (box != null)
            {
                G312_V dataContext = box.DataContext as G312_V;
                if ((dataContext != null) && (dataContext.D.Length == 6))
                {
                    string str = dataContext.D.Substring(4, 2);
                    if (str == "99")
                    {
                        return;
                    }
                }
            }
            if (e.Key != System.Windows.Input.Key.Tab)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Treats the box text as a major code. It looks up the first "本科" entry in _majorList with
        /// that majorNo, without regard to year.
        /// </summary>
        private void dataGridColumn_textChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                G312_V dataContext = textBox.DataContext as G312_V;
                if (dataContext != null)
                {
                    List<codeUniversityMajor> list = (from p in this._majorList
                                                      where (p.majorNo == textBox.Text) && (p.degree == "本科")
                                                      select p).ToList<codeUniversityMajor>();
                    // An unknown code clears the name, category and type, so B becomes empty.
                    // check then refuses to save until a valid code is entered.
                    if (list.Count == 0)
                    {
                        dataContext.majorType = "";
                        dataContext.majorCategory = "";
                        dataContext.B = "";
                        dataContext.C = "";
                    }
                    else
                    {
                        if (list[0].degree != "本科")
                        {
                            return;
                        }
                        // A match copies the major name into both B and C, along with its type and
                        // category.
                        dataContext.B = list[0].majorName;
                        dataContext.C = list[0].majorName;
                        dataContext.majorType = list[0].majorType;
                        dataContext.majorCategory = list[0].majorCategory;
                    }
                }
            }
        }

        private void dataGridColumn_gotFocus(object sender, RoutedEventArgs e)
        {
            TextBox box = sender as TextBox;
            if (box != null)
            {
                // Focus is the only way a row becomes the target of delButton_click.
                this._currentItem = box.DataContext as G312_V;
            }
        }

        /// <summary>
        /// Scales the body and grows its minimum size so that a scroll host can show the enlarged
        /// content.
        /// </summary>
        public void SetZool(double size)
        {
            this.bodyZool.ScaleX = size;
            this.bodyZool.ScaleY = size;
            // The baseline is captured on the first call that sees a non-zero size. While the body
            // is not yet laid out, ActualHeight and ActualWidth are 0, so capture is retried on
            // the next call.
            if (((int)this._height == 0) && ((int)this._width == 0))
            {
                this._height = this.body.ActualHeight;
                this._width = this.body.ActualWidth;
                this._heightOld = this.body.ActualHeight;
                this._widthOld = this.body.ActualWidth;
            }
            // MinHeight is only ever raised here. For example, with a baseline of 800, size 1.5
            // sets 1200, while size 0.8 gives 640, which is not above 800, so the earlier minimum
            // is kept.
            if (this._heightOld < (this._height * size))
            {
                this.body.MinHeight = this._height * size;
            }
            if (this._widthOld < (this._width * size))
            {
                this.body.MinWidth = this._width * size;
            }
        }

        public void SetReadOnly(bool isReadOnly)
        {
            this._isReadOnly = isReadOnly;
            // The logo text block is shown whenever the control is read-only.
            this.logoTextBlock.Visibility = isReadOnly ? Visibility.Visible : Visibility.Collapsed;
            // The refresh re-runs the per-cell handlers and toggles the save and edit panels for
            // the new mode.
            this.refreshShow();
        }

        public void SetLogo(string logo)
        {
            // A null or empty logo hides the text block.
            if (!string.IsNullOrEmpty(logo))
            {
                this.logoTextBlock.Text = logo;
                this.logoTextBlock.Visibility = Visibility.Visible;
            }
            else
            {
                this.logoTextBlock.Visibility = Visibility.Collapsed;
            }
        }

        public void SetTag(bool isShow)
        {
        }

        public void SetColor(bool isShowColor)
        {
            this._isShowColor = isShowColor;
            // Rebinding regenerates cells, so the new colour setting reaches every cell.
            this.refreshShow();
        }

        public void SetPrintMode()
        {
            // Only the toolbar is hidden; the grid and its state are unchanged.
            this.topToolBar.Visibility = Visibility.Collapsed;
        }
    }
}
