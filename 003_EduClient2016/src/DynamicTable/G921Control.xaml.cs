/*
 * Edits one building-area table (rows of type G921_V) for a single instance: load reads the rows
 * from Access or SQL Server into _dataList, and refreshShow binds a filtered, sorted view of that
 * list to the grid. Choosing a category in typeComboBox runs createBaseData, which appends
 * template header and data rows from DynamicTableStruct.G921VStruct when that category has none,
 * and then refreshes the grid. Add, delete, arrange and grid edits change _dataList in memory
 * only. saveButton_click validates and renumbers through check, replaces every stored row of the
 * instance with the data rows, and reloads. Rows are told apart by DID: 2, 4, 7, 9, 11 and 13 are
 * data rows, while 1, 3, 5, 6, 8, 10 and 12 are read-only rows shown with them.
 */
using ALF.MSSQL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using Jaltavia.MsOffice;
using ALF.OFFICE.DataModel;
using System.Windows.Input;
using System.Windows.Media;

namespace EduClient2016.DynamicTable
{
    /// <summary>
    /// G921Control.xaml 的交互逻辑
    /// </summary>
    public partial class G921Control : UserControl, IDynamicTableControlInterface
    {
        /// <summary>
        /// Starts true, so the save and edit panels stay hidden and cells stay read-only until
        /// SetReadOnly(false) is called.
        /// </summary>
        private bool _isReadOnly = true;
        /// <summary>
        /// Row whose cell last got focus; delButton_click deletes it, and refreshShow clears it
        /// whenever the grid is rebound.
        /// </summary>
        private G921_V _currentItem;
        private List<G921_V> _dataList;
        private Guid _instanceID;
        /// <summary>
        /// Size of body at the first SetZool call, kept as the baseline for later zoom levels; zero
        /// until then.
        /// </summary>
        private double _height;
        private double _heightOld;
        private double _width;
        private double _widthOld;
        private bool _isShowColor = true;

        public G921Control()
        {
            InitializeComponent();

            // The first entry shows every row and matches no case in createBaseData; each other
            // entry is matched by value in createBaseData and by prefix against GroupA in
            // refreshShow.
            typeComboBox.ItemsSource = new List<String> { "全部", "学校产权校舍建筑面积", "以学校名义立项并已竣工，但未取得房屋所有权证的校舍建筑面积", "独立学院中高校的产权校舍建筑面积", "独立学院中出资方的产权校舍建筑面积", "民办高校出资方提供的产权校舍建筑面积", "借、租用其他单位的校舍建筑面积" };
            typeComboBox.SelectedItem = "全部";
            // Subscribed after the initial selection is set, so setting it in the constructor does
            // not run createBaseData.
            typeComboBox.SelectionChanged += (ss, ee) =>
            {
                createBaseData(typeComboBox.SelectedItem.ToString());
                refreshShow();
            };

            editPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Throws if the combo box has no selection.
        /// </summary>
        public String filterType
        {
            get { return typeComboBox.SelectedItem.ToString(); }
        }

        /// <summary>
        /// Only appends rows, never removes them. For the first two categories it adds the header
        /// and data template pair (DIDs 1/2 or 3/4) when no data row exists. The other four also
        /// add the shared DID 5 row if it is missing, so it appears once however many of them are
        /// opened. An empty string or the first entry matches no case and adds nothing. Each lookup
        /// takes element [0] and throws if the template lacks that DID.
        /// </summary>
        private void createBaseData(String type)
        {
            switch (type)
            {
                case "学校产权校舍建筑面积":
                    {
                        if (_dataList.All(p => p.DID != 2))
                        {
                            _dataList.Add(DynamicTableStruct.G921VStruct.Where(p => p.DID == 1).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G921VStruct.Where(p => p.DID == 2).ToList()[0]);
                        }

                        break;
                    }
                case "以学校名义立项并已竣工，但未取得房屋所有权证的校舍建筑面积":
                    {
                        if (_dataList.All(p => p.DID != 4))
                        {
                            _dataList.Add(DynamicTableStruct.G921VStruct.Where(p => p.DID == 3).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G921VStruct.Where(p => p.DID == 4).ToList()[0]);
                        }
                        break;
                    }
                case "独立学院中高校的产权校舍建筑面积":
                    {
                        // The DID 5 check sits inside the DID 7 check here, so an existing DID 7
                        // row skips it; the three cases below check DID 5 on its own.
                        if (_dataList.All(p => p.DID != 7))
                        {
                            if (_dataList.All(p => p.DID != 5))
                            {
                                _dataList.Add(DynamicTableStruct.G921VStruct.Where(p => p.DID == 5).ToList()[0]);
                            }
                            _dataList.Add(DynamicTableStruct.G921VStruct.Where(p => p.DID == 6).ToList()[0]);
                            _dataList.Add(DynamicTableStruct.G921VStruct.Where(p => p.DID == 7).ToList()[0]);
                        }
                        break;
                    }

                case "独立学院中出资方的产权校舍建筑面积":
                    if (_dataList.All(p => p.DID != 9))
                    {
                        _dataList.Add(DynamicTableStruct.G921VStruct.Where(p => p.DID == 8).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G921VStruct.Where(p => p.DID == 9).ToList()[0]);
                    }
                    if (_dataList.All(p => p.DID != 5))
                    {
                        _dataList.Add(DynamicTableStruct.G921VStruct.Where(p => p.DID == 5).ToList()[0]);
                    }
                    break;

                case "民办高校出资方提供的产权校舍建筑面积":
                    if (_dataList.All(p => p.DID != 11))
                    {
                        _dataList.Add(DynamicTableStruct.G921VStruct.Where(p => p.DID == 10).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G921VStruct.Where(p => p.DID == 11).ToList()[0]);
                    }
                    if (_dataList.All(p => p.DID != 5))
                    {
                        _dataList.Add(DynamicTableStruct.G921VStruct.Where(p => p.DID == 5).ToList()[0]);
                    }
                    break;
                case "借、租用其他单位的校舍建筑面积":
                    if (_dataList.All(p => p.DID != 13))
                    {
                        _dataList.Add(DynamicTableStruct.G921VStruct.Where(p => p.DID == 12).ToList()[0]);
                        _dataList.Add(DynamicTableStruct.G921VStruct.Where(p => p.DID == 13).ToList()[0]);
                    }
                    if (_dataList.All(p => p.DID != 5))
                    {
                        _dataList.Add(DynamicTableStruct.G921VStruct.Where(p => p.DID == 5).ToList()[0]);
                    }

                    break;
            }
        }

        /// <summary>
        /// Public entry point that sets the instance key and the title also used for the Excel file
        /// name, then runs the private load.
        /// </summary>
        public void load(Guid instanceID, string title)
        {
            _instanceID = instanceID;
            infoTextBlock.Text = title;
            load();
        }

        /// <summary>
        /// Replaces _dataList with the stored rows, dropping unsaved edits. createBaseData("") adds
        /// nothing, so categories with no stored rows get template rows only when the combo box
        /// selection changes.
        /// </summary>
        private void load()
        {
            // The tripled braces write a literal brace around the Guid, giving the form
            // instanceID={…}; the SQL Server query below quotes it instead.
            String sql = String.Format("select * from G921_V where instanceID={{{0}}} order by DID ", _instanceID);

            String info = "";

            if (EduClientTools.IsLoadFromAccess)
            {
                _dataList = Tools.DataSetTransferToList<G921_V>(new G921_V(), AccessTools.ExecuteDataSet(sql, ref info, ""));
            }
            else
            {
                sql = String.Format("select * from G921_V where instanceID='{0}' order by DID ", _instanceID);

                _dataList = EduClientTools.DataDB.ExecuteQuery<G921_V>(sql).ToList();
            }
                
            createBaseData("");

            refreshShow();
        }


        private void refreshShow()
        {
            // Recolored on each refresh so that SetColor takes effect on the header at once.
            this.G921Head.Background = _isShowColor ? new SolidColorBrush(new Color { A = 255, R = 215, G = 215, B = 215 }) : new SolidColorBrush(Colors.White);

            _currentItem = null;

            // Returns before load has run, after the header color and current row have already
            // been reset.
            if (_dataList == null)
                return;

            dataGrid.ItemsSource = null;
            savePanel.Visibility = Visibility.Collapsed;
            editPanel.Visibility = Visibility.Collapsed;

            switch (filterType)
            {
                case "全部":
                    {
                        if (!_isReadOnly)
                        {
                            savePanel.Visibility = Visibility.Visible;
                        }
                        // C is a string, so the sort is textual; for the three-digit codes that
                        // check assigns this matches numeric order, e.g. "101" < "102" < "200".
                        dataGrid.ItemsSource = _dataList.OrderBy(p => p.C).ToList();

                        break;
                    }
                default:
                    {
                        if (!_isReadOnly)
                        {
                            editPanel.Visibility = Visibility.Visible;
                        }

                        // The first two categories show only their own rows. The other four also
                        // show rows whose GroupA equals the shared non-school-owned heading.
                        if (filterType == "学校产权校舍建筑面积" || filterType == "以学校名义立项并已竣工，但未取得房屋所有权证的校舍建筑面积")
                        {
                            dataGrid.ItemsSource = _dataList.Where(p => p.GroupA.StartsWith(filterType)).OrderBy(p => p.C).ToList();
                        }
                        else
                        {
                            dataGrid.ItemsSource = _dataList.Where(p => p.GroupA == "非学校产权独立使用校舍建筑面积" || p.GroupA.StartsWith(filterType)).OrderBy(p => p.C).ToList();
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns an error message, or "" on success. Every row with empty D must have a C that is
        /// a multiple of 100, and int.Parse throws on a non-numeric C. It then rewrites C for each
        /// data DID in list order, so three DID 2 rows become "101", "102", "103" and the first DID
        /// 7 row becomes "401". saveButton_click relies on this renumbering before it inserts.
        /// </summary>
        private String check()
        {
            if (_dataList.Where(p => String.IsNullOrEmpty(p.D) && int.Parse(p.C) % 100 != 0).ToList().Count != 0)
            {
                return "请检查\"产权证书号及顺序号\"填写是否正确";
            }

            int i; G921_V item;

            i = 1;
            foreach (var p in _dataList.Where(p => p.DID == 2))
            {
                item = p;
                item.C = (int)(100 + i) + "";
                i++;
            }

            i = 1;
            foreach (var p in _dataList.Where(p => p.DID == 4))
            {
                item = p;
                item.C = (int)(200 + i) + "";
                i++;
            }

            i = 1;
            foreach (var p in _dataList.Where(p => p.DID == 7))
            {
                item = p;
                item.C = (int)(400 + i) + "";
                i++;
            }

            i = 1;
            foreach (var p in _dataList.Where(p => p.DID == 9))
            {
                item = p;
                item.C = (int)(500 + i) + "";
                i++;
            }

            i = 1;
            foreach (var p in _dataList.Where(p => p.DID == 11))
            {
                item = p;
                item.C = (int)(600 + i) + "";
                i++;
            }

            i = 1;
            foreach (var p in _dataList.Where(p => p.DID == 13))
            {
                item = p;
                item.C = (int)(700 + i) + "";
                i++;
            }

            return "";
        }

        /// <summary>
        /// Drops data rows with empty D, then drops each header row whose data rows are all gone.
        /// DID 5 is never removed here.
        /// </summary>
        private void arrange()
        {
            _dataList.RemoveAll(p => String.IsNullOrEmpty(p.D) && int.Parse(p.C) % 100 != 0);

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
        /// Doubles single quotes so the value can sit inside a quoted SQL literal; null becomes an
        /// empty string.
        /// </summary>
        private static String escapeSql(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        #region 事件处理

        private void infoButton_click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Reloads from the database, discarding any changes not yet saved.
        /// </summary>
        private void refreshButton_click(object sender, EventArgs e)
        {
            load();
        }

        private void saveExcelButton_click(object sender, EventArgs e)
        {
            String fileName = "高基921";
            String worksheetName = "G921";

            String format = ".xlsx";
            if (EduClientTools.ExcelFormat == OfficeVersion.Office2003)
            {
                format = ".xls";
            }

            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog()
            {
                Filter = "EXCEL |*" + format,
                FileName = fileName + " - " + this.infoTextBlock.Text.Replace("/", "-"),
            };

            // ShowDialog returns false when the dialog is cancelled; nothing is written then.
            if (dlg.ShowDialog().Value == false)
                return;

            String template = EduClientTools.ExcelPath + "高等教育基表" + format;

            if (!File.Exists(template))
            {
                MessageBox.Show("指定模板不存在:" + template);
                return;
            }

            // The template workbook is copied over the chosen file, overwriting it, and
            // MsExcelAdapter then fills that copy.
            File.Copy(template, dlg.FileName, true);

            MsExcelAdapter.SaveDataToExcelByDynamicTable(dlg.FileName, worksheetName, _instanceID, EduClientTools.OfficeFormat, fileName);

            MsExcelAdapter.DeleteExcelWorksheet(dlg.FileName, new List<string> { "高基921" }, false);
        }

        private void printButton_click(object sender, EventArgs e)
        {
            // Clears the selection before the body is handed to the print control.
            dataGrid.SelectedItem = null;

            Dialog.PrintControl printControl = new Dialog.PrintControl();
            printControl.print(body, EduClientTools.PageWidth, EduClientTools.PageHeight);

            Window window = new Window()
            {
                Content = printControl
            };
            window.Show();
        }



        /// <summary>
        /// Changes _dataList only; the cleanup is stored only when Save is pressed.
        /// </summary>
        private void autoButton_click(object sender, EventArgs e)
        {
            arrange();
            refreshShow();
        }

        /// <summary>
        /// Runs check first, so C is renumbered before rows are written.
        /// </summary>
        private void saveButton_click(object sender, EventArgs e)
        {
          string check_result= check();
          if (check_result!="")
          {
              MessageBox.Show(check_result); return;
          }

            // Tripled braces wrap the rowID and instanceID Guids in literal braces. Column E is
            // not written, and F to J are inserted without escaping.
            String sql = @"INSERT INTO G921 (rowID,recordYear,instanceID,groupA,DID,A,B,C,D,F,G,H,I,J) VALUES('{{{0}}}','{1}','{{{2}}}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}') " + "\r\n";

            String sqls = String.Format("delete from G921 where instanceID='{0}' ", _instanceID ) + "\r\n";

            String info;

            // On Access the delete and the inserts run as one batch in one transaction, so an
            // error keeps the rows saved before.
            List<String> accessSqlList = new List<String> { String.Format("delete from G921 where instanceID={{{0}}} ", _instanceID) };

            foreach (G921_V p in _dataList)
            {
                // Only data rows are stored; header rows come from the template when rows are
                // rebuilt.
                if (p.DID != 2 && p.DID != 4 && p.DID != 7 && p.DID != 9 && p.DID != 11 && p.DID != 13)
                    continue;

                String sql_ = String.Format(sql, Guid.NewGuid(), EduClientTools.OperateYear, _instanceID, escapeSql(p.GroupA),
                                        p.DID, escapeSql(p.A), escapeSql(p.B), escapeSql(p.C), escapeSql(p.D), p.F, p.G, p.H, p.I, p.J);

                if (EduClientTools.IsLoadFromAccess)
                    accessSqlList.Add(sql_);
                else
                    sqls += sql_;
            }

            if (!EduClientTools.IsLoadFromAccess)
            {
                using (var con = new System.Data.SqlClient.SqlConnection(EduClientTools.ConnectionString))
                {
                    try
                    {
                        con.Open();
                        System.Data.SqlClient.SqlCommand cmd = con.CreateCommand();
                        // The delete and all the inserts go in one command under one transaction,
                        // so no commit happens if any statement fails and the catch returns.
                        cmd.Transaction = con.BeginTransaction();
                        cmd.CommandText = sqls;
                        Console.WriteLine(cmd.CommandText);
                        cmd.ExecuteNonQuery();
                        cmd.Transaction.Commit();
                        con.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                }
            }
            else
            {
                info = AccessTools.ExecBatchSql(accessSqlList);

                if (info != "")
                {
                    MessageBox.Show(info);
                    return;
                }
            }
            MessageBox.Show("保存成功");
            // Reloading rebuilds _dataList from the stored rows, so the grid shows the renumbered
            // C values.
            load();
        }
        /// <summary>
        /// Takes the first "data" template row of the current category and copies it with E to J
        /// set to zero. It throws when the filter is the first entry, but the edit panel holding
        /// this button is shown only for a category. delButton_click also calls it with null
        /// arguments.
        /// </summary>
        private void addButton_click(object sender, EventArgs e)
        {
            G921_V tmp = DynamicTableStruct.G921VStruct.Where(p => p.RowType == "data" && p.GroupA == filterType).ToList()[0];

            G921_V newItem = new G921_V()
            {
                RowType = tmp.RowType,
                A = tmp.A,
                B = tmp.B,
                C = tmp.C,
                D = tmp.D,
                DID = tmp.DID,
                GroupA = tmp.GroupA,
                E=0,F=0,G=0,H=0,I=0,J=0
            };

            _dataList.Add(newItem);
            refreshShow();
        }

        private void delButton_click(object sender, EventArgs e)
        {
            if( _currentItem== null)
            {
                MessageBox.Show("请选择要删除的数据行");
                return;
            }

            // Header rows cannot be deleted, only data rows.
            if (_currentItem.DID != 2 && _currentItem.DID != 4 && _currentItem.DID != 7 && _currentItem.DID != 9 && _currentItem.DID != 11 && _currentItem.DID != 13)
            {
                MessageBox.Show("非数据行不能删除");
                return;
            }

            _dataList.Remove(_currentItem);

            // If this removed the last row of its DID, a blank row is added from the template of
            // the current category, so each shown category keeps at least one data row.
            if (_dataList.All(p => p.DID != _currentItem.DID))
            {
                addButton_click(null, null );
            }

            refreshShow();
        }


        /// <summary>
        /// Runs for each cell TextBox, whose Tag holds the column letter. Cells in header rows are
        /// read-only: B, C and D are gray, the rest blue. E is always read-only and blue, and C
        /// always read-only and gray.
        /// </summary>
        private void dataGridColumn_loaded(object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null)
                return;

            G921_V item = textBox.DataContext as G921_V;

            // Starts every cell white, so any cell not matched below stays white.
            textBox.Background = new SolidColorBrush(Colors.White);

            if (item == null)
                return;

            if (item.DID == 1 || item.DID == 3 || item.DID == 5 || item.DID == 6 || item.DID == 8 || item.DID == 10 || item.DID == 12)
            {
                if (textBox.Tag.ToString() == "B" || textBox.Tag.ToString() == "C" || textBox.Tag.ToString() == "D")
                {
                    textBox.IsReadOnly = true;
                    if (_isShowColor)
                    {
                        textBox.Background = new SolidColorBrush(new Color { A = 255, R = 215, G = 215, B = 215 });
                    }
                }
                else
                {
                    textBox.IsReadOnly = true;
                    if (_isShowColor)
                    {
                        textBox.Background = new SolidColorBrush(new Color { A = 255, R = 141, G = 179, B = 226 });
                    }
                }
            }
            if (textBox.Tag.ToString() == "E")
            {
                textBox.IsReadOnly = true;
                if (_isShowColor)
                {
                    textBox.Background = new SolidColorBrush(new Color { A = 255, R = 141, G = 179, B = 226 });
                }
            }
            if (textBox.Tag.ToString() == "C")
            {
                textBox.IsReadOnly = true;
                if (_isShowColor)
                {
                    textBox.Background = new SolidColorBrush(new Color { A = 255, R = 215, G = 215, B = 215 });
                }
            }

            // Read-only mode locks every cell, after the colors are set.
            if (_isReadOnly)
                textBox.IsReadOnly = true;
        }

        private void dataGridColumn_keyDown(object sender, KeyEventArgs e)
        {

        }

        private void dataGridColumn_textChanged(object sender, TextChangedEventArgs e)
        {
          
        }

        /// <summary>
        /// Records the row being edited, which is what Delete acts on.
        /// </summary>
        private void dataGridColumn_gotFocus(object sender, RoutedEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox != null)
                _currentItem = textBox.DataContext as G921_V;
        }


        #endregion

        #region IDynamicTableControlInterface 实现 

        /// <summary>
        /// Scales the body, then grows its minimum size so the layout leaves room for the larger
        /// content.
        /// </summary>
        public void SetZool(double size)
        {
            bodyZool.ScaleX = size;
            bodyZool.ScaleY = size;

            // Captures the unscaled size once; _heightOld and _widthOld hold the same values as
            // _height and _width.
            if (_height == 0 && _width == 0)
            {
                _height = body.ActualHeight;
                _width = body.ActualWidth;

                _heightOld = body.ActualHeight;
                _widthOld = body.ActualWidth;
            }

            // With a baseline height of 500, size 1.5 gives 750 > 500, so MinHeight becomes 750.
            // At size 0.8 the 400 is smaller, and the previous MinHeight is kept.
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
        /// The refresh hides or shows the save and edit panels, and new cell loads honor the
        /// read-only flag.
        /// </summary>
        public void SetReadOnly(Boolean isReadOnly)
        {
            _isReadOnly = isReadOnly;

            logoTextBlock.Visibility = isReadOnly ? Visibility.Visible : Visibility.Collapsed;

            refreshShow();
        }

        /// <summary>
        /// Can override the logo visibility set by SetReadOnly.
        /// </summary>
        public void SetLogo(String logo)
        {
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
        /// The refresh recolors the header and rebinds the grid, so cells are loaded again with the
        /// new setting.
        /// </summary>
        public void SetColor(Boolean isShowColor)
        {
            _isShowColor = isShowColor;
            refreshShow();
        }

        /// <summary>
        /// Only hides the toolbar; the data and edit panels are left as they are.
        /// </summary>
        public void SetPrintMode()
        {
            topToolBar.Visibility = Visibility.Collapsed;
        }

       
        #endregion
    }
}
