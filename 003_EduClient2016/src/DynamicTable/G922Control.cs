/*
 * Shows one instance's rows of the G922 land-area table in a grid, lets the user filter by land
 * type, and adds, deletes, numbers and saves data rows. load reads G922_V into _dataList, and
 * refreshShow binds a filtered, ordered view of that list. The filter handler, addButton_click and
 * delButton_click edit _dataList in memory; nothing is written until saveButton_click. That method
 * runs check to validate and renumber rows, replaces the instance's G922 rows in Access or SQL
 * Server, then reloads. The read-only and colour flags shape the panels, header and cell editing
 * each time the grid is refreshed.
 */
namespace EduClient2016.DynamicTable
{
    using ALF.OFFICE.DataModel;
    using ALF.MSSQL;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using EduClient2016.Dialog;
    using Jaltavia.MsOffice;
    using Microsoft.Win32;

    public partial class G922Control : UserControl, IDynamicTableControlInterface
    {    
        /// <summary>
        /// Starts read-only, so the save and edit panels and cell editing stay off until
        /// SetReadOnly(false).
        /// </summary>
        private bool _isReadOnly = true;
        private bool _isShowColor = true;

        #region 私有属性
        /// <summary>
        /// Key for the load query, the save statements and the Excel export; set only by the public
        /// load overload.
        /// </summary>
        private Guid _instanceID;
        /// <summary>
        /// Body size taken at the first SetZool call; it stays 0 until then and is the base that
        /// later zoom factors scale.
        /// </summary>
        private double _height;
        private double _heightOld;
        private double _width;
        private double _widthOld;
        /// <summary>
        /// Rows being edited, including header rows added in memory; null until load has run.
        /// </summary>
        private List<G922_V> _dataList;
        /// <summary>
        /// Row whose cell last got focus; delButton_click acts on it, and every refresh clears it.
        /// </summary>
        private G922_V _currentItem;
        #endregion

        #region 公共接口
        public G922Control()
        {
            InitializeComponent();

            // The first entry shows all rows; each other entry is matched exactly by
            // createBaseData and used as a GroupA prefix by refreshShow.
            typeComboBox.ItemsSource = new List<string>() { "全部", "学校产权占地面积", "土地已购置，但未取得国有土地使用证的占地面积", "独立学院中高校的土地面积", "独立学院中出资方的土地面积", "民办高校出资方提供的土地面积", "借、租用其他单位的土地面积" };
            typeComboBox.SelectedItem = "全部";
            // Each filter change first makes sure the chosen group has its template rows in
            // _dataList, then rebinds the grid.
            typeComboBox.SelectionChanged += (ss, ee) => { createBaseData(typeComboBox.SelectedItem.ToString()); refreshShow(); };
            //如果没点击维护按钮，则不显示
            editPanel.Visibility = Visibility.Collapsed;
        }

        public string filterType
        {
            // The current filter text; refreshShow, addButton_click and the filter handler all
            // read it.
            get { return typeComboBox.SelectedItem.ToString(); }
        }

        /// <summary>
        /// Adds template rows from DynamicTableStruct.G922VStruct for the chosen group, but only
        /// when the group has no data row yet. Each group pairs a header DID with its data DID
        /// (1/2, 3/4, 6/7, 8/9, 10/11, 12/13). The last four groups also need the DID 5 row, added
        /// once. Any other type, such as "全部" or "", adds nothing.
        /// </summary>
        private void createBaseData(string type)
        {
            switch (type)
            {
                case "学校产权占地面积":
                    //虚拟行
                    if (_dataList.All(p => p.DID != 2))
                    {
                        // Takes the first template row with that DID; it throws if the template
                        // table has no such row.
                        _dataList.Add(DynamicTableStruct.G922VStruct.Where(p => p.DID == 1).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G922VStruct.Where(p => p.DID == 2).ToList()[0]);
                    }
                    break;
                case "土地已购置，但未取得国有土地使用证的占地面积":
                    //虚拟行
                    if (_dataList.All(p => p.DID != 4))
                    {
                        _dataList.Add(DynamicTableStruct.G922VStruct.Where(p => p.DID == 3).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G922VStruct.Where(p => p.DID == 4).ToList()[0]);
                    }
                    break;
                case "独立学院中高校的土地面积":
                    //虚拟行
                    if (_dataList.All(p => p.DID != 7))
                    {
                        _dataList.Add(DynamicTableStruct.G922VStruct.Where(p => p.DID == 6).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G922VStruct.Where(p => p.DID == 7).ToList()[0]);
                    }
                    if (_dataList.All(p => p.DID != 5))
                    {
                        _dataList.Add(DynamicTableStruct.G922VStruct.Where(p => p.DID == 5).ToList()[0]);
                    }
                    break;
                case "独立学院中出资方的土地面积":
                    //虚拟行
                    if (_dataList.All(p => p.DID != 9))
                    {
                        _dataList.Add(DynamicTableStruct.G922VStruct.Where(p => p.DID == 8).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G922VStruct.Where(p => p.DID == 9).ToList()[0]);
                    }
                    if (_dataList.All(p => p.DID != 5))
                    {
                        _dataList.Add(DynamicTableStruct.G922VStruct.Where(p => p.DID == 5).ToList()[0]);
                    }
                    break;
                case "民办高校出资方提供的土地面积":
                    //虚拟行
                    if (_dataList.All(p => p.DID != 11))
                    {
                        _dataList.Add(DynamicTableStruct.G922VStruct.Where(p => p.DID == 10).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G922VStruct.Where(p => p.DID == 11).ToList()[0]);
                    }
                    if (_dataList.All(p => p.DID != 5))
                    {
                        _dataList.Add(DynamicTableStruct.G922VStruct.Where(p => p.DID == 5).ToList()[0]);
                    }
                    break;
                case "借、租用其他单位的土地面积":
                    //虚拟行
                    if (_dataList.All(p => p.DID != 13))
                    {
                        _dataList.Add(DynamicTableStruct.G922VStruct.Where(p => p.DID == 12).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G922VStruct.Where(p => p.DID == 13).ToList()[0]);
                    }
                    if (_dataList.All(p => p.DID != 5))
                    {
                        _dataList.Add(DynamicTableStruct.G922VStruct.Where(p => p.DID == 5).ToList()[0]);
                    }
                    break;
            }
        }

        public void load(Guid instanceID, string title)
        {
            _instanceID = instanceID;
            infoTextBlock.Text = title;
            load();
        }

        private void load()
        {
            // Access form: the GUID goes inside braces and is not quoted.
            string SQL = string.Format("select * from G922_V where instanceID={{{0}}} order by DID ", _instanceID);
            string ErrInfo = null;
            if (EduClientTools.IsLoadFromAccess)
            {
                _dataList = Tools.DataSetTransferToList(new G922_V(), AccessTools.ExecuteDataSet(SQL, ref ErrInfo, ""));

            }
            else
            {
                // SQL Server form: the GUID is passed as a quoted string.
                SQL = string.Format("select * from G922_V where instanceID='{0}' order by DID ", _instanceID);
                _dataList = EduClientTools.DataDB.ExecuteQuery<G922_V>(SQL).ToList();
            }
            // An empty type matches no case, so loading adds no template rows; they appear only
            // once a group is chosen in the filter.
            createBaseData("");
            refreshShow();
        }


        /// <summary>
        /// Rebinds the grid from _dataList for the current filter and shows the save panel ("全部")
        /// or the edit panel (a single group), but only when editable. Rows are ordered by C as
        /// strings, so the three-digit codes from check sort in number order.
        /// </summary>
        private void refreshShow()
        {
            G922Head.Background = _isShowColor
                ? new SolidColorBrush(new Color() { A = 255, R = 215, G = 215, B = 215 })
                : new SolidColorBrush(Colors.White);

            // Clears the selection, since the rows that were bound are about to be replaced.
            _currentItem = null;

            // Before the first load only the header colour changes.
            if (_dataList == null) return;

            dataGrid.ItemsSource = null;
            savePanel.Visibility = Visibility.Collapsed;
            editPanel.Visibility = Visibility.Collapsed;

            switch (filterType)
            {
                case "全部":
                    if (!_isReadOnly) { savePanel.Visibility = Visibility.Visible; }
                    dataGrid.ItemsSource = _dataList.OrderBy(p => p.C).ToList();
                    break;
                default:
                    if (!_isReadOnly) { editPanel.Visibility = Visibility.Visible; }
                    // The first two groups show only their own rows. The other groups also show
                    // the shared row whose GroupA is "非学校产权独立使用占地面积".
                    if (filterType == "学校产权占地面积" || filterType == "土地已购置，但未取得国有土地使用证的占地面积")
                    {
                        dataGrid.ItemsSource = _dataList.Where(p => p.GroupA.StartsWith(filterType)).OrderBy(p => p.C).ToList();
                    }
                    else
                    {
                        dataGrid.ItemsSource = _dataList.Where(p => p.GroupA == "非学校产权独立使用占地面积" || p.GroupA.StartsWith(filterType)).OrderBy(p => p.C).ToList();
                    }
                    break;
            }

        }

        /// <summary>
        /// Returns an error text, or "" when the rows pass. A row fails when D is empty and C is
        /// not a multiple of 100, which marks an empty data row. On success it renumbers C for each
        /// data DID in list order: three DID 2 rows become "101", "102", "103", and DID 9 rows
        /// start at "501". int.Parse throws if any C is not an integer.
        /// </summary>
        private string check()
        {
            if (_dataList.Where(p => string.IsNullOrEmpty(p.D) && int.Parse(p.C) % 100 != 0).ToList().Count != 0) return "请检查\"国有土地使用证号及说明\"填写是否正确";

            int index = 1;
            foreach (var p in _dataList.Where(p => p.DID == 2))
            {
                p.C = (100 + index).ToString();
                index++;
            }
            index = 1;
            foreach (var p in _dataList.Where(p => p.DID == 4))
            {
                p.C = (200 + index).ToString();
                index++;
            }
            index = 1;
            foreach (var p in _dataList.Where(p => p.DID == 7))
            {
                p.C = (400 + index).ToString();
                index++;
            }
            index = 1;
            foreach (var p in _dataList.Where(p => p.DID == 9))
            {
                p.C = (500 + index).ToString();
                index++;
            }
            index = 1;
            foreach (var p in _dataList.Where(p => p.DID == 11))
            {
                p.C = (600 + index).ToString();
                index++;
            }
            index = 1;
            foreach (var p in _dataList.Where(p => p.DID == 13))
            {
                p.C = (700 + index).ToString();
                index++;
            }
            return "";
        }

        /// <summary>
        /// Drops data rows whose D is empty (C not a multiple of 100), then removes each header row
        /// whose group has no data row left. The DID 5 row is left in place.
        /// </summary>
        private void arrange()
        {
            _dataList.RemoveAll(p => string.IsNullOrEmpty(p.D) && int.Parse(p.C) % 100 != 0);
            if (_dataList.All(p => p.DID != 2))
            {
                _dataList.RemoveAll(p => p.DID == 1);
            }
            if (_dataList.All(p => p.DID != 4))
            {
                _dataList.RemoveAll(p => p.DID == 3);
            }
            if (_dataList.All(p => p.DID != 7))
            {
                _dataList.RemoveAll(p => p.DID == 6);
            }
            if (_dataList.All(p => p.DID != 9))
            {
                _dataList.RemoveAll(p => p.DID == 8);
            }
            if (_dataList.All(p => p.DID != 11))
            {
                _dataList.RemoveAll(p => p.DID == 10);
            }
            if (_dataList.All(p => p.DID != 13))
            {
                _dataList.RemoveAll(p => p.DID == 12);
            }

        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal.
        /// </summary>
        private static string sqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion

        #region 事件处理
        private void infoButton_click(object sender, EventArgs e)
        {
        }

        private void refreshButton_click(object sender, EventArgs e)
        {
            load();
        }

        private void saveExcelButton_click(object sender, EventArgs e)
        {
            // delWorkSheet names the output file and is passed to the adapter; workSheet is the
            // sheet it fills.
            string delWorkSheet = "高基922";
            string workSheet = "G922";
            string excelVersion = ".xlsx";
            if (EduClientTools.ExcelFormat == OfficeVersion.Office2003)
            {
                excelVersion = ".xls";
            }

            SaveFileDialog saveFileDialog1 = new SaveFileDialog()
                                                 {
                                                     Filter = "EXCEL |*" + excelVersion,
                                                     FileName = delWorkSheet + " - " + infoTextBlock.Text.Replace("/", "-")
                                                 };

            bool? result1 = saveFileDialog1.ShowDialog();
            if (result1.Value == true)
            {
                // The template file depends on the configured Office format; it is copied over the
                // chosen file, so an existing file is overwritten.
                string excelPath = EduClientTools.ExcelPath + "高等教育基表" + excelVersion;
                if (File.Exists(excelPath) == false)
                {
                    MessageBox.Show("指定模板不存在:" + excelPath);
                    return;
                }
                File.Copy(excelPath, saveFileDialog1.FileName, true);

                MsExcelAdapter.SaveDataToExcelByDynamicTable(
                saveFileDialog1.FileName, workSheet, _instanceID,
                EduClientTools.OfficeFormat, delWorkSheet);
                // After the data is written, the worksheet named by delWorkSheet is removed from
                // the copy.
                MsExcelAdapter.DeleteExcelWorksheet(saveFileDialog1.FileName, new List<string>() { "高基922" }, false);
            }
        }

        private void printButton_click(object sender, EventArgs e)
        {
            // Clears the selection so the highlighted row is not printed.
            dataGrid.SelectedItem = null;

            PrintControl pc = new PrintControl();
            pc.print(body, EduClientTools.PageWidth, EduClientTools.PageHeight);
            Window w = new Window() { Content = pc };
            w.Show();
        }

        /// <summary>
        /// Tidies the rows with arrange and shows the result; nothing is saved.
        /// </summary>
        private void autoButton_click(object sender, EventArgs e)
        {
            arrange();
            refreshShow();
        }

        private void saveButton_click(object sender, EventArgs e)
        {
            // check also renumbers C, so the numbers saved below are the new ones.
            string error = check();
            if (error != "")
            {
                MessageBox.Show(error);
                return;
            }
            string Enter = "\r\n";
            // The doubled braces give '{guid}' literals for rowID and instanceID. A and E are not
            // passed through sqlText.
            string insertSQL = "INSERT INTO G922 (rowID,recordYear,instanceID,groupA,DID,A,B,C,D,E) VALUES('{{{0}}}','{1}','{{{2}}}','{3}','{4}','{5}','{6}','{7}','{8}','{9}') " + Enter;

            // For SQL Server the delete and every insert are joined into this one text.
            string delSQL = "" + string.Format("delete from G922 where instanceID='{0}' ", _instanceID) + Enter;
            string ErrInfo;

            //Access数据库处理
            // The delete and the inserts run as one batch in one transaction.
            List<string> accessSqlList = new List<string> { string.Format("delete from G922 where instanceID={{{0}}} ", _instanceID) };

            foreach (var p in _dataList)
            {
                // Only data rows are stored; header rows and the DID 5 row are rebuilt from
                // templates.
                if (p.DID == 2 || p.DID == 4 || p.DID == 7 || p.DID == 9 || p.DID == 11 || p.DID == 13)
                {
                    string sql = string.Format(insertSQL, Guid.NewGuid(), EduClientTools.OperateYear, _instanceID, sqlText(p.GroupA), p.DID, p.A, sqlText(p.B), sqlText(p.C), sqlText(p.D), p.E);
                    if (EduClientTools.IsLoadFromAccess)
                        accessSqlList.Add(sql);
                    else delSQL += sql;
                }
            }

            if (EduClientTools.IsLoadFromAccess)
            {
                ErrInfo = AccessTools.ExecBatchSql(accessSqlList);
                if (ErrInfo != "")
                {
                    MessageBox.Show(ErrInfo);
                    return;
                }
            }

            //SQL Server数据库处理
            if (EduClientTools.IsLoadFromAccess == false)
            {
                //删除老的数据
                using (SqlConnection conn = new SqlConnection(EduClientTools.ConnectionString))
                {
                    try
                    {
                        // Runs the whole delete and insert text as one command in one transaction;
                        // an error shows its message and leaves the grid unchanged.
                        conn.Open();
                        SqlCommand cmd = conn.CreateCommand();
                        cmd.Transaction = conn.BeginTransaction();
                        cmd.CommandText = delSQL;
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
            // Reloads from the G922_V view so the grid shows what was stored.
            load();
        }

        private void addButton_click(object sender, EventArgs e)
        {
            // Uses the first data template whose GroupA equals the current filter exactly, so it
            // needs a single group to be selected; otherwise ToList()[0] throws.
            var defaultItem = DynamicTableStruct.G922VStruct.Where(p => p.RowType == "data" && p.GroupA == filterType).ToList()[0];
            // Builds a new row from the template's values, so the template row is not added or
            // changed.
            var item = new G922_V()
                           {
                               RowType = defaultItem.RowType,
                               A = defaultItem.A,
                               B = defaultItem.B,
                               C = defaultItem.C,
                               D = defaultItem.D,
                               DID = defaultItem.DID,
                               GroupA = defaultItem.GroupA,
                               E = defaultItem.E
                           };
            _dataList.Add(item);
            refreshShow();
        }

        private void delButton_click(object sender, EventArgs e)
        {
            if (_currentItem == null)
            {
                MessageBox.Show("请选择要删除的数据行");
                return;
            }
            // Only rows with a data DID can be deleted.
            if (_currentItem.DID == 2 || _currentItem.DID == 4 || _currentItem.DID == 7 || _currentItem.DID == 9 || _currentItem.DID == 11 || _currentItem.DID == 13)
            {
                _dataList.Remove(_currentItem);
                // When the last row of its DID is removed, a blank row for the current filter's
                // group is added back, so the group keeps one entry row.
                if (_dataList.All(p => p.DID != _currentItem.DID))
                {
                    addButton_click(null, null);
                }
                refreshShow();
            }
            else MessageBox.Show("非数据行不能删除");
        }

        /// <summary>
        /// Sets cell editing and colour as each grid TextBox loads; the TextBox Tag names the
        /// column. Header rows (DIDs 1, 3, 5, 6, 8, 10, 12) are fully read-only, grey in B/C/D and
        /// blue in the other columns. Column C is always read-only because check assigns it. A
        /// read-only control locks every cell.
        /// </summary>
        private void dataGridColumn_loaded(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null) return;
            G922_V item = textBox.DataContext as G922_V;
            // White first, so a recycled TextBox does not keep the colour of its last row.
            textBox.Background = new SolidColorBrush(Colors.White);
            if (item == null) return;

            if (item.DID == 1 || item.DID == 3 || item.DID == 5 || item.DID == 6 || item.DID == 8 || item.DID == 10 || item.DID == 12)
            {
                if (textBox.Tag.ToString() == "B" || textBox.Tag.ToString() == "C" || textBox.Tag.ToString() == "D")
                {
                    //统计行
                    textBox.IsReadOnly = true;
                    if (_isShowColor)
                    {
                        textBox.Background = new SolidColorBrush(new Color() { A = 255, R = 215, G = 215, B = 215 });
                    }
                }
                else
                {
                    //维护行
                    textBox.IsReadOnly = true;
                    if (_isShowColor)
                    {
                        textBox.Background = new SolidColorBrush(new Color() { A = 255, R = 141, G = 179, B = 226 });
                    }
                }
            }

            if (textBox.Tag.ToString() == "C")
            {
                textBox.IsReadOnly = true;
                if (_isShowColor)
                {
                    textBox.Background = new SolidColorBrush(new Color() { A = 255, R = 215, G = 215, B = 215 });
                }
            }
            if (_isReadOnly) { textBox.IsReadOnly = true; }
        }

        private void dataGridColumn_keyDown(object sender, KeyEventArgs e)
        {
        }
        private void dataGridColumn_textChanged(object sender, TextChangedEventArgs e)
        {
        }

        /// <summary>
        /// Records the focused row for delButton_click.
        /// </summary>
        private void dataGridColumn_gotFocus(object sender, RoutedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null) _currentItem = textBox.DataContext as G922_V;
        }
        #endregion

        #region 基础接口
        /// <summary>
        /// Scales the body and raises its minimum size so the enclosing layout gives the zoomed
        /// content room. On the first call both saved sizes are 0, so the current actual size
        /// becomes the base. With a base height of 500 and size 1.5, MinHeight becomes 750; size
        /// 0.8 gives 400, which is below 500, so MinHeight is not changed.
        /// </summary>
        public void SetZool(double size)
        {
            bodyZool.ScaleX = size;
            bodyZool.ScaleY = size;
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
        /// Shows logoTextBlock only when read-only, and refreshes so the save and edit panels
        /// follow the new state.
        /// </summary>
        public void SetReadOnly(bool isReadOnly)
        {
            _isReadOnly = isReadOnly;
            logoTextBlock.Visibility = isReadOnly ? Visibility.Visible : Visibility.Collapsed;
            refreshShow();
        }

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
        /// Refreshes so the header colour changes now; cell colours are set again as the grid's
        /// cells load.
        /// </summary>
        public void SetColor(bool isShowColor)
        {
            _isShowColor = isShowColor;
            refreshShow();
        }

        /// <summary>
        /// Hides the toolbar so the buttons do not show in printed output.
        /// </summary>
        public void SetPrintMode()
        {
            topToolBar.Visibility = Visibility.Collapsed;
        }
        #endregion
    }
}
