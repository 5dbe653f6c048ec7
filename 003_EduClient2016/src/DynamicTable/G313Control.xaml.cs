/*
 * Shows and edits one instance of the G313 table as a WPF user control, keeping every row in
 * _dataList as G313_V objects. load reads the rows for _instanceID from Access or SQL Server,
 * createBaseData adds any missing non-data rows from DynamicTableStruct.G313VStruct, and
 * refreshShow binds a sorted or filtered copy to dataGrid according to the mode chosen in
 * typeComboBox. CSV imports, picked majors, added or deleted rows and typed codes all change
 * _dataList first and are then redrawn through refreshShow. saveButton_click validates with check,
 * replaces all stored G313 rows of the instance in one batch and reloads. The public Set methods
 * adjust zoom, read-only mode, logo, colours and print mode.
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
using Microsoft.Win32;
using System.IO;
using Jaltavia.MsOffice;
using System.Data.SqlClient;
using System.Collections.ObjectModel;
using System.Data.Linq;
using System.Linq.Expressions;

namespace EduClient2016.DynamicTable
{
    /// <summary>
    /// G313Control.xaml 的交互逻辑
    /// </summary>
    public partial class G313Control : UserControl, IDynamicTableControlInterface
    {
        /// <summary>
        /// Starts true, so cells and panels stay locked until SetReadOnly(false); refreshShow and
        /// every Loaded handler read it.
        /// </summary>
        private Boolean _isReadOnly = true;
        /// <summary>
        /// When true, locked or non-data cells get coloured backgrounds; when false they are left
        /// white.
        /// </summary>
        private Boolean _isShowColor = true;
        /// <summary>
        /// Major code list, replaced on each load; used to validate CSV records on the Access path
        /// and to fill name, type and category when a code is typed.
        /// </summary>
        private List<codeUniversityMajor> _majorList;

        /// <summary>
        /// Row whose text box last got focus; delButton_click removes it, and refreshShow sets it
        /// back to null because the grid rows are rebuilt.
        /// </summary>
        private G313_V _currentItem;
        /// <summary>
        /// Every row of the instance, non-data and data rows together; the grid only gets sorted or
        /// filtered copies, so edits to the row set must be made here and followed by refreshShow.
        /// </summary>
        private List<G313_V> _dataList;
        private Guid _instanceID;
        /// <summary>
        /// Rendered size of body, captured by the first SetZool call and used as the base for
        /// scaling.
        /// </summary>
        private double _height;
        /// <summary>
        /// Set to the same values as _height and _width on that first call and not changed
        /// afterwards; compared with the scaled size.
        /// </summary>
        private double _heightOld;
        private double _width;
        private double _widthOld;

        public G313Control()
        {
            InitializeComponent();
            // These six mode texts are matched literally by createBaseData, refreshShow and the
            // template lookups, so any change to a text must be made in all of them.
            typeComboBox.ItemsSource = new List<String>() { "全部",
                                                               "函授高中起点专科",
                                                               "函授专科第二学历",
                                                               "业余高中起点专科",
                                                               "业余专科第二学历",
                                                               "脱产高中起点专科",
                                                               "脱产专科第二学历"
            };
            // The selection is set before the handler is attached, so this first selection never
            // reaches createBaseData while _dataList is still null.
            typeComboBox.SelectedItem = "全部";
            // Choosing a mode first adds its non-data rows and an empty data row when they are
            // missing, then redraws.
            typeComboBox.SelectionChanged += new SelectionChangedEventHandler
                        (delegate(Object ss, SelectionChangedEventArgs ee)
                        {
                            createBaseData(typeComboBox.SelectedItem.ToString());
                            refreshShow();
                        });
            // Starts hidden; refreshShow decides later whether the edit panel appears.
            editPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Current filter text, read on every refresh and by each template lookup that picks the
        /// row to copy for new rows.
        /// </summary>
        public String filterType
        {
            get { return typeComboBox.SelectedItem.ToString(); }
        }

        /// <summary>
        /// Stores the instance and caption, then reloads; it has to run before any filter change or
        /// button, because createBaseData works on _dataList, which stays null until load.
        /// </summary>
        public void load(Guid instanceID,
                         String title)
        {
            _instanceID = instanceID;
            infoTextBlock.Text = title;
            load();
        }

        /// <summary>
        /// Replaces _dataList and _majorList from the database, so any unsaved edits are dropped;
        /// also used by the refresh button and after a save.
        /// </summary>
        private void load()
        {
            // Access form of the query: the tripled braces in the format string put the GUID
            // itself inside braces.
            String sql = String.Format("select * from G313_V where instanceID={{{0}}} order by DID ", _instanceID);
            String message = null;
            if (EduClientTools.IsLoadFromAccess)
            {
                _dataList = ALF.MSSQL.Tools.DataSetTransferToList(new G313_V(), ALF.MSSQL.AccessTools.ExecuteDataSet(sql, ref message, ""));
                _majorList = ALF.MSSQL.Tools.DataSetTransferToList(new codeUniversityMajor(), ALF.MSSQL.AccessTools.ExecuteDataSet("select * from codeUniversityMajor", ref message, ""));
            }
            else
            {

                // SQL Server form compares instanceID with a quoted string instead.
                sql = String.Format("select * from G313_V where instanceID='{0}' order by DID ", _instanceID);
                _majorList = EduClientTools.DataDB.codeUniversityMajor.ToList();
                _dataList = EduClientTools.DataDB.ExecuteQuery<G313_V>(sql).ToList();
            }
            // An empty type matches no case, so only the two top rows (DID 1 and 2) are
            // guaranteed; mode rows are added when a mode is picked.
            createBaseData("");

            // Rows whose majorCategory or majorType reads 合计 (total) get that label cleared and E
            // and isTeacher set to 0, so such total rows show no year count or teacher flag.
            foreach (G313_V item in _dataList)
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

            refreshShow();
        }

        /// <summary>
        /// Makes sure the row skeleton for a mode exists: DID 1 and 2 always, then the shared pair
        /// for the mode's delivery group and the pair for the mode itself. The outer check uses the
        /// mode's last DID, so repeated calls add nothing twice. Example: for 函授专科第二学历 with neither
        /// DID 8 nor DID 3 present it appends 3, 4, 7 and 8; with DID 3 present only 7 and 8. Each
        /// lookup ends in ToList()[0], which throws if G313VStruct holds no row with that DID.
        /// </summary>
        private void createBaseData(String type)
        {
            if (_dataList.All(p => p.DID != 1))
            {
                _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 1).ToList()[0]);
            }
            if (_dataList.All(p => p.DID != 2))
            {
                _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 2).ToList()[0]);
            }
            switch (type)
            {
                case "函授高中起点专科":
                    {
                        // Each delivery group (3/4, 9/10, 15/16) is shared by its two modes, so
                        // the inner check looks at the group's first DID while the outer check
                        // looks at the mode's own last DID.
                        if (_dataList.All(p => p.DID != 6))
                        {
                            if (_dataList.All(p => p.DID != 3))
                            {
                                _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 3).ToList()[0]);
                                _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 4).ToList()[0]);
                            }
                            _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 5).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 6).ToList()[0]);
                        }
                        break;
                    }
                case "函授专科第二学历":
                    {
                        if (_dataList.All(p => p.DID != 8))
                        {
                            if (_dataList.All(p => p.DID != 3))
                            {
                                _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 3).ToList()[0]);
                                _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 4).ToList()[0]);
                            }
                            _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 7).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 8).ToList()[0]);
                        }
                        break;
                    }
                case "业余高中起点专科":
                    {
                        if (_dataList.All(p => p.DID != 12))
                        {
                            if (_dataList.All(p => p.DID != 9))
                            {
                                _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 9).ToList()[0]);
                                _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 10).ToList()[0]);
                            }
                            _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 11).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 12).ToList()[0]);
                        }
                        break;
                    }
                case "业余专科第二学历":
                    {
                        if (_dataList.All(p => p.DID != 14))
                        {
                            if (_dataList.All(p => p.DID != 9))
                            {
                                _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 9).ToList()[0]);
                                _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 10).ToList()[0]);
                            }
                            _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 13).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 14).ToList()[0]);
                        }
                        break;
                    }
                case "脱产高中起点专科":
                    {
                        if (_dataList.All(p => p.DID != 18))
                        {
                            if (_dataList.All(p => p.DID != 15))
                            {
                                _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 15).ToList()[0]);
                                _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 16).ToList()[0]);
                            }
                            _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 17).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 18).ToList()[0]);
                        }
                        break;
                    }
                case "脱产专科第二学历":
                    {
                        if (_dataList.All(p => p.DID != 20))
                        {
                            if (_dataList.All(p => p.DID != 15))
                            {
                                _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 15).ToList()[0]);
                                _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 16).ToList()[0]);
                            }
                            _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 19).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G313VStruct.Where(p => p.DID == 20).ToList()[0]);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Rebuilds what the grid shows: the header colour follows _isShowColor, the focus pointer
        /// is cleared, both panels are hidden, and the filter then decides which panel returns and
        /// which rows are bound. Setting ItemsSource to null and then to a new list makes the grid
        /// create its rows again, so the Loaded handlers reapply read-only state and colours.
        /// </summary>
        private void refreshShow()
        {
            G313Head.Background = _isShowColor ? new SolidColorBrush(new Color
            {
                A = 255,
                R = 215,
                G = 215,
                B = 215
            }) :
                                               new SolidColorBrush(Colors.White);
            _currentItem = null;
            // Returns early if load has not run yet, for example when SetColor or SetReadOnly
            // comes first; only the header colour is applied then.
            if (_dataList == null)
            {
                return;
            }
            dataGrid.ItemsSource = null;
            savePanel.Visibility = Visibility.Collapsed;
            editPanel.Visibility = Visibility.Collapsed;
            switch (filterType)
            {
                // In the all view only the save panel can appear, so saving happens from this view
                // while adding and deleting happen in a mode view.
                case "全部":
                    {
                        if (_isReadOnly == false)
                        {
                            savePanel.Visibility = Visibility.Visible;
                        }

                        // The sort key groups rows by DID and then by the number in D: DID 6 with
                        // D "560101" gives 6*10000000+560101 = 60560101; an empty or non-numeric D
                        // parses to 0 and sorts first within its DID.
                        dataGrid.ItemsSource = _dataList.OrderBy(p =>
                        {
                            int intd;
                            int.TryParse(p.D, out intd);
                            return p.DID * 10000000 + intd;
                        }).ToList();
                        break;
                    }
                default:
                    {
                        // A single-mode view shows the edit panel instead of the save panel.
                        if (_isReadOnly == false)
                        {
                            editPanel.Visibility = Visibility.Visible;
                        }

                        // Keeps the adult college totals, this group's totals, and each row whose
                        // first two characters of groupA joined with groupB start with the mode
                        // text; every row's groupA needs at least two characters, otherwise
                        // Substring throws.
                        if (filterType == "函授高中起点专科" || filterType == "函授专科第二学历")
                        {
                            dataGrid.ItemsSource = _dataList.Where(p =>
                                (p.groupA + p.groupB == "成人专科生合计"
                                || p.groupA + p.groupB == "成人专科生其中：女"
                                || p.groupA + p.groupB == "函授专科合计"
                                || p.groupA + p.groupB == "函授专科其中：女"
                                || (p.groupA.Substring(0, 2) + p.groupB).StartsWith(filterType))).OrderBy(p =>
                                    {
                                        int intd;
                                        int.TryParse(p.D, out intd);
                                        return p.DID * 10000000 + intd;
                                    }).ToList();
                        }
                        // Same filter for the 业余 group, with its own total rows.
                        if (filterType == "业余高中起点专科" || filterType == "业余专科第二学历")
                        {
                            dataGrid.ItemsSource = _dataList.Where(p =>
                                (p.groupA + p.groupB == "成人专科生合计"
                                || p.groupA + p.groupB == "成人专科生其中：女"
                                || p.groupA + p.groupB == "业余专科合计"
                                || p.groupA + p.groupB == "业余专科其中：女"
                                || (p.groupA.Substring(0, 2) + p.groupB).StartsWith(filterType))).OrderBy(p =>
                                    {
                                        int intd;
                                        int.TryParse(p.D, out intd);
                                        return p.DID * 10000000 + intd;
                                    }).ToList();
                        }
                        // Same filter for the 脱产 group, with its own total rows.
                        if (filterType == "脱产高中起点专科" || filterType == "脱产专科第二学历")
                        {
                            dataGrid.ItemsSource = _dataList.Where(p =>
                                (p.groupA + p.groupB == "成人专科生合计"
                                || p.groupA + p.groupB == "成人专科生其中：女"
                                || p.groupA + p.groupB == "脱产专科合计"
                                || p.groupA + p.groupB == "脱产专科其中：女"
                                || (p.groupA.Substring(0, 2) + p.groupB).StartsWith(filterType))).OrderBy(p =>
                                    {
                                        int intd;
                                        int.TryParse(p.D, out intd);
                                        return p.DID * 10000000 + intd;
                                    }).ToList();
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Tidies _dataList: first drops every row with an empty B, then drops non-data rows whose
        /// data rows are gone, from the mode rows up to the group rows. Example: if neither DID 6
        /// nor 8 remains, rows 5 and 7 go, then the group rows 3 and 4. DID 1 and 2 are only
        /// removed here by the empty-B rule.
        /// </summary>
        private void arrange()
        {
            _dataList.RemoveAll(p => String.IsNullOrEmpty(p.B));
            if (_dataList.All(p => p.DID != 6))
            {
                _dataList.RemoveAll(p => p.DID == 5);
            }
            if (_dataList.All(p => p.DID != 8))
            {
                _dataList.RemoveAll(p => p.DID == 7);
            }
            if (!_dataList.Any(p => p.DID == 6 || p.DID == 8))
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
            if (!_dataList.Any(p => p.DID == 12 || p.DID == 14))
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
            if (!_dataList.Any(p => p.DID == 18 || p.DID == 20))
            {
                _dataList.RemoveAll(p => p.DID == 15);
                _dataList.RemoveAll(p => p.DID == 16);
            }

        }


        /// <summary>
        /// Returns an empty string when the rows may be saved, otherwise the first message to show.
        /// B must be set on every row, including non-data rows, and each data row (DID 6, 8, 12,
        /// 14, 18, 20) needs an E whose text is one character: E=3 passes, E=0 fails, E=12 fails on
        /// length and E=-1 fails because its text is two characters.
        /// </summary>
        private String check()
        {
            //检查专业是否为空
            if (_dataList.Where(p => String.IsNullOrEmpty(p.B)).Count() != 0)
            {
                return "请检查专业填写是否正确";
            }
            //检查年制是否填写
            if (
                _dataList.Where(item => item.DID == 6 ||
                                        item.DID == 8 ||
                                        item.DID == 12 ||
                                        item.DID == 14 ||
                                        item.DID == 18 ||
                                        item.DID == 20).Any(item => item.E == 0 || item.E.ToString().Length > 1)
                )
            {
                return "请检查年制填写是否正确";
            }
            return "";
        }

        /// <summary>
        /// Doubles single quotes so text fits inside the quoted literals of the insert template,
        /// e.g. a'b becomes a''b; null stays null, and String.Format writes null as an empty
        /// string.
        /// </summary>
        private static String sqlText(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }


        #region control
        /// <summary>
        /// Applies read-only state and non-data row styling to the element that raised Loaded. The
        /// element is disabled in read-only mode. On non-data rows (every DID listed below) a Grid
        /// gets the grey background when colours are on, and any other element is hidden; any other
        /// DID, including the data rows, returns unchanged.
        /// </summary>
        private void isTeacher_Loaded(object sender,
                                  RoutedEventArgs e)
        {
            FrameworkElement control = sender as FrameworkElement;
            if (control == null)
                return;
            control.IsEnabled = !_isReadOnly;
            G313_V spObj = control.DataContext as G313_V;
            if (spObj == null)
                return;
            if (spObj.DID != 1 &&
                spObj.DID != 2 &&
                spObj.DID != 3 &&
                spObj.DID != 4 &&
                spObj.DID != 5 &&
                spObj.DID != 7 &&
                spObj.DID != 9 &&
                spObj.DID != 10 &&
                spObj.DID != 11 &&
                spObj.DID != 13 &&
                spObj.DID != 15 &&
                spObj.DID != 16 &&
                spObj.DID != 17 &&
                spObj.DID != 19)
                return;
            Grid grid = control as Grid;
            if (grid != null)
            {
                if (_isShowColor)
                {
                    grid.Background = new SolidColorBrush(new Color
                    {
                        A = 255,
                        R = 215,
                        G = 215,
                        B = 215
                    });
                }
            }
            else
            {
                // Hidden rather than Collapsed, so the element keeps its layout space.
                control.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Imports data rows for the mode in view from a CSV file. Each record becomes a new row
        /// copied from the mode's template row and is checked against the majors for OperateYear
        /// with degree 专科. Rows reach _dataList only when every record passes; otherwise the
        /// failures are listed and nothing changes.
        /// </summary>
        private void loadDataFromExcelButton_click(object sender, EventArgs e)
        {
            #region 导入Excel数据

            String ext = ".csv";
            OpenFileDialog openFile = new OpenFileDialog()
            {
                Filter = "EXCEL |*" + ext
            };
            if (openFile.ShowDialog().Value == false)
            {
                return;
            }
            FileInfo file = new FileInfo(openFile.FileName);
            // The CSV is queried by file name through EduClientTools.OpenCsvFile.
            String sql = String.Format("select * from {0}", file.Name);

            try
            {
                DataView dataExcel = EduClientTools.OpenCsvFile(openFile.FileName,
                                                                    sql);
                // Template for the current filter; ToList()[0] throws when no template row matches
                // the filter text, and the catch shows that message.
                G313_V data = DynamicTableStruct.G313VStruct.Where(p => p.rowType == "data" &&
                                                                           p.groupA.Substring(0, 2) + p.groupB == filterType).ToList()[0];
                List<G313_V> list = new List<G313_V>();

                // Starts at 1 and is raised before each record is built, so the first record is
                // reported as row 2, matching a file with a header line.
                int row = 1;
                List<String> listError = new List<string>();
                foreach (DataRowView dr in dataExcel)
                {
                    int t = 0;
                    // Only the exact text 是 sets the flag to 1; anything else gives 0.
                    if (dr["isTeacher"].ToString() == "是")
                    {
                        t = 1;
                    }
                    row++;
                    // Every N or n is removed from D and H is fixed at 0; E to M go through
                    // int.Parse, so one empty or non-numeric cell throws and the catch ends the
                    // import with no rows added.
                    G313_V spObj = new G313_V
                    {
                        A = data.A,
                        DID = data.DID,
                        groupA = data.groupA,
                        groupB = data.groupB,
                        B = dr["B"].ToString(),
                        C = dr["C"].ToString(),
                        D = dr["D"].ToString().Replace("N", "").Replace("n", ""),
                        isTeacher = t,
                        E = int.Parse(dr["E"].ToString()),
                        F = int.Parse(dr["F"].ToString()),
                        G = int.Parse(dr["G"].ToString()),
                        H = 0,
                        I = int.Parse(dr["I"].ToString()),
                        J = int.Parse(dr["J"].ToString()),
                        K = int.Parse(dr["K"].ToString()),
                        L = int.Parse(dr["L"].ToString()),
                        M = int.Parse(dr["M"].ToString())
                    };
                    //校验专业
                    ObservableCollection<codeUniversityMajor> majorObj;
                    // Access reads the cached _majorList; SQL Server queries codeUniversityMajor
                    // in the database.
                    if (EduClientTools.IsLoadFromAccess)
                    {
                        majorObj = new ObservableCollection<codeUniversityMajor>(
                            _majorList.Where(p =>
                                    p.recordYear == EduClientTools.OperateYear &&
                                    p.degree == "专科" &&
                                    p.majorName == spObj.B &&
                                    p.majorNo == spObj.D));
                    }
                    else
                    {
                        majorObj = new ObservableCollection<codeUniversityMajor>(
                            EduClientTools.DataDB.codeUniversityMajor.Where(p =>
                                    p.recordYear == EduClientTools.OperateYear).Where(p =>
                                            p.degree == "专科" &&
                                            p.majorName == spObj.B &&
                                            p.majorNo == spObj.D)
                            );
                    }

                    //检查不通过
                    if (majorObj == null || majorObj.Count == 0)
                    {
                        // Reports the row number with its B and D; the record is still added to
                        // list below, so all errors are gathered in one pass.
                        String message = String.Format("第[{0}]行,专业名称(B列):[{1}],专业代码(D列):[{2}]有错误", row, spObj.B, spObj.D);
                        listError.Add(message);
                    }

                    list.Add(spObj);
                }

                //有错误数据则不执行导入
                //显示错误行
                if (listError.Count != 0)
                {
                    // The errors appear one per line in a modal window, and returning afterwards
                    // leaves _dataList untouched.
                    Window w = new Window();
                    TextBox _tb = new TextBox();
                    _tb.AcceptsReturn = true;
                    w.Content = _tb;
                    foreach (String item in listError)
                    {
                        _tb.Text += item + "\r\n";
                    }
                    w.ShowDialog();
                    return;
                }
                //写入数据
                foreach (G313_V item in list)
                {
                    // Imported rows are appended; refreshShow then sorts them among existing rows
                    // by DID and code.
                    _dataList.Add(item);
                }
                refreshShow();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
                return;
            }
            #endregion

        }

        private void infoButton_click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reloads from the database and drops unsaved edits.
        /// </summary>
        private void refreshButton_click(object sender, EventArgs e)
        {
            load();
        }

        /// <summary>
        /// Exports through an Excel template: 高等教育基表 with .xlsx, or .xls for the Office 2003
        /// setting, is copied onto the chosen file, then the G313 sheet is filled. The adapter is
        /// given _instanceID and no rows from this control, so unsaved edits in _dataList cannot
        /// reach it.
        /// </summary>
        private void saveExcelButton_click(object sender, EventArgs e)
        {
            String templetName = "高基313";
            String sheetName = "G313";
            String ext = ".xlsx";
            if (EduClientTools.ExcelFormat == ALF.OFFICE.DataModel.OfficeVersion.Office2003)
            {
                ext = ".xls";
            }
            SaveFileDialog saveFile = new SaveFileDialog()
            {
                Filter = "EXCEL |*" + ext,
                FileName = templetName + " - " + infoTextBlock.Text.Replace("/", "-")
            };
            if (saveFile.ShowDialog().Value == false)
            {
                return;
            }
            String path = EduClientTools.ExcelPath + "高等教育基表" + ext;
            if (!File.Exists(path))
            {
                MessageBox.Show("指定模板不存在:" + path);
                return;
            }
            // The copy overwrites any existing file at the chosen path.
            File.Copy(path, saveFile.FileName, true);
            MsExcelAdapter.SaveDataToExcelByDynamicTable(saveFile.FileName,
                                             sheetName,
                                             _instanceID,
                                             EduClientTools.OfficeFormat,
                                             templetName);
            // After filling, a sheet named 高基313 is removed from the copy.
            MsExcelAdapter.DeleteExcelWorksheet(saveFile.FileName, new List<string>() { "高基313" }, false);
        }

        private void printButton_click(object sender, EventArgs e)
        {
            // Clearing the selection first keeps any row from showing as selected in the printed
            // body.
            dataGrid.SelectedItem = null;

            EduClient2016.Dialog.PrintControl print = new EduClient2016.Dialog.PrintControl();
            // Renders body at the configured page size and shows the preview in a non-modal
            // window.
            print.print(body, EduClientTools.PageWidth, EduClientTools.PageHeight);
            System.Windows.Window window = new System.Windows.Window() { Content = print };
            window.Show();
        }

        private void autoButton_click(object sender, EventArgs e)
        {
            // Rows removed by arrange leave only memory; the database changes on the next save,
            // which rewrites all rows.
            arrange();
            refreshShow();
        }

        /// <summary>
        /// Saves the instance: check must return an empty string, then one delete removes every
        /// G313 row of the instance and one insert is built per stored row. Afterwards load
        /// replaces _dataList with the stored state.
        /// </summary>
        private void saveButton_click(object sender, EventArgs e)
        {
            String errorMessage = check();
            if (errorMessage != "")
            {
                MessageBox.Show(errorMessage);
                return;
            }
            String enter = "\r\n";
            // Both GUID columns are written as '{guid}' in braces on either database; values
            // follow the column list in order, and H is not part of it.
            String insertSql = "INSERT INTO G313 (rowID,recordYear,instanceID,groupA,groupB,isTeacher,DID,A,B,C,D,E,F,G,I,J,K,L,M) " +
                                "VALUES ('{{{0}}}','{1}','{{{2}}}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}','{15}','{16}','{17}','{18}')" + enter;
            // On SQL Server this delete and all inserts are sent together as one command text, in
            // one transaction. Access runs them as one batch in one transaction.
            String sql = String.Format("delete from G313 where instanceID='{0}' ", _instanceID) + enter;
            // Access gets a list of separate statements, while SQL Server gets one text with the
            // statements separated by line breaks.
            List<String> accessSqlList = new List<String> { String.Format("delete from G313 where instanceID={{{0}}} ", _instanceID) };
            foreach (G313_V row in _dataList)
            {
                // Only DID 4, 10, 16 and the data rows are written; the other non-data rows are
                // never inserted into G313.
                if (row.DID != 4 &&
                    row.DID != 6 &&
                    row.DID != 8 &&
                    row.DID != 10 &&
                    row.DID != 12 &&
                    row.DID != 14 &&
                    row.DID != 16 &&
                    row.DID != 18 &&
                    row.DID != 20)
                {
                    continue;
                }
                // Each row gets a new GUID as rowID, so rowIDs change on every save.
                String lastSql = String.Format(insertSql,
                                            Guid.NewGuid(),
                                            EduClientTools.OperateYear,
                                            _instanceID,
                                            sqlText(row.groupA),
                                            sqlText(row.groupB),
                                            row.isTeacher,
                                            row.DID,
                                            row.A,
                                            sqlText(row.B),
                                            sqlText(row.C),
                                            sqlText(row.D),
                                            row.E,
                                            row.F,
                                            row.G,
                                            row.I,
                                            row.J,
                                            row.K,
                                            row.L,
                                            row.M);
                if (EduClientTools.IsLoadFromAccess)
                    accessSqlList.Add(lastSql);
                else
                    sql += lastSql;
            }
            if (EduClientTools.IsLoadFromAccess)
            {
                // An empty string means success; any other text is shown and the reload is
                // skipped, so the edits stay on screen.
                String message = ALF.MSSQL.AccessTools.ExecBatchSql(accessSqlList);
                if (message != "")
                {
                    MessageBox.Show(message);
                    return;
                }
            }
            if (!EduClientTools.IsLoadFromAccess)
            {
                using (SqlConnection dbCon = new SqlConnection(EduClientTools.ConnectionString))
                {
                    try
                    {
                        dbCon.Open();
                        SqlCommand dbCom = dbCon.CreateCommand();
                        dbCom.Transaction = dbCon.BeginTransaction();
                        dbCom.CommandText = sql;
                        // Writes the whole batch to the console before running it.
                        Console.WriteLine(dbCom.CommandText);
                        dbCom.ExecuteNonQuery();
                        dbCom.Transaction.Commit();
                        dbCon.Close();
                    }
                    catch (Exception ee)
                    {
                        // On an exception nothing is committed; the using block closes the
                        // connection, and SqlClient rolls back a transaction still open when its
                        // connection closes.
                        MessageBox.Show(ee.Message);
                        return;
                    }
                }
            }
            // After success the reload replaces _dataList with what the database now holds and
            // clears the focus pointer.
            MessageBox.Show("保存成功");
            load();
        }

        //add row
        private void selectMajorButton_click(object sender, EventArgs e)
        {
            // Opens the major picker limited to degree 专科; when confirmed, adds one data row per
            // selected major, copied from the current mode's template. B and C both take the major
            // name and D the code, category and type come from the major, and E to M start at 0.
            EduClient2016.Analysis.dialogWindow window = new EduClient2016.Analysis.dialogWindow();
            Code.CodeUniversityMajorInfo info = new Code.CodeUniversityMajorInfo();
            info.degreeComboBox.SelectedItem = "专科";
            info.degreeComboBox.IsEnabled = false;
            window.body.Content = info;
            window.ShowDialog();
            if (window.isOk == false)
            {
                return;
            }

            // Throws if no template row matches filterType, for example in a view with no matching
            // template.
            G313_V rowBase = DynamicTableStruct.G313VStruct.Where(p => p.rowType == "data" &&
                                                                       p.groupA.Substring(0, 2) + p.groupB == filterType).ToList()[0];
            foreach (codeUniversityMajor major in info.selectItems)
            {
                G313_V row = new G313_V()
                {
                    A = rowBase.A,
                    B = major.majorName,
                    C = major.majorName,
                    D = major.majorNo,
                    DID = rowBase.DID,
                    groupA = rowBase.groupA,
                    majorCategory = major.majorCategory,
                    majorType = major.majorType,
                    groupB = rowBase.groupB,
                    degree = rowBase.degree,
                    isTeacher = rowBase.isTeacher,
                    E = 0,
                    F = 0,
                    G = 0,
                    H = 0,
                    I = 0,
                    J = 0,
                    K = 0,
                    L = 0,
                    M = 0
                };
                _dataList.Add(row);
            }
            refreshShow();
        }

        //add row
        private void addButton_click(object sender, EventArgs e)
        {
            // Appends an empty data row for the mode in view, copied from its template;
            // delButton_click also calls this, with null arguments.
            G313_V rowBase = DynamicTableStruct.G313VStruct.Where(p => p.rowType == "data" &&
                                                                       p.groupA.Substring(0, 2) + p.groupB == filterType).ToList()[0];
            G313_V row = new G313_V()
            {
                A = rowBase.A,
                DID = rowBase.DID,
                groupA = rowBase.groupA,
                groupB = rowBase.groupB,
                isTeacher = 0,
                E = 0,
                F = 0,
                G = 0,
                H = 0,
                I = 0,
                J = 0,
                K = 0,
                L = 0,
                M = 0
            };
            _dataList.Add(row);
            refreshShow();
        }

        //del row
        private void delButton_click(object sender, EventArgs e)
        {
            // _currentItem is set by dataGridColumn_gotFocus and cleared on every redraw, so a row
            // box must have had focus since the last refresh.
            if (_currentItem == null)
            {
                MessageBox.Show("请选择要删除的数据行");
                return;
            }
            // Only data rows can be removed; any other row gets the message that non-data rows
            // cannot be deleted.
            if (_currentItem.DID == 6 ||
                _currentItem.DID == 8 ||
                _currentItem.DID == 12 ||
                _currentItem.DID == 14 ||
                _currentItem.DID == 18 ||
                _currentItem.DID == 20)
            {
                _dataList.Remove(_currentItem);
                // If the removed row was the last of its DID, addButton_click adds a blank row so
                // the section still has a row to fill in.
                if (_dataList.All(p => p.DID != _currentItem.DID))
                {
                    addButton_click(null, null);
                }
                refreshShow();
            }
            else
                MessageBox.Show("非数据行不能删除");
        }

        /// <summary>
        /// Sets read-only state and background of each grid text box from its Tag, meaning its
        /// column, and the row's DID. It starts from white and applies the rules in order, so later
        /// rules overwrite earlier ones, and _isReadOnly locks everything at the end.
        /// </summary>
        private void dataGridColumn_loaded(object sender,
                                           EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb == null)
                return;
            G313_V data = tb.DataContext as G313_V;
            tb.Background = new SolidColorBrush(Colors.White);

            if (data == null)
                return;
            // Non-data rows: the name, level, code, years and teacher columns are locked grey; on
            // DID 4, 10 and 16, the group rows that save stores, the other columns stay white and
            // editable, and on the remaining non-data rows they are locked blue. Tag.ToString()
            // throws when Tag is null, so each box using this handler needs a Tag.
            if (data.DID == 1 ||
                data.DID == 2 ||
                data.DID == 3 ||
                data.DID == 4 ||
                data.DID == 5 ||
                data.DID == 7 ||
                data.DID == 9 ||
                data.DID == 10 ||
                data.DID == 11 ||
                data.DID == 13 ||
                data.DID == 15 ||
                data.DID == 16 ||
                data.DID == 17 ||
                data.DID == 19)
            {
                //序号|专业名称|层次|专业代码|是否教师教育相关专业
                if (tb.Tag.ToString() == "B" ||
                    tb.Tag.ToString() == "C" ||
                    tb.Tag.ToString() == "D" ||
                    tb.Tag.ToString() == "E" ||
                    tb.Tag.ToString() == "isTeacher")
                {
                    tb.IsReadOnly = true;
                    if (_isShowColor)
                    {
                        tb.Background = new SolidColorBrush(new Color
                        {
                            A = 255,
                            R = 215,
                            G = 215,
                            B = 215
                        });
                    }
                }
                else if (data.DID == 4 ||
                    data.DID == 10 ||
                    data.DID == 16)
                {
                    tb.Background = new SolidColorBrush(Colors.White);
                }
                else
                {
                    tb.IsReadOnly = true;
                    if (_isShowColor)
                    {
                        tb.Background = new SolidColorBrush(new Color
                        {
                            A = 255,
                            R = 141,
                            G = 179,
                            B = 226
                        });
                    }

                }
            }
            // On data rows only B is locked, shown green; its value comes from major lookup,
            // picking or import.
            if (data.DID == 6 ||
                data.DID == 8 ||
                data.DID == 12 ||
                data.DID == 14 ||
                data.DID == 18 ||
                data.DID == 20)
            {
                if (tb.Tag.ToString() == "B")
                {
                    tb.IsReadOnly = true;
                    if (_isShowColor)
                    {
                        tb.Background = new SolidColorBrush(new Color
                        {
                            A = 255,
                            R = 200,
                            G = 255,
                            B = 180
                        });
                    }
                }
            }
            // majorCategory and majorType are locked grey on every row, whatever its DID.
            if (tb.Tag.ToString() == "majorCategory" ||
                tb.Tag.ToString() == "majorType")
            {
                tb.IsReadOnly = true;
                if (_isShowColor)
                {
                    tb.Background = new SolidColorBrush(new Color
                    {
                        A = 255,
                        R = 215,
                        G = 215,
                        B = 215
                    });
                }
            }
            // H is locked blue on every row; import and new rows set it to 0, and save does not
            // write it.
            if (tb.Tag.ToString() == "H")
            {
                tb.IsReadOnly = true;
                if (_isShowColor)
                {
                    tb.Background = new SolidColorBrush(new Color
                    {
                        A = 255,
                        R = 141,
                        G = 179,
                        B = 226
                    });
                }
            }
            if (_isReadOnly)
            {
                tb.IsReadOnly = true;
            }
        }

        /// <summary>
        /// Marks every key except Tab as handled unless the row's D has six characters ending in
        /// 99: D "560199" lets keys through, while "560101" or a five-character code does not.
        /// </summary>
        private void dataGridColumn_keyDown(object sender,
                                            KeyEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                G313_V item = tb.DataContext as G313_V;
                if (item != null)
                {
                    if (item.D != null && item.D.Length == 6)
                    {
                        String dm = item.D.Substring(4, 2);
                        if (dm == "99")
                        {
                            return;
                        }
                    }
                }
            }
            if (e.Key == Key.Tab)
                return;
            e.Handled = true;
        }

        /// <summary>
        /// Treats the box text as a major code and searches _majorList for that majorNo with degree
        /// 专科. The first match fills B, C, majorType and majorCategory; no match clears all four,
        /// so a partly typed code blanks the name until the code is complete.
        /// </summary>
        private void dataGridColumn_textChanged(object sender,
                                                TextChangedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb == null)
                return;
            G313_V row = tb.DataContext as G313_V;
            if (row == null)
                return;

            List<codeUniversityMajor> majorList = _majorList.Where(p =>
                p.majorNo == tb.Text &&
                p.degree == "专科").ToList();

            if (majorList.Count == 0)
            {
                row.majorType = "";
                row.majorCategory = "";

                row.B = "";
                row.C = "";
            }
            else
            {
                row.B = majorList[0].majorName;
                row.C = majorList[0].majorName;
                row.majorType = majorList[0].majorType;
                row.majorCategory = majorList[0].majorCategory;
            }
        }
        /// <summary>
        /// Records the row being edited, used by delButton_click.
        /// </summary>
        private void dataGridColumn_gotFocus(object sender,
                                             RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
                _currentItem = tb.DataContext as G313_V;
        }
        #endregion


        #region public
        /// <summary>
        /// Scales body by size in both directions. The first call records body's rendered size;
        /// later calls raise MinHeight or MinWidth to the scaled size when it is larger. Example:
        /// 800 by 600 at 1.5 sets the minimums to 1200 and 900; at 0.8 both scaled sizes are
        /// smaller, so the minimums stay as they were.
        /// </summary>
        public void SetZool(double size)
        {
            bodyZool.ScaleX = size;
            bodyZool.ScaleY = size;
            // If body has not been laid out yet, its actual size is 0, so the check stays true and
            // the next call captures the size again.
            if (_height == 0 && _width == 0)
            {
                _height = body.ActualHeight;
                _width = body.ActualWidth;
                _heightOld = body.ActualHeight;
                _widthOld = body.ActualWidth;
            }

            if (_heightOld < (_height * size))
            {
                body.MinHeight = _height * size;
            }
            if (_widthOld < (_width * size))
            {
                body.MinWidth = _width * size;
            }
        }

        /// <summary>
        /// Shows the logo text only in read-only mode and redraws, so panel visibility and the cell
        /// Loaded handlers pick up the new flag.
        /// </summary>
        public void SetReadOnly(Boolean isReadOnly)
        {
            _isReadOnly = isReadOnly;
            logoTextBlock.Visibility = isReadOnly ? Visibility.Visible : Visibility.Collapsed;
            refreshShow();
        }
        public void SetLogo(String logo)
        {
            // An empty or null logo hides the text block and leaves its old text in place.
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
        public void SetTag(Boolean isShow)
        {
        }

        /// <summary>
        /// Redraws so the header and the recreated cells use the new colour setting.
        /// </summary>
        public void SetColor(Boolean isShowColor)
        {
            _isShowColor = isShowColor;
            refreshShow();
        }
        public void SetPrintMode()
        {
            // Hides the top toolbar; nothing in this control shows it again.
            topToolBar.Visibility = Visibility.Collapsed;
        }
        #endregion


    }
}
