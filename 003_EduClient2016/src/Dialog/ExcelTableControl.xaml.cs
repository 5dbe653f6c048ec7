/*
 * Shows one report template as a worksheet in a WPF user control and runs its load, check, save,
 * compare, import and export actions. LoadTemplateTable must run first. It looks up the template
 * row, builds Worksheet and WorksheetControl, and keeps the instance details and data SQL in
 * fields that the button and check box handlers read. Data comes from SQL Server, or from an
 * Access database when EduClientTools.IsLoadFromAccess is set, and most steps branch on that flag.
 * Saving must pass CustomCheck and ExcelTools.CheckDataType before writing, then reloads so
 * customCheck_F marks expression cells again.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;

using Jaltavia.MsOffice;
using System.Windows.Controls;
using Jaltavia.OfficeLibrary;
using Jaltavia.OfficeControl;
using System.Windows;
using ALF.MSSQL;
using System.Data.Linq;
using System.Collections.ObjectModel;
using Microsoft.Win32;
using System.IO;
using EduClient2016.Control;
namespace EduClient2016.Dialog
{
    using excelTemplateCell = Jaltavia.OfficeLibrary.excelTemplateCell;

    public partial class ExcelTableControl : UserControl
    {
        /// <summary>
        /// Both are built by LoadTemplateTable and stay null until then, so any handler that calls
        /// WorksheetControl needs a loaded template.
        /// </summary>
        public worksheet Worksheet;
        public worksheetControl WorksheetControl;
        /// <summary>
        /// Filled from the caller's arguments, then completed with display fields from the template
        /// table row. The checks, the comparison and the export read it.
        /// </summary>
        private TemplateAndInstance _templateAndInstance;
        /// <summary>
        /// Starts as the caller's query. LoadData replaces it for base-table templates, and
        /// compareButton_click reuses it for the summary groups.
        /// </summary>
        private string _sqlString;
        private string _tag = "";//打印时标识
        public ExcelTableControl()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(excelWindow_Loaded);
        }

        void excelWindow_Loaded(object sender, RoutedEventArgs e)
        {

            // Each option maps to a scale factor in the handler below, e.g. "75%" gives 0.75 and
            // "正常" gives 1.
            zoolComboBox.ItemsSource = new List<string> { "正常", "75%", "90%", "110%", "120%", "150%" };
            zoolComboBox.SelectedItem = "正常";
            // Attached on Loaded, but it calls WorksheetControl, so changing the zoom only works
            // after a template has been loaded.
            zoolComboBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler((ss, ee) =>
            {
                switch (zoolComboBox.SelectedItem.ToString())
                {
                    case "正常": WorksheetControl.setZool(1); break;
                    case "75%": WorksheetControl.setZool(0.75); break;
                    case "90%": WorksheetControl.setZool(0.9); break;
                    case "110%": WorksheetControl.setZool(1.1); break;
                    case "120%": WorksheetControl.setZool(1.2); break;
                    case "150%": WorksheetControl.setZool(1.5); break;

                }
            });

        }
        /// <summary>
        /// The property only stores this flag. In this class the worksheet's read-only state comes
        /// from readonlyCheckBox.
        /// </summary>
        private bool _isReadonly = true;
        public bool IsReadonly
        {
            get { return this._isReadonly; }
            set { this._isReadonly = value; }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. Null stays null, which string.Format then renders as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        //打开报表
        public void LoadTemplateTable(string templateCategory, string templateGroup, string organizationNo, string organizationName, string businessType, string templateNo, Guid instanceID, Guid businessID, string sqlString, string businessTypeNo, string templateName)
        {
            string error;

            // The caller's SQL and instance details are stored before the template lookup, so they
            // are replaced even when the lookup below finds no template and returns early.
            _sqlString = sqlString;
            _templateAndInstance = new TemplateAndInstance()
            {
                businessTypeNo = businessTypeNo,
                templateNo = templateNo,
                instanceID = instanceID,
                organizationNo = organizationNo,
                templateCategory = templateCategory,
                templateGroup = templateGroup,
                organizationName = organizationName,
                businessType = businessType,
                businessID = businessID,
                templateName = templateName
            };
            // The tag joins organization name, number, business type and the short date, and
            // setInfo hands it to the worksheet control as the print identifier.
            _tag = string.Format("{0} - {1} - {2} - {3}", organizationName, organizationNo, businessType, DateTime.Now.ToShortDateString());



            // Replaces the slashes that a short date format may contain with dashes.
            _tag = _tag.Replace("/", "-");

            List<excelTemplateTable> tables;

            // On SQL Server only rows with ver "1" match. The Access query matches on templateNo
            // alone, and its error text is not checked.
            if (!EduClientTools.IsLoadFromAccess)
            {
                tables = EduClientTools.DataDB.excelTemplateTable.Where(p => p.templateNo == templateNo && p.ver == "1").ToList();
            }
            else
            {
                tables = AccessTools.ExecuteDataList<excelTemplateTable>(new excelTemplateTable(), string.Format("select * from excelTemplateTable where templateNo ='{0}'", EscapeSql(templateNo)), out error);
            }
            // With no matching template the method returns before building a worksheet, so any
            // worksheet shown earlier stays in place.
            if (tables.Count == 0)
            {
                MessageBox.Show("模板不存在");
                return;
            }
            // Only the first matching row is used for names, types and the worksheet itself.
            _templateAndInstance.templateName = tables[0].templateName;
            _templateAndInstance.templateNoDisplay = tables[0].templateNoDisplay;
            _templateAndInstance.templateBusinessGroup = tables[0].templateBusinessGroup;
            _templateAndInstance.templateBusinessType = tables[0].templateBusinessType;
            _templateAndInstance.templateType = tables[0].templateType;

            //加载报表模板
            Worksheet = ExcelTools.LoadWorksheet(EduClientTools.ConnectionString, EduClientTools.TransferTemplate(tables[0]), EduClientTools.IsLoadFromAccess, instanceID);
            // The new control replaces whatever applicationBody showed before.
            WorksheetControl = new worksheetControl(Worksheet);
            WorksheetControl.setInfo(_tag);
            //主界面呈现
            applicationBody.Content = WorksheetControl;


            // LoadData needs WorksheetControl to exist. LockUi then hides the save and import
            // buttons, and the read-only lines below show them again when the box is unchecked.
            LoadData();
            LockUi();
            if (readonlyCheckBox.IsChecked != null) WorksheetControl.isReadOnly(readonlyCheckBox.IsChecked.Value);
            if (readonlyCheckBox.IsChecked != null)
            {

                if (!readonlyCheckBox.IsChecked.Value)
                {

                    saveButton.Visibility = loadDataFromExcelButton.Visibility = Visibility.Visible;
                }
                else
                {
                    saveButton.Visibility = loadDataFromExcelButton.Visibility = Visibility.Hidden;
                }
            }


        }
        //加载单元格表达式和实例化数据
        private void LoadData()
        {
            // For 表格表 templates in the 基表, 县基 or 省基 groups, the caller's SQL is replaced by one
            // generated from the instance details. Every other template keeps the SQL given to
            // LoadTemplateTable.
            if (_templateAndInstance.templateCategory == "表格表" && (_templateAndInstance.templateGroup == "基表" || _templateAndInstance.templateGroup == "县基" || _templateAndInstance.templateGroup == "省基"))
            {
                _sqlString = EduClientTools.GetLoadDataSql(_templateAndInstance);
            }

            string conString = EduClientTools.ConnectionString;
            // Access mode reads from AccessTools.ConnString instead of the SQL Server connection.
            if (EduClientTools.IsLoadFromAccess) conString = AccessTools.ConnString;
            var result = ExcelTools.LoadData(conString, _sqlString, EduClientTools.IsLoadFromAccess);

            WorksheetControl.setValues(result.ToList(), false);
            //加载后需检查是否填写正确
            List<errorMassage> errorMassage;
            // The freshly loaded expression cells are checked at once, so negative or mismatched
            // totals are marked as soon as data appears.
            if (!customCheck_F(WorksheetControl.worksheet, out errorMassage))
            {
                WorksheetControl.setError(errorMassage);
            }
        }



        /// <summary>
        /// Returns false when a numeric nonzero value sits in an excelObject cell that the
        /// excelTemplatePower rows do not allow for this business type and cancellation status. It
        /// marks those cells and shows a message. With no power rows it returns true.
        /// </summary>
        private bool CustomCheck()
        {

            string error = "";
            List<excelTemplatePower> list = new List<excelTemplatePower>();
            if (EduClientTools.IsLoadFromAccess)
            {
                string accessError;
                excelTemplatePower tablePower = new excelTemplatePower();
                // Placeholder {1} takes templateNo and {0} takes businessTypeNo. An
                // isLastYearCancel of -1 matches any status through iif. Single throws unless
                // exactly one SchoolBusinessRelations entry has this businessTypeNo.
                string sql = "SELECT * FROM excelTemplatePower WHERE templateNo='{1}' AND businessTypeNo='{0}' AND  iif(isLastYearCancel=-1,{2},islastyearcancel)={2}";
                list = AccessTools.ExecuteDataList<excelTemplatePower>(tablePower, string.Format(sql, EscapeSql(_templateAndInstance.businessTypeNo), EscapeSql(_templateAndInstance.templateNo), EduClientMiniTool.SchoolBusinessRelations.Single(p => p.businessTypeNo == _templateAndInstance.businessTypeNo).isLastYearCancel), out accessError);
            }
            else
            {

                // For 县基 and 省基 templates on SQL Server no rows are read, so the list stays empty
                // and the check passes.
                if (_templateAndInstance.templateGroup != "县基" && _templateAndInstance.templateGroup != "省基")
                {
                    //软件版本检查表检查填报时的办学类型和撤销选项
                    var school = EduClientTools.DataDB.schoolBusinessRelation.Single(q => q.businessID == _templateAndInstance.businessID);

                    // The doubled braces survive string.Format as {0}, {1} and {2}, which
                    // ExecuteQuery fills as parameters. A value of -1 in businessTypeNo or
                    // isLastYearCancel matches any input.
                    string sql = string.Format(@"SELECT * FROM {0}.[dbo].[excelTemplatePower] WHERE templateNo={{0}} 
AND ( CASE WHEN businessTypeNo=-1 THEN {{1}} ELSE businessTypeNo END)={{1}} 
AND ( CASE WHEN isLastYearCancel=-1 THEN {{2}} ELSE islastyearcancel END)={{2}}", EduClientTools.EduDataDBName);

                    // Single throws unless exactly one schoolBusinessRelation row has this
                    // businessID.
                    list = EduClientTools.DataDB.ExecuteQuery<excelTemplatePower>(sql, _templateAndInstance.templateNo, _templateAndInstance.businessTypeNo, school.isLastYearCancel).ToList();
                }



            }

            // No permission rows means no restriction to apply.
            if (list.Count == 0) return true;

            // Collects every excelObject cell. The loop below removes the permitted ones, and
            // whatever remains is not allowed to hold data.
            List<TempItem> formCells = Worksheet.templateCellCollection.Where(p => ((excelTemplateCell)p).cellType == cellType.excelObject).
                                       Select(p => new TempItem
                                                       {
                                                           Row = ((excelTemplateCell)p).row,
                                                           ColumnTag = ((excelTemplateCell)p).columnTag,
                                                           CellValue = ((excelTemplateCell)p).cellValue
                                                       }).ToList();
            //表中加载的文本框值可以不填
            foreach (var item in list)
            {
                if (item == null)
                {
                    continue;
                }
                // Only the first cell with the same column tag and row is removed for each
                // permission row.
                List<TempItem> formCell = formCells.Where(p => p.ColumnTag == item.columnTag && p.Row == item.row).ToList();
                if (formCell.Count != 0) formCells.Remove(formCell[0]);
            }

            foreach (var item in formCells)
            {
                double result;
                // Text that is not a number is allowed and skipped.
                if (!double.TryParse(item.CellValue, out result))
                {
                    continue;
                }
                // The value is truncated before the test, so "0.4" counts as empty while "3" or
                // "-2" is reported.
                if ((int)result == 0)
                {
                    continue;
                }
                // The reported row is one less than the stored row, e.g. a cell stored at row 5 of
                // column C shows as [C-4].
                error += string.Format("[{0}-{1}]", item.ColumnTag, item.Row - 1) + "\n";
                var bodyCells = WorksheetControl.bodyCellList.ToList();
                foreach (var bodyCell in bodyCells)
                {
                    // Every body cell with that row and column tag receives the error text, which
                    // the worksheet control then shows on the cell.
                    if (((excelTemplateCell)bodyCell.templateCell).row == item.Row && ((excelTemplateCell)bodyCell.templateCell).columnTag == item.ColumnTag)
                    {
                        bodyCell.errorInfo = "填写了非当前办学类型或者非撤销学校的的数据区域";
                    }

                }

            }
            // The collected cell list goes only to the console; the user sees a single message
            // box.
            if (error != "")
            {
                Console.WriteLine(error);
                MessageBox.Show("填写了非当前办学类型或者非撤销学校的的数据区域");
                return false;
            }
            else return true;
        }
        //只供检查用
        public bool customCheck_F(worksheet worksheetParam, out List<errorMassage> list)
        {
            list = new List<errorMassage>();
            // Only excelExpression cells with numeric values are tested. Text and other cell types
            // never produce errors, and positive results always pass.
            foreach (var cell in worksheetParam.templateCellCollection)
            {
                if (((excelTemplateCell)cell).cellType != cellType.excelExpression) continue;
                double result;
                if (!double.TryParse(((excelTemplateCell)cell).cellValue, out result)) continue;


                // Truncation decides the case: -3 or -0.5 give a logic error, while -1000 or
                // -1000.7 truncate to -1000 and give only the totals mismatch.
                if (result < 0 && (int)result != -1000)
                {
                    list.Add(new errorMassage { columnTag = ((excelTemplateCell)cell).columnTag, row = ((excelTemplateCell)cell).row, errorValue = "计算区域逻辑错误" });
                }
                if ((int)result == -1000)
                {
                    list.Add(new errorMassage { columnTag = ((excelTemplateCell)cell).columnTag, row = ((excelTemplateCell)cell).row, errorValue = "两区域合计不一至" });
                }
            }
            // False means at least one cell failed, and list holds one entry per failing cell.
            if (list.Count != 0)
            {
                return false;
            }
            else return true;
        }


        //下面是报表功能事件
        #region 报表功能事件
        //保存
        private void saveButton_click(object sender, EventArgs e)
        {
            // Old marks are cleared first so only errors from this attempt are shown.
            WorksheetControl.clearError();
            List<errorMassage> errorMassage = null;
            // CustomCheck shows its own message and marks cells, so the save just stops here.
            if (!CustomCheck()) return;

            //文本校验技术类型是否匹配
            bool flag = ExcelTools.CheckDataType(WorksheetControl.worksheet, EduClientTools.ConnectionString, out errorMassage, EduClientTools.IsLoadFromAccess);
            // Type errors from CheckDataType are shown in the else branch, and nothing is written.
            if (flag)
            {

                string yesString = null;
                string noString = null;
                string conString = EduClientTools.ConnectionString;
                if (EduClientTools.IsLoadFromAccess) conString = AccessTools.ConnString;


                // When the write succeeds, marks and change colours are cleared and the data is
                // reloaded, which also runs customCheck_F again.
                bool result = ExcelTools.SaveData(conString, Worksheet, out yesString, out noString, EduClientTools.IsLoadFromAccess);
                if (result)
                {
                    WorksheetControl.clearError();
                    WorksheetControl.clearChangeColor();
                    LoadData();
                }
                // yesString is shown whether or not SaveData reported success.
                MessageBox.Show(yesString);
            }
            else
            {
                WorksheetControl.setError(errorMassage);

            }

        }
        //比较
        private void compareButton_click(object sender, EventArgs e)
        {
            // Comparison needs the prior-year SQL Server history database, which Access mode
            // lacks.
            if (EduClientTools.IsLoadFromAccess)
            {
                MessageBox.Show("当前系统中没有上年简化版系统数据库");
                return;
            }
            // An operating year of 2011 has no earlier year to compare with.
            if (EduClientTools.OperateYear == 2011)
            {
                MessageBox.Show("2010年数据不存在,无法比较");
                return;
            }
            WorksheetControl.clearError();
            // templateNo is used twice: first to name the view {templateNo}_v, then in the lookup
            // of this organization's instanceID in schoolReportHead.
            string sql = @"select * from {0}_v  where  instanceID =(select instanceID from schoolReportHead where templateNo='{1}' and businessTypeNo='{2}'and organizationNo='{3}') order by did";
            sql = string.Format(sql, EscapeSql(_templateAndInstance.templateNo), EscapeSql(_templateAndInstance.templateNo), EscapeSql(_templateAndInstance.businessTypeNo), EscapeSql(_templateAndInstance.organizationNo));
            // Summary groups 综表 and 县综 reuse the current load query against the history database
            // instead.
            if (_templateAndInstance.templateGroup == "综表" || _templateAndInstance.templateGroup == "县综")
            {
                sql = _sqlString;
            }

            // The history connection string is built from ConStringFormat with the history
            // database and pool names.
            var result = ExcelTools.LoadData(string.Format(EduClientTools.ConStringFormat, EduClientTools.EduHistoryDBName, EduClientTools.PoolName), sql, false);

            WorksheetControl.setCompareValues(result.ToList());

        }
        //另存
        private void saveExcelButton_click(object sender, EventArgs e)
        {

            string templateName;
            string templateType;
            if (EduClientTools.IsLoadFromAccess)
            {
                // Index 0 throws when no template with this number exists in the chosen source.
                templateName = EduClientMiniTool.TemplateAndInstances.Where(p => p.templateNo == _templateAndInstance.templateNo).ToList()[0].templateName;
                templateType = EduClientMiniTool.TemplateAndInstances.Where(p => p.templateNo == _templateAndInstance.templateNo).ToList()[0].templateType;
            }
            else
            {
                templateName = EduClientTools.DataDB.excelTemplateTable.Where(p => p.templateNo == _templateAndInstance.templateNo).ToList()[0].templateName;
                templateType = EduClientTools.DataDB.excelTemplateTable.Where(p => p.templateNo == _templateAndInstance.templateNo).ToList()[0].templateType;

            }
            // The file extension follows the configured Excel format: .xls for Office2003, .xlsx
            // otherwise.
            string ext = ".xlsx";
            if (EduClientTools.ExcelFormat == ALF.OFFICE.DataModel.OfficeVersion.Office2003)
            {
                ext = ".xls";
            }

            // An empty path means the user cancelled the dialog.
            string dirFileName = EduClientTools.OpenSaveExcelDialog(_templateAndInstance);
            if (string.IsNullOrEmpty(dirFileName)) return;

            // The blank workbook is picked by template type plus template group, e.g. type "A",
            // group "基表" and .xlsx give ExcelPath + "A基表.xlsx".
            string fileName = EduClientTools.ExcelPath + templateType + _templateAndInstance.templateGroup + ext;

            if (!File.Exists(fileName))
            {
                MessageBox.Show("指定模板不存在:" + fileName);
                return;
            }

            // The copy overwrites any existing file at the chosen path before the data is written
            // into it.
            File.Copy(fileName, dirFileName, true);
            MsExcelAdapter.SaveDataToExcel(dirFileName, _templateAndInstance.templateNo, Worksheet, EduClientTools.OfficeFormat, templateName);
            // Called with the template name kept in _templateAndInstance, after the data has been
            // written.
            MsExcelAdapter.DeleteExcelWorksheet(dirFileName, new List<string> { _templateAndInstance.templateName }, true);
            MessageBox.Show("导出完成");


        }
        //清除单元格颜色
        private void clearColorlButton_click(object sender, EventArgs e)
        {
            WorksheetControl.clearChangeColor();
            WorksheetControl.clearError();
        }
        #endregion

        //UI格式，这样做是为了兼容三表中需要和下面工具条与的左或者右格式的问题
        //现在分开了改过来
        private void LockUi()
        {
            // Save and import start hidden, and the read-only state at the end decides whether
            // they come back.
            saveButton.Visibility = loadDataFromExcelButton.Visibility = Visibility.Hidden;
            WorksheetControl.isShowRowHard(false);
            WorksheetControl.isShowColumnHard(false);
            WorksheetControl.isShowColumnSplitter(false);
            WorksheetControl.isShowRowSplitter(false);
            // The display options only apply when all three check boxes have a value. Otherwise
            // the buttons stay hidden.
            if (colorCheckBox.IsChecked != null)
            {
                if (tagCheckBox.IsChecked != null)
                {
                    if (logoCheckBox.IsChecked != null)
                    {
                        WorksheetControl.isShowCellColor(colorCheckBox.IsChecked.Value);
                        WorksheetControl.isShowDbTag(tagCheckBox.IsChecked.Value);
                        if (logoCheckBox.IsChecked.Value)
                        {
                            try
                            {
                                // The watermark text is the first sysConfig row named "报表水印文字". A
                                // missing row or a database error is only written to the console
                                // and leaves the logo as it was.
                                WorksheetControl.setLogo(EduClientTools.DataDB.sysConfig.Where(p => p.itemName == "报表水印文字").ToList()[0].itemValue);
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex.Message);
                            }
                        }
                        else
                        {
                            WorksheetControl.setLogo("");
                        }
                        if (readonlyCheckBox.IsChecked != null)
                        {
                            if (readonlyCheckBox.IsChecked.Value)
                            {
                                saveButton.Visibility = loadDataFromExcelButton.Visibility = Visibility.Hidden;
                            }
                            else
                            {
                                saveButton.Visibility = loadDataFromExcelButton.Visibility = Visibility.Visible;
                            }
                        }
                    }
                }
            }
        }
        //锁屏需求要求不刷新数据
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            LockUi();
        }

        //刷新
        private void refreshButton_click(object sender, EventArgs e)
        {
            // Clears marks and change colours before reloading, so only checks on the reloaded
            // values remain.
            WorksheetControl.clearError();
            WorksheetControl.clearChangeColor();
            LoadData();
        }
        //打印
        private void printButton_click(object sender, EventArgs e)
        {

            PrintControl printControl = new PrintControl();
            // The page size comes from EduClientTools.PageWidth and PageHeight, and the result
            // opens in its own window.
            printControl.print(WorksheetControl.showPanel, EduClientTools.PageWidth, EduClientTools.PageHeight);

            var window = new Window() { Content = printControl };
            window.Show();
        }

        private void infoButton_click(object sender, EventArgs e)
        {
            if (EduClientTools.IsLoadFromAccess)
            {
                MessageBox.Show("简化版暂不提供此功能");
                return;
            }


            TemplateInfoControl templateInfoControl = new TemplateInfoControl();
            // An empty first argument is passed with the template number.
            templateInfoControl.LoadTemplate("", _templateAndInstance.templateNo);
            var window = new Window { Content = templateInfoControl };
            window.Show();//模态无法关闭子界面
        }



        private void readonlyCheckBox_Click(object sender, RoutedEventArgs e)
        {//锁屏需求要求不刷新数据
            // Same logic as the end of LoadTemplateTable: unchecked makes the worksheet editable
            // and shows the save and import buttons.
            if (readonlyCheckBox.IsChecked != null) WorksheetControl.isReadOnly(readonlyCheckBox.IsChecked.Value);
            if (readonlyCheckBox.IsChecked != null)
            {
                if (!readonlyCheckBox.IsChecked.Value)
                {

                    saveButton.Visibility = loadDataFromExcelButton.Visibility = Visibility.Visible;
                }
                else
                {
                    saveButton.Visibility = loadDataFromExcelButton.Visibility = Visibility.Hidden;
                }
            }

        }

        private void loadDataFromExcelButton_click(object sender, EventArgs e)
        {
            var ext = ".xlsx";
            if (EduClientTools.ExcelFormat == ALF.OFFICE.DataModel.OfficeVersion.Office2003)
            {
                ext = ".xls";
            }
            // The filter shows only files with the extension of the configured Excel format.
            OpenFileDialog fileDialog = new OpenFileDialog { Filter = "EXCEL |*" + ext };
            bool? result = fileDialog.ShowDialog();
            // A null or false dialog result leaves the worksheet unchanged.
            if (result != null)
            {
                if (!result.Value) return;
                ObservableCollection<cell> cells = MsExcelAdapter.LoadDataFromExcel(fileDialog.FileName, _templateAndInstance.templateName, Worksheet, EduClientTools.OfficeFormat);
                // The imported cells go into the worksheet with setValues' second argument set to
                // true, while LoadData passes false. Nothing is saved until saveButton_click runs.
                WorksheetControl.setValues(cells.ToList(), true);
            }
        }
    }
}
