/*
 * Runs SQL jobs and exports their results to Excel workbooks while reporting progress in a text
 * box and progress bar. SaveSuperDataToExcel writes one workbook with a sheet per job;
 * SaveNormalDataToExcel exports one template's data and then copies header rows from a replacement
 * workbook. SetProgressBarAndTextBox should be called first with the number of exports, because
 * each success or failure message moves the bar by one. Reporting goes through the Dispatcher so
 * the export methods can run off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ALF.MSSQL;
using ALF.OFFICE;
using ALF.OFFICE.DataModel;
using EduClient2016.Properties;
using ALF.EDU.DataModel;
using Tools = ALF.MSSQL.Tools;

namespace EduClient2016.Control
{
    public partial class AssisstProgressControl : UserControl
    {
        /// <summary>
        /// Placeholders are database, template name, the word "where" and the filter; for example
        /// "Cache", "T1", "where", "r.x=1" gives "select * from Cache.dbo.T1_tmp where r.x=1".
        /// </summary>
        private const string SQLFormatForData = "select * from {0}.dbo.{1}_tmp {2} {3}";
        /// <summary>
        /// Path of the header replacement workbook under the working directory's ExelFile folder
        /// for the operating year, fixed when the control is created.
        /// </summary>
        private readonly string _sourcePath = string.Format("{0}\\ExelFile\\{1}\\过录表表头替换表.xlsx",
            Environment.CurrentDirectory, EduClientTools.OperateYear);

        public AssisstProgressControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes one workbook named from the first entry's SchoolAttrib, so an empty list throws.
        /// Each entry runs SqlString and then CreateSqlString (if set), writes its own sheet, and
        /// runs DropSqlString after the export has read the data. An entry whose SqlString fails is
        /// reported as failed and not exported; its DropSqlString runs at once.
        /// </summary>
        public void SaveSuperDataToExcel(List<AssisstSqlInfo> assisstsqlInfoList, string path)
        {
            // Once set to true this stays true for all later entries, so a 高教 entry without
            // DropSqlString reports its result only if an earlier entry set it.
            bool isGetValue = false;
            var destinationExcelInfo = new ExcelInfo {FilePath = path, 
                    FileName =string.Format("{0}_{1}校一览表_采集_{2}.xlsx", "机构", assisstsqlInfoList[0].SchoolAttrib,
                    DateTime.Now.ToString("yyyyMMdd"))
                };
          
            string result;
            foreach (var assisstInfo in assisstsqlInfoList)
            {
                destinationExcelInfo.SheetName = assisstInfo.SheetName;
                // An empty string from ExecSql is taken as success; anything else is the error
                // text.
                result = Tools.ExecSql(assisstInfo.SqlString, 36000);
                if (result != "")
                {
                    ShowInfo(result, assisstInfo.SheetName);
                    if (assisstInfo.DropSqlString != "") Tools.ExecSql(assisstInfo.DropSqlString, 36000);
                    continue;
                }
                if (assisstInfo.CreateSqlString != "") Tools.ExecSql(assisstInfo.CreateSqlString, 36000);
                // 高教 entries pick their query by DropSqlString: when it is empty, superDataTable
                // ordered by school code goes in from row 9; otherwise the superDataSql resource
                // goes in from row 583.
                if (assisstInfo.SchoolAttrib == "高教")
                {
                    string sql;
                    if (assisstInfo.DropSqlString == "")
                    {
                        destinationExcelInfo.RowStart = 9;
                        sql = string.Format("select * from {0}.dbo.superDataTable order by 学校代码",
                            EduClientTools.EduDataDBName);
                    }
                    else
                    {
                        destinationExcelInfo.RowStart = 583;
                        sql = string.Format(Properties.Resources.superDataSql, EduClientTools.EduDataDBName);
                        isGetValue = true;
                    }
                    result = ExcelTools.ExportLargeSqlToExcel(sql, destinationExcelInfo, Tools.DataBaseType);
                }
                else
                {
                    destinationExcelInfo.RowStart = 8;
                    result = ExcelTools.ExportLargeSqlToExcel(string.Format("select * from {0}.dbo.superDataTable order by 学校代码",
                        EduClientTools.EduDataDBName), destinationExcelInfo, Tools.DataBaseType);
                    // Other attributes always export superDataTable from row 8 and always report
                    // the result.
                    isGetValue = true;
                }
                if (File.Exists(destinationExcelInfo.FilePath.Replace(".xlsx", ".csv")))
                    File.Delete(destinationExcelInfo.FilePath.Replace(".xlsx", ".csv"));

                if (isGetValue) ShowInfo(result, assisstInfo.SheetName);
                if (assisstInfo.DropSqlString != "") Tools.ExecSql(assisstInfo.DropSqlString, 36000);
                // Borders are applied after every sheet, also when its export failed.
                ExcelTools.SetCellBorder(destinationExcelInfo);
            }
        }

        /// <summary>
        /// Builds a region filter from the tree node, optionally rebuilds the data with sql,
        /// exports it on the UI thread, then copies headers from the replacement workbook and sets
        /// borders. The workbook is named from template type, group and today's date.
        /// </summary>
        public void SaveNormalDataToExcel(return_getRegionTreeNodeList regionNodeList, excelTemplateTable excelTemplateTable,
            string sql, string type, string destinationPath, int appType)
        {
            string result = "";
            var regionString = AssisstTools.GetRegionString(regionNodeList.node1, regionNodeList.node2, regionNodeList.node3,
               regionNodeList.nodeLevel, appType);
            int rowStart;
            var recordNumPerSheet = 0;
            var destinationExcelInfo = new ExcelInfo
            {
                FileName = string.Format("{0}_{1}_{2}", excelTemplateTable.templateType, excelTemplateTable.templateGroup, 
                DateTime.Now.ToString("yyyyMMdd")),
                FilePath = destinationPath,
                ColumnStart = 1,
                SheetName = excelTemplateTable.templateName
            };
            var sourceExcelInfo = new ExcelInfo {FileName = "过录表表头替换表.xlsx", FilePath = _sourcePath};
            // The source data is rebuilt only when IsCreateData is set; otherwise the export reads
            // whatever is already there. A failed rebuild is reported and nothing is exported.
            if (AssisstTools.IsCreateData) result = Tools.ExecSql(sql, 36000);
            if (result != "")
            {
                ShowInfo(result, excelTemplateTable.templateNo);
                return;
            }
            // For "表格表" templates row start and per-sheet count come from the template settings;
            // otherwise the count is replaced by the number of distinct DID values in the region's
            // _R table.
            if (excelTemplateTable.templateCategory == "表格表")
                AssisstTools.GetRowStartAndRowCount(excelTemplateTable.templateNo, out rowStart,out  recordNumPerSheet, true);
            else
            {
                AssisstTools.GetRowStartAndRowCount(excelTemplateTable.templateNo, out rowStart, out  recordNumPerSheet,false);
                // result is passed by ref, so a failing count query leaves its error text in
                // result.
                recordNumPerSheet =
                    Tools.GetSqlListString(
                            string.Format("select distinct DID from {0}..{1}_R where {2}", EduClientTools.EduDataDBName,
                                excelTemplateTable.templateNo, regionString), ref result, 3600).Count();
            }
            // appType 0 renames the statisticsR alias to r and appType 1 renames gatherR; any
            // other value leaves the filter empty.
            var replaceWherePart = "";
            if (appType == 0)
            {
                replaceWherePart = regionString.Replace("statisticsR", "r");
            }
            if (appType == 1)
            {
                replaceWherePart = regionString.Replace("gatherR", "r");
            }
            // Invoke blocks until the UI thread has run the export. "综表" reads the cache _tmp
            // table for the template with the rewritten filter; other types run the sql argument
            // again.
            Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal,
                new Action(() =>
                {
                    result = ExcelTools.ExportLargeSqlToExcel(type == "综表" ?
                        string.Format(SQLFormatForData, EduClientTools.EduCacheDBName, excelTemplateTable.templateName,
                        "where", replaceWherePart) : sql, destinationExcelInfo, Tools.DataBaseType);
                    ShowInfo(result, excelTemplateTable.templateNo);
                }));
            if (type == "基表学校")
            {
                var count = int.Parse(Tools.GetSqlListString(
                     string.Format("select count(1) from {0}..{1}_R where {2}", EduClientTools.EduDataDBName,
                         excelTemplateTable.templateNo, regionString), ref result, 3600)[0]); 
                    
                // Worked case: 120 rows with a per-sheet value of 30 gives 4; a per-sheet value of
                // 0 gives 120. Every type other than "基表学校" passes 1.
                recordNumPerSheet = recordNumPerSheet == 0 ? count : count / recordNumPerSheet;
            }
            else
            {
                recordNumPerSheet = 1;
            }
            ExcelTools.CopyExcelData(sourceExcelInfo, destinationExcelInfo, recordNumPerSheet);
            ExcelTools.SetCellBorder(destinationExcelInfo);
            if (File.Exists(destinationExcelInfo.FilePath.Replace(".xlsx", ".csv")))
                File.Delete(destinationExcelInfo.FilePath.Replace(".xlsx", ".csv"));
        }

        /// <summary>
        /// Resets the log text to the start message and sets the bar range to 0..maxCount; the bar
        /// value itself is not reset.
        /// </summary>
        public void SetProgressBarAndTextBox(int maxCount)
        {
            showInfoTextBox.Text =
                "\n任务开始,请不要关闭当前窗口以免导出错误！\n请耐心等待,导出完成将会提示......\n";
            saveProgressBar.Minimum = 0;
            saveProgressBar.Maximum = maxCount;
        }

        /// <summary>
        /// An empty message means success; the template number or sheet name labels the line.
        /// </summary>
        private void ShowInfo(string messege, string templateNo)
        {
            ShowInfoAndAddValue(messege == "" ? string.Format("\n√√√导出成功_{0}", templateNo) :
                string.Format("\n!!!!导出失败_{0}\n!!!!错误_{1}", templateNo, messege));
        }

        /// <summary>
        /// Marshals to the UI thread. Only lines containing the success or failure marker advance
        /// the bar, so other messages just append text and scroll to the end.
        /// </summary>
        public void ShowInfoAndAddValue(string info)
        {
            Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal,
                new Action(() =>
                {
                    if (info.Contains("导出成功")|| info.Contains("导出失败")) saveProgressBar.Value += 1;
                    showInfoTextBox.Text += info;
                    showInfoTextBox.ScrollToEnd();
                }));
        }
    }
}
