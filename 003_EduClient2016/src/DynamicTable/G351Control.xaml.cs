/*
 * A WPF control that shows and edits one instance's G351_V rows in a grid, loading them from
 * Access or SQL Server and writing them back. Loading fills the row list and two major code lists,
 * adds fixed structure rows by DID, then refreshShow binds a sorted and filtered view of that list
 * to the grid. The type combo box decides the filter and which structure rows exist, and the edit
 * buttons, the CSV import and the major picker all append to the same list before refreshing.
 * Saving validates the list, deletes the instance's stored rows and inserts the rows with DID 4,
 * 5, 7 or 8.
 */
using ALF.MSSQL;
using ALF.OFFICE;
using ALF.OFFICE.DataModel;

using EduClient2016.Analysis;
using EduClient2016.Code;
using EduClient2016.Dialog;

using Microsoft.Win32;

using Jaltavia.MsOffice;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Tools = ALF.MSSQL.Tools;

namespace EduClient2016.DynamicTable
{
    /// <summary>
    /// G351Control.xaml 的交互逻辑
    /// </summary>
    public partial class G351Control:UserControl, IDynamicTableControlInterface
    {
        /// <summary>
        /// The rows being edited. It stays null until load runs, and every add, delete and import
        /// changes this list directly before the grid is rebound.
        /// </summary>
        private List<G351_V> _dataList = null;
        
        /// <summary>
        /// The row whose cell last got focus, set in dataGridColumn_gotFocus. refreshShow clears
        /// it, so delete only works on a row focused since the last rebind.
        /// </summary>
        private G351_V _currentItem = null;
        /// <summary>
        /// All major codes, used to resolve a typed major number into name, type and category, and
        /// for the CSV checks under Access.
        /// </summary>
        private List<codeUniversityMajor> _majorList;
        private List<codeUniversityMajorCategory> _majorCategoryList;

        /// <summary>
        /// When false, the grid cells and header use a white background instead of the shaded ones.
        /// </summary>
        private bool _isShowColor = true;
        /// <summary>
        /// Starts true, so no save or edit panel is shown until SetReadOnly(false) is called.
        /// </summary>
        private bool _isReadOnly = true;
        private Guid _instanceID;

        /// <summary>
        /// The body size at the first SetZool call, used as the base for scaled minimum sizes.
        /// </summary>
        private double _height;
        private double _width;

        /// <summary>
        /// Set equal to _height and _width at the first SetZool call and never changed afterwards.
        /// </summary>
        private double _heightOld;
        private double _widthOld;
        
        public G351Control()
        {
            InitializeComponent();
            // The first option shows every row, and the other two limit rows and structure to one
            // degree type.
            typeComboBox.ItemsSource = new List<string>() { "全部", "学术型学位硕士", "专业学位硕士" };
            // The default is selected before the handler below is attached, so building the
            // control does not run createBaseData while _dataList is still null.
            typeComboBox.SelectedItem = "全部";
            typeComboBox.SelectionChanged += (ss, ee) =>
            {
                // Adds the structure rows for the new type before rebinding, so switching to a
                // type shows its header rows even if no data row exists yet.
                createBaseData(typeComboBox.SelectedItem.ToString());
                refreshShow();
            };
            editPanel.Visibility = Visibility.Collapsed;
        }
        #region IDynamicTableControlInterface 接口
        public string filterType
        {
            // The grid filter and the SQL-free lookups all read the current combo box text through
            // this property.
            get
            {
                return typeComboBox.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Makes sure the list holds the template rows from DynamicTableStruct.G351VStruct that the
        /// given type needs, without adding duplicates. DID 1 and 2 are always ensured. Academic
        /// adds 3, 4 and 5, and professional adds 6, 7 and 8, and each group is checked only
        /// through its last DID. For example, a list holding DID 1, 2 and 5 gets nothing new for
        /// the academic type. Any other type, such as "" from load, adds only DID 1 and 2.
        /// </summary>
        private void createBaseData(string type)
        {
            if (_dataList.All(p => p.DID!=1))
            {
                _dataList.Add(DynamicTableStruct.G351VStruct.Where(p => p.DID == 1).ToList()[0]);
            }
            if (_dataList.All(p => p.DID!=2))
            {
                _dataList.Add(DynamicTableStruct.G351VStruct.Where(p => p.DID == 2).ToList()[0]);
            }
            switch (type)
            {
                case "学术型学位硕士":
                    {
                        if (_dataList.All(p => p.DID != 5))
                        {
                            _dataList.Add(DynamicTableStruct.G351VStruct.Where(p => p.DID == 3).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G351VStruct.Where(p => p.DID == 4).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G351VStruct.Where(p => p.DID == 5).ToList()[0]);   
                        }
                        break;
                    }
                case "专业学位硕士":
                    {
                        if (_dataList.All(p => p.DID != 8))
                        {
                            _dataList.Add(DynamicTableStruct.G351VStruct.Where(p => p.DID == 6).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G351VStruct.Where(p => p.DID == 7).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G351VStruct.Where(p => p.DID == 8).ToList()[0]);
                        }
                        break;
                    }
            }
        }
        
        /// <summary>
        /// Entry point used by the host. It stores the instance and title, then reloads everything.
        /// </summary>
        public void load(Guid instanceID, string title)
        {
            this._instanceID = instanceID;
            infoTextBlock.Text = title;
            load();
        }

        /// <summary>
        /// Reloads rows and both major lists from the active backend, replacing any unsaved edits
        /// in _dataList.
        /// </summary>
        private void load()
        {
            // The doubled braces produce a braced GUID literal, for example {xxxxxxxx-...}, which
            // is the form used for the Access query.
            var sql = string.Format("select * from G351_V where instanceID={{{0}}} order by DID ", _instanceID);
            string result = "";
            if (EduClientTools.IsLoadFromAccess)
            {
                _dataList = Tools.DataSetTransferToList<G351_V>(new G351_V(), AccessTools.ExecuteDataSet(sql, ref result, ""));
                _majorList = Tools.DataSetTransferToList<codeUniversityMajor>(new codeUniversityMajor(), AccessTools.ExecuteDataSet("select * from codeUniversityMajor", ref result, ""));
                _majorCategoryList = Tools.DataSetTransferToList<codeUniversityMajorCategory>(new codeUniversityMajorCategory(), AccessTools.ExecuteDataSet("select * from codeUniversityMajorCategory", ref result, ""));
            }
            else
            {
                // SQL Server gets the GUID as a quoted string instead, so the Access text built
                // above is replaced here.
                sql = string.Format("select * from G351_V where instanceID='{0}' order by DID ", _instanceID);
                _dataList = EduClientTools.DataDB.ExecuteQuery<G351_V>(sql).ToList();
                _majorList = EduClientTools.DataDB.codeUniversityMajor.ToList();
                _majorCategoryList = EduClientTools.DataDB.codeUniversityMajorCategory.ToList();
            }
            // An empty type makes sure only the DID 1 and 2 rows exist. Degree-specific rows come
            // from the stored data or from a later type change.
            createBaseData("");
            foreach (var item in _dataList)
            {
                // Rows stored as "合计" have that label blanked and E reset to 0 for display.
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
        /// Rebinds the grid to a new sorted list built from _dataList and shows the panel that fits
        /// the current filter and edit mode. Because it assigns a fresh list each time, every
        /// change to _dataList must be followed by a call to this method to appear.
        /// </summary>
        private void refreshShow()
        {

            //第二层
            G351Head.Background = _isShowColor ? new SolidColorBrush(Color.FromArgb(255, 215, 215, 215)) : new SolidColorBrush(Colors.White);

            // The rebind replaces the row objects shown, so the remembered selection is dropped to
            // keep delete from acting on a row that is no longer displayed.
            _currentItem = null;
            // Set methods such as SetColor can call this before load, when there is no data yet.
            if (_dataList == null)
            {
                return;
            }
            dataGrid.ItemsSource = null;
            savePanel.Visibility = Visibility.Collapsed;
            editPanel.Visibility = Visibility.Collapsed;
            switch (filterType)
            {
                case "全部":
                    {
                        // Saving is offered only in the unfiltered view, so every row in the list
                        // is visible when the save runs.
                        if (!_isReadOnly)
                        {
                            savePanel.Visibility = Visibility.Visible;
                        }
                        // The sort key puts DID first and the numeric value of D second. For
                        // example DID 5 with D "081200" gives 5 × 10000000 + 81200 = 50081200. A D
                        // that does not parse counts as 0, so such rows sort to the front of their
                        // DID group.
                        dataGrid.ItemsSource = _dataList.OrderBy(p =>
                        {
                            int number;
                            int.TryParse(p.D, out number);
                            return p.DID * 10000000 + number;
                        }).ToList();
                        break;
                    }
                default:
                    {
                        if (!_isReadOnly)
                        {
                            // Add, delete, pick and import work in a filtered view, where
                            // filterType names the group new rows join.
                            editPanel.Visibility = Visibility.Visible;
                        }
                        // Keeps the two shared header groups plus every row whose groupA starts
                        // with the selected type name, and sorts with the same DID-then-D key as
                        // above.
                        dataGrid.ItemsSource = _dataList.Where(p => p.groupA == "硕士学位学生" || p.groupA == "其中：女" || p.groupA.StartsWith(filterType)).OrderBy(p =>
                        {
                            int number;
                            int.TryParse(p.D, out number);
                            return p.DID * 10000000 + number;
                        }).ToList();

                        break;
                    }
            }
        }

        #region ToolBar Event

        private void infoButton_click(object sender, EventArgs e)
        {
            
        }

        private void refreshButton_click(object sender, EventArgs e)
        {
            load();
        }

        /// <summary>
        /// Exports through an Excel template. The template is copied over the chosen file, then the
        /// adapter fills it from the stored data of this instance, so unsaved grid edits are not
        /// part of the export.
        /// </summary>
        private void saveExcelButton_click(object sender, EventArgs e)
        {
            string subName = "高基351";
            string tempKey = "G351";
            string exs = ".xlsx";
            // The file extension follows the configured Excel format, and the same extension picks
            // the template file.
            if (EduClientTools.ExcelFormat == OfficeVersion.Office2003) exs = ".xls";

            SaveFileDialog dialog = new SaveFileDialog()
            {
                Filter = string.Format("EXCEL |*{0}", exs),
                FileName = subName + " - " + infoTextBlock.Text.Replace("/", "-")
            };
            var result = dialog.ShowDialog();
            // A cancelled dialog returns false and nothing is written.
            if (!result.Value) return;

            string templetPath = string.Format(@"{0}{1}{2}", EduClientTools.ExcelPath, "高等教育基表", exs);
            // Without the template nothing is copied, so the chosen file is left untouched.
            if (!File.Exists(templetPath))
            {
                MessageBox.Show(string.Format("指定模板不存在:{0}", templetPath));
                return;
            }
            File.Copy(templetPath, dialog.FileName, true);
            MsExcelAdapter.SaveDataToExcelByDynamicTable(dialog.FileName, tempKey, _instanceID, EduClientTools.OfficeFormat, subName);

            List<string> names = new List<string>() { "高基351" };
            // The loop runs once for each entry in names, and each pass passes the whole list to
            // DeleteExcelWorksheet.
            for (int i = 0; i < names.Count; i++)
            {
                MsExcelAdapter.DeleteExcelWorksheet(dialog.FileName, names, false);
            }
        }

        private void printButton_click(object sender, EventArgs e)
        {
            // Clearing the selection keeps the selected row highlight out of the printed image.
            dataGrid.SelectedItem = null;
            PrintControl print = new PrintControl();
            // The body is rendered at the configured page size, and the preview then opens in its
            // own non-modal window.
            print.print(body, EduClientTools.PageWidth, EduClientTools.PageHeight);
            Window window = new Window()
            {
                Content = print
            };
            window.Show();
        }

        /// <summary>
        /// Drops empty and unused rows with arrange, then rebinds so the result is visible.
        /// </summary>
        private void autoButton_click(object sender, EventArgs e)
        {
            arrange();
            refreshShow();
        }

        /// <summary>
        /// Validates, then replaces all stored rows of this instance with the rows whose DID is 4,
        /// 5, 7 or 8. Rows with other DIDs come from the structure list on each load and are never
        /// written. After a success the control reloads from the database, so the grid shows what
        /// was stored.
        /// </summary>
        private void saveButton_click(object sender, EventArgs e)
        {
            // Any message from check stops the save before the database is touched.
            string checkResult = check();
            if (checkResult != "")
            {
                MessageBox.Show(checkResult);
                return;
            }
            var spaceString = "\r\n";
            // Text fields pass through escapeSql and numeric fields are inserted as formatted, and
            // the H column is not among the inserted columns.
            var sqlItem = "INSERT INTO G351 (rowID,recordYear,instanceID,groupA,DID,A,B,C,D,E,F,G,I,J,K) VALUES('{{{0}}}','{1}','{{{2}}}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}') " + spaceString;
            // For SQL Server the delete and all inserts are joined into one batch and sent in a
            // single command below, in one transaction.
            string sql = string.Format("delete from G351 where instanceID='{0}' ", _instanceID) + spaceString;
            string result = "";
            // For Access the delete and the inserts run as one batch in one transaction, so an
            // error keeps the rows saved before.
            var accessSqlList = new List<string> { string.Format("delete from G351 where instanceID={{{0}}} ", _instanceID) };
            foreach (var item in _dataList)
            {
                if (item.DID == 5 || item.DID == 8 || item.DID == 4 || item.DID == 7)
                {
                    // Each inserted row gets a new rowID, so the same content saved twice produces
                    // different keys after the delete.
                    var itemSql = string.Format(sqlItem, Guid.NewGuid(), EduClientTools.OperateYear, _instanceID, escapeSql(item.groupA), item.DID, item.A, escapeSql(item.B), escapeSql(item.C), escapeSql(item.D), item.E, item.F, item.G, item.I, item.J, item.K);
                    if (EduClientTools.IsLoadFromAccess)
                    {
                        accessSqlList.Add(itemSql);
                    }
                    else
                    {
                        sql += itemSql;
                    }
                }
            }
            if (EduClientTools.IsLoadFromAccess)
            {
                // ExecBatchSql reports failure as a non-empty string, and then the success message
                // and the reload are skipped.
                result = AccessTools.ExecBatchSql(accessSqlList);
                if (result != "")
                {
                    MessageBox.Show(result);
                    return;
                }
            }
            if (!EduClientTools.IsLoadFromAccess)
            {
                using (SqlConnection myConn = new SqlConnection(EduClientTools.ConnectionString))
                {
                    try
                    {
                        myConn.Open();
                        var mCmdDel = myConn.CreateCommand();
                        mCmdDel.Transaction = myConn.BeginTransaction();
                        mCmdDel.CommandText = sql;
                        Console.WriteLine(mCmdDel.CommandText);
                        // The delete and every insert are a single command text here, so one
                        // failing statement raises an exception before Commit, and the catch shows
                        // the message.
                        mCmdDel.ExecuteNonQuery();
                        mCmdDel.Transaction.Commit();
                        myConn.Close();
                    }
                    catch(Exception ee)
                    {
                        MessageBox.Show(ee.Message);
                        return;
                    }
                }
            }
            MessageBox.Show("保存成功");
            this.load();
        }

        /// <summary>
        /// Doubles each single quote so text such as O'Neil becomes O''Neil inside the quoted SQL
        /// literal, and passes null through unchanged.
        /// </summary>
        private static string escapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion
        /// <summary>
        /// Opens the major picker locked to the degree that matches the selected type, then adds
        /// one zeroed row for each picked major. It uses the structure row whose groupA equals
        /// filterType as the template.
        /// </summary>
        private void selectMajorButton_click(object sender, EventArgs e)
        {
            dialogWindow dg = new dialogWindow();
            string degree = "";
            // With the all option selected, degree stays empty.
            if (typeComboBox.SelectedItem.ToString() ==   "学术型学位硕士")
            {
                degree = "学术学位研究生";
            }
            if (typeComboBox.SelectedItem.ToString() == "专业学位硕士")
            {
                degree = "专业学位研究生";
            }
            CodeUniversityMajorInfo codeUniversityInfo = new CodeUniversityMajorInfo() { degreeComboBox={SelectedItem=degree,IsEnabled=false } };
            dg.body.Content = codeUniversityInfo;
            dg.ShowDialog();
            if (!dg.isOk) return;
            // The template supplies A, DID and groupA for each new row, and the indexer throws if
            // no data structure row has this groupA.
            var baseData = DynamicTableStruct.G351VStruct.Where(p => p.rowType == "data" && p.groupA == filterType).ToList()[0];
            foreach (var major in codeUniversityInfo.selectItems)
            {
                var item = new G351_V()
                {
                    A = baseData.A,
                    B = major.majorName,
                    C = major.majorName,
                    D = major.majorNo,
                    DID = baseData.DID,
                    groupA = baseData.groupA,
                    majorCategory = major.majorCategory,
                    majorType = major.majorType,
                    E = 0,
                    F = 0,
                    G = 0,
                    H = 0,
                    I = 0,
                    J = 0,
                    K = 0,
                };
                _dataList.Add(item);
            }
            refreshShow();
        }
        /// <summary>
        /// Appends a blank data row for the current filter group, copied from its structure
        /// template including its D, with all counts set to 0.
        /// </summary>
        private void addButton_click(object sender, EventArgs e)
        {
            var baseData = DynamicTableStruct.G351VStruct.Where(p => p.rowType=="data" && p.groupA== filterType).ToList()[0];
            var item = new G351_V()
            {
                rowType = baseData.rowType,
                A = baseData.A,
                DID = baseData.DID,
                groupA = baseData.groupA,
                D=baseData.D,
                E=0,
                F = 0,
                G = 0,
                H = 0,
                I = 0,
                J = 0,
                K = 0
            };
            _dataList.Add(item);
            refreshShow();
        }

        /// <summary>
        /// Only rows with DID 5 or 8 can be removed. When the last row of that DID goes, a blank
        /// template row is added back, so the group keeps at least one row to edit.
        /// </summary>
        private void delButton_click(object sender, EventArgs e)
        {
            if (_currentItem == null)
            {
                MessageBox.Show("请选择要删除的数据行");
                return;
            }
            if (_currentItem.DID == 5 || _currentItem.DID == 8)
            {
                _dataList.Remove(_currentItem);
                // _currentItem still holds the removed row here, so its DID is available for the
                // check.
                if (_dataList.All(p => p.DID != _currentItem.DID))
                {
                    // addButton_click uses filterType for the template, which in the filtered view
                    // matches the group of the deleted row.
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
        /// Styles each cell editor as it loads, choosing read-only state and background from the
        /// row's DID and the column name held in the box's Tag.
        /// </summary>
        private void dataGridColumn_loaded(object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null) return;
            var item = textBox.DataContext as G351_V;
            // Resetting to white first means a box that was shaded before gets only the color that
            // fits its current row.
            textBox.Background = new SolidColorBrush(Colors.White);
            if (item == null) return;
            // For DID 1, 2, 3 and 6 every column is read-only, and the branches differ only in
            // color: gray for the major and B to E columns, blue for the rest.
            if (item.DID == 1 || item.DID == 2 || item.DID == 3 || item.DID == 6)
            {
                //第四层 以专业：学生总数，及其下2行
                if (textBox.Tag.ToString() == "majorCategory" || textBox.Tag.ToString() == "majorType" || textBox.Tag.ToString() == "B" || textBox.Tag.ToString() == "C" || textBox.Tag.ToString() == "D" || textBox.Tag.ToString() == "E")
                {
                    textBox.IsReadOnly = true;
                    if (_isShowColor)//第五层，背景
                    {
                        textBox.Background = new SolidColorBrush(Color.FromArgb(255, 215, 215, 215));
                    }
                }//第三层 以专业：总数及子项
                else
                {
                    textBox.IsReadOnly = true;
                    if (_isShowColor)//第四层，背景
                    {
                        textBox.Background = new SolidColorBrush(Color.FromArgb(255, 141, 179, 226));
                    }
                }
            }
            // For DID 4 and 7 only the major and B to E columns are locked and gray, so the other
            // count columns stay editable.
            if (item.DID == 4 || item.DID == 7)
            {
                //第四层 以专业：学生总数，及其下2行
                if (textBox.Tag.ToString() == "majorCategory" || textBox.Tag.ToString() == "majorType" || textBox.Tag.ToString() == "B" || textBox.Tag.ToString() == "C" || textBox.Tag.ToString() == "D" || textBox.Tag.ToString() == "E")
                {
                    textBox.IsReadOnly = true;
                    if (_isShowColor)//第五层，背景
                    {
                        textBox.Background = new SolidColorBrush(Color.FromArgb(255, 215, 215, 215));
                    }
                }
            }
            // In rows with DID 5 or 8 the name column B is locked, because it is filled from the
            // major lookup in dataGridColumn_textChanged.
            if (item.DID == 5 || item.DID == 8)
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
            // H is locked in every row.
            if (textBox.Tag.ToString() == "H")
            {
                textBox.IsReadOnly = true;
                if (_isShowColor)
                {
                    textBox.Background = new SolidColorBrush(Color.FromArgb(255, 141, 179, 226));
                }
            }
            // The major type and category are filled from the lookup, so they are locked in every
            // row.
            if (textBox.Tag.ToString() == "majorCategory" || textBox.Tag.ToString() == "majorType")
            {
                textBox.IsReadOnly = true;
                if (_isShowColor)//第五层，背景
                {
                    textBox.Background = new SolidColorBrush(Color.FromArgb(255, 215, 215, 215));
                }
            }
            // Read-only mode locks every box last, whatever the rules above chose.
            if (_isReadOnly)
            {
                textBox.IsReadOnly = true;
            }
        }

        /// <summary>
        /// Marks the key as handled unless it is Tab, so these boxes take no typed keys by default.
        /// It lets every key through when the row's D has six characters and ends in "99" or "00".
        /// For example, D "081299" lets keys through, and "081201" blocks them.
        /// </summary>
        private void dataGridColumn_keyDown(object sender, KeyEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox != null)
            {
                var item = textBox.DataContext as G351_V;
                if (item != null && item.D.ToString().Length == 6)
                {
                    var jydj = item.D.ToString().Substring(4, 2);
                    if (jydj == "99" || jydj == "00")
                    {
                        return;
                    }
                }
            }

            if (e.Key == Key.Tab)
            {
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Treats the box text as a major number and looks it up in the loaded major list, limited
        /// by degree type 2 for academic, 1 for professional, or any type under the all option. A
        /// miss clears the row's names, type and category. A hit fills them from the first match,
        /// but only when that match's degree type fits the row's DID.
        /// </summary>
        private void dataGridColumn_textChanged(object sender, TextChangedEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null) return;
            var item = textBox.DataContext as G351_V;
            if (item == null)
            {
                return;
            }
            List<codeUniversityMajor> list = null;
            var selectedType = typeComboBox.SelectedItem.ToString();
            if (selectedType == "学术型学位硕士")
            {
                list = _majorList.Where(p => p.majorNo == textBox.Text && p.degree == "研究生" && p.degreeType == 2).ToList();
            }
            if (selectedType == "专业学位硕士")
            {
                list = _majorList.Where(p => p.majorNo == textBox.Text && p.degree == "研究生" && p.degreeType == 1).ToList();
            }
            // This runs after the two type checks and replaces any list set by them when the all
            // option is selected.
            if (filterType == "全部")
            {
                list = _majorList.Where(p => p.majorNo == textBox.Text && p.degree == "研究生").ToList();
            }
            if (list.Count == 0)
            {
                item.majorType = "";
                item.majorCategory = "";
                item.B = "";
                item.C = "";
            }
            else
            {
                // Rows with DID 5 take only degree type 2 and rows with DID 8 only type 1. A
                // mismatch leaves the row as it was instead of clearing it.
                if (item.DID == 5 && list[0].degreeType != 2)
                {
                    return;
                }
                if (item.DID == 8 && list[0].degreeType != 1)
                {
                    return;
                }
                item.B = list[0].majorName;
                item.C = list[0].majorName;
                item.majorType = list[0].majorType;
                item.majorCategory = list[0].majorCategory;
            }
        }
        /// <summary>
        /// Remembers the row being edited, which is the row delButton_click removes.
        /// </summary>
        private void dataGridColumn_gotFocus(object sender, RoutedEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox != null) _currentItem = textBox.DataContext as G351_V;
        }
        /// <summary>
        /// Returns the first problem as a message, or an empty string when the rows can be saved.
        /// Every row needs a non-empty B. Rows with DID 5 or 8 need E to be non-zero and one
        /// character long as text, so 0 and 12 fail, and 4 passes.
        /// </summary>
        private string check()
        {
            var list = _dataList.Where(p=>string.IsNullOrEmpty(p.B)).ToList();
            if (list.Count!=0)
            {
                return "请检查专业填写是否正确";
            }
            if (_dataList.Where(item => item.DID == 5 || item.DID == 8).Any(item => item.E == 0 || item.E.ToString().Length > 1))
            {
                return "请检查年制填写是否正确";
            }
            return "";
        }

        /// <summary>
        /// Removes rows without a B, then removes the header rows of a degree group that has no
        /// data rows left. For example, with no DID 5 row remaining, DID 3 and 4 go too.
        /// </summary>
        private void arrange()
        {
            _dataList.RemoveAll(p => string.IsNullOrEmpty(p.B));
            if(_dataList.All(p=>p.DID!=5))
            {
                _dataList.RemoveAll(p => p.DID == 3);
                _dataList.RemoveAll(p => p.DID == 4);
            }
            if (_dataList.All(p => p.DID != 8))
            {
                _dataList.RemoveAll(p => p.DID == 6);
                _dataList.RemoveAll(p => p.DID == 7);
            }
        }
        #endregion

        #region Tool Event

        /// <summary>
        /// Imports rows from a CSV file into the current filter group. Every row is parsed and
        /// checked against the major codes first, and the list changes only if no row fails.
        /// </summary>
        private void loadDataFromExcelButton_click(object sender, EventArgs e)
        {
            string _tableName = ".csv";

            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog()
            {
                Filter = string.Format("EXCEL |*{0}", _tableName)
            };
            var result = dialog.ShowDialog();
            if (!result.Value)
                return;
            FileInfo _fileInfo = new FileInfo(dialog.FileName);
            // The query names the file by its plain file name, which EduClientTools.OpenCsvFile
            // runs against the chosen file.
            string sql = string.Format("select * from {0}", _fileInfo.Name);

            try
            {
                DataView dv = EduClientTools.OpenCsvFile(dialog.FileName, sql);
                var item = DynamicTableStruct.G351VStruct.Where(p => p.rowType == "data" && p.groupA == filterType).ToList()[0];
                List<G351_V> gList = new List<G351_V>();
                // Starts at 1 and is raised before each row, so the first data row is reported as
                // row 2.
                int isok = 1;
                List<string> str_list = new List<string>();
                foreach (DataRowView dr in dv)
                {
                    isok += 1;
                    G351_V gItem = new G351_V()
                    {
                        A = item.A,
                        DID = item.DID,
                        groupA = item.groupA,
                        B = dr["B"].ToString(),
                        C = dr["C"].ToString(),
                        D = dr["D"].ToString().Replace("N", "").Replace("n", ""),
                        E = int.Parse(dr["E"].ToString()),
                        F = int.Parse(dr["F"].ToString()),
                        G = int.Parse(dr["G"].ToString()),
                        H = 0,
                        I = int.Parse(dr["I"].ToString()),
                        J = int.Parse(dr["J"].ToString()),
                        K = int.Parse(dr["K"].ToString())
                    };
                    List<codeUniversityMajor> mList = null;
                    var selectedType = typeComboBox.SelectedItem.ToString();
                    // The lookup runs against SQL Server, or against the loaded code list under
                    // Access.
                    if (EduClientTools.IsLoadFromAccess)
                    {
                        if (selectedType == "学术型学位硕士")
                        {
                            mList = _majorList.Where(p => p.recordYear == EduClientTools.OperateYear && p.degree == "研究生" && p.degreeType == 2 && p.majorName == gItem.B && p.majorNo == gItem.D).ToList();
                        }
                        if (selectedType == "专业学位硕士")
                        {
                            mList = _majorList.Where(p => p.recordYear == EduClientTools.OperateYear && p.degree == "研究生" && p.degreeType == 1 && p.majorName == gItem.B && p.majorNo == gItem.D).ToList();
                        }
                    }
                    else
                    {
                        if (selectedType == "学术型学位硕士")
                        {
                            mList = EduClientTools.DataDB.codeUniversityMajor.Where(p => p.recordYear == EduClientTools.OperateYear && p.degree == "研究生" && p.degreeType == 2 && p.majorName == gItem.B && p.majorNo == gItem.D).ToList();
                        }
                        if (selectedType == "专业学位硕士")
                        {
                            mList = EduClientTools.DataDB.codeUniversityMajor.Where(p => p.recordYear == EduClientTools.OperateYear && p.degree == "研究生" && p.degreeType == 1 && p.majorName == gItem.B && p.majorNo == gItem.D).ToList();
                        }
                    }
                    // A row fails when no major with this year, degree type, name and number
                    // exists. Under the all option no lookup runs, so mList stays null and every
                    // row is reported.
                    if (mList == null || mList.Count==0)
                    {
                        str_list.Add(string.Format("第[{0}]行,专业名称(B列):[{1}],专业代码(D列):[{2}]有错误", isok, gItem.B, gItem.D));
                    }
                    gList.Add(gItem);
                }
                // All messages are shown together in an editable text window, and the import stops
                // without adding any row.
                if (str_list.Count != 0)
                {
                    Window reMessage = new Window();
                    System.Windows.Controls.TextBox textBox = new System.Windows.Controls.TextBox();
                    textBox.AcceptsReturn = true;
                    reMessage.Content = textBox;
                    foreach (var str in str_list)
                    {
                        textBox.Text = textBox.Text + str + "\r\n";
                    }

                    reMessage.ShowDialog();
                    return;
                }
                foreach (var item2 in gList)
                {
                    _dataList.Add(item2);
                }
                refreshShow();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }

        }

        /// <summary>
        /// Scales the body and grows its minimum size to the scaled size when that is larger than
        /// the size measured at the first call. For example, with 600 measured and size 1.5 the
        /// minimum height becomes 900. A later 0.8 gives 480, which is below 600, so the earlier
        /// minimum stays.
        /// </summary>
        public void SetZool(double size)
        {
            bodyZool.ScaleX = size;
            bodyZool.ScaleY = size;
            // The base size is taken only once, at the first call, when both stored values are
            // still 0.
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
        /// Shows the logo text in read-only mode and rebinds, so the panels and cell locks follow
        /// the new mode.
        /// </summary>
        public void SetReadOnly(bool isReadOnly)
        {
            _isReadOnly = isReadOnly;
            logoTextBlock.Visibility = isReadOnly ? Visibility.Visible : Visibility.Collapsed;
            refreshShow();
        }

        /// <summary>
        /// An empty or null logo hides the logo text instead of showing an empty block.
        /// </summary>
        public void SetLogo(string logo)
        {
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

        public void SetTag(bool isShow)
        {
        }

        /// <summary>
        /// Rebinds so the header background takes the new setting, and the cells are styled again
        /// as they load.
        /// </summary>
        public void SetColor(bool isShowColor)
        {
            _isShowColor = isShowColor;
            refreshShow();
        }

        /// <summary>
        /// Hides the toolbar so only the table body is shown.
        /// </summary>
        public void SetPrintMode()
        {
            topToolBar.Visibility = Visibility.Collapsed;
        }

        #endregion
    }
}
