/*
 * Edits one instance of a fixed-layout report table held as a list of G314_V rows, where each
 * row's DID fixes its place and DynamicTableStruct.G314VStruct supplies template rows by DID. load
 * reads the rows from Access or SQL Server, createBaseData inserts missing template rows for the
 * chosen type, and refreshShow filters and sorts the list into dataGrid. Each edit button changes
 * _dataList and then calls refreshShow. Cell Loaded handlers set lock state and shading per DID
 * and column, and saveButton_click validates with check, deletes and reinserts the instance's
 * rows, then reloads. _isReadOnly and _isShowColor are read by all of these and take effect on the
 * next refreshShow.
 */
namespace EduClient2016.DynamicTable
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Microsoft.Win32;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Input;
    using ALF.MSSQL;
    using System.Data.SqlClient;
    using Jaltavia.MsOffice;
    using System.IO;
   
    /// <summary>
    /// 动态表=报表[高等教育基表]=窗体(高等教育进度表)="高基314.xls",ID=2008
    /// </summary>
    public partial class G314Control : UserControl, IDynamicTableControlInterface
    {
        /// <summary>
        /// 专业数据
        /// </summary>
        List<codeUniversityMajor> _majorList = null;
        /// <summary>
        /// 当前项目
        /// </summary>
        G314_V _currentItem = null;
        /// <summary>
        /// 数据集合
        /// </summary>
        List<G314_V> _dataList = new List<G314_V>();
        /// <summary>
        /// 动态表实例ID
        /// </summary>
        Guid _instanceID = Guid.Empty;
        /// <summary>
        /// Starts read-only, so the save and edit panels stay hidden and every cell is locked until
        /// SetReadOnly(false) is called.
        /// </summary>
        bool _isReadOnly = true;
        /// <summary>
        /// Body size captured by the first SetZool call; a zero height and width mean nothing has
        /// been captured yet. The Old copies are set once, to the same values, and are what SetZool
        /// compares scaled sizes against.
        /// </summary>
        double _height = 0;
        double _heightOld = 0;
        double _width = 0;
        double _widthOld = 0;
        /// <summary>
        /// When false, the Loaded handlers skip all shading and the header background is white.
        /// </summary>
        bool _isShowColor = true;
        /// <summary>
        /// Default ctor
        /// </summary>
        public G314Control()
        {
            InitializeComponent();

            // refreshShow treats the first entry as the full view; each other entry is matched
            // against a row's first two groupA characters followed by groupB.
            typeComboBox.ItemsSource = new List<string>() { "全部", "函授高中起点本科", "函授专科起点本科", "业余高中起点本科", "业余专科起点本科", "脱产高中起点本科", "脱产专科起点本科" };
            // The handler is attached only after this assignment, so no createBaseData call runs
            // during construction, and SelectedItem is never null afterwards, which filterType
            // relies on.
            typeComboBox.SelectedItem = "全部";
            typeComboBox.SelectionChanged += (ss, ee) =>
            {
                // Adds the selected type's template rows before redrawing; for the full-view entry
                // no switch case matches, so only DIDs 1 and 2 are ensured.
                createBaseData(typeComboBox.SelectedItem.ToString());
                refreshShow();

            };

            // refreshShow hides this panel again and shows it only for a type filter when editing
            // is allowed.
            editPanel.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// 筛选类型
        /// </summary>
        public string filterType
        {
            get
            {
                // Safe to call ToString here only because the constructor always selects an item.
                return typeComboBox.SelectedItem.ToString();
            }
        }
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="instanceID"></param>
        /// <param name="title"></param>
        public void load(Guid instanceID, string title)
        {
            // The title is shown in the header and later reused to build the export file name.
            _instanceID = instanceID;
            infoTextBlock.Text = title;
            load();
        }
        /// <summary>
        /// 加载
        /// </summary>
        void load()
        {
            //加载数据
            string sql = string.Format("select * from G314_V where instanceID={{{0}}} order by DID ", _instanceID);
            string errInfo = string.Empty;
            // The query text above is in Access form, where the doubled braces print the instance
            // GUID as {guid}; the SQL Server branch rebuilds it with the GUID in quotes. Majors
            // are loaded in both modes because dataGridColumn_textChanged looks codes up in
            // _majorList.
            if (EduClientTools.IsLoadFromAccess)
            {
                _dataList = Tools.DataSetTransferToList<G314_V>(new G314_V(), AccessTools.ExecuteDataSet(sql, ref errInfo, ""));
                _majorList = Tools.DataSetTransferToList<codeUniversityMajor>(new codeUniversityMajor(), AccessTools.ExecuteDataSet("select * from codeUniversityMajor", ref errInfo, ""));
            }
            else
            {
                sql = string.Format("select * from G314_V where instanceID='{0}' order by DID ", _instanceID);
                _majorList = EduClientTools.DataDB.codeUniversityMajor.ToList();
                _dataList = EduClientTools.DataDB.ExecuteQuery<G314_V>(sql).ToList();
            }

            //----构造B,C栏为空的行,修改标注
            createBaseData("");

            //构造[部分]
            foreach (var p in this._dataList)
            {
                // Rows whose majorCategory or majorType holds the total marker get that field
                // blanked and isTeacher and E set to 0 before display; the two fields are tested
                // separately.
                if (p.majorCategory == "合计")
                {
                    p.majorCategory = "";
                    p.isTeacher = 0;
                    p.E = 0;
                }
                if (p.majorType == "合计")
                {
                    p.majorType = "";
                    p.isTeacher = 0;
                    p.E = 0;
                }
            }

            // The empty type passed to createBaseData matches no case, so after a reload only DIDs
            // 1 and 2 are ensured, even if a type filter is still selected in the combo box.
            refreshShow();
        }
        /// <summary>
        /// 按类型创建多个行
        /// </summary>
        void createBaseData(string type)
        {
            // All(p => p.DID != n) is also true on an empty list, so a new instance always gets
            // DID 1 and 2. ToList()[0] takes the first template carrying that DID.
            if (this._dataList.All(p => p.DID != 1))
            {
                this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 1).ToList()[0]);
            }
            if (this._dataList.All(p => p.DID != 2))
            {
                this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 2).ToList()[0]);
            }
            // Types pair up by their two-character prefix: each pair shares one DID pair (3/4,
            // 9/10 or 15/16) and owns its own (5/6, 7/8, 11/12, 13/14, 17/18, 19/20). The owned
            // pair is added only when its higher DID is absent, the shared pair only when its
            // lower DID is absent, so switching between two types of one prefix adds the shared
            // rows once. Example: choosing the second type with DID 3 already present adds only
            // DIDs 7 and 8.
            switch (type)
            {
                case "函授高中起点本科":

                    if (this._dataList.All(p => p.DID != 6))
                    {
                        if (this._dataList.All(p => p.DID != 3))
                        {
                            this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 3).ToList()[0]);
                            this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 4).ToList()[0]);
                        }

                        this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 5).ToList()[0]);
                        this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 6).ToList()[0]);
                    }
                    break;
                case "函授专科起点本科":
                    if (this._dataList.All(p => p.DID != 8))
                    {
                        if (this._dataList.All(p => p.DID != 3))
                        {
                            this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 3).ToList()[0]);
                            this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 4).ToList()[0]);
                        }

                        this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 7).ToList()[0]);
                        this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 8).ToList()[0]);
                    }
                    break;

                case "业余高中起点本科":
                    if (this._dataList.All(p => p.DID != 12))
                    {
                        if (this._dataList.All(p => p.DID != 9))
                        {
                            this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 9).ToList()[0]);
                            this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 10).ToList()[0]);
                        }

                        this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 11).ToList()[0]);
                        this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 12).ToList()[0]);
                    }
                    break;

                case "业余专科起点本科":
                    if (this._dataList.All(p => p.DID != 14))
                    {
                        if (this._dataList.All(p => p.DID != 9))
                        {
                            this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 9).ToList()[0]);
                            this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 10).ToList()[0]);
                        }

                        this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 13).ToList()[0]);
                        this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 14).ToList()[0]);
                    }
                    break;
                case "脱产高中起点本科":
                    if (this._dataList.All(p => p.DID != 18))
                    {
                        if (this._dataList.All(p => p.DID != 15))
                        {
                            this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 15).ToList()[0]);
                            this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 16).ToList()[0]);
                        }

                        this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 17).ToList()[0]);
                        this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 18).ToList()[0]);
                    }
                    break;
                case "脱产专科起点本科":
                    if (this._dataList.All(p => p.DID != 20))
                    {
                        if (this._dataList.All(p => p.DID != 15))
                        {
                            this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 15).ToList()[0]);
                            this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 16).ToList()[0]);
                        }

                        this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 19).ToList()[0]);
                        this._dataList.Add(DynamicTableStruct.G314VStruct.Where(p => p.DID == 20).ToList()[0]);
                    }
                    break;
            }
        }
        /// <summary>
        /// 刷新显示
        /// </summary>
        void refreshShow()
        {
            //G314Head
            G314Head.Background = _isShowColor ? new SolidColorBrush(new Color() { A = 255, R = 0xD7, G = 0xD7, B = 0xD7 }) : new SolidColorBrush(Colors.White);
            // Clearing the current row means delButton_click needs a fresh focus on a cell after
            // every redraw.
            this._currentItem = null;
            if (this._dataList == null)
                return;
            // Setting ItemsSource to null and then to a new list makes the grid regenerate its
            // rows, so the Loaded handlers re-apply lock state and colors after _isReadOnly or
            // _isShowColor change.
            dataGrid.ItemsSource = null;
            editPanel.Visibility = Visibility.Hidden;
            savePanel.Visibility = Visibility.Hidden;
            // Sort key is DID times 10000000 plus D parsed as an integer, or 0 when D isn't
            // numeric, so rows group by DID and order by code inside a DID. Example: DID 6 with D
            // 080901 gives 60000000 + 80901 = 60080901, ahead of every DID 7 row. The key stays
            // within int range for DIDs up to 20 and codes below 10000000.
            switch (filterType)
            {
                case "全部":
                    // Saving is offered only in the full view and adding or deleting only in a
                    // type view, and neither when read-only.
                    if (!_isReadOnly)
                        savePanel.Visibility = Visibility.Visible;
                    dataGrid.ItemsSource = this._dataList.OrderBy(p =>
                                                                  {
                                                                      int temp;
                                                                      int.TryParse(p.D, out temp);
                                                                      return p.DID * 10000000 + temp;
                                                                  }).ToList();
                    break;
                default:
                    if (!_isReadOnly)
                        editPanel.Visibility = Visibility.Visible;
                    // For a type filter a row shows when groupA + groupB equals one of four fixed
                    // labels (two common to every prefix, two for this prefix) or when groupA's
                    // first two characters followed by groupB start with the filter. Example: a
                    // groupA beginning with 函授 and groupB 高中起点本科 give 函授高中起点本科, which matches that
                    // filter. The three blocks differ only in the prefix labels.
                    if (filterType == "函授高中起点本科" || filterType == "函授专科起点本科")
                        dataGrid.ItemsSource = this._dataList.Where(p => p.groupA + p.groupB == "成人本科生合计"
                                                                    || p.groupA + p.groupB == "成人本科生其中：女"
                                                                    || p.groupA + p.groupB == "函授本科合计"
                                                                    || p.groupA + p.groupB == "函授本科其中：女"
                                                                    || (p.groupA.Substring(0, 2) + p.groupB).StartsWith(filterType)).OrderBy(p =>
                                                                                                                                             {
                                                                                                                                                 int temp;
                                                                                                                                                 int.TryParse(p.D, out temp);
                                                                                                                                                 return p.DID * 10000000 + temp;
                                                                                                                                             }).ToList();

                    if (filterType == "业余高中起点本科" || filterType == "业余专科起点本科")
                        dataGrid.ItemsSource = this._dataList.Where(p => p.groupA + p.groupB == "成人本科生合计"
                                                                    || p.groupA + p.groupB == "成人本科生其中：女"
                                                                    || p.groupA + p.groupB == "业余本科合计"
                                                                    || p.groupA + p.groupB == "业余本科其中：女"
                                                                    || (p.groupA.Substring(0, 2) + p.groupB).StartsWith(filterType)).OrderBy(p =>
                                                                                                                                             {
                                                                                                                                                 int temp;
                                                                                                                                                 int.TryParse(p.D, out temp);
                                                                                                                                                 return p.DID * 10000000 + temp;
                                                                                                                                             }).ToList();

                    if (filterType == "脱产高中起点本科" || filterType == "脱产专科起点本科")
                        dataGrid.ItemsSource = this._dataList.Where(p => p.groupA + p.groupB == "成人本科生合计"
                                                                    || p.groupA + p.groupB == "成人本科生其中：女"
                                                                    || p.groupA + p.groupB == "脱产本科合计"
                                                                    || p.groupA + p.groupB == "脱产本科其中：女"
                                                                    || (p.groupA.Substring(0, 2) + p.groupB).StartsWith(filterType)).OrderBy(p =>
                                                                                                                                             {
                                                                                                                                                 int temp;
                                                                                                                                                 int.TryParse(p.D, out temp);
                                                                                                                                                 return p.DID * 10000000 + temp;
                                                                                                                                             }).ToList();
                    break;
            }
        }
        /// <summary>
        /// 清理空行
        /// </summary>
        void arrange()
        {
            //删除空专业行.
            _dataList.RemoveAll(p => string.IsNullOrEmpty(p.B));
            //删除空行
            if (_dataList.All(p => p.DID != 6))
            {
                // Rows with empty or null B are removed first. Then each type's lower DID (5, 7,
                // 11, 13, 17, 19) goes when no row of its higher DID is left, and a shared pair
                // (3/4, 9/10, 15/16) goes only when both types of that prefix have no higher-DID
                // rows. Example: with DID 8 rows present and none of DID 6, DID 5 is removed while
                // 3, 4, 7 and 8 stay.
                _dataList.RemoveAll(p => p.DID == 5);
            }
            if (_dataList.All(p => p.DID != 8))
            {
                _dataList.RemoveAll(p => p.DID == 7);
            }
            if (_dataList.All(p => p.DID != 6) && _dataList.All(p => p.DID != 8))
            {
                _dataList.RemoveAll(p => p.DID == 3);
                _dataList.RemoveAll(p => p.DID == 4);
            }

            if (_dataList.All(p => p.DID != 12))
            {
                _dataList.RemoveAll(p => p.DID == 11);
            }
            if (_dataList.All(p => p.DID != 14))
            {
                _dataList.RemoveAll(p => p.DID == 13);
            }
            if (_dataList.All(p => p.DID != 12) && _dataList.All(p => p.DID != 14))
            {
                _dataList.RemoveAll(p => p.DID == 9);
                _dataList.RemoveAll(p => p.DID == 10);
            }

            if (_dataList.All(p => p.DID != 18))
            {
                _dataList.RemoveAll(p => p.DID == 17);
            }
            if (_dataList.All(p => p.DID != 20))
            {
                _dataList.RemoveAll(p => p.DID == 19);
            }
            if (_dataList.All(p => p.DID != 18) && _dataList.All(p => p.DID != 20))
            {
                _dataList.RemoveAll(p => p.DID == 15);
                _dataList.RemoveAll(p => p.DID == 16);
            }
        }
        /// <summary>
        /// 检查
        /// </summary>
        /// <returns></returns>
        string check()
        {
            //第一轮检查
            if (this._dataList.Where(p => string.IsNullOrEmpty(p.B)).Count() != 0)
                return "请检查专业填写是否正确";

            //第二轮检查(年制)
            if (this._dataList.Where(item => (item.DID == 6 || item.DID == 8 || item.DID == 12 || item.DID == 14 || item.DID == 18 || item.DID == 20))
                .Any(item => item.E.Value == 0 || item.E.ToString().Length > 1))
                return "请检查年制填写是否正确";

            // Reaching here means every row has a non-empty B and every row of DID 6, 8, 12, 14,
            // 18 or 20 has E from 1 to 9: E must be nonzero and print as one character, so 10 or
            // -1 fail. saveButton_click treats this empty string as success.
            return "";
        }

        /// <summary>
        /// 复选框的自动选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void isTeacher_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on each Loaded event, which recurs whenever the grid regenerates rows.
            FrameworkElement fe = sender as FrameworkElement;
            if (fe == null) return;
            // Every element is disabled in read-only mode, including those of rows that return
            // early below.
            fe.IsEnabled = !_isReadOnly;
            G314_V item = fe.DataContext as G314_V;
            if (item == null) return;
            // The list holds every DID from 1 to 20 except 6, 8, 12, 14, 18 and 20; rows of those
            // six, or of any DID outside 1 to 20, keep the control as it is. For listed DIDs a
            // Grid sender is shaded when colors are on and any other element is hidden.
            if (item.DID != 1 && item.DID != 2 && item.DID != 3 && item.DID != 4 && item.DID != 5 && item.DID != 7 && item.DID != 9 && item.DID != 10 && item.DID != 11 && item.DID != 13 && item.DID != 15 && item.DID != 16 && item.DID != 17 && item.DID != 19)
                return;
            var g = sender as Grid;
            if (g != null)
            {
                if (_isShowColor)
                {
                    g.Background = new SolidColorBrush(new Color { A = 255, R = 0xD7, G = 0xD7, B = 0xD7 });
                }
            }
            else
            {
                fe.Visibility = Visibility.Hidden;
            }

        }

        void loadDataFromExcelButton_click(object sender, EventArgs e)
        {
            // Despite the handler name, the dialog accepts only .csv files.
            var excelExt = ".csv";
            OpenFileDialog openExcel = new OpenFileDialog()
            {
                Filter = "EXCEL |*" + excelExt,
            };
            bool? dr = openExcel.ShowDialog();
            if (dr.Value == false) return;
            FileInfo info = new FileInfo(openExcel.FileName);
            // The file name without its directory becomes the table name in the query that
            // OpenCsvFile receives along with the full path.
            string selectSql = string.Format("select * from {0}", info.Name);
            try
            {
                var dataList = EduClientTools.OpenCsvFile(openExcel.FileName, selectSql);
                // Imported rows take A, DID and the groups from the first data template whose
                // two-character groupA prefix plus groupB equals the current filter, so every row
                // lands in the selected type. When no template matches, as under the full-view
                // filter, the [0] index throws and the catch shows the message.
                var vv = DynamicTableStruct.G314VStruct.Where(p => p.rowType == "data" && p.groupA.Substring(0, 2) + p.groupB == filterType).ToList()[0];
                List<G314_V> addList = new List<G314_V>();
                // rowIndex is bumped before an error is recorded, so the first CSV data row is
                // reported as row 2, the second as row 3.
                var rowIndex = 1;
                var errList = new List<string>();
                foreach (DataRowView row in dataList)
                {
                    var importItem = new
                    {
                        row = new G314_V()
                        {
                            A = vv.A,
                            DID = vv.DID,
                            groupA = vv.groupA,
                            groupB = vv.groupB,
                            B = row["B"].ToString(),
                            C = row["C"].ToString(),
                            D = row["D"].ToString().Replace("N", "").Replace("n", ""),
                            isTeacher = 0,
                            E = int.Parse(row["E"].ToString()),
                            F = int.Parse(row["F"].ToString()),
                            G = int.Parse(row["G"].ToString()),
                            H = int.Parse(row["H"].ToString()),
                            I = 0,
                            J = int.Parse(row["J"].ToString()),
                            K = int.Parse(row["K"].ToString()),
                            L = int.Parse(row["L"].ToString()),
                            M = int.Parse(row["M"].ToString()),
                            N = int.Parse(row["N"].ToString()),
                            O = int.Parse(row["O"].ToString()),
                            P = int.Parse(row["P"].ToString()),
                        }
                    };
                    // Only the exact text 是 sets the flag to 1; any other value keeps 0.
                    if (row["isTeacher"].ToString() == "是")
                    {
                        importItem.row.isTeacher = 1;
                    }
                    rowIndex = rowIndex + 1;
                    List<codeUniversityMajor> majorList;
                    //检查专业
                    if (EduClientTools.IsLoadFromAccess)
                    {
                        // A row is valid only when a major exists for the operating year with
                        // degree 本科 and with both the name in B and the code in D matching. Access
                        // mode searches the cached _majorList, while SQL Server mode queries the
                        // database once per row.
                        majorList = _majorList.Where(p => p.recordYear == EduClientTools.OperateYear && p.degree == "本科" && p.majorName == importItem.row.B
                        && p.majorNo == importItem.row.D).ToList();
                    }
                    else
                    {
                        majorList = EduClientTools.DataDB.codeUniversityMajor.Where(p => p.recordYear == EduClientTools.OperateYear && p.degree == "本科" && p.majorName == importItem.row.B
                        && p.majorNo == importItem.row.D).ToList();
                    }
                    // A failing row is still added to addList, but any recorded error stops the
                    // import below, so rows are added all or nothing.
                    if (majorList == null || majorList.Count == 0)
                    {
                        var err = string.Format("第[{0}]行,专业名称(B列):[{1}],专业代码(D列):[{2}]有错误", rowIndex, importItem.row.B, importItem.row.D);
                        errList.Add(err);
                    }
                    addList.Add(importItem.row);
                }
                if (errList.Count != 0)
                {
                    // Errors are listed one per line in a modal window, and _dataList is left
                    // unchanged.
                    var win = new Window();
                    var textBox = new TextBox()
                    {
                        AcceptsReturn = true,
                    };
                    win.Content = textBox;
                    foreach (var p in errList)
                    {
                        textBox.Text += p + "\r\n";
                    }
                    win.ShowDialog();
                    return;
                }
                // Imported rows are appended; existing rows are kept and are not matched against
                // the imported ones.
                foreach (var row in addList)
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
        void infoButton_click(object sender, EventArgs e)
        {
        }
        void refreshButton_click(object sender, EventArgs e)
        {
            // load replaces _dataList from the database, so edits not yet saved are discarded.
            this.load();
        }
        void saveExcelButton_click(object sender, EventArgs e)
        {
            string excelReportName = "高基314";
            string sheetName = "G314";
            // Office 2003 format selects .xls, any other format .xlsx; the same extension picks
            // which template file is copied.
            var excelExt = ".xlsx";
            if (EduClientTools.ExcelFormat == ALF.OFFICE.DataModel.OfficeVersion.Office2003)
                excelExt = ".xls";
            // Slashes in the title are replaced because they cannot appear in a file name.
            SaveFileDialog saveTerm2 = new SaveFileDialog()
            {
                Filter = "EXCEL |*" + excelExt,
                FileName = excelReportName + " - " + infoTextBlock.Text.Replace("/", "-")
            };
            bool? dr = saveTerm2.ShowDialog();
            if (dr.Value == false) return;
            //模板路径
            string sourcePath = EduClientTools.ExcelPath + "高等教育基表" + excelExt;
            if (!File.Exists(sourcePath))
            {
                MessageBox.Show("指定模板不存在:" + sourcePath);
                return;
            }
            // The template overwrites the chosen file and is then filled; the fill call gets
            // _instanceID rather than the rows in _dataList, and afterwards the sheet named 高基314
            // is removed from the copy.
            File.Copy(sourcePath, saveTerm2.FileName, true);
            //保存
            MsExcelAdapter.SaveDataToExcelByDynamicTable(saveTerm2.FileName, sheetName, _instanceID, EduClientTools.OfficeFormat, excelReportName);
            //删除基表
            MsExcelAdapter.DeleteExcelWorksheet(saveTerm2.FileName, new List<string>() { "高基314" });
        }
        void printButton_click(object sender, EventArgs e)
        {
            // Clearing the selection keeps a highlighted row out of the printed body.
            this.dataGrid.SelectedItem = null;
            var print = new EduClient2016.Dialog.PrintControl();
            // The body is rendered at the configured page size, and the preview window opens
            // without blocking.
            print.print(this.body, EduClientTools.PageWidth, EduClientTools.PageHeight);
            var win = new Window() { Content = print };
            win.Show();
        }
        void autoButton_click(object sender, EventArgs e)
        {
            // Removes rows without B and unused template rows, then redraws.
            arrange();
            refreshShow();
        }
        /// <summary>
        /// SQL字符串转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        static object sqlText(object value)
        {
            // Non-string values pass through unchanged; in strings each single quote is doubled so
            // the value fits inside the quoted literals of the INSERT, e.g. a'b becomes a''b.
            var text = value as string;
            return text == null ? value : text.Replace("'", "''");
        }
        void saveButton_click(object sender, EventArgs e)
        {
            // Validation runs before anything is deleted, so invalid data leaves the stored rows
            // intact.
            var msg = check();
            if (msg != "")
            {
                MessageBox.Show(msg);
                return;
            }
            var bre = "\r\n";
            string isqlF = "INSERT INTO G314 (rowID,recordYear,instanceID,groupA,groupB,isTeacher,DID,A,B,C,D,E,F,G,H,J,K,L,M,N,O,P) VALUES ('{{{0}}}','{1}','{{{2}}}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}','{15}','{16}','{17}','{18}','{19}','{20}','{21}')" + bre;
            // For SQL Server the delete goes first and every insert is appended after it, so one
            // command text replaces all rows of this instance in a single ExecuteNonQuery, in one
            // transaction. Access runs the delete and the per-row inserts as one batch in one
            // transaction.
            string ssql = string.Format("delete from G314 where instanceID='{0}'", _instanceID) + bre;
            // The Access delete uses the braced GUID form and the SQL Server one the quoted form,
            // matching the two forms used in load.
            var accessSqlList = new List<string> { string.Format("delete from G314 where instanceID={{{0}}} ", _instanceID) };
            foreach (G314_V item in this._dataList)
            {
                // Only rows of the even DIDs 4 to 20 are written; DIDs 1 and 2 return through
                // load, and the other odd DIDs when a type is selected. Each row gets a new rowID,
                // so rows are inserted as new records.
                if (item.DID == 4 || item.DID == 6 || item.DID == 8 || item.DID == 10 || item.DID == 12 || item.DID == 14 || item.DID == 16 || item.DID == 18 || item.DID == 20)
                {
                    string sql = string.Format(isqlF, Guid.NewGuid(), EduClientTools.OperateYear, _instanceID, sqlText(item.groupA), sqlText(item.groupB), item.isTeacher,
                                                                                     item.DID, sqlText(item.A), sqlText(item.B), sqlText(item.C), sqlText(item.D), item.E, item.F, item.G, item.H,
                                                                                     item.J, item.K, item.L, item.M, item.N, item.O, item.P);

                    if (EduClientTools.IsLoadFromAccess)
                        accessSqlList.Add(sql);
                    else
                        ssql = ssql + sql;
                }
            }

            // ExecBatchSql returns an empty string on success; any other text is shown, and the
            // success box and reload are skipped.
            if (EduClientTools.IsLoadFromAccess)
            {
                string errInfo = AccessTools.ExecBatchSql(accessSqlList);
                if (errInfo != "")
                {
                    MessageBox.Show(errInfo);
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
                        cmd.Transaction = conn.BeginTransaction();
                        cmd.CommandText = ssql;
                        Console.WriteLine(cmd.CommandText);
                        // If ExecuteNonQuery throws, Commit is never reached; the message is shown
                        // and the method returns before the success box.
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
            // Reloading rebuilds _dataList from the stored rows, which also resets the template
            // rows and the blanked total fields.
            this.load();
        }
        void selectMajorButton_click(object sender, EventArgs e)
        {
            var win = new Analysis.dialogWindow();
            var majorInfo = new EduClient2016.Code.CodeUniversityMajorInfo();
            // The picker is locked to degree 本科, the same degree that CSV import validates
            // against.
            majorInfo.degreeComboBox.SelectedItem = "本科";
            majorInfo.degreeComboBox.IsEnabled = false;
            win.body.Content = majorInfo;
            win.ShowDialog();
            if (!win.isOk) return;
            // Same template choice as CSV import. Each selected major becomes a row with its name
            // in B and C, its code in D, category and type copied from the major, degree and
            // isTeacher from the template, and every count 0.
            var temp = DynamicTableStruct.G314VStruct.Where(p => p.rowType == "data" && p.groupA.Substring(0, 2) + p.groupB == filterType).ToList()[0];

            foreach (var item in majorInfo.selectItems)
            {
                G314_V g314 = new G314_V()
                {
                    A = temp.A,
                    B = item.majorName,
                    C = item.majorName,
                    D = item.majorNo,
                    DID = temp.DID,
                    groupA = temp.groupA,
                    majorCategory = item.majorCategory,
                    majorType = item.majorType,
                    groupB = temp.groupB,
                    degree = temp.degree,
                    isTeacher = temp.isTeacher,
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
                _dataList.Add(g314);
            }
            refreshShow();
        }
        void addButton_click(object sender, EventArgs e)
        {
            // Adds one blank row carrying the data template's DID for the current type; B stays
            // null, so arrange removes it and check rejects it unless a code lookup fills B.
            var temp = DynamicTableStruct.G314VStruct.Where(p => p.rowType == "data" && p.groupA.Substring(0, 2) + p.groupB == filterType).ToList()[0];
            var g314 = new G314_V()
            {
                A = temp.A,
                DID = temp.DID,
                groupA = temp.groupA,
                groupB = temp.groupB,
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
            _dataList.Add(g314);
            refreshShow();
        }

        void delButton_click(object sender, EventArgs e)
        {
            // Only rows of DIDs 6, 8, 12, 14, 18 and 20 can be removed; any other row gets a
            // message.
            if (_currentItem == null)
                MessageBox.Show("请选择要删除的数据行");
            else if (_currentItem.DID == 6 || _currentItem.DID == 8 || _currentItem.DID == 12 || _currentItem.DID == 14 || _currentItem.DID == 18 || _currentItem.DID == 20)
            {
                this._dataList.Remove(_currentItem);
                // When the last row of that DID is gone, addButton_click adds a blank row of the
                // current type so the type keeps one editable row; _currentItem still refers to
                // the removed row here, and refreshShow then clears it.
                if (this._dataList.All(p => p.DID != _currentItem.DID))
                {
                    addButton_click(null, null);
                }
                this.refreshShow();
            }
            else
                MessageBox.Show("非数据行不能删除");
        }

        void dataGridColumn_loaded(object sender, EventArgs e)
        {
            // Each cell TextBox's Tag names its column; the rules below run in order, and later
            // rules can override earlier ones.
            TextBox textBox = sender as TextBox;
            if (textBox == null) return;
            G314_V item = textBox.DataContext as G314_V;
            // White is the default, so a regenerated box does not keep another row's shading.
            textBox.Background = new SolidColorBrush(Colors.White);
            if (item == null) return;
            // For the listed DIDs (all from 1 to 20 except 6, 8, 12, 14, 18 and 20) columns B, C,
            // D, E and isTeacher are locked and shaded. For DIDs 4, 10 and 16 the other columns
            // stay white and editable, and for the rest they are locked with a second shade.
            // Example: column F is editable on DID 10 but locked on DID 9.
            if (item.DID == 1 || item.DID == 2 || item.DID == 3 || item.DID == 4 || item.DID == 5 || item.DID == 7 || item.DID == 9 || item.DID == 10 || item.DID == 11 || item.DID == 13 || item.DID == 15 || item.DID == 16 || item.DID == 17 || item.DID == 19)
            {
                if (textBox.Tag.ToString() == "B" || textBox.Tag.ToString() == "C" || textBox.Tag.ToString() == "D" || textBox.Tag.ToString() == "E" || textBox.Tag.ToString() == "isTeacher")
                {
                    textBox.IsReadOnly = true;
                    if (_isShowColor)
                    {
                        textBox.Background = new SolidColorBrush(new Color { A = 255, R = 0xD7, G = 0xD7, B = 0xD7 });
                    }
                }
                else if (item.DID == 4 || item.DID == 10 || item.DID == 16)
                {
                    textBox.Background = new SolidColorBrush(Colors.White);
                }
                else
                {
                    textBox.IsReadOnly = true;
                    if (_isShowColor)
                    {
                        textBox.Background = new SolidColorBrush(new Color { A = 255, R = 0x8D, G = 0xB3, B = 0xE2 });
                    }
                }
            }
            // On the six deletable DIDs only B is locked; dataGridColumn_textChanged writes B from
            // a major lookup.
            if (item.DID == 6 || item.DID == 8 || item.DID == 12 || item.DID == 14 || item.DID == 18 || item.DID == 20)
            {
                if (textBox.Tag.ToString() == "B")
                {
                    textBox.IsReadOnly = true;
                    if (_isShowColor)
                    {
                        textBox.Background = new SolidColorBrush(new Color { A = 255, R = 200, G = 255, B = 180 });
                    }
                }
            }
            // Category and type columns are locked on every row.
            if (textBox.Tag.ToString() == "majorCategory" || textBox.Tag.ToString() == "majorType")
            {
                textBox.IsReadOnly = true;
                if (_isShowColor)
                {
                    textBox.Background = new SolidColorBrush(new Color { A = 255, R = 0xD7, G = 0xD7, B = 0xD7 });
                }
            }
            if (textBox.Tag.ToString() == "I")
            {
                textBox.IsReadOnly = true;
                if (_isShowColor)
                {
                    textBox.Background = new SolidColorBrush(new Color { A = 255, R = 0x8D, G = 0xB3, B = 0xE2 });
                }
            }
            // Read-only mode locks every box last, overriding all the earlier rules.
            if (this._isReadOnly)
            {
                textBox.IsReadOnly = true;
            }
        }
        /// <summary>
        /// Setting Handled stops every key except Tab from reaching the box, unless the row's D has
        /// six characters ending in 99, e.g. 080999, in which case all keys pass.
        /// </summary>
        void dataGridColumn_keyDown(object sender, KeyEventArgs e)
        {
            TextBox t = sender as TextBox;
            if (t != null)
            {
                G314_V row = t.DataContext as G314_V;
                if (row != null && row.D != null && row.D.Length == 6)
                {
                    var codeNo = row.D.Substring(4, 2);
                    if (codeNo == "99")
                    {
                        return;
                    }
                }
            }
            if (e.Key == Key.Tab) return;
            e.Handled = true;
        }
        void dataGridColumn_textChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null) return;
            G314_V item = textBox.DataContext as G314_V;
            if (item == null) return;
            // The box text is treated as a major code and matched in _majorList with degree 本科 and
            // no year filter, unlike import. On a match, B and C get the first match's name and
            // its type and category are copied; otherwise all four fields are cleared.
            var majorItem = _majorList.Where(p => p.majorNo == textBox.Text && p.degree == "本科").ToList();
            if (majorItem.Count == 0)
            {
                item.majorType = "";
                item.majorCategory = "";
                item.B = "";
                item.C = "";
            }
            else
            {
                item.B = majorItem[0].majorName;
                item.C = majorItem[0].majorName;
                item.majorType = majorItem[0].majorType;
                item.majorCategory = majorItem[0].majorCategory;
            }
        }
        void dataGridColumn_gotFocus(object sender, RoutedEventArgs e)
        {
            // Records the focused cell's row so delButton_click knows which row to remove.
            TextBox textBox = sender as TextBox;
            if (textBox != null)
                _currentItem = textBox.DataContext as G314_V;
        }

  
        /// <summary>
        /// 缩放
        /// </summary>
        /// <param name="size"></param>
        public void SetZool(double size)
        {
            // Scales the body by the same factor on both axes.
            bodyZool.ScaleX = size;
            bodyZool.ScaleY = size;
            // The first call records the unscaled size; later calls raise MinHeight or MinWidth to
            // the scaled size only when it exceeds the recorded one. Example: a body 800 high
            // zoomed to 1.5 gets MinHeight 1200, while 0.5 sets nothing.
            if (_height == 0 && _width == 0)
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
        /// <summary>
        /// 设置只读
        /// </summary>
        /// <param name="isReadOnly"></param>
        public void SetReadOnly(bool isReadOnly)
        {
            // The logo shows whenever the table is read-only; refreshShow recomputes panel
            // visibility and rebuilds cells with the new lock state.
            _isReadOnly = isReadOnly;
            logoTextBlock.Visibility = isReadOnly ? Visibility.Visible : Visibility.Collapsed;
            refreshShow();
        }
        /// <summary>
        /// 设置Logo
        /// </summary>
        /// <param name="logo"></param>
        public void SetLogo(string logo)
        {
            // An empty or null logo hides the text block but keeps its layout space, since Hidden
            // is used rather than Collapsed.
            if (!string.IsNullOrEmpty(logo))
            {
                logoTextBlock.Text = logo;
                logoTextBlock.Visibility = Visibility.Visible;
            }
            else
            {
                logoTextBlock.Visibility = Visibility.Hidden;
            }
        }
        /// <summary>
        /// 设置标签
        /// </summary>
        /// <param name="isShow"></param>
        public void SetTag(bool isShow)
        {

        }
        public void SetColor(bool isShowColor)
        {
            // The new setting reaches the cells through the row rebuild in refreshShow.
            _isShowColor = isShowColor;
            refreshShow();
        }
        /// <summary>
        /// 打印预览
        /// </summary>
        public void SetPrintMode()
        {
            // Only the toolbar is collapsed; lock state and data are unchanged.
            topToolBar.Visibility = Visibility.Collapsed;
        }
    }
}
