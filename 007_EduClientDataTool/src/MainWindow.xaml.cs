/*
 * Sets up Office data import on load and resets it on close, lets the user create, delete and pick
 * tasks, and starts two kinds of export. The branch-school list export first validates the tasks.
 * It then copies the selected task, or all tasks, into _superDataEduTaskList and asks for a
 * folder. On a lowest-priority STA thread it copies an Excel template per task and fills it region
 * by region through the progress window. The other export hands the tasks to the basic and
 * synthesize window and hides this one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using EduClientDataTool.Classes;
using System.Threading;
using System.IO;


namespace EduClientDataTool
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Rebuilt by CreateSqlTools.UpdateSuperDataSqlInfoList for each region before that region
        /// is written.
        /// </summary>
        private readonly List<SqlInfo> _superDataSqlInfoList = new List<SqlInfo>();
        /// <summary>
        /// Holds the text of the last clicked radio button; "" means none was chosen, and 基教 and 高教
        /// are the values tested later.
        /// </summary>
        private string _superDataDownloadType = "";
        private readonly List<EduTask> _superDataEduTaskList = new List<EduTask>();

        public MainWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //ALF.OFFICE初始化,添加MSSQL数据导入权限
            var resultString = ALF.OFFICE.Tools.InitialSqSetting(ALF.MSSQL.Tools.DataBaseType, (ALF.OFFICE.DataModel.OfficeVersion)5);
            // Any non-empty text from the initialisation counts as failure; the window still
            // opens, but export may not work.
            if (resultString != "")
            {
                MessageBox.Show("初始化失败,可能无法导出", "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            Tools.mainWindow = this;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Undoes the setting made in Window_Loaded, with the same database type and Office
            // version, before the application shuts down.
            var resultString = ALF.OFFICE.Tools.ResetSqlSetting(ALF.MSSQL.Tools.DataBaseType, (ALF.OFFICE.DataModel.OfficeVersion)5);
            if (resultString != "")
            {
                MessageBox.Show(resultString, "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            //关闭窗口
            Application.Current.Shutdown();
        }

        //创建任务按钮事件
        public void CreateEduTaskButton_Click(object sender, RoutedEventArgs e)
        {
            //显示新添加任务
            int number;//任务名中的数字
            // CreateEduTask hands back the new number, and the next statement uses it to select
            // that task so the region window edits it.
            eduTaskListControl.CreateEduTask(out number);
            //此时新建的TASK肯定已经被选中
            Tools.eduTaskInfo.SelectedEduTask = Tools.eduTaskInfo.EduTaskList.First(p => p.EduTaskNo == number);
            // The cover grid is shown before ShowDialog, which blocks until the region window
            // closes.
            coverGrid.Visibility = Visibility.Visible;
            Tools.RegionWindow.ShowDialog();
        }

        //删除任务按钮事件
        private void DeleteEduTaskButton_Click(object sender, RoutedEventArgs e)
        {
            eduTaskListControl.DeleteEduTask();
        }

        private void RadioButton_Click(object sender, RoutedEventArgs e)
        {
            _superDataDownloadType = (sender as System.Windows.Controls.RadioButton).Content.ToString();
        }

        private void ShowRegionWindowButton_Click(object sender, RoutedEventArgs e)
        {
                if (eduTaskListControl.eduTaskListBox.SelectedItem == null)
                    MessageBox.Show("请选择一个任务", "提示");
                else
                {
                    coverGrid.Visibility = Visibility.Visible;
                    Tools.RegionWindow.ShowDialog();
                }
        }

        private void SuperDataDownloadButton_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in order and stop at the first failure: no tasks, a task without regions,
            // no type chosen, then 高教 with any task at level 2 or 3 as tested by
            // Tools.IsNodeLevelListContainNumber.
            if (Tools.eduTaskInfo.EduTaskList.Count == 0)
                MessageBox.Show("请创建新任务并添加区划后进行导出", "提示");
            else if (Tools.eduTaskInfo.EduTaskList.Any(p => p.RegionInfoList.Count == 0))
                MessageBox.Show("请将未添加区划的新建任务添加区划或删除后再进行导出", "提示");
            else if (_superDataDownloadType == "")
                MessageBox.Show("请选择一个导出类型（基教/中职/高教）", "提示");
            else if (Tools.IsNodeLevelListContainNumber(2, 3) && _superDataDownloadType == "高教")
                MessageBox.Show("高教只能导出省级区划的分校一览表，请确认导出的所有任务中只包含省级单位", "提示");
            else
            {
                //复制一份export任务
                _superDataEduTaskList.Clear();
                // With a task selected, only that task is exported; with none selected, every task
                // is passed through Tools.CopyEduTask into the export list.
                if (Tools.eduTaskInfo.SelectedEduTask == null)
                    foreach (var eduTask in Tools.eduTaskInfo.EduTaskList)
                        _superDataEduTaskList.Add(Tools.CopyEduTask(eduTask));
                else
                    _superDataEduTaskList.Add(Tools.CopyEduTask(Tools.eduTaskInfo.SelectedEduTask));

                // The check runs on the export list, so with a selection only the selected task
                // can block the export.
                if (_superDataEduTaskList.Any(p=>p.RegionInfoList.Any(i=>i.RegionInfoDisplayContent== "全国所有省级单位")))
                {
                    MessageBox.Show("任务包含“全国所有省级单位”，不能进行分校一览表导出");
                }
                else SaveExcel(_superDataDownloadType);
            }
        }

        private void StatisticsHelpButton_Click(object sender, RoutedEventArgs e)
        {
            //显示帮助信息 
            Tools.StatisticsHelpWindow.Show();
            Hide();
        }

        private void BasicAndSynthesizeDataDownloadButton_Click(object sender, RoutedEventArgs e)
        {
            //创建任务并添加区划才能进行导出
            if (Tools.eduTaskInfo.EduTaskList.Count == 0)
            {
                MessageBox.Show("请创建一个任务并添加区划", "提示");
                return;
            }
            //导出前确保eduTaskList中没有新建任务
            foreach (var eduTask in Tools.eduTaskInfo.EduTaskList)
            {
                // A name containing 新建任务 marks a task without regions, since EduTask builds that
                // name only when RegionInfoList is empty.
                if (eduTask.EduTaskName.Contains("新建任务"))
                {
                    MessageBox.Show("请将新建任务删除", "提示");
                    return;
                }
            }

            Tools.eduTaskInfo.SelectedEduTask = null;
            Tools.BasicAndSynthesizeWindow.Load();
            Tools.BasicAndSynthesizeWindow.Show();

            //若有“XX区划下属所有区划”任务 进行提示
            foreach(var task in Tools.eduTaskInfo.EduTaskList)
            {
                // 下属所有 appears only in the display text of region kinds 2 and 3. One such region
                // in any task ticks the split option once and ends the search.
                if (task.EduTaskName.Contains("下属所有"))
                {
                    Tools.BasicAndSynthesizeWindow.isSingleCheckBox.IsChecked = true;
                    MessageBox.Show("任务中存在'XX区划下属所有区划'类型任务,\n已勾选'是否拆分任务'按钮", "提示",
                       MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    break;
                }                 
            }
            Hide();
        }

        //导出数据 
        private void SaveExcel(string superDataDownloadType)
        {
            coverGrid.Visibility = Visibility.Visible;//导出过程显示遮罩层

            // Tools.UpdateEduTaskListForDownLoad runs before the folder is chosen, so it applies
            // even when the user then cancels.
            Tools.UpdateEduTaskListForDownLoad(_superDataEduTaskList);//统一导出格式
            var folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog//创建文件保存窗口
            {
                ShowNewFolderButton = true,
                RootFolder = Environment.SpecialFolder.MyComputer
            };
            //点击“取消”取消导出
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                coverGrid.Visibility = Visibility.Hidden;//保存路径窗口点击取消按钮，移除遮罩层
                return;
            }
            //点击”应用“，保存文件到选择目录
            if (folderBrowserDialog.SelectedPath.Contains(" "))
            {
                // Any space in the chosen folder path stops the export with a message and hides
                // the cover grid again.
                MessageBox.Show(String.Format("保存路径“{0}”中存在空格,请重命名文件夹或选择其它路径",
                    folderBrowserDialog.SelectedPath), "提示");
                coverGrid.Visibility = Visibility.Hidden;//保存路径窗口点击进行空格提示，移除遮罩层
                return;
            }

            // The sheet count passed to the progress window matches the array size used below: 6
            // for 基教, 1 for the other types.
            var progressWindow = Tools.ProgressWindow;
            string path = "";
            string fileName = "";
            //保存文件
            //Sheet页数
            if (superDataDownloadType == "基教")
                progressWindow.SetProgressBarAndTextBox(_superDataEduTaskList, "分校一览表",
                    6);
            else
                progressWindow.SetProgressBarAndTextBox(_superDataEduTaskList, "分校一览表",
                    1);
            progressWindow.Show();

            // The export runs on its own thread; fileName and path are captured by the delegate
            // and overwritten for each task.
            Thread t = new Thread(delegate ()
            {
                // Each task gets its own row-start array and its own copy of the year's template,
                // which overwrites any existing file. Remove(0, 6) drops the 已保存任务_ prefix, so
                // 已保存任务_A gives A in file names and messages.
                foreach (EduTask eduTask in _superDataEduTaskList)
                {
                    //修改统计表导出格式
                    if (superDataDownloadType == "基教")
                        Tools.recordRowStarArg = new int[6];
                    else
                        Tools.recordRowStarArg = new int[1];

                    //定义导出文件名
                    fileName = $"{eduTask.EduTaskName.Remove(0, 6)}_{superDataDownloadType}分校一览表_采集_{DateTime.Now.ToString("yyyyMMdd")}.xlsx";
                    //定义导出文件路径
                    path = $"{folderBrowserDialog.SelectedPath}\\{fileName}";
                    //复制模板文件
                    File.Copy($"{Environment.CurrentDirectory}\\ExcelFile\\{Tools.recordYear}\\{superDataDownloadType}分校一览表.xlsx", path, true);
                    progressWindow.ShowInfoAndAddValue($"\n\n...开始导出任务_{eduTask.EduTaskName.Remove(0, 6)}");
                    foreach (var regionInfo in eduTask.RegionInfoList)
                    {
                        CreateSqlTools.UpdateSuperDataSqlInfoList(regionInfo, _superDataSqlInfoList, superDataDownloadType);
                        
                        // With no SQL for a region the thread returns, so no later regions or
                        // tasks are exported.
                        if (_superDataSqlInfoList.Count == 0)
                        {
                            MessageBox.Show("无可执行Sql语句", "提示");
                            return;
                        }
                        progressWindow.SaveSuperDataToExcel(_superDataSqlInfoList, regionInfo, path, fileName);
                    }
                    progressWindow.ShowInfoAndAddValue($"\n导出结束___{eduTask.EduTaskName.Remove(0, 6)}");
                }
                // Reached only after every task has been written.
                progressWindow.CloseProgressWindow();
            });
            t.Priority = ThreadPriority.Lowest;
            // The apartment state must be set before Start; the thread runs as STA and at lowest
            // priority.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }
    }
}
