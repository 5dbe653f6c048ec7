/*
 * Shared static state and helpers for the client. The state covers the main window, database names
 * built from App settings, lazily replaced dialog windows, the current task info and
 * upload-related lists. The helpers build gatherRegion SQL filters, read template start rows and
 * columns, rebuild cache temp tables, copy tasks and reorder each task's regions by level.
 * mainWindow must be assigned before any window property is read, because every getter
 * dereferences it directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Interop;
using ALF;
using EduClientDataTool.Windows;
using ALF.EDU;
using ALF.OFFICE;
using Jaltavia.OfficeLibrary;

namespace EduClientDataTool.Classes
{
    public class Tools
    {
        public static MainWindow mainWindow;
        #region 定义变量
        //基表机构名
        public static string eduDataName = App.dataDBName;
        /// <summary>
        /// 年份
        /// </summary>
        public static string recordYear = App.year;
        /// <summary>
        /// Cache database name built from the year, so App.year "X" gives "eduCacheXDB";
        /// CreateSythesizeTmpTable creates its temp tables in this database.
        /// </summary>
        public static string eduCacheName = string.Format("eduCache{0}DB", App.year);
        private static RegionWindow _regionWindow = new RegionWindow();
        /// <summary>
        /// Keeps one RegionWindow and swaps it for a fresh instance when the old one is inactive
        /// while the main window is active. Every read under that condition replaces the stored
        /// instance.
        /// </summary>
        public static RegionWindow RegionWindow
        {
            get
            {
                if (!_regionWindow.IsActive&&mainWindow.IsActive)
                {
                    return _regionWindow = new RegionWindow();
                }else
                {
                    return _regionWindow;
                }
            }
            set
            {
                _regionWindow = value;
            }
        }
        private static BasicAndSynthesizeWindow _basicAndSynthesizeWindow = new BasicAndSynthesizeWindow();
        /// <summary>
        /// Same rule as RegionWindow: a fresh window is made whenever the cached one is inactive
        /// while the main window is active.
        /// </summary>
        public static BasicAndSynthesizeWindow BasicAndSynthesizeWindow
        {
            get
            {
                if (!_basicAndSynthesizeWindow.IsActive&&mainWindow.IsActive)
                {
                    return _basicAndSynthesizeWindow = new BasicAndSynthesizeWindow();
                }
                else
                {
                    return _basicAndSynthesizeWindow;
                }
            }
            set
            {
                _basicAndSynthesizeWindow = value;
            }
        }
        private static ProgressWindow _progressWindow = new ProgressWindow();
        public static ProgressWindow ProgressWindow
        {
            get
            {
                // Reads the BasicAndSynthesizeWindow property, not its field, so checking
                // progress-window state can itself replace the cached synthesize window.
                if (!_progressWindow.IsActive && (BasicAndSynthesizeWindow.IsActive || mainWindow.IsActive))
                {
                    return _progressWindow = new ProgressWindow();
                }
                else
                {
                    return _progressWindow;
                }
            }
            set
            {
                _progressWindow = value;
            }
        }
        private static StatisticsHelpWindow _statisticsHelpWindow = new StatisticsHelpWindow();
        public static StatisticsHelpWindow StatisticsHelpWindow
        {
            get
            {
                if (!_statisticsHelpWindow.IsActive && mainWindow.IsActive)
                {
                    return _statisticsHelpWindow = new StatisticsHelpWindow();
                }
                else
                {
                    return _statisticsHelpWindow;
                }
            }
            set
            {
                _statisticsHelpWindow = value;
            }
        }
        /// <summary>
        /// Holds the task list and the selected task; IsNodeLevelListContainNumber and the region
        /// update helpers read from it.
        /// </summary>
        public static EduTaskInfo eduTaskInfo = new EduTaskInfo();
        //上传操作有关
        //记录blank的位置
        public static int[] recordRowStarArg = new int[1];
        public static List<string> noRegionCAndImmediaReiongBList = new List<string>();
        public static List<string> noRegionBCountryList = new List<string>();
        #endregion
        #region 通用函数



        /// <summary>
        /// Checks whether either level number is in a task's NodeLevelList. With no selected task,
        /// any task in EduTaskList counts; otherwise only the selected task is checked. An empty
        /// task list gives false.
        /// </summary>
        public static bool IsNodeLevelListContainNumber(int NoOne, int NoTwo)
        {
            bool temp = false;
            if (eduTaskInfo.SelectedEduTask==null)
            {
                foreach (EduTask p in eduTaskInfo.EduTaskList)
                {
                    if (p.NodeLevelList.Contains(NoOne) || p.NodeLevelList.Contains(NoTwo))
                    {
                        temp = true;
                    }
                }
                return temp;
            }
            else
            {
                if (eduTaskInfo.SelectedEduTask!=null&&(eduTaskInfo.SelectedEduTask.NodeLevelList.Contains(NoOne) || eduTaskInfo.SelectedEduTask.NodeLevelList.Contains(NoTwo)))
                {
                    temp = true;
                }
                return temp;
            }
        }
        #region 行政区划处理过程中的替代开头。
        /// <summary>
        /// Builds a WHERE fragment on gatherRegionA/B/C from up to three node names, treating "" as
        /// absent. At nodeLevel 3 with only node2 set, node2 is the C-level name under an empty B.
        /// For example, ("A","B","",3) gives gatherRegionA ='A' and gatherRegionB ='' and
        /// gatherRegionC ='B'. Whenever node3 is set, all three are used, even if node2 is "".
        /// </summary>
        public static string GetReplaceRegion(string node1, string node2, string node3, int nodeLevel)
        {
            string tempString = "";
            if (node2 == "" && node3 == "")
            {
                tempString = String.Format("gatherRegionA='{0}'", EscapeSqlLiteral(node1));
            }
            else if (node2 != "" && node3 == "" && nodeLevel != 3)
            {
                tempString = String.Format("gatherRegionA ='{0}' and gatherRegionB ='{1}'", EscapeSqlLiteral(node1), EscapeSqlLiteral(node2));
            }
            else if (node2 != "" && node3 == "" && nodeLevel == 3)
            {
                tempString = String.Format("gatherRegionA ='{0}' and gatherRegionB ='' and gatherRegionC ='{1}'", EscapeSqlLiteral(node1), EscapeSqlLiteral(node2));
            }
            else if (node3 != "")
            {
                tempString = String.Format("gatherRegionA ='{0}' and gatherRegionB ='{1}' and gatherRegionC='{2}'", EscapeSqlLiteral(node1), EscapeSqlLiteral(node2), EscapeSqlLiteral(node3));
            }
            return tempString;
        }
        #endregion
        /// <summary>
        /// Doubles single quotes so the value fits inside a quoted SQL literal, e.g. O'Neil becomes
        /// O''Neil; null is returned unchanged.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// 获取编辑模板中起始列
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int GetEditionColumnStar(string type)
        {
            int tempColumnStar = 0;
            // Any template type not listed here gives 0.
            switch (type)
            {
                case "分校一览表":
                    tempColumnStar = 1;
                    break;
                case "综表":
                    tempColumnStar = 5;
                    break;
                case "基表机构":
                    tempColumnStar = 5;
                    break;
                case "基表学校":
                    tempColumnStar = 10;
                    break;
                default:
                    break;
            }
            return tempColumnStar;
        }
        public static int GetDownloadRowStart(string templateNo, string selectPart, string wherePart)
        {
            string errorMessage = "";
            // Only templateNo is escaped. selectPart is used as the column expression and
            // wherePart is appended verbatim after the templateNo condition, so it must start with
            // its own "and".
            List<string> tempList = ALF.MSSQL.Tools.GetSqlListString(String.Format("select distinct {0} from {1}.dbo.excelTemplateCell where templateNo='{2}' {3}", selectPart, eduDataName, EscapeSqlLiteral(templateNo), wherePart), ref errorMessage,36000);
            // Uses the first distinct value. An empty result makes the indexer throw, and a
            // non-integer value makes int.Parse throw.
            return int.Parse(tempList[0]);
        }
        public static void CreateSythesizeTmpTable(string templateNo, string templateName, string templateCategory, string templateGroup)
        {
            // Drops any previous {templateName}_tmp before recreating it; the returned strings
            // from both calls are overwritten without being checked, so creation runs even if the
            // drop reports an error.
            string resultString = ALF.MSSQL.Tools.ExecSql(String.Format("drop table {0}.dbo.{1}_tmp", eduCacheName, templateName),36000);
            // Fixed region columns come first, then the template-specific column definitions
            // returned by CreateSqlTools.GetSqlPartString.
            resultString = ALF.MSSQL.Tools.ExecSql(String.Format(@"create table {0}.dbo.{1}_tmp (regionA nvarchar(50), regionB nvarchar(50),regionC nvarchar(50),regionNo nvarchar(50){2})", eduCacheName, templateName,CreateSqlTools.GetSqlPartString(templateNo, "", templateCategory, templateGroup,1)),36000);
        }
        /// <summary>
        /// Makes a new EduTask and a new RegionInfo for each entry. NodeLevelList, RegionList and
        /// SelectedRegionInfo are assigned as they are rather than rebuilt.
        /// </summary>
        public static EduTask CopyEduTask(EduTask eduTask)
        {
            EduTask eduTaskTemp = new EduTask();
            eduTaskTemp.EduTaskNo = eduTask.EduTaskNo;
            eduTaskTemp.NodeLevelList = eduTask.NodeLevelList;
            foreach (RegionInfo p in eduTask.RegionInfoList)
            {
                RegionInfo regionInfoTemp = new RegionInfo();
                regionInfoTemp.RegionInfoDisplayContent = p.RegionInfoDisplayContent;
                regionInfoTemp.RegionInfoNo = p.RegionInfoNo;
                regionInfoTemp.RegionList = p.RegionList;
                regionInfoTemp.SelectedRegionInfo = p.SelectedRegionInfo;
                eduTaskTemp.RegionInfoList.Add(regionInfoTemp);
            }
            return eduTaskTemp;
        }

        #endregion
        #region 其他函数
        //为任务列表里的行政区划进行更新
        public static void UpdateEduTaskListForDownLoad(List<EduTask> EduTaskList)
        {
            List<RegionInfo> regionInfoLevelList = new List<RegionInfo>();

            foreach (EduTask p in EduTaskList)
            {
                // The working list is shared across tasks, so it must be cleared before each task
                // is processed.
                regionInfoLevelList.Clear();
                UpdateRegionInfoLevelList(p, regionInfoLevelList);
                p.RegionInfoList.Clear();
                foreach (RegionInfo q in regionInfoLevelList)
                {
                    p.RegionInfoList.Add(q);
                }
            }
        }
        /// <summary>
        /// Fills regionInfoLevelList in level order: first level-1 regions, then level 2, then
        /// level 3. Matching is by substring on concatenated node names, so item "AB" matches a
        /// level-2 region with node1 "A" and node2 "B".
        /// </summary>
        private static void UpdateRegionInfoLevelList(EduTask eduTask, List<RegionInfo> regionInfoLevelList)
        {
            // Distinct level-1 node1 names; the first region found for each name is added.
            List<string> tempNodeList1 = eduTask.RegionInfoList.Where(p => p.SelectedRegionInfo.nodeLevel == 1).Select(p => p.SelectedRegionInfo.node1).Distinct().ToList();
            foreach(string item in tempNodeList1)
            {
                regionInfoLevelList.Add(eduTask.RegionInfoList.FirstOrDefault(p => item.Contains(p.SelectedRegionInfo.node1) && p.SelectedRegionInfo.nodeLevel == 1));
            }
            // Level-2 names from FindDataTools are appended to the same list, so the next loop
            // scans the level-1 names as well.
            tempNodeList1.AddRange(FindDataTools.GetDistinctNodeNameList(regionInfoLevelList, eduTask, 2));
            foreach (string item in tempNodeList1)
            {
                RegionInfo tempRegionInfo= eduTask.RegionInfoList.FirstOrDefault(p => item.Contains(p.SelectedRegionInfo.node1+p.SelectedRegionInfo.node2) && p.SelectedRegionInfo.nodeLevel == 2);
                // Names with no matching level-2 region are skipped rather than adding null.
                if (tempRegionInfo!=null)
                {
                    regionInfoLevelList.Add(tempRegionInfo);
                }
            }
            // Level-3 names are appended in turn, and the loop scans every name gathered so far
            // against node1+node2+node3.
            tempNodeList1.AddRange(FindDataTools.GetDistinctNodeNameList(regionInfoLevelList, eduTask, 3));
            foreach (string item in tempNodeList1)
            {
                RegionInfo tempRegionInfo = eduTask.RegionInfoList.FirstOrDefault(p => item.Contains(p.SelectedRegionInfo.node1 + p.SelectedRegionInfo.node2+p.SelectedRegionInfo.node3) && p.SelectedRegionInfo.nodeLevel == 3);
                if (tempRegionInfo != null)
                {
                    regionInfoLevelList.Add(tempRegionInfo);
                }
            }
        }
        #endregion
    }
}
