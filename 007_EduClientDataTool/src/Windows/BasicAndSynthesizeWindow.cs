/*
 * Exports record workbooks for the templates selected in templateControl, for every region of the
 * chosen task or of all tasks. Each download button checks the selection and the region levels,
 * then calls SaveExcel with "基表学校", "基表机构" or "综表". SaveExcel snapshots the selected templates,
 * asks for a folder and starts a background thread. For each region, that thread copies a template
 * workbook, builds SQL through CreateSqlTools.GetSqlList and hands it to the progress window to
 * fill. Load must run first, because the school check relies on lookup lists it stores in Tools.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Threading;
using EduClientDataTool.Classes;
using excelTemplateTable = Jaltavia.OfficeLibrary.excelTemplateTable;
using Tools = EduClientDataTool.Classes.Tools;
using ALF.OFFICE;
using ALF.EDU;
using ALF.EDU.DataModel;
using ALF.OFFICE.DataModel;
using System.Data.SqlClient;
using EduClientDataTool;

namespace EduClientDataTool.Windows
{
    /// <summary>
    /// 基表教育过录窗口，实现基表过录表、综表过录表的智能构建和导出
    /// </summary>
    public partial class BasicAndSynthesizeWindow : Window
    {
        /// <summary>
        /// Passed to GetSqlList and SaveDataToExcel for every region; nothing in this window adds
        /// to it.
        /// </summary>
        private readonly List<string> _orderByPartList = new List<string>();//orderBy部分列表
        /// <summary>
        /// Snapshot of the grid selection taken by UpdateSelectedTemplateList at the start of each
        /// SaveExcel; the worker thread reads it.
        /// </summary>
        private readonly List<excelTemplateTable> _selectedTemplateList = new List<excelTemplateTable>();//选择模板的列表
        /// <summary>
        /// Assigned only in SynthesizeDownloadButton_Click; the other exports pass whatever value
        /// it last held.
        /// </summary>
        private bool _isSenior;//是否高教

        /// <summary>
        /// 构造函数
        /// </summary>
        public BasicAndSynthesizeWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载完成时
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Load();
        }

        /// <summary>
        /// 关闭窗口时
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            // Shows the main window again if it was left hidden.
            if (Tools.mainWindow.Visibility == Visibility.Hidden)
            {
                Tools.mainWindow.Show();
            }

            Tools.ProgressWindow.Close();
            this.Close();
        }

        /// <summary>
        /// 点击返回按钮时
        /// </summary>
        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            Tools.mainWindow.Show();
            // Hides rather than closes, so the window instance stays usable.
            this.Hide();
        }

        /// <summary>
        /// 基表过录表的导出
        /// </summary>
        private void BasicSchoolDownloadButton_Click(object sender, RoutedEventArgs e)
        {
            if (templateControl.templatedataGrid.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择要进行导出的模板表", "提示");
                return;
            }
            // Higher-education school export is refused when IsNodeLevelListContainNumber(2, 3)
            // holds; other types are refused when (1, 1) holds.
            if (templateControl.templateTypeComboBox.SelectedItem.ToString() == "高等教育" && Tools.IsNodeLevelListContainNumber(2, 3))
            {
                MessageBox.Show("导出任务中存在非省级单位，不能进行高教的学校过录", "提示");
                return;
            }
            if (templateControl.templateTypeComboBox.SelectedItem.ToString() != "高等教育" && Tools.IsNodeLevelListContainNumber(1, 1))
            {
                MessageBox.Show("导出任务中存在省级单位,不能进行基教或中职的学校过录", "提示");
                return;
            }
            //基础教育和中等职业的学校过录规则：如果存在地级单位，除了直辖市，其他都必须有地级单位分表，所以验证地级单位有无分表
            if (Tools.IsNodeLevelListContainNumber(2, 2))
            {
                // Every level-2 region must have its node1+node2 key in the list Load fills with
                // regionA+regionB. That list comes from immediacy rows of codeRegionB and from
                // codeRegionD rows with a regionB but no regionC.
                List<return_getRegionTreeNodeList> regionBList = GetRegionBCity();
                foreach (return_getRegionTreeNodeList item in regionBList)
                {
                    if (!(Tools.noRegionCAndImmediaReiongBList.Contains(item.node1 + item.node2)))
                    {
                        MessageBox.Show("导出任务中存在'非直辖市地级单位'或'非有地无县地级单位',不能进行基教或中职的学校过录", "提示");
                        return;
                    }
                }
            }
            // Data is always built for school export; organization export gets true from the
            // default, and synthesize export asks the user.
            SaveExcel(Tools.BasicAndSynthesizeWindow.isSingleCheckBox.IsChecked.Value, "基表学校", true);//第三个标志表示（判断）是否进行数据构建
        }

        /// <summary>
        /// 基础过录表的导出
        /// </summary>
        private void BasicOrganizationDownloadButton_Click(object sender, RoutedEventArgs e)
        {
            if (templateControl.templatedataGrid.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择模板表进行导出", "提示");
                return;
            }
            if (templateControl.templateTypeComboBox.SelectedItem.ToString()=="高等教育")
            {
                MessageBox.Show("请选择非高教模板进行机构过录", "提示");
                return;
            }
            SaveExcel(Tools.BasicAndSynthesizeWindow.isSingleCheckBox.IsChecked.Value, "基表机构");

        }

        /// <summary>
        /// 导出综表过录表
        /// </summary>
        private void SynthesizeDownloadButton_Click(object sender, RoutedEventArgs e)
        {
            var isCreateData = false; //第三个标志表示（判断）是否进行数据构建
            if (Tools.BasicAndSynthesizeWindow.templateControl.templatedataGrid.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择模板表进行导出", "提示");
                return;
            }
            if (Tools.BasicAndSynthesizeWindow.templateControl.templateTypeComboBox.SelectedItem.ToString() == "高等教育" && Tools.IsNodeLevelListContainNumber(2, 3))
            {
                MessageBox.Show("只有省级单位可以导出高教模板综表过录表", "提示");
                return;
            }
            // Fixed here before SaveExcel, so the worker thread sees the type that was chosen when
            // the button was clicked.
            _isSenior = templateControl.templateTypeComboBox.SelectedItem.ToString() == "高等教育"; //判断是否高教 
            if (MessageBox.Show("是否进行数据构建", "提示", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) ==
                MessageBoxResult.Yes)
            {
                isCreateData = true;
            }
            SaveExcel(Tools.BasicAndSynthesizeWindow.isSingleCheckBox.IsChecked.Value, "综表",isCreateData);
        }

        /// <summary>
        /// 加载
        /// </summary>
        public void Load()
        {
            //获取无区县地级单位列表
            string message = "";
            // The format takes a column suffix, the database, a table-name suffix and a where
            // clause.
            var sql =
                "select distinct regionA+{0} from {1}.dbo.codeRegion{2} where {3}";

            // The first format's where clause ends in "union ", so the second select is appended
            // to it as one query. The second list takes regionA+regionC from codeRegionC rows with
            // an empty regionB.
            Tools.noRegionCAndImmediaReiongBList = ALF.MSSQL.Tools.GetSqlListString(string.Format(sql, "regionB", Tools.eduDataName, "B", "isImmediacy=1 union ") +
                string.Format(sql, "regionB", Tools.eduDataName, "D", "regionB<>'' and regionC=''"), ref message,3600);
            Tools.noRegionBCountryList = ALF.MSSQL.Tools.GetSqlListString(string.Format(sql, "regionC", Tools.eduDataName, "C", "regionB='' and regionC<>''"), ref message,3600);

        }

        /// <summary>
        /// 获取选中任务导出区域列表中所有为地级的单位
        /// </summary>
        /// <returns>获取选中任务导出区域列表中所有为地级的单位</returns>
        private List<return_getRegionTreeNodeList> GetRegionBCity()
        {
            var regionList = new List<return_getRegionTreeNodeList>();
            // With no task selected, level-2 regions are gathered from every task's region lists;
            // otherwise only from the selected task's lists.
            if (Tools.eduTaskInfo.SelectedEduTask == null)
                foreach (EduTask item in Tools.eduTaskInfo.EduTaskList)
                {
                    foreach (RegionInfo item2 in item.RegionInfoList)
                    {
                        regionList.AddRange(item2.RegionList.Where(p => p.nodeLevel == 2).ToList());
                    }
                }
            else
                foreach (RegionInfo item in Tools.eduTaskInfo.SelectedEduTask.RegionInfoList)
                {
                    regionList.AddRange(item.RegionList.Where(p => p.nodeLevel == 2).ToList());
                }
            return regionList;
        }

        /// <summary>
        /// 将表格内容保存到excel文件中
        /// </summary>
        /// <param name="isSingle">是否导出单个地区文件：是则为单个地区，否者为单个导出任务</param>
        /// <param name="type">类型：基表学校、基表机构、综表</param>
        /// <param name="isCreateData">是否构建数据</param>
        private void SaveExcel(bool isSingle, string type,bool isCreateData= true)
        {
            // Any export other than "综表" is refused when the task in play has a name containing
            // "全国所有省级单位". With no task selected, one such task in the list is enough.
            if (type != "综表" && ((Tools.eduTaskInfo.SelectedEduTask == null && Tools.eduTaskInfo.EduTaskList.Any(p => p.EduTaskName.Contains("全国所有省级单位"))) || (Tools.eduTaskInfo.SelectedEduTask != null && Tools.eduTaskInfo.SelectedEduTask.EduTaskName.Contains("全国所有省级单位"))))
            {
                MessageBox.Show("包含“全国省级所有单位”任务只能进行综表导出", "提示");
                return;
            }
            // The cover grid blocks the form during export; each early return below hides it
            // again.
            coverGrid.Visibility = Visibility.Visible;
            UpdateSelectedTemplateList();
            // "县基" templates are only allowed for organization export.
            if (type == "基表学校" && _selectedTemplateList.Any(p=> p.templateGroup == "县基"))
            {
                MessageBox.Show("县基表只能进行机构过录", "提示");
                coverGrid.Visibility = Visibility.Hidden;
                return;
            }
            var  folderBrowserDialog= new System.Windows.Forms.FolderBrowserDialog { ShowNewFolderButton = true, RootFolder = Environment.SpecialFolder.MyComputer};
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) //选择导出路径            
            {
                coverGrid.Visibility = Visibility.Hidden;
                return;
            }
            // A chosen path containing a space is refused.
            if (folderBrowserDialog.SelectedPath.Contains(" "))
            {
                MessageBox.Show(String.Format("保存路径“{0}”中存在空格,请重命名文件夹或选择其它路径",folderBrowserDialog.SelectedPath), "提示");
                coverGrid.Visibility = Visibility.Hidden;
                return;
            }
            // The worker thread iterates this list of CopyEduTask results.
            List<EduTask> eduTaskList = new List<EduTask>();
            if (Tools.eduTaskInfo.SelectedEduTask==null)
            {
                foreach (EduTask item in Tools.eduTaskInfo.EduTaskList)
                {
                    eduTaskList.Add(Tools.CopyEduTask(item));
                }
            }
            else
            {
                eduTaskList.Add(Tools.CopyEduTask(Tools.eduTaskInfo.SelectedEduTask));
            }
            var progressWindow = Tools.ProgressWindow;
            progressWindow.Show();
            // The progress maximum is the number of selected templates.
            progressWindow.SetProgressBarAndTextBox(null, "", _selectedTemplateList.Count);
            // The type text is read once here, so every file name in the run uses the same text.
            string sourcePath="", destinationPath = "", templateTypeComboBoxString = templateControl.templateTypeComboBox.SelectedItem.ToString(), fileName="";
            var excelInfo = new ExcelInfo();
            var pathList = new List<string>();
            Tools.UpdateEduTaskListForDownLoad(eduTaskList);
            var thread = new Thread(() =>
                {
                    // When isCreateData is true, a temp table is created for each selected
                    // template before any file is written.
                    if (isCreateData)
                    {
                        foreach (excelTemplateTable item in _selectedTemplateList)
                        {
                            Tools.CreateSythesizeTmpTable(item.templateNo, item.templateName, item.templateCategory,
                                item.templateGroup);
                        }
                    }
                    // Holds the names of all templates listed in the grid. At the end, names that
                    // were not selected are hidden as sheets; for example, grid A, B, C with B
                    // selected hides A and C.
                    List<string> lstTableName = new List<string>();
                    foreach (excelTemplateTable item in templateControl.templatedataGrid.Items)
                    {
                        lstTableName.Add(item.templateName);
                    }
                    foreach (EduTask task in eduTaskList)
                    {
                        // The placeholders are the working directory, the record year and the type
                        // text plus export type. For example, "基础教育" with "综表" gives
                        // ...\基础教育综表过录表.xlsx.
                        string strSourcePath = "{0}\\ExcelFile\\{1}\\{2}过录表.xlsx";
                        // Gives one row-start slot per selected template, reset at the start of
                        // each task.
                        Tools.recordRowStarArg = new int[_selectedTemplateList.Count];//每次都保证recordRowStarArg中的值是正确的（因为单个导出和选中导出中）
                        // Cleared per task, so the sheet hiding below only touches this task's
                        // files.
                        pathList.Clear();
                        // Remove(0, 6) drops the first six characters of the task name, so task
                        // names need at least six characters.
                        progressWindow.ShowInfoAndAddValue(String.Format("\n\n开始导出任务___{0}", task.EduTaskName.Remove(0, 6)));
                        sourcePath = String.Format("{0}\\ExcelFile\\{1}\\过录表表头替换表.xlsx",Environment.CurrentDirectory,Tools.recordYear); //根据年份选择模板
                        // In task mode, one file per task is copied here, and every region of the
                        // task then writes into that same file.
                        if (!isSingle) //导出重选任务中实现单个导出
                        {
                            // Pattern: name_type text_export type + 过录表_采集_yyyyMMdd.xlsx.
                            fileName =
                                string.Format("{0}_{1}_{2}过录表_采集_{3}.xlsx",
                                    task.EduTaskName.Remove(0, 6), templateTypeComboBoxString, type, DateTime.Now.ToString("yyyyMMdd"));
                            destinationPath = String.Format("{0}\\{1}", folderBrowserDialog.SelectedPath, fileName);
                            try
                            {
                                // Copy overwrites an existing file of the same name.
                                File.Copy(String.Format(strSourcePath, Environment.CurrentDirectory, Tools.recordYear,
                                        templateTypeComboBoxString + type),
                                    destinationPath, true);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(String.Format("错误:\n{0}\n请关闭已打开Excel文件后重新进行导出", ex.Message), "错误"); //other processuse file causes exception: file canuse but other process use it
                                progressWindow.CloseProgressWindow();
                                // A failed copy ends the whole run, not just this task.
                                return;
                            }
                            pathList.Add(destinationPath);
                        }
                        foreach (RegionInfo regionInfo in task.RegionInfoList)
                        {
                            if (isSingle) //导出重选任务中实现单个导出
                            {
                                // In region mode, the row-start slots are reset again for each
                                // region list.
                                Tools.recordRowStarArg = new int[_selectedTemplateList.Count]; //每次都保证recordRowStarArg中的值是正确的（因为单个导出和选中导出中）
                            }
                            foreach (return_getRegionTreeNodeList region in regionInfo.RegionList)
                            {
                                if (isSingle)
                                {
                                    // In region mode, each region gets its own file, named by
                                    // node1+node2+node3.
                                    fileName =
                                        string.Format("{0}_{1}_{2}过录表_采集_{3}.xlsx",
                                            region.node1 + region.node2 + region.node3, templateTypeComboBoxString, type, DateTime.Now.ToString("yyyyMMdd"));//单个导出是以单位名命名，而不是以任务名命名
                                    destinationPath = String.Format("{0}\\{1}", folderBrowserDialog.SelectedPath,
                                        fileName);
                                    try
                                    {
                                        File.Copy(String.Format(strSourcePath, Environment.CurrentDirectory, Tools.recordYear,
                                                templateTypeComboBoxString + type),
                                            destinationPath, true);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show(String.Format("错误:\n{0}\n请关闭已打开Excel文件后重新进行导出", ex.Message),"错误");
                                        progressWindow.CloseProgressWindow();
                                        return;
                                    }
                                    pathList.Add(destinationPath);
                                }
                                // Only for "综表" is "gatherR" replaced by "r" in the region
                                // replacement text.
                                string replaceRegion = type == "综表" ? Tools.GetReplaceRegion(region.node1, region.node2, region.node3, region.nodeLevel).Replace("gatherR", "r") : Tools.GetReplaceRegion(region.node1, region.node2, region.node3, region.nodeLevel);//基表中或者机构中地市与区县的替换表的顺序都一样，但是替换后的字段名是不一样的；而综表中替换表的顺序一样和替换后的字段名也是一样的   
                                // SQL is built per region from the selected templates, the export
                                // type and _isSenior, then written into destinationPath by the
                                // progress window.
                                List<string> sqlList = CreateSqlTools.GetSqlList(region, _orderByPartList, _selectedTemplateList, type, _isSenior);
                                progressWindow.SaveDataToExcel(_selectedTemplateList, sqlList, _orderByPartList, destinationPath, sourcePath, fileName,
                                region.node1 + region.node2 + region.node3, type, replaceRegion, region.nodeLevel, region.nodeIsImmediacy, isSingle, isCreateData);
                            }
                        }
                        progressWindow.ShowInfoAndAddValue(String.Format("\n...导出结束___{0}", task.EduTaskName.Remove(0, 6)));
                        progressWindow.ShowInfoAndAddValue("\n...\n...正在编辑Excel文件样式,请耐心等待...\n...");
                        List<string> templateList =
                            _selectedTemplateList.Select(p => p.templateName).ToList();
                        for (int i = 0; i < pathList.Count; i++)
                        {
                            excelInfo.FilePath = pathList[i];
                            // Needs no loop value, so each file hides the same set of sheets.
                            List<string> needHideSheets = lstTableName.Except(templateList).ToList();
                            ExcelTools.HideSheets(excelInfo, needHideSheets);
                        }
                        progressWindow.ShowInfoAndAddValue("\n...编辑完成...");
                    }
                    // Runs after the last task, or is skipped by an earlier return after a copy
                    // failure.
                    progressWindow.CloseProgressWindow();
                });//线程在集合时优先级特别特别低（用户操作界面时导出速度特别特别慢）,所以设置为最低
            thread.Priority = ThreadPriority.Lowest;
            // The apartment state has to be set before Start, or .NET throws.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// 更新选中模板列表
        /// </summary>
        private void UpdateSelectedTemplateList()
        {
            // Refilled in selection order; an item that is not an excelTemplateTable becomes null
            // through the as cast.
            _selectedTemplateList.Clear();
            foreach (var item in templateControl.templatedataGrid.SelectedItems)
            {
                _selectedTemplateList.Add(item as excelTemplateTable);
            }
        }

    }
}
