/*
 * Shows and edits the G317_V rows stored for one instance ID, and narrows them by the category
 * chosen in typeComboBox, where "全部" shows every row. load fills _dataList from Access or SQL
 * Server and fills _majorList with major codes. createBaseData then adds the template rows from
 * DynamicTableStruct.G317VStruct that the chosen category needs, and refreshShow binds a sorted,
 * filtered list to dataGrid. Rows can be added by hand, picked from a major dialog or imported
 * from CSV; arrange prunes template rows that no longer have data, and saveButton_click validates,
 * deletes and reinserts the stored rows, then reloads. load must run before the category changes
 * or any editing button is used, because those paths read _dataList without a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Data;
using System.Data.SqlClient;
using ALF.MSSQL;
using System.IO;
using Jaltavia.MsOffice;

namespace EduClient2016.DynamicTable
{
    public partial class G317Control : UserControl, IDynamicTableControlInterface
    {
        /// <summary>
        /// Major code rows. CSV import checks majors against these in Access mode, and
        /// dataGridColumn_textChanged looks up the name for a typed code here.
        /// </summary>
        private List<codeUniversityMajor> _majorList;
        /// <summary>
        /// The row whose cell last got focus. refreshShow resets it to null, and delButton_click
        /// deletes it.
        /// </summary>
        private G317_V _currentItem;
        /// <summary>
        /// Every row of the instance, including the template rows added by createBaseData. The grid
        /// is bound to sorted ToList results, so additions and removals must go to this list,
        /// followed by a call to refreshShow.
        /// </summary>
        private List<G317_V> _dataList;
        private Guid _instanceID;
        /// <summary>
        /// Baseline body size, recorded on the first SetZool call while both _height and _width are
        /// still 0.
        /// </summary>
        private double _height;
        private double _heightOld;
        private double _width;
        private double _widthOld;
        /// <summary>
        /// Starts as true, so the save and edit panels stay hidden until SetReadOnly(false) is
        /// called.
        /// </summary>
        private bool _isReadOnly = true;
        private bool _isShowColor = true;

        public G317Control()
        {
            InitializeComponent();
            // The six category strings after "全部" are matched exactly against groupB and in the
            // if-chains throughout this file, so a change to one must be made everywhere.
            typeComboBox.ItemsSource = new List<string>() { "全部", "国家任务学术型学位硕士", "委托培养学术型学位硕士", "自筹经费学术型学位硕士", "国家任务专业学位硕士", "委托培养专业学位硕士", "自筹经费专业学位硕士" };
            typeComboBox.SelectedItem = "全部";
            // Adds any missing template rows for the new category before rebinding. createBaseData
            // reads _dataList, so this handler depends on load having run first.
            typeComboBox.SelectionChanged += (ss, ee) =>
            {
                createBaseData(typeComboBox.SelectedItem.ToString());
                refreshShow();
            };
            editPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The current category string. It drives refreshShow's filter, the template row used for
        /// new rows, and the degreeType used in major lookups.
        /// </summary>
        public string filterType
        {
            get { return typeComboBox.SelectedItem.ToString(); }
        }

        /// <summary>
        /// 加载数据并初始化界面
        /// </summary>
        public void load(Guid instanceID, string title)
        {
            _instanceID = instanceID;
            this.infoTextBlock.Text = title;
            load();
        }

        private void load()
        {
            // For Access the GUID is written inside braces. "{{{0}}}" gives a literal brace on
            // each side of the value, so the text becomes instanceID={guid}.
            var sql = string.Format("select * from G317_V where instanceID={{{0}}} order by DID ", _instanceID);
            string error = null;
            if (EduClientTools.IsLoadFromAccess)
            {
                _dataList = Tools.DataSetTransferToList<G317_V>(new G317_V(), AccessTools.ExecuteDataSet(sql, ref error, ""));
                _majorList = Tools.DataSetTransferToList<codeUniversityMajor>(new codeUniversityMajor(), AccessTools.ExecuteDataSet("select * from codeUniversityMajor", ref error, ""));
            }
            else
            {
                // SQL Server receives the same query with the GUID as a quoted string instead of
                // braces.
                sql = string.Format("select * from G317_V where instanceID='{0}' order by DID ", _instanceID);
                _majorList = EduClientTools.DataDB.codeUniversityMajor.ToList();
                _dataList = EduClientTools.DataDB.ExecuteQuery<G317_V>(sql).ToList();

            }
            // With an empty type, only the DID 1 and DID 2 rows are added when they are missing.
            // No category rows are added here.
            createBaseData("");
            // Any loaded row whose majorCategory or majorType holds the "合计" marker has that field
            // cleared and E set to 0.
            foreach (var item in _dataList)
            {
                if (item.majorCategory == "合计")
                {
                    item.majorCategory = "";
                    item.E = 0;
                }
                if (item.majorType == "合计")
                {
                    item.majorType = "";
                    item.E = 0;
                }

            }
            refreshShow();
        }
        /// <summary>
        /// Makes sure DID 1 and DID 2 exist, then makes sure the chosen category has its entries.
        /// Academic categories share DID 3 and 4, and professional ones share DID 11 and 12; each
        /// category adds its own pair (5/6, 7/8, 9/10, 13/14, 15/16, 17/18) only when its even DID
        /// is absent. For example, choosing the second category while the list holds DIDs 1–6 adds
        /// 7 and 8 and skips 3 and 4. Each lookup uses ToList()[0], so it throws if G317VStruct has
        /// no entry for that DID.
        /// </summary>
        private void createBaseData(string type)
        {

            if (_dataList.All(p => p.DID != 1))
            {
                _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 1).ToList()[0]);
            }

            if (_dataList.All(p => p.DID != 2))
            {
                _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 2).ToList()[0]);
            }
            switch (type)
            {
                case "国家任务学术型学位硕士":
                    if (_dataList.All(p => p.DID != 6))
                    {
                        if (_dataList.All(p => p.DID != 3))
                        {
                            _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 3).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 4).ToList()[0]);
                        }
                        _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 5).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 6).ToList()[0]);
                    }
                    break;
                case "委托培养学术型学位硕士":
                    if (_dataList.All(p => p.DID != 8))
                    {
                        if (_dataList.All(p => p.DID != 3))
                        {
                            _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 3).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 4).ToList()[0]);
                        }
                        _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 7).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 8).ToList()[0]);
                    }
                    break;
                case "自筹经费学术型学位硕士":
                    if (_dataList.All(p => p.DID != 10))
                    {
                        if (_dataList.All(p => p.DID != 3))
                        {
                            _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 3).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 4).ToList()[0]);
                        }
                        _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 9).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 10).ToList()[0]);
                    }
                    break;
                case "国家任务专业学位硕士":
                    if (_dataList.All(p => p.DID != 14))
                    {
                        if (_dataList.All(p => p.DID != 11))
                        {
                            _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 11).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 12).ToList()[0]);
                        }
                        _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 13).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 14).ToList()[0]);
                    }
                    break;
                case "委托培养专业学位硕士":
                    if (_dataList.All(p => p.DID != 16))
                    {
                        if (_dataList.All(p => p.DID != 11))
                        {
                            _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 11).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 12).ToList()[0]);
                        }
                        _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 15).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 16).ToList()[0]);
                    }
                    break;
                case "自筹经费专业学位硕士":
                    if (_dataList.All(p => p.DID != 18))
                    {
                        if (_dataList.All(p => p.DID != 11))
                        {
                            _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 11).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 12).ToList()[0]);
                        }
                        _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 17).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G317VStruct.Where(p => p.DID == 18).ToList()[0]);
                    }
                    break;
                default:
                    break;
            }


        }
        private void refreshShow()
        {
            // The header is grey when colouring is on and white when it is off, using the same
            // grey as the read-only cells.
            this.G317Head.Background = _isShowColor ? new SolidColorBrush(new Color() { A = 255, R = 215, G = 215, B = 215 }) : new SolidColorBrush(Colors.White);
            // Rebinding replaces the rows in the grid, so the old focus target is dropped.
            _currentItem = null;
            // This method can run before load, for example from SetColor or SetReadOnly. In that
            // case only the header colour is applied.
            if (_dataList == null)
            {
                return;
            }
            // Both panels are hidden first, and the switch below shows exactly one of them again
            // when the control is editable.
            dataGrid.ItemsSource = null;
            savePanel.Visibility = Visibility.Collapsed;
            editPanel.Visibility = Visibility.Collapsed;
            switch (this.filterType)
            {
                case "全部":
                    if (!_isReadOnly)
                    {
                        savePanel.Visibility = Visibility.Visible;
                    }
                    // The sort key is DID*1e7 plus D parsed as an integer. For example, DID 6 with
                    // D "010101" gives 60010101. A D that fails to parse counts as 0, so such a
                    // row sorts first within its DID. The DID groups stay separate while D stays
                    // below 10,000,000.
                    dataGrid.ItemsSource = _dataList.OrderBy(p =>
                    {
                        int x;
                        int.TryParse(p.D, out x);
                        return p.DID*1e7+x;
                    }).ToList();
                    break;
                default:
                    if (!_isReadOnly)
                    {
                        editPanel.Visibility = Visibility.Visible;
                    }
                    // For academic categories, the filter keeps the overall master's total and
                    // female rows, the academic master's total and female rows (matched on
                    // groupA+groupB), and every row whose groupB starts with the category string.
                    if (filterType == "国家任务学术型学位硕士" || filterType == "委托培养学术型学位硕士" || filterType == "自筹经费学术型学位硕士")
                    {
                        dataGrid.ItemsSource = _dataList.Where(p =>
                            (p.groupA + p.groupB == "硕士研究生合计") ||
                            (p.groupA + p.groupB == "硕士研究生其中：女") ||
                            (p.groupA + p.groupB == "学术型学位硕士合计") ||
                            (p.groupA + p.groupB == "学术型学位硕士其中：女")
                            || p.groupB.StartsWith(filterType)
                            ).OrderBy(p =>
                            {
                                int x;
                                int.TryParse(p.D, out x);
                                return p.DID * 1e7 + x;
                            }).ToList();
                    }
                    // This is the same filter for the professional categories, with the
                    // professional master's totals in place of the academic ones.
                    if (filterType == "国家任务专业学位硕士" || filterType == "委托培养专业学位硕士" || filterType == "自筹经费专业学位硕士")
                    {
                        dataGrid.ItemsSource = _dataList.Where(p =>
                            (p.groupA + p.groupB == "硕士研究生合计") ||
                            (p.groupA + p.groupB == "硕士研究生其中：女") ||
                            (p.groupA + p.groupB == "专业学位硕士合计") ||
                            (p.groupA + p.groupB == "专业学位硕士其中：女")
                            || p.groupB.StartsWith(filterType)
                            ).OrderBy(p =>
                            {
                                int x;
                                int.TryParse(p.D, out x);
                                return p.DID * 1e7 + x;
                            }).ToList();
                    }
                    break;
            }
        }
        /// <summary>
        /// First drops every row with an empty B. Then, in each group, it drops a category header
        /// (5, 7, 9, 13, 15, 17) whose data DID is gone, and drops the shared pair (3/4 or 11/12)
        /// when no data DID of that group remains. For example, if only DID 8 rows remain, 5 and 9
        /// are removed, and 3 and 4 stay.
        /// </summary>
        private void arrange()
        {
            _dataList.RemoveAll(p=>string.IsNullOrEmpty(p.B));
            if (_dataList.All(p => p.DID != 6))
            {
                _dataList.RemoveAll(p => p.DID == 5);
            }
            if (_dataList.All(p => p.DID != 8))
            {
                _dataList.RemoveAll(p => p.DID == 7);
            }
            if (_dataList.All(p => p.DID != 10))
            {
                _dataList.RemoveAll(p => p.DID == 9);
            }
            if (!_dataList.Any(p => p.DID == 6 || p.DID == 8 || p.DID == 10))
            {
                _dataList.RemoveAll(p => p.DID == 3);
                _dataList.RemoveAll(p => p.DID == 4);
            }

            if (_dataList.All(p => p.DID != 14))
            {
                _dataList.RemoveAll(p => p.DID == 13);
            }
            if (_dataList.All(p => p.DID != 16))
            {
                _dataList.RemoveAll(p => p.DID == 15);
            }
            if (_dataList.All(p => p.DID != 18))
            {
                _dataList.RemoveAll(p => p.DID == 17);
            }
            if (!_dataList.Any(p => p.DID == 14 || p.DID == 16 || p.DID == 18))
            {
                _dataList.RemoveAll(p => p.DID == 11);
                _dataList.RemoveAll(p => p.DID == 12);
            }
        }

        /// <summary>
        /// Returns "" when all rows pass; otherwise it returns the first failing message. Every row
        /// needs a non-empty B. Every data row (DID 6, 8, 10, 14, 16, 18) needs E from 1 to 9: 0
        /// fails, and 12 or -1 fail because their text is longer than one character.
        /// </summary>
        private string check()
        {
            if (_dataList.Count(p => string.IsNullOrEmpty(p.B)) != 0)
            {
                return "请检查专业填写是否正确";
            }

            if (_dataList.Where(item => item.DID == 6 || item.DID == 8 || item.DID == 10||item.DID==14||item.DID==16||item.DID==18).Any(item => item.E == 0||item.E.ToString().Length>1))
            {
                return "请检查年制填写是否正确";
            }

            return "";
        }

        /// <summary>
        /// Returns "" for null and doubles each single quote, so the value stays inside its quoted
        /// SQL literal. For example, a'b becomes a''b.
        /// </summary>
        private static string sqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        #region 界面事件


        /// <summary>
        /// Reads the CSV through OpenCsvFile, turns each record into a row of the current
        /// category's template, and checks each major against the code list. Any non-numeric count
        /// makes int.Parse throw; the catch shows the message and no rows are added. A category
        /// other than "全部" must be selected, because the template lookup indexes [0].
        /// </summary>
        private void loadDataFromExcelButton_click(object sender, EventArgs e)
        {
            var fileFormat = ".csv";
            Microsoft.Win32.OpenFileDialog openFile = new Microsoft.Win32.OpenFileDialog() { Filter = "EXCEL |*" + fileFormat };
            var result = openFile.ShowDialog();
            if (!result.Value)
            {
                return;
            }
            FileInfo fileinfo = new FileInfo(openFile.FileName);

            var sql = string.Format("select * from {0}", fileinfo.Name);
            try
            {
                DataView dtView = EduClientTools.OpenCsvFile(openFile.FileName, sql);
                // The template supplies A, DID, groupA and groupB for every imported row.
                var baseData = DynamicTableStruct.G317VStruct.Where(p => p.rowType == "data" && p.groupB == filterType).ToList()[0];
                var list = new List<G317_V>();
                int i = 1;
                var s = new List<string>();
                foreach (DataRowView item in dtView)
                {
                    // i is incremented before use, so the first record is reported as row 2.
                    i++;
                    var row = new G317_V()
                    {
                        A = baseData.A,
                        DID = baseData.DID,
                        groupA = baseData.groupA,
                        groupB = baseData.groupB,
                        B = item["B"].ToString(),
                        C = item["C"].ToString(),
                        D = item["D"].ToString().Replace("N", "").Replace("n", ""),
                        E = int.Parse(item["E"].ToString()),
                        F = int.Parse(item["F"].ToString()),
                        G = int.Parse(item["G"].ToString()),
                        H = int.Parse(item["H"].ToString()),
                        I = int.Parse(item["I"].ToString()),
                        J = 0,
                        K = int.Parse(item["K"].ToString()),
                        L = int.Parse(item["L"].ToString()),
                        M = int.Parse(item["M"].ToString()),
                        N = int.Parse(item["N"].ToString()),
                        O = int.Parse(item["O"].ToString()),
                        P = int.Parse(item["P"].ToString())
                    };
                    List<codeUniversityMajor> mlist = null;
                    // SQL Server mode queries the database directly. Access mode filters the
                    // cached _majorList. Both match on OperateYear, degree, degreeType (2 for
                    // academic, 1 for professional), name and code.
                    if (!EduClientTools.IsLoadFromAccess)
                    {
                        if (filterType == "国家任务学术型学位硕士" || filterType == "委托培养学术型学位硕士" || filterType == "自筹经费学术型学位硕士")
                        {
                            mlist = EduClientTools.DataDB.codeUniversityMajor.Where(p => p.recordYear == EduClientTools.OperateYear && p.degree == "研究生" && p.degreeType == 2 && p.majorName == row.B && p.majorNo == row.D).ToList();
                        }
                        if (filterType == "国家任务专业学位硕士" || filterType == "委托培养专业学位硕士" || filterType == "自筹经费专业学位硕士")
                        {
                            mlist = EduClientTools.DataDB.codeUniversityMajor.Where(p => p.recordYear == EduClientTools.OperateYear && p.degree == "研究生" && p.degreeType == 1 && p.majorName == row.B && p.majorNo == row.D).ToList();
                        }
                    }
                    else
                    {
                        if (filterType == "国家任务学术型学位硕士" || filterType == "委托培养学术型学位硕士" || filterType == "自筹经费学术型学位硕士")
                        {
                            mlist = _majorList.Where(p => p.recordYear == EduClientTools.OperateYear && p.degree == "研究生" && p.degreeType == 2 && p.majorName == row.B && p.majorNo == row.D).ToList();
                        }
                        if (filterType == "国家任务专业学位硕士" || filterType == "委托培养专业学位硕士" || filterType == "自筹经费专业学位硕士")
                        {
                            mlist = _majorList.Where(p => p.recordYear == EduClientTools.OperateYear && p.degree == "研究生" && p.degreeType == 1 && p.majorName == row.B && p.majorNo == row.D).ToList();
                        }
                    }

                    if (mlist == null || mlist.Count == 0)
                    {
                        var result1 = string.Format("第[{0}]行,专业名称(B列):[{1}],专业代码(D列):[{2}]有错误", i, row.B, row.D);
                        s.Add(result1);
                    }

                    list.Add(row);
                }
                // A single bad major rejects the whole file. The errors are listed in a modal
                // window and nothing is added.
                if (s.Count != 0)
                {
                    Window showWindow = new Window();
                    TextBox tb = new TextBox() { AcceptsReturn = true };
                    showWindow.Content = tb;
                    foreach (var item in s)
                    {
                        tb.Text += item + "\r\n";
                    }
                    showWindow.ShowDialog();
                    return;
                }

                // Rows are appended as they are. arrange is not run here.
                foreach (var item in list)
                {
                    _dataList.Add(item);
                }
                refreshShow();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
        private void infoButton_click(object sender, EventArgs e)
        {

        }
        private void refreshButton_click(object sender, EventArgs e)
        {

            // Rebuilds _dataList from the store, so in-memory edits that were not saved are
            // replaced.
            load();

        }
        private void saveExcelButton_click(object sender, EventArgs e)
        {

            string file_name = "高基317";
            string table_name = "G317";

            // Office2003 gets .xls and every other format gets .xlsx, and the template name uses
            // the same extension.
            var fileFormat = ".xlsx";
            // Office2003 gets .xls and everything else .xlsx; the template file name uses the same
            // extension.
            if (EduClientTools.ExcelFormat == ALF.OFFICE.DataModel.OfficeVersion.Office2003)
            {
                fileFormat = ".xls";
            }

            Microsoft.Win32.SaveFileDialog saveFile = new Microsoft.Win32.SaveFileDialog() { Filter = "EXCEL |*" + fileFormat, FileName = file_name + " - " + this.infoTextBlock.Text.Replace("/", "-") };
            var result = saveFile.ShowDialog();

            if (!result.Value)
            {
                return;
            }
            // The template workbook must exist under ExcelPath. The copy below overwrites the
            // chosen file, and the table is filled by instance ID.
            string modulePath = EduClientTools.ExcelPath + "高等教育基表" + fileFormat;
            if (!File.Exists(modulePath))
            {
                MessageBox.Show("指定模板不存在:" + modulePath);
                return;
            }
            File.Copy(modulePath, saveFile.FileName, true);
            // The adapter is given the instance ID and table name rather than _dataList.
            MsExcelAdapter.SaveDataToExcelByDynamicTable(saveFile.FileName, table_name, this._instanceID, EduClientTools.OfficeFormat, file_name);
            MsExcelAdapter.DeleteExcelWorksheet(saveFile.FileName, new List<string>() {"高基317"},false);
        }
        private void printButton_click(object sender, EventArgs e)
        {
            // Clears the selection, renders body at the configured page size, and shows the print
            // control in a non-modal window.
            dataGrid.SelectedItem = null;
            EduClient2016.Dialog.PrintControl printControl = new Dialog.PrintControl();
            printControl.print(body, EduClientTools.PageWidth, EduClientTools.PageHeight);
            Window dialogWindow = new Window() { Content = printControl };

            dialogWindow.Show();
        }

        private void autoButton_click(object sender, EventArgs e)
        {
            // Prunes rows without a major name and empty headers, then rebinds.
            arrange();
            refreshShow();
        }
        /// <summary>
        /// Runs check first, then replaces every stored G317 row of the instance with the in-memory
        /// rows whose DID is 4, 6, 8, 10, 12, 14, 16 or 18. Rows with other DIDs are not written.
        /// On success it reloads, which rebuilds the template rows.
        /// </summary>
        private void saveButton_click(object sender, EventArgs e)
        {
            var result = check();
            if (result != "")
            {
                MessageBox.Show(result);
                return;
            }

            var enter = "\r\n";
            // rowID and instanceID are written inside braces. J is not in the column list, and the
            // numeric fields are inserted as they are, without sqlText.
            var sqlStr = "INSERT INTO G317 (rowID,recordYear,instanceID,groupA,groupB,DID,A,B,C,D,E,F,G,H,I,K,L,M,N,O,P) VALUES ('{{{0}}}','{1}','{{{2}}}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}','{15}','{16}','{17}','{18}','{19}','{20}')" + enter;
            // For SQL Server the delete and every insert are concatenated into this one text and
            // sent by the single ExecuteNonQuery below, in one transaction.
            var deleteStr = string.Format("delete from G317 where instanceID='{0}' ", _instanceID) + enter;
            string error = null;
            // Access runs the delete and the inserts as one batch in one transaction.
            var accessSqlList = new List<string> { string.Format("delete from G317 where instanceID={{{0}}} ", _instanceID) };

            foreach (var item in _dataList)
            {
                if (item.DID == 4 || item.DID == 6 || item.DID == 8 || item.DID == 10 || item.DID == 12 || item.DID == 14 ||item.DID==16||item.DID==18)
                {
                    // Each saved row gets a new GUID as its rowID and OperateYear as its
                    // recordYear.
                    var s = string.Format(sqlStr, Guid.NewGuid(), EduClientTools.OperateYear, this._instanceID, sqlText(item.groupA), sqlText(item.groupB), item.DID, sqlText(item.A), sqlText(item.B), sqlText(item.C), sqlText(item.D), item.E, item.F, item.G, item.H, item.I, item.K, item.L, item.M, item.N, item.O, item.P);
                    if (EduClientTools.IsLoadFromAccess)
                        accessSqlList.Add(s);
                    else deleteStr += s;
                }
            }
            if (EduClientTools.IsLoadFromAccess)
            {
                error = AccessTools.ExecBatchSql(accessSqlList);
                // An empty string from ExecBatchSql means success; any other text is shown and
                // stops the save before the reload.
                if (error != "")
                {
                    MessageBox.Show(error);
                    return;
                }
            }
            if (!EduClientTools.IsLoadFromAccess)
            {
                // Opens the connection, starts a transaction on the command, runs the combined
                // text and commits. An exception shows its message and returns before the success
                // message and the reload.
                using (SqlConnection conn = new SqlConnection(EduClientTools.ConnectionString))
                {  // 建立连接   

                    try
                    {
                        conn.Open();

                        SqlCommand cmd = conn.CreateCommand();
                        cmd.Transaction = conn.BeginTransaction();
                        cmd.CommandText = deleteStr;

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
            // The reload shows the stored rows again, with their template rows added back.
            load();
        }

        /// <summary>
        /// 选择专业，需要筛选项
        /// </summary>
        private void selectMajorButton_click(object sender, EventArgs e)
        {
            // Opens the major picker with its degree preset to match the category and locked. Each
            // picked major becomes a row of the category's template, with B and C set to the name,
            // D to the code, and every count at 0.
            EduClient2016.Analysis.dialogWindow dlg = new Analysis.dialogWindow();
            var degreeStr = "";
            if (filterType == "国家任务学术型学位硕士" || filterType == "委托培养学术型学位硕士" || filterType == "自筹经费学术型学位硕士")
            {
                degreeStr = "学术学位研究生";
            }
            if (filterType == "国家任务专业学位硕士" || filterType == "委托培养专业学位硕士" || filterType == "自筹经费专业学位硕士")
            {
                degreeStr = "专业学位研究生";
            }

            var info = new Code.CodeUniversityMajorInfo()
            {
                degreeComboBox = { SelectedItem = degreeStr, IsEnabled = false }
            };
            dlg.body.Content = info;
            dlg.ShowDialog();

            // When the dialog is cancelled, nothing is added.
            if (!dlg.isOk)
            {
                return;
            }
            // The same [0] lookup applies, so this needs a category other than "全部".
            var baseData = DynamicTableStruct.G317VStruct.Where(p => p.rowType == "data" && p.groupB == filterType).ToList()[0];
            foreach (var item in info.selectItems)
            {
                var asItem = new G317_V(){
                    A = baseData.A,
                    B = item.majorName,
                    C = item.majorName,
                    D = item.majorNo,
                    DID = baseData.DID,
                    groupA = baseData.groupA,
                    majorCategory = item.majorCategory,
                    majorType=item.majorType,
                    groupB = baseData.groupB,
                    degree = baseData.degree,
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
                _dataList.Add(asItem);
            }
            refreshShow();
        }

        private void addButton_click(object sender, EventArgs e)
        {
            // Adds a blank row of the current category's template DID. B stays empty, so check
            // blocks saving until a major is filled in, and arrange would remove the row.
            var baseData = DynamicTableStruct.G317VStruct.Where(p => p.rowType == "data" && p.groupB == filterType).ToList()[0];
            var asItem = new G317_V()
            {
                A = baseData.A,
                DID = baseData.DID,
                groupA = baseData.groupA,
                groupB = baseData.groupB,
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
            _dataList.Add(asItem);
            refreshShow();
        }
        /// <summary>
        /// Only data rows (DID 6, 8, 10, 14, 16, 18) can be deleted.
        /// </summary>
        private void delButton_click(object sender, EventArgs e)
        {
            if (_currentItem == null)
            {
                MessageBox.Show("请选择要删除的数据行");
            }
            else if (_currentItem.DID == 6 || _currentItem.DID == 8 || _currentItem.DID == 10||_currentItem.DID==14|| _currentItem.DID==16|| _currentItem.DID==18)
            {
                _dataList.Remove(_currentItem);
                // _currentItem still refers to the removed row, so its DID can be read here. When
                // that DID has no rows left, a blank row is added, and it uses the current
                // category's template.
                if (_dataList.All(p => p.DID != _currentItem.DID))
                {
                    addButton_click(null, null);
                }
                refreshShow();
            }
            else MessageBox.Show("非数据行不能删除");

        }
        #endregion
        #region 表格事件

        /// <summary>
        /// 自定义底色
        /// </summary>
        private void dataGridColumn_loaded(object sender, EventArgs e)
        {
            // Sets each cell's colour and editability from the row's DID and the column name in
            // the text box's Tag.
            TextBox tb = sender as TextBox;
            if (tb == null) return;

            G317_V tag = tb.DataContext as G317_V;
            // Every box starts white, so the cases below only paint the exceptions.
            tb.Background = new SolidColorBrush(Colors.White);
            if (tag == null) return;

            // Structural rows: columns B–E are read-only and grey. DID 4 and 12 keep their other
            // columns white, and the remaining structural rows get their other columns read-only
            // and blue.
            if (tag.DID == 1 || tag.DID == 2 || tag.DID == 3 || tag.DID == 4 || tag.DID == 5 || tag.DID == 7 || tag.DID == 9 || tag.DID == 11 || tag.DID == 12 || tag.DID == 13 || tag.DID == 15 || tag.DID == 17)
            {
                if (tb.Tag.ToString() == "B" || tb.Tag.ToString() == "C" || tb.Tag.ToString() == "D" || tb.Tag.ToString() == "E")
                {
                    tb.IsReadOnly = true;
                    if (_isShowColor)
                    {
                        tb.Background = new SolidColorBrush(new Color() { A = 255, R = 215, G = 215, B = 215 });
                    }
                }
                else if (tag.DID == 4 || tag.DID == 12)
                {
                    if (tb.Tag.ToString() != "B" || tb.Tag.ToString() != "C" || tb.Tag.ToString() != "D" || tb.Tag.ToString() != "E"||tb.Tag.ToString()!="L")
                    {
                        if (_isShowColor)
                        {
                            tb.Background = new SolidColorBrush(Colors.White);
                        }
                    }
                }
                else
                {
                    tb.IsReadOnly = true;
                    if (_isShowColor)
                    {
                        tb.Background = new SolidColorBrush(new Color() { A = 255, R = 141, G = 179, B = 226 });
                    }
                }
            }
            // On data rows B is read-only, because dataGridColumn_textChanged fills it from the
            // major code.
            if (tag.DID == 6 || tag.DID == 8 || tag.DID == 10 || tag.DID == 14|| tag.DID == 16|| tag.DID == 18)
            {
                if (tb.Tag.ToString() == "B")
                {
                    tb.IsReadOnly = true;
                    if (_isShowColor)
                    {
                        tb.Background = new SolidColorBrush(new Color() { A = 255, R = 200, G = 255, B = 180 });
                    }
                }
            }

            // The category and type columns are only filled by the code lookup.
            if (tb.Tag.ToString() == "majorCategory" || tb.Tag.ToString() == "majorType")
            {
                tb.IsReadOnly = true;
                if (_isShowColor)
                {
                    tb.Background = new SolidColorBrush(new Color() { A = 255, R = 215, G = 215, B = 215 });
                }
            }

            // J is read-only on every row, and the save never writes it.
            if (tb.Tag.ToString() == "J")
            {
                tb.IsReadOnly = true;
                if (_isShowColor)
                {
                    tb.Background = new SolidColorBrush(new Color() { A = 255, R = 141, G = 179, B = 226 });
                }
            }
            // Read-only mode applies last and overrides every case above.
            if (_isReadOnly)
            {
                tb.IsReadOnly = true;
            }
        }

        private void dataGridColumn_keyDown(object sender, KeyEventArgs e)
        {
            // The row's D code decides which keys are allowed.
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                var tag = tb.DataContext as G317_V;
                if (tag != null)
                {
                    // When D has six characters ending in "99" or "00", every key passes. For
                    // example, "081299" is allowed and "081201" is not.
                    if (tag.D != null && tag.D.Length == 6)
                    {
                        var xx = tag.D.Substring(4, 2);
                        if (xx == "99" || xx == "00")
                        {
                            return;
                        }
                    }
                }
            }

            // Otherwise every key except Tab is swallowed.
            if (e.Key == Key.Tab)
            {
            }
            else e.Handled = true;
        }


        /// <summary>
        /// 根据代码推断名称
        /// </summary>
        private void dataGridColumn_textChanged(object sender, TextChangedEventArgs e)
        {
            // Looks up the typed text as a major code: degreeType 2 for academic categories, 1 for
            // professional ones, and any type under "全部".
            var textBox = sender as TextBox;
            if (textBox == null) return;

            var asItem = textBox.DataContext as G317_V;
            if (asItem == null) return;
            List<codeUniversityMajor> mlist = null;
            if (filterType == "国家任务学术型学位硕士" || filterType == "委托培养学术型学位硕士" || filterType == "自筹经费学术型学位硕士")
            {
                mlist = _majorList.Where(p => p.majorNo == textBox.Text && p.degree == "研究生" && p.degreeType == 2).ToList();
            }
            if (filterType == "国家任务专业学位硕士" || filterType == "委托培养专业学位硕士" || filterType == "自筹经费专业学位硕士")
            {
                mlist = _majorList.Where(p => p.majorNo == textBox.Text && p.degree == "研究生" && p.degreeType == 1).ToList();
            }
            if (filterType == "全部")
            {
                mlist = _majorList.Where(p => p.majorNo == textBox.Text && p.degree == "研究生").ToList();
            }
            // When no code matches, the row's name and both classification fields are cleared.
            if (mlist.Count == 0)
            {
                asItem.majorType = "";
                asItem.majorCategory = "";
                asItem.B = "";
                asItem.C = "";
                return;
            }

            // On a data row, a match of the wrong degree type leaves the row unchanged. This
            // matters under "全部", where any degree type can match.
            if ((asItem.DID == 6 || asItem.DID == 8 || asItem.DID == 10) && mlist[0].degreeType != 2)
            {
                return;
            }
            if ((asItem.DID == 14 || asItem.DID == 16 || asItem.DID == 18) && mlist[0].degreeType != 1)
            {
                return;
            }
            // When several majors share the code, the first match is used.
            asItem.B = mlist[0].majorName;
            asItem.C = mlist[0].majorName;
            asItem.majorType = mlist[0].majorType;
            asItem.majorCategory = mlist[0].majorCategory;
        }
        private void dataGridColumn_gotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // Records the row being edited for delButton_click.
            TextBox tb = sender as TextBox;
            if (tb != null)
                _currentItem = tb.DataContext as G317_V;
        }

        #endregion

        #region 接口

        public void SetZool(double size)
        {
            // The scale transform is applied first. Then MinHeight and MinWidth are raised only
            // when the scaled size exceeds the baseline. For example, with a baseline height of
            // 600, a size of 1.5 sets MinHeight to 900, and a size of 0.8 leaves MinHeight as it
            // was.
            this.bodyZool.ScaleX = size;
            this.bodyZool.ScaleY = size;
            if (_height == 0 && _width == 0)
            {
                _height = body.ActualHeight;
                _width = body.ActualWidth;
                _heightOld = body.ActualHeight;
                _widthOld = body.ActualWidth;
            }
            if (_heightOld < _height * size)
            {
                this.body.MinHeight = _height * size;
            }
            if (_widthOld < _width * size)
            {
                this.body.MinWidth = _width * size;
            }
        }

        public void SetReadOnly(bool isReadOnly)
        {
            // The logo shows in read-only mode. refreshShow then re-evaluates the save and edit
            // panels, and rebinding runs the cell-loaded handler again.
            this._isReadOnly = isReadOnly;
            this.logoTextBlock.Visibility = isReadOnly ? Visibility.Visible : Visibility.Collapsed;
            refreshShow();


        }
        public void SetLogo(string logo)
        {
            // An empty or null logo hides the text block.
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
            // Rebinding makes the cells repaint with or without their colours.
            this._isShowColor = isShowColor;
            refreshShow();
        }
        public void SetPrintMode()
        {
            // Only the toolbar is hidden, so the body stays visible for printing.
            topToolBar.Visibility = Visibility.Collapsed;
        }
        #endregion
    }
}
