/*
 * Holds the edu task picked in the UI and runs the SQL queries behind data checks. EduTaskInfo
 * keeps a task list and the selected task, and tells bindings when the selection changes.
 * FindDataTools builds SQL text and runs it through ALF.MSSQL.Tools.GetSqlListString against the
 * edu data database. It counts the regions that have data for a template, builds one UNION query
 * that finds duplicate rows across templates, and filters region names against regions already
 * chosen. GetSameCheckSql depends on GetTemplateNoList, and GetDistinctNodeNameList depends on
 * IsAdd.
 */
using EduClientDataTool.Classes;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Data.SqlClient;
using System.Media;
using System.Windows.Media.Effects;

namespace EduClientDataTool.Classes
{
    /// <summary>
    /// Only the SelectedEduTask setter raises PropertyChanged. Assigning a new EduTaskList raises
    /// no notification, so bindings follow the list through the collection's own events.
    /// </summary>
    public class EduTaskInfo : INotifyPropertyChanged
    {
        private EduTask _selectedEduTask = null;
        private ObservableCollection<EduTask> _eduTaskList = new ObservableCollection<EduTask>();

        public EduTask SelectedEduTask
        {
            get { return _selectedEduTask; }
            set
            {
                _selectedEduTask = value;
                OnPropertyChanged("SelectedEduTask");
            }
        }

        public ObservableCollection<EduTask> EduTaskList
        {
            get { return _eduTaskList; }
            set
            {
                _eduTaskList = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Checks for null first, so raising the event with no subscribers does nothing.
        /// </summary>
        public void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }

    /// <summary>
    /// Static helpers with no state of their own; each call reads Tools.eduDataName or
    /// Tools.recordYear to pick the database.
    /// </summary>
    class FindDataTools
    {
        //根据筛选规则查询有哪些单位已完成数据采集任务
        public static int GetGatherRegionCount(string wherePartString, string templateNo, string templateGroup, int nodeLevel, int nodeIsImmediacy)
        {
            //取有数据的地区
            string sql = "select count(1) from (select distinct {0} from {1}.dbo.{2}_{3} where {4} {5}) A";
            string tmpStr = "";
            int num = 0;
            string countA = "";
            string countB = "";
            string countC = "";
            string nodeAGroupByPart = "";
            string nodeBGroupByPart = "";
            string nodeCGroupByPart = "";
            // The filter is rewritten for the template group before it goes into slot {4}. Slots
            // are {0} columns, {1} database, {2} template, {3} suffix R, {4} filter, {5} extra
            // condition. For example, template J311 at level 3 gives "select count(1) from (select
            // distinct gatherRegionC from db.dbo.J311_R where filter and gatherRegionC<>'') A".
            wherePartString = CreateSqlTools.ReplaceString(templateGroup, wherePartString);

            // The province count sums distinct A values, distinct A,B pairs with a non-empty B,
            // and, unless nodeIsImmediacy is 1, distinct A,B,C triples with a non-empty C. For
            // example, counts 1, 5 and 40 give 46; with nodeIsImmediacy 1 the result is 6.
            if (nodeLevel == 1)//所选择节点为省
            {
                nodeAGroupByPart = string.Format(sql, "gatherRegionA", Tools.eduDataName, templateNo, "R", wherePartString, "");
                // For group 县基, Replace swaps every "gather" in the whole SQL text, filter
                // included, so the query reads statisticsRegionA and similar columns.
                nodeAGroupByPart = (templateGroup == "县基") ? nodeAGroupByPart.Replace("gather", "statistics") : nodeAGroupByPart; //报表中无重建机构问题

                nodeBGroupByPart = string.Format(sql, "gatherRegionA,gatherRegionB", Tools.eduDataName, templateNo, "R", wherePartString, " and gatherRegionB<>''");
                nodeBGroupByPart = (templateGroup == "县基") ? nodeBGroupByPart.Replace("gather", "statistics") : nodeBGroupByPart; //报表中无重建机构问题

                // Only the first returned row is read; int.Parse throws if the query returns no
                // row or non-numeric text.
                countA = ALF.MSSQL.Tools.GetSqlListString(nodeAGroupByPart, ref tmpStr)[0];
                countB = ALF.MSSQL.Tools.GetSqlListString(nodeBGroupByPart, ref tmpStr)[0];
                num = int.Parse(countA) + int.Parse(countB);

                if (nodeIsImmediacy != 1)
                {
                    nodeCGroupByPart = string.Format(sql, "gatherRegionA,gatherRegionB,gatherRegionC", Tools.eduDataName, templateNo, "R", wherePartString, " and gatherRegionC<>''");
                    nodeCGroupByPart = (templateGroup == "县基") ? nodeCGroupByPart.Replace("gather", "statistics") : nodeCGroupByPart; //报表中无重建机构问题
                    countC = ALF.MSSQL.Tools.GetSqlListString(nodeCGroupByPart, ref tmpStr)[0];
                    num += int.Parse(countC);
                }
            }
            else if (nodeLevel == 2 && nodeIsImmediacy != 1)//所选择节点为地市，且不为直辖市
            {
                nodeBGroupByPart = string.Format(sql, "gatherRegionB", Tools.eduDataName, templateNo, "R", wherePartString, "");
                nodeBGroupByPart = (templateGroup == "县基") ? nodeBGroupByPart.Replace("gather", "statistics") : nodeBGroupByPart; //报表中无重建机构问题
                nodeCGroupByPart = string.Format(sql, "gatherRegionC", Tools.eduDataName, templateNo, "R", wherePartString, " and gatherRegionC<>''");
                nodeCGroupByPart = (templateGroup == "县基") ? nodeCGroupByPart.Replace("gather", "statistics") : nodeCGroupByPart; //报表中无重建机构问题

                countB = ALF.MSSQL.Tools.GetSqlListString(nodeBGroupByPart, ref tmpStr)[0];
                countC = ALF.MSSQL.Tools.GetSqlListString(nodeCGroupByPart, ref tmpStr)[0];
                num = int.Parse(countB) + int.Parse(countC);
            }
            else if (nodeLevel == 2 && nodeIsImmediacy == 1)//所选择节点为地市且是直辖市
            {
                nodeBGroupByPart = string.Format(sql, "gatherRegionB", Tools.eduDataName, templateNo, "R", wherePartString, "");
                nodeBGroupByPart = (templateGroup == "县基") ? nodeBGroupByPart.Replace("gather", "statistics") : nodeBGroupByPart; //报表中无重建机构问题

                num = int.Parse(ALF.MSSQL.Tools.GetSqlListString(nodeBGroupByPart, ref tmpStr)[0]);
            }
            else if (nodeLevel == 3)//所选择节点为县区
            {
                nodeCGroupByPart = string.Format(sql, "gatherRegionC", Tools.eduDataName, templateNo, "R", wherePartString, " and gatherRegionC<>''");
                nodeCGroupByPart = (templateGroup == "县基") ? nodeCGroupByPart.Replace("gather", "statistics") : nodeCGroupByPart; //报表中无重建机构问题
                countC = ALF.MSSQL.Tools.GetSqlListString(nodeCGroupByPart, ref tmpStr)[0];
                num = int.Parse(countC);
            }

            // Stays 0 for any nodeLevel other than 1, 2 or 3.
            return num;
        }

        //生成重复数据检查语句
        public static string GetSameCheckSql()
        {
            string hitTableNames = "";
            string tmpStr = "";
            string temTableGroupBySql = "";
            List<string> templateNoList = GetTemplateNoList();
            // On failure the error text is returned where a caller expects SQL.
            if (templateNoList == null)
            {
                return "发生错误";
            }
            // countyEduList holds templates in group 县基, whose tables use
            // statisticsOrganizationNo. tempList holds floating-row templates other than GZ2 and
            // GZ3.
            var countyEduList = ALF.MSSQL.Tools.GetSqlListString(string.Format("SELECT templateNo FROM [{0}].[dbo].[excelTemplateTable] where templateGroup ='县基'", Tools.eduDataName), ref tmpStr);
            var tempList = ALF.MSSQL.Tools.GetSqlListString(string.Format("select templateNo from eduData{0}DB.dbo.excelTemplateTable where templateCategory ='浮动行表' and templateNo not in ('GZ2','GZ3')", Tools.recordYear), ref tmpStr);
            // Each template adds one SELECT followed by "union". A row is reported when more than
            // one row shares instanceID, DID, organization number and business type number.
            foreach (string templateStr in templateNoList)
            {
                // These two templates are read from the table without the _R suffix.
                if (templateStr == "J31013" || templateStr == "Z31005")
                {
                    hitTableNames += string.Format("select distinct organizationNo as 机构编号,businessTypeNo as 办学类型编号,'{0}' as 重复数据表名 from {1}.dbo.{0} group by instanceID,DID,organizationNo,businessTypeNo having count(1)>1 union  ", templateStr, Tools.eduDataName);
                }
                else if (countyEduList.Contains(templateStr))
                {
                    hitTableNames += string.Format("select distinct statisticsOrganizationNo as 机构编号,businessTypeNo as 办学类型编号,'{0}' as 重复数据表名 from {1}.dbo.{0}_R group by instanceID,DID,statisticsOrganizationNo,businessTypeNo having count(1)>1  union  ", templateStr, Tools.eduDataName);
                }
                else if (tempList.Contains(templateStr))  //浮动行表
                {
                    //判断该模板中是否有 (其中:女) 或 (其中：女) 这样的行
                    temTableGroupBySql = string.Format("select DID from {0}.dbo.ExcelRowHead where templateNo='{1}' and headType='数据' and B like '其中%女' and C like '其中%女'"
                                , Tools.eduDataName, templateStr);

                    // Floating-row templates check only the DIDs of data head rows whose columns B
                    // and C both match 其中%女; templates with no such row add nothing.
                    var didList = ALF.MSSQL.Tools.GetSqlListString(temTableGroupBySql, ref tmpStr);

                    if (didList.Count() ==0)
                    {
                        continue;  //没有则忽略该模板
                    }

                    string didStr = "";
                    foreach (var did in didList)
                    {
                        // Builds ",'a','b'"; Remove(0,1) later drops the leading comma, giving
                        // "'a','b'".
                        didStr += string.Format(",'{0}'", did);
                    }
                    hitTableNames += String.Format("select distinct organizationNo as 机构编号,businessTypeNo as 办学类型编号,'{0}' as 重复数据表名 from eduData{3}DB..{0}_R where DID in ({2}) group by instanceID,DID,organizationNo,businessTypeNo having count(1)>1 union "
                     , templateStr, Tools.eduDataName, didStr.Remove(0, 1), Tools.recordYear);

                }
                else
                {
                    hitTableNames += string.Format("select distinct organizationNo as 机构编号,businessTypeNo as 办学类型编号,'{0}' as 重复数据表名 from eduData{1}DB..{0}_R group by instanceID,DID,organizationNo,businessTypeNo having count(1)>1 union  ", templateStr, Tools.recordYear);
                }
            }
            // Cuts the last 7 characters to drop the final union. That leaves ">1 " after a
            // two-space union and ">1" after the one-space form. If no SELECT was added, the
            // length is under 7 and Substring throws.
            hitTableNames = hitTableNames.Substring(0, hitTableNames.Length - 7);

            return hitTableNames;
        }



        //获得数据库中表名列表
        public static List<string> GetTemplateNoList()
        {
            string errMessage = "";
            // Takes table names starting with G, J or Z, excluding names starting with GZ, the
            // table gatherEntity and names containing TMP.
            string sqlString = string.Format("SELECT distinct [表名]  FROM  eduData{0}DB..表信息  where (left(表名,1)='G' or left(表名,1)='J' or left(表名,1)='Z') and left(表名,2)!='GZ' and 表名!='gatherEntity' and 表名 not like ('%TMP%') ", Tools.recordYear);
            List<string> templateNoList = ALF.MSSQL.Tools.GetSqlListString(sqlString, ref errMessage);
            // A non-empty error text means failure: a message box is shown and null is returned,
            // which GetSameCheckSql checks for.
            if (errMessage != "")
            {
                System.Windows.Forms.MessageBox.Show("获取表名信息失败" + errMessage);
                return null;
            }
            return templateNoList;
        }

        //获得行政区域

        public static IEnumerable<string> GetDistinctNodeNameList(List<RegionInfo> regionInfoLevelList, EduTask eduTask, int addNodeLevel)
        {
            // Returns the distinct names of eduTask regions at addNodeLevel, built by joining
            // node1, node2 and node3 with no separator. For example, node1 A and node2 B give
            // "AB". Any level other than 2 or 3 yields an empty list.
            var nodeOneAndTwoNameList = new List<string>();
            if (regionInfoLevelList.Count == 0)
            {
                if (addNodeLevel == 2)
                {
                    nodeOneAndTwoNameList = (from p in eduTask.RegionInfoList where p.SelectedRegionInfo.nodeLevel == 2 select p.SelectedRegionInfo.node1 + p.SelectedRegionInfo.node2).Distinct().ToList();
                }
                else if (addNodeLevel == 3)
                {
                    nodeOneAndTwoNameList = (from p in eduTask.RegionInfoList where p.SelectedRegionInfo.nodeLevel == 3 select p.SelectedRegionInfo.node1 + p.SelectedRegionInfo.node2 + p.SelectedRegionInfo.node3).Distinct().ToList();
                }
                return nodeOneAndTwoNameList;
            }
            else
            {
                // When regions are already listed, IsAdd drops names those entries already cover;
                // level 2 passes an empty nodeTwo to select the node1-only check.
                if (addNodeLevel == 2)
                {
                    nodeOneAndTwoNameList = (from p in eduTask.RegionInfoList where p.SelectedRegionInfo.nodeLevel == 2 && IsAdd(regionInfoLevelList, p.SelectedRegionInfo.node1, "") select p.SelectedRegionInfo.node1 + p.SelectedRegionInfo.node2).Distinct().ToList();
                }
                else if (addNodeLevel == 3)
                {
                    nodeOneAndTwoNameList = (from p in eduTask.RegionInfoList where p.SelectedRegionInfo.nodeLevel == 3 && IsAdd(regionInfoLevelList, p.SelectedRegionInfo.node1, p.SelectedRegionInfo.node2) select p.SelectedRegionInfo.node1 + p.SelectedRegionInfo.node2 + p.SelectedRegionInfo.node3).Distinct().ToList();
                }
                return nodeOneAndTwoNameList;
            }
        }

        //已经包含，则不用再添加该节点
        private static bool IsAdd(List<RegionInfo> regionInfoLevelList, string nodeOne, string nodeTwo)
        {
            // The level-2 check returns false when any listed entry has the same node1.
            if (nodeTwo == "")
            {
                for (int i = 0; i < regionInfoLevelList.Count; i++)
                {
                    if (regionInfoLevelList[i].SelectedRegionInfo.node1 == nodeOne)
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            {
                // The level-3 check returns false when a listed entry has the same node1 and
                // either the same node2 or an empty node2. An entry for a whole node1 covers every
                // node2 under it; for example, listed (A, "") blocks (A, B).
                for (int i = 0; i < regionInfoLevelList.Count; i++)
                {
                    if (regionInfoLevelList[i].SelectedRegionInfo.node1 == nodeOne && (regionInfoLevelList[i].SelectedRegionInfo.node2 == nodeTwo || (regionInfoLevelList[i].SelectedRegionInfo.node2 == "" && nodeTwo != "")))
                    {
                        return false;
                    }
                }
                return true;
            }
        }
    }
}
