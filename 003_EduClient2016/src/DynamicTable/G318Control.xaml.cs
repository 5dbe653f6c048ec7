/*
 * Shows, edits, imports, exports and saves the rows of table G318 for one instance in a WPF grid.
 * load fills _dataList from Access or SQL Server, createBaseData adds fixed rows from
 * DynamicTableStruct.G318VStruct, and refreshShow filters and sorts that list into dataGrid by the
 * choice in typeComboBox. Adding, picking majors, importing CSV, deleting and typing only change
 * _dataList in memory. saveButton_click validates through check, replaces all G318 rows of the
 * instance, then reloads. Rows are told apart by DID: 3–10 and 11–18 form two blocks in which 6,
 * 8, 10, 14, 16 and 18 are the rows users add and delete and the others are read-only.
 */
using System;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Controls;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.Win32;
using ALF.OFFICE;
using ALF.OFFICE.DataModel;
using ALF.MSSQL;
using Jaltavia.MsOffice;
using EduClient2016.Analysis;
using EduClient2016.Dialog;
using EduClient2016.Code;
using Tools = ALF.MSSQL.Tools;

namespace EduClient2016.DynamicTable
{
    /// <summary>
    /// G318Control.xaml 的交互逻辑
    /// </summary>
    public partial class G318Control : UserControl, IDynamicTableControlInterface
    {
        /// <summary>
        /// All rows of the current instance, fixed and user-added alike; null until load runs,
        /// which refreshShow checks for before binding.
        /// </summary>
        private List<G318_V> _dataList = null;
        /// <summary>
        /// Major code table cached at load; dataGridColumn_textChanged looks typed numbers up here,
        /// and the CSV import uses it when working on Access.
        /// </summary>
        private List<codeUniversityMajor> _majorList;
        private List<codeUniversityMajorCategory> _majorCategoryList;
        /// <summary>
        /// Row whose cell last got focus, used by delButton_click; refreshShow resets it to null
        /// because rebinding replaces the cells.
        /// </summary>
        private G318_V _currentItem = null;
        private Guid _instanceID;
        private bool _isShowColor = true;
        /// <summary>
        /// Starts true, so the save and edit panels stay hidden and every cell is read-only until
        /// SetReadOnly(false) is called.
        /// </summary>
        private bool _isReadOnly = true;
        /// <summary>
        /// _height and _width hold the body size captured on the first SetZool call and are the
        /// base that every zoom factor multiplies.
        /// </summary>
        private double _height;
        private double _width;
        private double _heightOld;
        private double _widthOld;
        /// <summary>
        /// The text of the selected combo entry; the constructor always selects "全部", so a
        /// selection exists from the start.
        /// </summary>
        public string filterType
        { 
            get { 
                return this.typeComboBox.SelectedItem.ToString(); 
            } 
        }
        /// <summary>
        /// Fills the type list and selects "全部" before attaching SelectionChanged, so that first
        /// selection does not run createBaseData while _dataList is still null.
        /// </summary>
        public G318Control()
        {
            InitializeComponent();
            this.typeComboBox.ItemsSource = new List<string> { "全部", "国家任务学术型学位博士", "委托培养学术型学位博士", "自筹经费学术型学位博士", "国家任务专业学位博士", "委托培养专业学位博士", "自筹经费专业学位博士" };
            this.typeComboBox.SelectedItem = "全部";
            this.typeComboBox.SelectionChanged += (ss, ee) =>
            {
                // A type change first adds that type's missing fixed rows, then rebinds the grid
                // with the new filter.
                this.createBaseData(this.typeComboBox.SelectedItem.ToString());
                this.refreshShow();
            };
            this.editPanel.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Adds the fixed template rows a view needs without duplicating them: each DID is added
        /// only when no row in _dataList has it. DIDs 1 and 2 are always ensured; a type adds its
        /// block header (3 and 4, or 11 and 12) plus its own pair. Each lookup takes the first
        /// template row with that DID, so G318VStruct must contain every DID used here, or the [0]
        /// index throws.
        /// </summary>
        private void createBaseData(string type)
        {
            if (_dataList.All(p => p.DID != 1))
            {
                _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 1).ToList()[0]);
            }
            if (_dataList.All(p => p.DID != 2))
            {
                _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 2).ToList()[0]);
            }
            switch (type)
            {
                // The pair 5/6 is added only when DID 6 is missing, and 3/4 only when 3 is
                // missing, so switching between the three academic types shares one 3/4 header.
                // Example: choosing this type and then the next one adds 3, 4, 5, 6, then only 7,
                // 8.
                case "国家任务学术型学位博士":
                    if (_dataList.All(p => p.DID != 6))
                    {
                        if (_dataList.All(p => p.DID != 3))
                        {
                            _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 3).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 4).ToList()[0]);
                        }
                        _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 5).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 6).ToList()[0]);
                    }
                    break;
                case "委托培养学术型学位博士":
                    if (_dataList.All(p => p.DID != 8))
                    {
                        if (_dataList.All(p => p.DID != 3))
                        {
                            _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 3).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 4).ToList()[0]);
                        }
                        _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 7).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 8).ToList()[0]);
                    }
                    break;
                case "自筹经费学术型学位博士":
                    if (_dataList.All(p => p.DID != 10))
                    {
                        if (_dataList.All(p => p.DID != 3))
                        {
                            _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 3).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 4).ToList()[0]);
                        }
                        _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 9).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 10).ToList()[0]);
                    }
                    break;
                // The professional types mirror the academic ones: header 11/12 is shared, then
                // 13/14, 15/16 or 17/18 per type.
                case "国家任务专业学位博士":
                    if (_dataList.All(p => p.DID != 14))
                    {
                        if (_dataList.All(p => p.DID != 11))
                        {
                            _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 11).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 12).ToList()[0]);
                        }
                        _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 13).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 14).ToList()[0]);
                    }
                    break;
                case "委托培养专业学位博士":
                    if (_dataList.All(p => p.DID != 16))
                    {
                        if (_dataList.All(p => p.DID != 11))
                        {
                            _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 11).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 12).ToList()[0]);
                        }
                        _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 15).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 16).ToList()[0]);
                    }
                    break;
                case "自筹经费专业学位博士":
                    if (_dataList.All(p => p.DID != 18))
                    {
                        if (_dataList.All(p => p.DID != 11))
                        {
                            _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 11).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 12).ToList()[0]);
                        }
                        _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 17).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G318VStruct.Where(p => p.DID == 18).ToList()[0]);
                    }
                    break;
                // An empty or "全部" type adds nothing beyond DIDs 1 and 2.
                default:
                    break;
            }           
        }
        /// <summary>
        /// Entry point from the host: remembers the instance and title, then does the real load.
        /// </summary>
        public void load(Guid instanceID, string title)
        {
            this._instanceID = instanceID;
            this.infoTextBlock.Text = title;
            this.load();
        }
        /// <summary>
        /// Reads the instance's rows and both major tables, adds DIDs 1 and 2, clears the "合计"
        /// markers, and shows the result.
        /// </summary>
        private void load()
        { 
            // The doubled braces in the format make the GUID appear as {guid}, the form used for
            // the Access query.
            string sql = string.Format("select * from G318_V where instanceID={{{0}}} order by DID ", this._instanceID);
            string error = "";
            if (EduClientTools.IsLoadFromAccess)
            {
                this._dataList = Tools.DataSetTransferToList<G318_V>(new G318_V(), AccessTools.ExecuteDataSet(sql, ref error, ""));
                this._majorList = Tools.DataSetTransferToList<codeUniversityMajor>(new codeUniversityMajor(), AccessTools.ExecuteDataSet("select * from codeUniversityMajor", ref error, ""));
                this._majorCategoryList = Tools.DataSetTransferToList<codeUniversityMajorCategory>(new codeUniversityMajorCategory(), AccessTools.ExecuteDataSet("select * from codeUniversityMajorCategory", ref error, ""));
            }
            else
            {
                // SQL Server gets the GUID in quotes instead, so the Access form is replaced
                // before running the query.
                sql = string.Format("select * from G318_V where instanceID='{0}' order by DID ", this._instanceID);
                this._majorList = EduClientTools.DataDB.codeUniversityMajor.ToList();
                this._majorCategoryList = EduClientTools.DataDB.codeUniversityMajorCategory.ToList();
                this._dataList = EduClientTools.DataDB.ExecuteQuery<G318_V>(sql).ToList();
            }
           
            // An empty type hits the default branch, so after a load only DIDs 1 and 2 are
            // guaranteed; type blocks are added when the user picks a type.
            this.createBaseData("");
            foreach (var temp in this._dataList)
            {
                // Rows whose majorCategory or majorType reads "合计" get that text cleared and E
                // reset to 0, in memory only.
                if (temp.majorCategory == "合计")
                {
                    temp.majorCategory = "";
                    temp.E = 0;
                }

                if (temp.majorType == "合计")
                {
                    temp.majorType = "";
                    temp.E = 0;
                }
            }
            this.refreshShow();
        }
        /// <summary>
        /// Rebuilds the grid from _dataList for the current filter and shows the save panel (for
        /// "全部") or the edit panel (for a single type), only when the control is editable.
        /// </summary>
        private void refreshShow()
        {
            // The header is grey (215, 215, 215) when colors are on and white otherwise, matching
            // the grey used for fixed cells.
            G318Head.Background = _isShowColor ? new SolidColorBrush(new Color() { A = 255, R = 215, G = 215, B = 215 }) : new SolidColorBrush(Colors.White); 
            this._currentItem = null;
            if (this._dataList == null)
            {
                return;
            }

            // Clearing ItemsSource first makes the grid drop its old cells, so
            // dataGridColumn_loaded runs again on the new ones and picks up changed read-only and
            // color settings.
            this.dataGrid.ItemsSource = null;

            this.savePanel.Visibility = Visibility.Collapsed;
            this.editPanel.Visibility = Visibility.Collapsed;

            switch (filterType)
            {
                case "全部":
                    if (!_isReadOnly)
                    {
                        this.savePanel.Visibility = Visibility.Visible;
                    }
                    // Sorts by DID, then by D read as a number inside the DID. Example: DID 6 with
                    // D "081200" gives 60,081,200; a D that does not parse counts as 0, so it
                    // sorts first in its DID. This holds while D stays below 10,000,000.
                    this.dataGrid.ItemsSource = this._dataList.OrderBy(p=>{
                        int temp;
                        int.TryParse(p.D, out temp);
                        return p.DID * 10000000 + temp;
                    }).ToList();
                    break;
                default:
                    if (!_isReadOnly)
                    {
                        this.editPanel.Visibility = Visibility.Visible;
                    }

                    // An academic type shows the rows whose groupA is "博士研究生" or "其中：女", the
                    // academic "合计" row, the academic "其中：女" row, and any row whose groupB begins
                    // with the selected type.
                    if (this.filterType == "国家任务学术型学位博士" || this.filterType == "委托培养学术型学位博士" || this.filterType == "自筹经费学术型学位博士")
                    {
                        this.dataGrid.ItemsSource = this._dataList.Where(p => 
                            p.groupA == "博士研究生" ||
                            p.groupA == "其中：女" ||
                            (p.groupA == "学术型学位博士" && p.groupB == "合计") ||
                            p.groupB == "学术型学位博士其中：女" ||
                            p.groupB.StartsWith(this.filterType)
                            ).OrderBy(p =>
                            {
                                int temp;
                                int.TryParse(p.D, out temp);
                                return p.DID * 10000000 + temp;
                            }).ToList();
                    }
                    // The professional types use the same rule with the professional group names,
                    // so exactly one of the two filters applies to any type other than "全部".
                    if (this.filterType == "国家任务专业学位博士" || this.filterType == "委托培养专业学位博士" || this.filterType == "自筹经费专业学位博士")
                    {
                        this.dataGrid.ItemsSource = this._dataList.Where(p => 
                            p.groupA == "博士研究生" ||
                            p.groupA == "其中：女" ||
                            (p.groupA == "专业学位博士" && p.groupB == "合计") ||
                            p.groupB == "专业学位博士其中：女" ||
                            p.groupB.StartsWith(this.filterType)
                            ).OrderBy(p =>
                            {
                                int temp;
                                int.TryParse(p.D, out temp);
                                return p.DID * 10000000 + temp;
                            }).ToList();
                    }
                    break;
            }                     
        }
        private void infoButton_click(object sender, EventArgs e)
        { 
            
        }
        private void refreshButton_click(object sender, EventArgs e)
        {
            this.load();
        }
        /// <summary>
        /// Exports to a copy of the Excel template, so the template file itself is never written.
        /// The file type follows EduClientTools.ExcelFormat: .xls for Office 2003, .xlsx otherwise.
        /// </summary>
        private void saveExcelButton_click(object sender, EventArgs e)
        {
            string exportItem = "高基318";
            string tableType = "G318";
            string format = ".xlsx";
            if (EduClientTools.ExcelFormat == OfficeVersion.Office2003)
            {
                format = ".xls";
            }

            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog
            {
                Filter = "EXCEL |*" + format,
                FileName = exportItem + " - " + this.infoTextBlock.Text.Replace("/", "-")
            };

            // A cancelled dialog returns false and ends the export before any file is touched.
            if (!(bool)saveFileDialog.ShowDialog())
            {
                return;
            }

            string fileTemplate = EduClientTools.ExcelPath + "高等教育基表" + format;
            if (!File.Exists(fileTemplate))
            {
                MessageBox.Show("指定模板不存在:" + fileTemplate);
                return;
            }
            // Overwrites the chosen file with the template, then MsExcelAdapter fills it from the
            // stored data of the instance, not from unsaved grid edits.
            File.Copy(fileTemplate, saveFileDialog.FileName, true);
            MsExcelAdapter.SaveDataToExcelByDynamicTable(saveFileDialog.FileName, tableType, this._instanceID, EduClientTools.OfficeFormat, exportItem);
            MsExcelAdapter.DeleteExcelWorksheet(saveFileDialog.FileName, new List<string> { "高基318" }, false);
        }
        /// <summary>
        /// Clears the grid selection so the printed body shows no selected row, then renders body
        /// at the configured page size and shows the result in a new window.
        /// </summary>
        private void printButton_click(object sender, EventArgs e)
        {
            this.dataGrid.SelectedItem = null;
            PrintControl print = new PrintControl();
            print.print(this.body,EduClientTools.PageWidth,EduClientTools.PageHeight);
            Window window = new Window { Content = print };
            window.Show();
        }
        /// <summary>
        /// Drops empty rows and orphaned header rows through arrange, then redraws.
        /// </summary>
        private void autoButton_click(object sender, EventArgs e)
        {
            this.arrange();
            this.refreshShow();
        }
        /// <summary>
        /// Doubles single quotes so a value stays inside its quoted SQL literal; for example O'Neil
        /// becomes O''Neil. A null input returns null, which string.Format writes as an empty
        /// string.
        /// </summary>
        private static string escapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Validates with check, then replaces every G318 row of the instance with the rows in
        /// _dataList, inside one transaction for either database. On success it reloads, so the
        /// fixed rows come back from createBaseData and the grid matches the database.
        /// </summary>
        private void saveButton_click(object sender, EventArgs e)
        {
            string check = this.check();
            if (check != "")
            {
                MessageBox.Show(check);
                return;
            }

            string br = "\r\n";
            // The braces in the template wrap rowID and instanceID as {guid} inside the quotes;
            // the numeric fields E to P are written unescaped because they are numbers.
            string sql = "INSERT INTO G318 (rowID,recordYear,instanceID,groupA,groupB,DID,A,B,C,D,E,F,G,H,I,K,L,M,N,O,P) VALUES"
                    + "('{{{0}}}','{1}','{{{2}}}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}','{15}','{16}','{17}','{18}','{19}','{20}') " + br;

            // The delete for SQL Server quotes the GUID; the same statement text then receives all
            // inserts, so the delete and inserts run as one command.
            string query = string.Format("delete from G318 where instanceID='{0}' ", this._instanceID) + br;

            string error;
            // On Access the delete and the inserts run as one batch in one transaction.
            List<string> accessSqlList = new List<string> { string.Format("delete from G318 where instanceID={{{0}}} ", this._instanceID) };
           
            foreach (var temp in this._dataList)
            {
                // Only DIDs 4 and 12 and the user rows 6, 8, 10, 14, 16, 18 are stored; the other
                // fixed rows are never written and are recreated on load. Each stored row gets a
                // fresh rowID.
                if (temp.DID == 6 || temp.DID == 8 || temp.DID == 10 || temp.DID == 14 || temp.DID == 16 || temp.DID == 18 || temp.DID == 4 || temp.DID == 12)
                {
                    string queryPlus = string.Format(sql, Guid.NewGuid(), EduClientTools.OperateYear, this._instanceID, escapeSql(temp.groupA), escapeSql(temp.groupB), temp.DID, escapeSql(Convert.ToString(temp.A)), escapeSql(temp.B), escapeSql(temp.C), escapeSql(temp.D), temp.E, temp.F, temp.G, temp.H, temp.I, temp.K, temp.L, temp.M, temp.N, temp.O, temp.P);

                    if (EduClientTools.IsLoadFromAccess)
                        accessSqlList.Add(queryPlus);
                    else query += queryPlus;                
                }
            }

            if (EduClientTools.IsLoadFromAccess)
            {
                // ExecBatchSql returns an empty string on success; any other text is shown and the
                // method stops before the reload.
                error = AccessTools.ExecBatchSql(accessSqlList);
                if (error != "")
                {
                    MessageBox.Show(error);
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
                        SqlCommand cmd = conn.CreateCommand();
                        // If ExecuteNonQuery or Commit throws, the catch shows the message and
                        // returns, so nothing is committed and the success message and reload are
                        // skipped.
                        cmd.Transaction = conn.BeginTransaction();
                        cmd.CommandText = query;
                        Console.WriteLine(cmd.CommandText);
                        cmd.ExecuteNonQuery();
                        cmd.Transaction.Commit();
                        conn.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                }
            }

            MessageBox.Show("保存成功");
            this.load();
        }
        /// <summary>
        /// Opens the major picker with its degree list fixed to academic or professional according
        /// to the current type, and on OK appends one zeroed row per selected major.
        /// </summary>
        private void selectMajorButton_click(object sender, EventArgs e)
        {
            dialogWindow win = new dialogWindow();
            string degree = "";
            var temp = this.typeComboBox.SelectedItem.ToString();

            if (temp == "国家任务学术型学位博士" || temp == "委托培养学术型学位博士" || temp == "自筹经费学术型学位博士")
            {
                degree = "学术学位研究生";
            }
            if (temp == "国家任务专业学位博士" || temp == "委托培养专业学位博士" || temp == "自筹经费专业学位博士")
            {
                degree = "专业学位研究生";
            }

            // For "全部" neither branch runs, so the picker gets an empty degree.
            CodeUniversityMajorInfo info = new CodeUniversityMajorInfo() { degreeComboBox = { SelectedItem = degree,IsEnabled = false } };
            win.body.Content = info;
            win.ShowDialog();
            if (win.isOk)
            {
                // The new rows copy DID, groups and A from the first template data row whose
                // groupB equals the current type; B and C both get the major name and D the major
                // number.
                G318_V sample = DynamicTableStruct.G318VStruct.Where(p => p.rowType == "data" && p.groupB == this.filterType).ToList()[0];
                foreach (var code in info.selectItems)
                {
                    G318_V item = new G318_V
                    {
                        A = sample.A,
                        B = code.majorName,
                        C = code.majorName,
                        D = code.majorNo,
                        DID = sample.DID,
                        groupA = sample.groupA,
                        groupB = sample.groupB,
                        majorCategory = code.majorCategory,
                        majorType = code.majorType,
                        E = 0,
                        F = 0,
                        G = 0,
                        H = 0,
                        I = 0,
                        K = 0,
                        L = 0,
                        M = 0,
                        N = 0,
                        O = 0,
                        P = 0
                    };
                    _dataList.Add(item);
                }
                refreshShow();
            }
        }
        /// <summary>
        /// Appends one blank row built from the current type's template row, with all numbers at 0
        /// and B unset. check rejects it until B is filled, and arrange removes it while B stays
        /// empty.
        /// </summary>
        private void addButton_click(object sender, EventArgs e)
        {
            G318_V item = DynamicTableStruct.G318VStruct.Where(p => p.rowType == "data" && p.groupB == this.filterType).ToList()[0];
            G318_V temp = new G318_V
            {
                rowType = item.rowType,
                A = item.A,
                DID = item.DID,
                groupA = item.groupA,
                groupB = item.groupB,
                D = item.D,
                E = 0,
                F = 0,
                G = 0,
                H = 0,
                I = 0,
                K = 0,
                L = 0,
                M = 0,
                N = 0,
                O = 0,
                P = 0
            };

            _dataList.Add(temp);
            this.refreshShow();
        }
        /// <summary>
        /// Only user rows (DIDs 6, 8, 10, 14, 16, 18) can be removed; fixed rows and a missing
        /// selection only produce a message.
        /// </summary>
        private void delButton_click(object sender, EventArgs e)
        {
            if (this._currentItem == null)
            {
                MessageBox.Show("请选择要删除的数据行");
            }
            else if (this._currentItem.DID == 6 || this._currentItem.DID == 8 || this._currentItem.DID == 10 || this._currentItem.DID == 14 || this._currentItem.DID == 16 || this._currentItem.DID == 18)
            {
                _dataList.Remove(this._currentItem);
                // When the last row of that DID is gone, a blank row from the current type's
                // template takes its place, so the block never ends up with no editable row.
                if (_dataList.All(p => p.DID != this._currentItem.DID))
                {
                    addButton_click(null, null);
                }
                this.refreshShow();
            }
            else MessageBox.Show("非数据行不能删除");
        }
        /// <summary>
        /// Runs for each cell TextBox; its Tag names the column. Grey marks fixed text (B–E on
        /// header rows, majorCategory, majorType), blue marks fixed number cells and column J,
        /// green marks column B on user rows. All these cells are read-only.
        /// </summary>
        private void dataGridColumn_loaded(object sender, EventArgs e)
        {
            TextBox dataGridColumn = sender as TextBox;
            if (dataGridColumn == null)
                return;

            G318_V gf = dataGridColumn.DataContext as G318_V;
            // Reset to white first, so a cell that matches none of the rules below ends up white
            // even with colors on.
            dataGridColumn.Background = new SolidColorBrush(Colors.White);
            if (gf == null)
                return;

            // On these header rows every column is read-only; B–E are grey and the rest blue.
            if (gf.DID == 1 || gf.DID == 2 || gf.DID == 3 || gf.DID == 5 || gf.DID == 7 || gf.DID == 9 || gf.DID == 11 || gf.DID == 13 || gf.DID == 15 || gf.DID == 17)
            {
                if (dataGridColumn.Tag.ToString() == "B" || dataGridColumn.Tag.ToString() == "C" || dataGridColumn.Tag.ToString() == "D" || dataGridColumn.Tag.ToString() == "E")
                {
                    dataGridColumn.IsReadOnly = true;
                    if (_isShowColor)
                        dataGridColumn.Background = new SolidColorBrush(new Color() { A = 255, R = 215, G = 215, B = 215 });
                }
                else
                {
                    dataGridColumn.IsReadOnly = true;
                    if (_isShowColor)
                        dataGridColumn.Background = new SolidColorBrush(new Color() { A = 255, R = 141, G = 179, B = 226 });
                }

            }
            // On rows 4 and 12 only B–E are locked, so their remaining cells stay editable unless
            // the whole control is read-only.
            if (gf.DID == 4 || gf.DID == 12)
            {
                if (dataGridColumn.Tag.ToString() == "B" || dataGridColumn.Tag.ToString() == "C" || dataGridColumn.Tag.ToString() == "D" || dataGridColumn.Tag.ToString() == "E")
                {
                    dataGridColumn.IsReadOnly = true;
                    if (_isShowColor)
                        dataGridColumn.Background = new SolidColorBrush(new Color() { A = 255, R = 215, G = 215, B = 215 });
                }
            }

            // On user rows only B is locked; it is filled by dataGridColumn_textChanged from the
            // typed major number.
            if (gf.DID == 6 || gf.DID == 8 || gf.DID == 10 || gf.DID == 14 || gf.DID == 16 || gf.DID == 18)
            {
                if (dataGridColumn.Tag.ToString() == "B")
                {
                    dataGridColumn.IsReadOnly = true;

                    if (_isShowColor)
                        dataGridColumn.Background = new SolidColorBrush(new Color() { A = 255, R = 200, G = 255, B = 180 });
                }
            }

            if (dataGridColumn.Tag.ToString() == "majorCategory" || dataGridColumn.Tag.ToString() == "majorType")
            {
                dataGridColumn.IsReadOnly = true;
                if (_isShowColor)
                    dataGridColumn.Background = new SolidColorBrush(new Color() { A = 255, R = 215, G = 215, B = 215 });
            }

            if (dataGridColumn.Tag.ToString() == "J")
            {
                dataGridColumn.IsReadOnly = true;
                if (_isShowColor)
                    dataGridColumn.Background = new SolidColorBrush(new Color() { A = 255, R = 141, G = 179, B = 226 });
            }

            // Read-only mode overrides every rule above and locks the cell.
            if (_isReadOnly)
            {
                dataGridColumn.IsReadOnly = true;
            }

        }
        /// <summary>
        /// Blocks typing in a cell unless the row's D has six characters ending in "99" or "00";
        /// Tab always passes. Example: D "081299" gives "99", so every key is let through, while D
        /// "081201" lets only Tab through.
        /// </summary>
        private void dataGridColumn_keyDown(object sender, KeyEventArgs e)
        {
            TextBox temp = sender as TextBox;
            if (temp != null)
            {
                G318_V code = temp.DataContext as G318_V;

                if (code != null && code.D.Length == 6)
                {
                    string tag = code.D.ToString().Substring(4, 2);
                    if (tag == "99" || tag == "00")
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
        /// Treats the box's text as a major number and looks it up among "研究生" majors: degreeType 2
        /// for academic types, 1 for professional, any for "全部". The first match fills B, C,
        /// majorType and majorCategory on the bound row.
        /// </summary>
        private void dataGridColumn_textChanged(object sender, TextChangedEventArgs e)
        {
            TextBox temp = sender as TextBox;
            if (temp == null)
                return;

            G318_V item = temp.DataContext as G318_V;
            if (item == null)
                return;

            List<codeUniversityMajor> resultList = null;
            var type = this.typeComboBox.SelectedItem.ToString();

            if (type == "国家任务学术型学位博士" || type == "委托培养学术型学位博士" || type == "自筹经费学术型学位博士")
            {
                resultList = this._majorList.Where(p => p.majorNo == temp.Text && p.degree == "研究生" && p.degreeType == 2).ToList();
            }
            if (type == "国家任务专业学位博士" || type == "委托培养专业学位博士" || type == "自筹经费专业学位博士")
            {
                resultList = this._majorList.Where(p => p.majorNo == temp.Text && p.degree == "研究生" && p.degreeType == 1).ToList();
            }
            if (type == "全部")
            {
                resultList = this._majorList.Where(p => p.majorNo == temp.Text && p.degree == "研究生").ToList();
            }

            // An unknown number clears the four filled fields, so check then reports the row until
            // a valid number is typed.
            if (resultList.Count == 0)
            {
                item.majorType = "";
                item.majorCategory = "";
                item.B = "";
                item.C = "";
                return;
            }
            // In the "全部" view either degree type can match, so these checks keep academic rows
            // (6, 8, 10) to degreeType 2 and professional rows (14, 16, 18) to degreeType 1,
            // leaving the fields as they are on a mismatch.
            if ((item.DID == 6 || item.DID == 8 || item.DID == 10) && resultList[0].degreeType != 2)
            {
                return;
            }
            if ((item.DID == 14 || item.DID == 16 || item.DID == 18) && resultList[0].degreeType != 1)
            {
                return;
            }

            item.B = resultList[0].majorName;
            item.C = resultList[0].majorName;
            item.majorType = resultList[0].majorType;
            item.majorCategory = resultList[0].majorCategory;
        }
        /// <summary>
        /// Remembers the row of the focused cell so delButton_click knows which row to remove.
        /// </summary>
        private void dataGridColumn_gotFocus(object sender, RoutedEventArgs e)
        {
            TextBox temp = sender as TextBox;
            if (temp != null)
                this._currentItem = temp.DataContext as G318_V;
        }
        /// <summary>
        /// Returns an empty string when the rows can be saved, or the first problem found. Every
        /// row, fixed rows included, needs a non-empty B.
        /// </summary>
        private string check()
        {
            int B = this._dataList.Count(p => string.IsNullOrEmpty(p.B));
            if (B != 0)
            {
                return "请检查专业填写是否正确";
            }
            // On user rows E must be one digit from 1 to 9: 0 fails, and 12 or -3 fail because
            // their text is longer than one character.
            if (this._dataList.Where(
                item => (item.DID == 6 || item.DID == 8 || item.DID == 10 || item.DID == 14 || item.DID == 16 || item.DID == 18))
                .Any(item => item.E == 0 || item.E.ToString().Length > 1))
            {
                return "请检查年制填写是否正确";
            }
            return "";
        }
        /// <summary>
        /// Removes rows with an empty B, then any header row left without data. Example: if only
        /// DID 6 rows remain, 7 and 9 go but 3, 4 and 5 stay, and 11–17 all go because 14, 16 and
        /// 18 are absent. DIDs 1 and 2 are never removed here.
        /// </summary>
        private void arrange()
        {
            this._dataList.RemoveAll(p => string.IsNullOrEmpty(p.B));

            if (this._dataList.All(p => p.DID != 6))
                this._dataList.RemoveAll(p => p.DID == 5);
            if (this._dataList.All(p => p.DID != 8))
                this._dataList.RemoveAll(p => p.DID == 7);
            if (this._dataList.All(p => p.DID != 10))
                this._dataList.RemoveAll(p => p.DID == 9);

            if (!this._dataList.Any(p => p.DID == 6 || p.DID == 8 || p.DID == 10))
            {
                this._dataList.RemoveAll(p => p.DID == 3);
                this._dataList.RemoveAll(p => p.DID == 4);
            }

            if (this._dataList.All(p => p.DID != 14))
                this._dataList.RemoveAll(p => p.DID == 13);
            if (this._dataList.All(p => p.DID != 16))
                this._dataList.RemoveAll(p => p.DID == 15);
            if (this._dataList.All(p => p.DID != 18))
                this._dataList.RemoveAll(p => p.DID == 17);

            if (!this._dataList.Any(p => p.DID == 14 || p.DID == 16 || p.DID == 18))
            {
                this._dataList.RemoveAll(p => p.DID == 11);
                this._dataList.RemoveAll(p => p.DID == 12);
            }
        }
        /// <summary>
        /// Imports rows for the current type from a CSV file chosen by the user. Columns are read
        /// by the names B to P, and D has every "N" and "n" stripped. Each row is checked against
        /// the major table for the operating year.
        /// </summary>
        private void loadDataFromExcelButton_click(object sender, EventArgs e)
        {
            var format = ".csv";

            Microsoft.Win32.OpenFileDialog dialog = new OpenFileDialog
            {
                Filter = "EXCEL |*" + format,
            };

            if (!(bool)dialog.ShowDialog())
            {
                return;
            }


            FileInfo fileInfo = new FileInfo(dialog.FileName);
            // OpenCsvFile receives the path and a select statement that names the file as its
            // table.
            string sql_f = string.Format("select * from {0}", fileInfo.Name);
            try
            {
                var excel = EduClientTools.OpenCsvFile(dialog.FileName, sql_f);

                var temp = DynamicTableStruct.G318VStruct.Where(p => p.rowType == "data" && p.groupB == this.filterType).ToList()[0];
                List<G318_V> dataList = new List<G318_V>();
                // count is raised before each row is read, so the first data row is reported as
                // row 2.
                int count = 1;
                List<string> errList = new List<string>();
                foreach (DataRowView row in excel)
                { 
                    count++;
                    G318_V data = new G318_V
                    {
                        A = temp.A,
                        DID = temp.DID,
                        groupA = temp.groupA,
                        groupB = temp.groupB,
                        B = row["B"].ToString(),
                        C = row["C"].ToString(),
                        D = row["D"].ToString().Replace("N","").Replace("n",""),
                        E = int.Parse(row["E"].ToString()),
                        F = int.Parse(row["F"].ToString()),
                        G = int.Parse(row["G"].ToString()),
                        H = int.Parse(row["H"].ToString()),
                        I = int.Parse(row["I"].ToString()),
                        J = 0,
                        K = int.Parse(row["K"].ToString()),
                        L = int.Parse(row["L"].ToString()),
                        M = int.Parse(row["M"].ToString()),
                        N = int.Parse(row["N"].ToString()),
                        O = int.Parse(row["O"].ToString()),
                        P = int.Parse(row["P"].ToString())
                    };

                    List<codeUniversityMajor> check = null;
                    var type = this.typeComboBox.SelectedItem.ToString();
                    // On SQL Server the major check queries the database; on Access it uses the
                    // list cached at load. Both require year, degree, degreeType, name and number
                    // to match.
                    if (!EduClientTools.IsLoadFromAccess)
                    {
                        if (type == "国家任务学术型学位博士" || type == "委托培养学术型学位博士" || type == "自筹经费学术型学位博士")
                        {
                            check = EduClientTools.DataDB.codeUniversityMajor.Where(p => p.recordYear == EduClientTools.OperateYear && p.degree == "研究生" && p.degreeType == 2 && p.majorName == data.B && p.majorNo == data.D).ToList();
                        }
                        if (type == "国家任务专业学位博士" || type == "委托培养专业学位博士" || type == "自筹经费专业学位博士")
                        {
                            check = EduClientTools.DataDB.codeUniversityMajor.Where(p => p.recordYear == EduClientTools.OperateYear && p.degree == "研究生" && p.degreeType == 1 && p.majorName == data.B && p.majorNo == data.D).ToList();
                        }
                    }
                    else
                    {
                        if (type == "国家任务学术型学位博士" || type == "委托培养学术型学位博士" || type == "自筹经费学术型学位博士")
                        {
                            check = this._majorList.Where(p => p.recordYear == EduClientTools.OperateYear && p.degree == "研究生" && p.degreeType == 2 && p.majorName == data.B && p.majorNo == data.D).ToList();
                        }
                        if (type == "国家任务专业学位博士" || type == "委托培养专业学位博士" || type == "自筹经费专业学位博士")
                        {
                            check = this._majorList.Where(p => p.recordYear == EduClientTools.OperateYear && p.degree == "研究生" && p.degreeType == 1 && p.majorName == data.B && p.majorNo == data.D).ToList();
                        }
                    }

                  
                    // check stays null when no type branch applies, which counts as an error, as
                    // does an empty match.
                    if (check == null || check.Count == 0)
                    {
                        string error = string.Format("第[{0}]行,专业名称(B列):[{1}],专业代码(D列):[{2}]有错误",count,data.B,data.D);
                        errList.Add(error);
                    }
                    
                    dataList.Add(data);
                }

                // Any error shows every collected message in one window and adds nothing, so an
                // import is all-or-nothing. Imported rows carry no majorCategory or majorType.
                if (errList.Count != 0)
                {
                    Window win = new Window();
                    TextBox textbox = new TextBox { AcceptsReturn = true };
                    win.Content = textbox;
                    foreach(var err in errList)
                    {
                        textbox.Text += err + "\r\n";
                    }
                    win.ShowDialog();
                    return;
                }

                foreach (var temp1 in dataList)
                {
                    _dataList.Add(temp1);
                }
                this.refreshShow();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Scales body by size and keeps enough room for it to scroll. The first call, while
        /// _height and _width are still 0, records the current size as the base. Example: base
        /// height 600 and size 1.5 give 900 &gt; 600, so MinHeight becomes 900; size 0.8 gives 480,
        /// so MinHeight keeps its last value.
        /// </summary>
        public void SetZool( double size)
        {
            this.bodyZool.ScaleX = size;
            this.bodyZool.ScaleY = size;

            if (this._height == 0 && this._width == 0)
            {
                this._height = body.ActualHeight;
                this._width = body.ActualWidth;
                this._heightOld = body.ActualHeight;
                this._widthOld = body.ActualWidth;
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
        /// <summary>
        /// Shows the logo text in read-only mode and redraws, so panels and cell locks follow the
        /// new flag.
        /// </summary>
        public void SetReadOnly(bool isReadOnly)
        {
            this._isReadOnly = isReadOnly;
            this.logoTextBlock.Visibility = isReadOnly ? Visibility.Visible : Visibility.Collapsed;
            refreshShow();
        }
        /// <summary>
        /// An empty or null logo hides the text block; any other text shows it.
        /// </summary>
        public void SetLogo(string logo)
        {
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
        /// <summary>
        /// Redraws so the header and every cell take the new color setting.
        /// </summary>
        public void SetColor(bool isShowColor)
        {
            _isShowColor = isShowColor;
            refreshShow();
        }
        /// <summary>
        /// Only hides the top toolbar; the grid and its settings are unchanged.
        /// </summary>
        public void SetPrintMode()
        {
            this.topToolBar.Visibility = Visibility.Collapsed;
        }
    }
}
