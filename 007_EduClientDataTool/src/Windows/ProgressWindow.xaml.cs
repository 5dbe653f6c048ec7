/*
 * Runs export jobs that execute SQL statements, write the resulting rows into Excel sheets through
 * ExcelTools, and log each sheet's outcome in this window's text box and progress bar.
 * SetProgressBarAndTextBox sizes the bar first. SaveSuperDataToExcel and SaveDataToExcel then loop
 * over sheets or templates, and their reported results pass through ShowInfo, which steps the bar
 * and counts failures for CloseProgressWindow. Row placement across repeated calls is shared
 * through Tools.recordRowStarArg, indexed by sheet or template position, so a later export for the
 * same index lands below earlier rows. UI updates go through Dispatcher.Invoke, so the export
 * methods can be called off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Data.SqlClient;
using EduClientDataTool.Classes;
using excelTemplateTable = Jaltavia.OfficeLibrary.excelTemplateTable;
using Tools = EduClientDataTool.Classes.Tools;
using ALF.OFFICE;
using System.Windows.Threading;
using System.IO;
using ALF.OFFICE.DataModel;

namespace EduClientDataTool.Windows
{
    /// <summary>
    /// ProgressWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ProgressWindow : Window
    {
        /// <summary>
        /// Number of failed reports counted by ShowInfo. Nothing here resets it, so it covers every
        /// export run in this window, and it decides which closing prompt CloseProgressWindow
        /// shows.
        /// </summary>
        private int _erroCount = 0;
        /// <summary>
        /// Placeholders are the database, the table prefix (the _tmp suffix is added here), a
        /// keyword such as where or order by, and its clause. Passing empty strings for the last
        /// two counts or reads the whole table.
        /// </summary>
        string _sqlFormatForCount = "select count(1) from {0}.dbo.{1}_tmp {2} {3}";
        string _sqlFormatForData = "select * from {0}.dbo.{1}_tmp {2} {3}";
        /// <summary>
        /// Only the database name varies, and the dropped table is always dataTable_tmp.
        /// </summary>
        string _sqlFormatForDrop = "drop table {0}.dbo.dataTable_tmp";
        public ProgressWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 进度显示
        /// </summary>
        /// <param name="sqlInfoList"></param>
        /// <param name="regionInfo"></param>
        /// <param name="path"></param>
        /// <param name="fileName"></param>
        public void SaveSuperDataToExcel(List<SqlInfo> sqlInfoList, RegionInfo regionInfo, string path, string fileName) {
            string info = "";
            string errMessage2 = "";
            // Export query for the rows left in superDataTable, ordered by the 学校代码 column, with
            // {0} filled by Tools.eduDataName.
            string sqlIninialString = @"select * from {0}.dbo.superDataTable order by 学校代码";
            // FilePath and FileName stay fixed. RowStart, ColumnStart and SheetName are rewritten
            // per entry, and a value set for one entry carries into the next when a branch does
            // not overwrite it.
            ExcelInfo excelInfo = new ExcelInfo()
            {
                FilePath = path,
                FileName = fileName,
                ColumnStart = 1               
            };
            // Each SqlInfo supplies an optional create statement and an optional drop statement
            // (an empty string means skip), the main SqlString, the SchoolAttrib that picks the
            // layout, and the target SheetName.
            for (int i = 0; i < sqlInfoList.Count; i++)
            {
                if (sqlInfoList[i].createSqlString != "")
                {
                    ALF.MSSQL.Tools.ExecSql(sqlInfoList[i].createSqlString, 36000);
                }
                bool isSaveRecord = false;
                // Non-高教 sheets start at row 8 plus the running offset, so with offset 0 the first
                // row lands on 8, and after 120 exported rows a later call starts at 128. 高教
                // sheets without a drop statement start at 9 plus the offset. 高教 sheets with one
                // keep the current RowStart and move to column 583, which is not reset for later
                // entries.
                if (sqlInfoList[i].SchoolAttrib != "高教") { excelInfo.RowStart = 8+Tools.recordRowStarArg[i]; }
                if (sqlInfoList[i].SchoolAttrib == "高教" && sqlInfoList[i].dropSqlString == "") { excelInfo.RowStart = 9 + Tools.recordRowStarArg[i]; }
                else if (sqlInfoList[i].SchoolAttrib == "高教" && sqlInfoList[i].dropSqlString != "") { excelInfo.ColumnStart = 583; }
                excelInfo.SheetName = sqlInfoList[i].SheetName;
                // The main statement runs before the export, so the export sees what it produced.
                // When it fails, the sheet is reported as failed and not exported.
                info = ALF.MSSQL.Tools.ExecSql(sqlInfoList[i].SqlString, 36000);
                // The drop statement still runs on this failure path, so a failed entry does not
                // skip its temporary table cleanup.
                if (info != "")
                {
                    ShowInfo(info, regionInfo.RegionInfoDisplayContent, sqlInfoList[i].SheetName);
                    if (sqlInfoList[i].dropSqlString != "")
                    {
                        ALF.MSSQL.Tools.ExecSql(sqlInfoList[i].dropSqlString, 36000);
                    }
                    continue;
                }
                // 高教 entries without a drop statement export superDataTable and grow the offset by
                // its row count. Entries with one export the query held in the superDataSql
                // resource and leave the offset unchanged.
                if (sqlInfoList[i].SchoolAttrib == "高教")
                {
                    string sqlExport = "";
                    if (sqlInfoList[i].dropSqlString == "")
                    {
                        sqlExport = string.Format(sqlIninialString, Tools.eduDataName);
                        // The offset grows by the row count of superDataTable, so the next call
                        // for index i writes below these rows. countList[0] throws if the count
                        // query returns no row, and int.Parse throws on non-numeric text.
                        List<string> countList = ALF.MSSQL.Tools.GetSqlListString(string.Format("select count(1) from {0}.dbo.superDataTable", Tools.eduDataName), ref errMessage2, 3600);
                        Console.WriteLine(errMessage2);
                        Tools.recordRowStarArg[i] += int.Parse(countList[0]);
                    }
                    else
                    {
                        sqlExport = string.Format(Properties.Resources.superDataSql, Tools.eduDataName);
                        isSaveRecord = true;
                    }
                    info = ExcelTools.ExportLargeSqlToExcel(sqlExport, excelInfo, ALF.MSSQL.Tools.DataBaseType);
                }
                else
                {
                    info = ExcelTools.ExportLargeSqlToExcel(string.Format(sqlIninialString, Tools.eduDataName), excelInfo, ALF.MSSQL.Tools.DataBaseType);
                    List<string> countList = ALF.MSSQL.Tools.GetSqlListString(string.Format("select count(1) from {0}.dbo.superDataTable", Tools.eduDataName), ref errMessage2, 3600);
                    Tools.recordRowStarArg[i] += int.Parse(countList[0]);
                    isSaveRecord = true;
                }
                // Removes a .csv file at the workbook path with .xlsx replaced, if one exists.
                if (File.Exists(excelInfo.FilePath.Replace(".xlsx", ".csv")))
                {
                    File.Delete(excelInfo.FilePath.Replace(".xlsx", ".csv"));
                }
                // Only entries with isSaveRecord set are reported. 高教 entries without a drop
                // statement are exported but not reported, so they do not step the progress bar or
                // count as failures.
                if (isSaveRecord)
                {
                    ShowInfo(info, regionInfo.RegionInfoDisplayContent, sqlInfoList[i].SheetName);
                }   
                //删除临时表
                if (sqlInfoList[i].dropSqlString != "")
                {
                    ALF.MSSQL.Tools.ExecSql(sqlInfoList[i].dropSqlString, 36000);
                }
                // Borders are set only for entries that reached the export, since failed entries
                // left the loop through continue.
                ExcelTools.SetCellBorder(excelInfo);
            }
        }
        /// <summary>
        /// 导出字典表，过录表及数据模板
        /// </summary>
        /// <param name="excelTemplateTableList"></param>
        /// <param name="sqlList"></param>
        /// <param name="nodeName"></param>
        /// <param name="type"></param>
        public void SaveDataToExcel(List<excelTemplateTable> excelTemplateTableList, List<string> sqlList, List<string> orderByPartList, 
            string destinationPath, string sourcePath, string fileName, string nodeName, string type, string wherePartString
            , int nodeLevel, int isImmediacy, bool isSingle, bool isCreateData)
        {
            string info = "";
            // Destination workbook, whose RowStart, ColumnStart, SheetName and RowsCount are
            // rewritten for each template.
            ExcelInfo excelInfoDestination = new ExcelInfo()
            {
                FilePath = destinationPath,
                FileName = fileName
            };
            // Source of the header block copied after each export: the sheet with the template's
            // name in 过录表表头替换表.xlsx under sourcePath.
            ExcelInfo excelInfoSource = new ExcelInfo()
            {
                FilePath = sourcePath,
                FileName = "过录表表头替换表.xlsx"
            };
            // Database whose dataTable_tmp is dropped after each template. 综表 exports switch it to
            // Tools.eduCacheName, and it stays switched for later templates.
            string tableName = Tools.eduDataName;

            for (int i = 0; i < excelTemplateTableList.Count; i++)
            {
                string errMessageCreateData = "";
                if (isCreateData)
                {
                    // Statements are split evenly between templates. With 12 statements and 4
                    // templates, template 2 runs indexes 6 to 8. Integer division means any
                    // remainder statements, such as index 12 of 13, never run. The first failing
                    // statement ends the template: it is reported as failed and not exported.
                    int coutPart = sqlList.Count / excelTemplateTableList.Count;
                    int initialPart = coutPart * i;
                    for (int j = initialPart; j < coutPart * (i + 1) && errMessageCreateData == ""; j++)
                    {
                        errMessageCreateData = ALF.MSSQL.Tools.ExecSql(sqlList[j], 36000);
                    }
                }
                // When isCreateData is false, errMessageCreateData stays empty, so the export
                // always runs.
                if (errMessageCreateData != "")
                {
                    ShowInfo(errMessageCreateData, nodeName, excelTemplateTableList[i].templateNo);
                    ALF.MSSQL.Tools.ExecSql(string.Format(_sqlFormatForDrop, tableName), 36000);
                    continue;
                }
                string errMessageForRecord = "";
                //表格表和调查表
                if (excelTemplateTableList[i].templateCategory == "表格表")
                {
                    // RowStart is one less than the row Tools.GetDownloadRowStart returns, plus
                    // the running offset. A returned 10 with offset 0 gives 9, and with offset 50
                    // gives 59. 表格表 templates look up row with the background colour filter, and
                    // other templates use max(row) unfiltered.
                    excelInfoDestination.RowStart = Tools.GetDownloadRowStart(excelTemplateTableList[i].templateNo, "row", " and showBackgroundColor in('FFFFFF', '8DB4E3')") - 1 + Tools.recordRowStarArg[i];
                }
                else
                {
                    excelInfoDestination.RowStart = Tools.GetDownloadRowStart(excelTemplateTableList[i].templateNo, "max(row)", "") - 1 + Tools.recordRowStarArg[i];
                }
                
                excelInfoDestination.ColumnStart = 1;
                excelInfoDestination.SheetName = excelTemplateTableList[i].templateName;
                // With 综表 the rows come from the template's own _tmp table in the cache database,
                // filtered by wherePartString unless it contains 全部. For example, template T and
                // filter x give select * from <cache>.dbo.T_tmp where x.
                if (type == "综表" && !wherePartString.Contains("全部"))
                {
                    tableName = Tools.eduCacheName;
                    info = ExcelTools.ExportLargeSqlToExcel(string.Format(_sqlFormatForData, Tools.eduCacheName, excelTemplateTableList[i].templateName, "where", wherePartString), excelInfoDestination, ALF.MSSQL.Tools.DataBaseType);
                }
                else if (type == "综表" && wherePartString.Contains("全部"))
                {
                    tableName = Tools.eduCacheName;
                    info = ExcelTools.ExportLargeSqlToExcel(string.Format(_sqlFormatForData, Tools.eduCacheName, excelTemplateTableList[i].templateName, "", ""), excelInfoDestination, ALF.MSSQL.Tools.DataBaseType);
                }
                else
                {
                    // Other types read dataTable_tmp ordered by orderByPartList[i], so that list
                    // needs an entry for every template index.
                    info = ExcelTools.ExportLargeSqlToExcel(string.Format(_sqlFormatForData, Tools.eduDataName, "dataTable", "order by", orderByPartList[i]), excelInfoDestination, ALF.MSSQL.Tools.DataBaseType);
                }
                // After the data, the write position moves to the column returned by
                // Tools.GetEditionColumnStar for this type, and RowsCount is cleared before the
                // header copy.
                excelInfoDestination.ColumnStart = Tools.GetEditionColumnStar(type);
                excelInfoDestination.RowsCount = 0;
                excelInfoSource.SheetName = excelTemplateTableList[i].templateName;
                //复制过录表
                int copyTime = type == "综表" ? (sqlList.Count / excelTemplateTableList.Count) : GetCopyTime(type, wherePartString, excelTemplateTableList[i].templateNo, excelTemplateTableList[i].templateGroup, nodeLevel, isImmediacy);
                ExcelTools.CopyExcelData(excelInfoSource, excelInfoDestination, copyTime);
                ExcelTools.SetCellBorder(excelInfoDestination);
                // Only runs with isSingle false grow the offset, by the row count of the table
                // just exported under the same filter, so a later call for index i starts below
                // these rows. A single run leaves the offset unchanged.
                if (!isSingle)
                {
                    List<string> countList = type != "综表"? ALF.MSSQL.Tools.GetSqlListString(string.Format(_sqlFormatForCount, Tools.eduDataName, "dataTable", "", ""), ref errMessageForRecord, 3600)
                      : ALF.MSSQL.Tools.GetSqlListString(string.Format(_sqlFormatForCount, Tools.eduCacheName, excelTemplateTableList[i].templateName, wherePartString.Contains("全部") ? "" : "where", wherePartString.Contains("全部") ? "" : wherePartString), ref errMessageForRecord, 3600);
                    Tools.recordRowStarArg[i] += int.Parse(countList[0]);
                }
               
                // Only the export result in info decides whether the template is logged as a
                // success or a failure.
                ShowInfo(info, nodeName, excelTemplateTableList[i].templateNo);
                DelelteCSV(excelInfoDestination.FilePath);
                // Runs whether the export succeeded or not. Only a failed create step takes the
                // earlier drop-and-continue path.
                ALF.MSSQL.Tools.ExecSql(string.Format(_sqlFormatForDrop, tableName), 36000);
            }

        }
        /// <summary>
        /// 获取复制次数
        /// </summary>
        /// <returns></returns>
        int GetCopyTime(string type, string wherePartString, string templateNo, string templateGroup, int nodeLevel, int isImmediacy) {
            // For 基表学校 the count is the number of distinct organizationName values in the
            // template's _R table matching wherePartString. That string goes straight after where,
            // so it must be a complete condition.
            string errMessage = "";
            //基表学校
            if (type == "基表学校")
            {
                return ALF.MSSQL.Tools.GetSqlListString(string.Format("select distinct organizationName from {0}.dbo.{1}_R where {2}", Tools.eduDataName, templateNo,wherePartString), ref errMessage, 3600).Count;
            }else
                return FindDataTools.GetGatherRegionCount(wherePartString, templateNo, templateGroup, nodeLevel, isImmediacy);
            
        }
        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="messege"></param>
        void ShowInfo(string messege, string nodeName, string templateNo)
        {
            // An empty message means success. ShowInfoAndAddValue matches the 导出成功 and 导出失败
            // markers to step the bar, so changing either text stops the progress count. Only
            // failures add to _erroCount.
            if (messege == "")
            {
                ShowInfoAndAddValue(string.Format("\n√√√导出成功_{0}_{1}", nodeName, templateNo));
            }
            else
            {
                ShowInfoAndAddValue(string.Format("\n!!!!导出失败_{0}_{1}\n!!!!错误_{2}", nodeName, templateNo, messege));
                _erroCount++;
            }
        }
        /// <summary>
        /// 删除多余csv文件
        /// </summary>
        /// <param name="filePath"></param>
        void DelelteCSV(string filePath)
        {
            // Same .csv cleanup as in SaveSuperDataToExcel, applied to a template's destination
            // workbook.
            if (File.Exists(filePath.Replace(".xlsx", ".csv")))
            {
                File.Delete(filePath.Replace(".xlsx", ".csv"));
            }
        }
        #region 界面设置
        public void SetProgressBarAndTextBox(List<EduTask> superDataEduTaskList, string buttonName, int listCountNumber)
        {   
            // The bar maximum is the counted regions times listCountNumber. Each logged result
            // adds one to the value, so the bar fills when one report arrives per counted region
            // and list item.
            Action showInfo = new Action(() =>
            {
                showInfoTextBox.Text = "\n任务开始,请不要关闭当前窗口以免导出错误！！！！！！\n请耐心等待,导出完成将会提示......\n.......";
                saveProgressBar.Minimum = 0;
                int total = 0;
                // With a selected task, 分校一览表 counts only superDataEduTaskList[0], and other
                // buttons count the selected task. With none selected, every task in the matching
                // list is counted.
                if (Tools.eduTaskInfo.SelectedEduTask != null && buttonName == "分校一览表")
                {
                    foreach (RegionInfo regionInfo in superDataEduTaskList[0].RegionInfoList)
                    {
                        // A region entry whose text contains 下属所有 counts as one instead of its
                        // RegionList size. One such entry holding 5 regions plus an entry with 3
                        // regions gives 4, and with listCountNumber 2 the maximum is 8.
                        if (regionInfo.RegionInfoDisplayContent.Contains("下属所有"))
                        {
                            total += 1;
                            continue;
                        }
                        total += regionInfo.RegionList.Count;
                    }
                    saveProgressBar.Maximum = total * listCountNumber;
                }
                else if (Tools.eduTaskInfo.SelectedEduTask != null && buttonName != "分校一览表")
                {
                    foreach (RegionInfo regionInfo in Tools.eduTaskInfo.SelectedEduTask.RegionInfoList)
                    {
                        total += regionInfo.RegionList.Count;
                    }
                    saveProgressBar.Maximum = total * listCountNumber;
                }
                else if (Tools.eduTaskInfo.SelectedEduTask == null && buttonName == "分校一览表")
                {
                    foreach (EduTask eduTask in superDataEduTaskList)
                    {
                        foreach (RegionInfo regionInfo in eduTask.RegionInfoList)
                        {
                            if (regionInfo.RegionInfoDisplayContent.Contains("下属所有"))
                            {
                                total += 1;
                                continue;
                            }
                            total += regionInfo.RegionList.Count;
                        }
                    }
                    saveProgressBar.Maximum = total * listCountNumber;
                }
                else if (Tools.eduTaskInfo.SelectedEduTask == null && buttonName != "分校一览表")
                {
                    foreach (EduTask eduTask in Tools.eduTaskInfo.EduTaskList)
                    {
                        foreach (RegionInfo regionInfo in eduTask.RegionInfoList)
                        {
                            total += regionInfo.RegionList.Count;
                        }
                    }
                    saveProgressBar.Maximum = total * listCountNumber;
                }
            }
            );
            // Invoke blocks until the UI thread has run the action, so the bar is sized before the
            // caller goes on.
            this.Dispatcher.Invoke(DispatcherPriority.Normal, showInfo);
        }
        public void ShowInfoAndAddValue(string info)
        {
            Action a = new Action(() => {
                // Only result lines step the bar, and any other text is just appended.
                if (info.Contains("导出成功") || info.Contains("导出失败"))
                {
                    saveProgressBar.Value += 1;
                }
                showInfoTextBox.Text += info;
                showInfoTextBox.ScrollToEnd();

            }
             );
            this.Dispatcher.Invoke(DispatcherPriority.Normal, a);
        }
        public void CloseProgressWindow()
        {
            Action messegeShow = new Action(() => {
                // With any failure, the message box offers only OK and the window is not closed.
                // Without failures, OK closes the window held in Tools.ProgressWindow and Cancel
                // keeps it open.
                if (_erroCount > 0)
                {
                    MessageBox.Show("导出完成,导出结果中出现错误,点击'确定'查看", "提示", MessageBoxButton.OK, MessageBoxImage.Hand);                    
                }
                else if (_erroCount == 0)
                {
                    if (MessageBox.Show("导出完成,点击'确定'关闭进度窗口", "提示", MessageBoxButton.OKCancel, MessageBoxImage.Asterisk) == MessageBoxResult.OK)
                    {
                        Tools.ProgressWindow.Close();
                    }
                }
            }
             );
            this.Dispatcher.Invoke(DispatcherPriority.Normal, messegeShow);
        }
        #endregion

        private void Window_Closed(object sender, EventArgs e)
        {
            // However this window is closed, coverGrid is hidden on both windows held in Tools.
            Tools.BasicAndSynthesizeWindow.coverGrid.Visibility = Visibility.Hidden;
            Tools.mainWindow.coverGrid.Visibility = Visibility.Hidden;
        }
    }
}
