/*
 * Checks the data tool's region handling and SQL building. The facts cover how a task name is
 * built from its regions, how regions already covered by a whole province or city are dropped, how
 * column prefixes are swapped by table kind, and how the overview SQL file is read directly and
 * through the 2016 client. The last fact copies that XML into a temporary Run<year>\ReportControl
 * folder. It also switches the process's current directory there and puts it back in finally.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ALF.EDU.DataModel;
using ALF.SYSTEM;
using EduClientDataTool.Classes;
using Xunit;

namespace EduClient.Tests
{
    public class DataToolTests
    {
        /// <summary>
        /// Builds a RegionInfo whose selected node is also its only list entry. As the expected
        /// name in the first fact shows, no = 1 names the region itself, 2 adds every
        /// prefecture-level unit below it, 3 every county-level unit, and 0 every province.
        /// </summary>
        private static RegionInfo Region(int no, string node1, string node2 = "", string node3 = "", int level = 0)
        {
            var node = new return_getRegionTreeNodeList { node1 = node1, node2 = node2, node3 = node3, nodeLevel = level };
            return new RegionInfo { RegionInfoNo = no, SelectedRegionInfo = node, RegionList = new List<return_getRegionTreeNodeList> { node } };
        }

        [Fact]
        public void ATaskIsNamedAfterItsRegions()
        {
            var task = new EduTask { EduTaskNo = 3 };
            // With no regions, the name is a fixed prefix followed by EduTaskNo.
            Assert.Equal("新建任务3", task.EduTaskName);

            task.RegionInfoList.Add(Region(1, "江苏省", "南京市", "玄武区"));
            task.RegionInfoList.Add(Region(2, "浙江省"));
            task.RegionInfoList.Add(Region(3, "山东省", "济南市"));
            task.RegionInfoList.Add(Region(0, "全国"));
            // Once regions exist, the prefix changes and there is one underscore-joined segment
            // per region, in the order the regions were added.
            Assert.Equal("已保存任务_江苏省南京市玄武区_浙江省下属所有地级单位_山东省济南市下属所有县级单位_全国所有省级单位", task.EduTaskName);
        }

        [Fact]
        public void RegionsAlreadyCoveredByAWholeLevelAreLeftOut()
        {
            var task = new EduTask();
            task.RegionInfoList.Add(Region(1, "江苏省", "南京市", level: 2));
            task.RegionInfoList.Add(Region(1, "浙江省", "杭州市", level: 2));
            task.RegionInfoList.Add(Region(1, "江苏省", "南京市", "玄武区", 3));
            task.RegionInfoList.Add(Region(1, "浙江省", "杭州市", "西湖区", 3));

            // Level 2 asks for city-level names. The level-3 county entries are left out, and with
            // no covering regions both cities come back as province plus city.
            Assert.Equal(new[] { "江苏省南京市", "浙江省杭州市" }, FindDataTools.GetDistinctNodeNameList(new List<RegionInfo>(), task, 2));
            // A whole province covers its cities; a whole city, or its province, covers its counties.
            Assert.Equal(new[] { "浙江省杭州市" }, FindDataTools.GetDistinctNodeNameList(new List<RegionInfo> { Region(2, "江苏省") }, task, 2));
            // At level 3, the whole of 江苏省 covers 玄武区 and the whole of 杭州市 covers 西湖区, so nothing
            // remains.
            Assert.Empty(FindDataTools.GetDistinctNodeNameList(new List<RegionInfo> { Region(2, "江苏省"), Region(3, "浙江省", "杭州市") }, task, 3));
        }

        [Fact]
        public void CountyBaseTablesReadStatisticsColumnsAndOthersGatherColumns()
        {
            // For the table kind 县基 every gather prefix turns into statistics. For 基表 it goes the
            // other way, so each result uses one prefix throughout.
            Assert.Equal("statisticsRegionA='x' and statisticsRegionB=''", CreateSqlTools.ReplaceString("县基", "gatherRegionA='x' and statisticsRegionB=''"));
            Assert.Equal("gatherRegionA='x' and gatherRegionB=''", CreateSqlTools.ReplaceString("基表", "gatherRegionA='x' and statisticsRegionB=''"));
        }

        [Fact]
        public void BothProgramsReadTheOverviewSqlWithTheHighEducationPairAndARegionList()
        {
            var file = Path.Combine(Path.GetDirectoryName(typeof(DataToolTests).Assembly.Location), "SuperDataSqlConfigFile.xml");
            var error = "";
            var list = (List<SqlInfo>)WindowsTools.XmlDeseerializer(typeof(List<SqlInfo>), file, ref error);

            Assert.Equal("", error);
            // 基教 fills six sheets, 中职 one; 高教 one from row 9 and, with drop SQL, its columns from 583 on.
            Assert.Equal(new[] { 6, 1, 2 }, new[] { "基教", "中职", "高教" }.Select(p => list.Count(q => q.SchoolAttrib == p)));
            Assert.Equal("基教小学", list[1].SheetName);
            // Only the second 高教 entry carries a drop statement. Its {0} is later filled with the
            // database name, as the last assertion shows.
            Assert.Equal(new[] { "", "drop table {0}.dbo.staData" }, list.Where(p => p.SchoolAttrib == "高教").Select(p => p.dropSqlString));

            // 003 reads the same file under Run<year>\ReportControl\ and passes every selected region in {1}.
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // OperateYear supplies the year in the folder name, so the copy lands where the client
            // looks for it relative to the current directory.
            var target = Path.Combine(folder, "Run" + EduClient2016.EduClientTools.OperateYear, "ReportControl");
            Directory.CreateDirectory(target);
            File.Copy(file, Path.Combine(target, "SuperDataSqlConfigFile.xml"));
            var current = System.Environment.CurrentDirectory;
            // The current directory is shared by the whole process, which is why it is restored in
            // finally.
            System.Environment.CurrentDirectory = folder;
            try
            {
                // An empty node2 makes a province-only region, which shows up as just 浙江省 in the
                // IN list.
                var regions = new[] { new[] { "江苏省", "南京市" }, new[] { "浙江省", "" } }.Select(p => new EduClient2016.AssisstRegionInfo
                    { RegionNodeList = new return_getRegionTreeNodeList { node1 = p[0], node2 = p[1], node3 = "" } }).ToList();
                var sql = EduClient2016.AssisstTools.GetSuperDataSqlInfoList(regions, "高教");
                Assert.Equal(2, sql.Count);
                // node1 and node2 are joined for each region, and the joined names are gathered
                // into one quoted IN list.
                Assert.Contains("regionA + regionB in ('江苏省南京市','浙江省')", sql[0].SqlString);
                Assert.Equal("drop table " + EduClient2016.EduClientTools.EduDataDBName + ".dbo.staData", sql[1].DropSqlString);
            }
            finally
            {
                System.Environment.CurrentDirectory = current;
            }
        }
    }
}
