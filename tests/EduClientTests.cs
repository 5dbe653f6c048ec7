/*
 * Tests the 2016 client's static helpers: the saved account list, duty-scope checks, instance ID
 * packing, data-loading SQL, gzip package files, check-expression parsing, export manifests, the
 * built-in dynamic table rows and region filter strings. Several facts set statics on
 * EduClientTools such as DataPath and IsLoadFromAccess, and IsLoadFromAccess is reset in finally
 * because every test in the process shares it. Private helpers of EduClientMiniTool are found by
 * reflection through their names. Renaming them therefore breaks this file when it runs, not when
 * it compiles.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using ALF.SYSTEM.DataModel;
using EduClient2016;
using Xunit;

namespace EduClient.Tests
{
    public class EduClientTests
    {
        /// <summary>
        /// Each call creates a new folder under the temp path, named by a fresh GUID. Callers never
        /// delete it.
        /// </summary>
        private static string TempFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void TheAccountListStartsWithTheLocalAdministratorAndKeepsAddedAccounts()
        {
            // DataPath is used as a prefix, so it must end with a separator. A new folder holds no
            // saved list yet.
            EduClientTools.DataPath = TempFolder() + Path.DirectorySeparatorChar;
            var list = EduClientTools.LoadPowerUserList();
            // With nothing saved, the loader supplies a single default account.
            Assert.Equal("本地管理", Assert.Single(list).organizationName);

            list.Add(new powerUser { organizationNo = "3201", organizationName = "某学校", organizationType = "学校", dutyScope = "管理", organizationLevel = -1 });
            EduClientTools.SavePowerUser(list);

            var read = EduClientTools.LoadPowerUserList();
            // After saving, the default account stays first and the added one follows with its
            // fields intact.
            Assert.Equal(new[] { "000", "3201" }, read.Select(p => p.organizationNo));
            Assert.Equal("学校", read[1].organizationType);
        }

        [Fact]
        public void DutyScopesAllowTheirOwnBusinessLettersOnly()
        {
            // The cases show AB allowed for 基础教育 and 中等职业教育, AE refused for 基础教育, AG refused for
            // 高等教育, and even a bare A refused for 管理.
            Assert.True(EduClientTools.CheckDutyScope("基础教育", "exist", "AB"));
            Assert.False(EduClientTools.CheckDutyScope("基础教育", "exist", "AE"));
            Assert.True(EduClientTools.CheckDutyScope("中等职业教育", "not", "AB"));
            Assert.False(EduClientTools.CheckDutyScope("高等教育", "not", "AG"));
            Assert.False(EduClientTools.CheckDutyScope("管理", "exist", "A"));
        }

        [Fact]
        public void InstanceIdsJoinOrganisationBusinessTypeAndTemplate()
        {
            // "J112" is 74 49 49 50, read as 74494950 = 0x470B3E6.
            Assert.Equal(Guid.Parse("32010000470B3E600000000000000000"), EduClientTools.CreateInstanceID(0, 2016, "3201", "111", "J112"));
            // With type 0 the business type is left out and the template part starts at the ninth
            // hex digit. With type 1, 111 follows the organisation number and the template part
            // starts two digits later. The year 2016 appears in neither ID.
            Assert.Equal(Guid.Parse("3201000111470B3E6000000000000000"), EduClientTools.CreateInstanceID(1, 2016, "3201", "111", "J112"));
        }

        [Fact]
        public void LoadDataSqlFiltersByOrganisationOrByInstance()
        {
            var id = Guid.NewGuid();
            var table = new TemplateAndInstance { templateNo = "J111", templateName = "基础基111", organizationNo = "32'01", businessTypeNo = "111", instanceID = id };
            // For this template name the filter is on organizationNo, and the quote in 32'01 is
            // doubled inside the SQL literal.
            Assert.Equal("select * from J111_v  where  organizationNo='32''01'  order by did ", EduClientTools.GetLoadDataSql(table));

            // Changing only the template name switches the filter to instanceID.
            table.templateName = "基础基311";
            try
            {
                Assert.Equal(string.Format("select * from J111_v  where  instanceID='{0}'  order by did ", id), EduClientTools.GetLoadDataSql(table));
                EduClientTools.IsLoadFromAccess = true;
                // With IsLoadFromAccess set, the GUID is wrapped in braces instead of quotes; the
                // doubled braces in the format string produce single literal braces.
                Assert.Equal(string.Format("select * from J111_v  where  instanceID={{{0}}}  order by did ", id), EduClientTools.GetLoadDataSql(table));
            }
            finally
            {
                EduClientTools.IsLoadFromAccess = false;
            }
        }

        [Fact]
        public void PackagesAreStoredAsReversedGzipAndReadBack()
        {
            var file = Path.Combine(TempFolder(), "data.up");
            ZipTools.SaveZipFile(file, ZipTools.ZipString("教育统计 data"));

            var stored = File.ReadAllBytes(file);
            // A gzip stream begins with the bytes 1F 8B. Finding them reversed at the end shows
            // the file holds the compressed bytes in reverse order.
            Assert.Equal(new byte[] { 0x8b, 0x1f }, stored.Skip(stored.Length - 2));
            // Reading and decompressing gives back the original text, Chinese characters included.
            Assert.Equal("教育统计 data", ZipTools.StringZipBytes(ZipTools.ReadZipFile(file)));
        }

        [Fact]
        public void CheckExpressionsSplitIntoTheirPartsAndColumnRanges()
        {
            // Names in square braces come back without their braces.
            Assert.Equal(new[] { "A3", "B4" }, EduClientMiniTool.GetReg(RegType.ColNameInSquareBrace, "[A3]+[B4]"));
            Assert.Equal(new[] { "T1" }, EduClientMiniTool.GetReg(RegType.TableNameByCol, "{T1}C:E(3)"));
            Assert.Equal(new[] { "3" }, EduClientMiniTool.GetReg(RegType.ColRowNameInBrace, "{T1}C:E(3)"));
            // The condition pattern keeps the text between the leading | and the trailing
            // backslash, closing brace included.
            Assert.Equal(new[] { "isNation}[=](1)" }, EduClientMiniTool.GetReg(RegType.ConditionInExpCondition, "|isNation}[=](1)\\"));
            Assert.Empty(EduClientMiniTool.GetReg(RegType.Round, "B3"));

            var columns = typeof(EduClientMiniTool).GetMethod("GetColNameStr", BindingFlags.NonPublic | BindingFlags.Static);
            // Column names are filled in between the two ends inclusive, carrying from Z to AA as
            // spreadsheet columns do.
            Assert.Equal("C,D,E", columns.Invoke(null, new object[] { "C", "E" }));
            Assert.Equal("X,Y,Z,AA,AB", columns.Invoke(null, new object[] { "X", "AB" }));
            var condition = typeof(EduClientMiniTool).GetMethod("GetCondition", BindingFlags.NonPublic | BindingFlags.Static);
            // The {0} template is repeated once for each column in the C:E range taken from the
            // expression.
            var text = (string)condition.Invoke(null, new object[] { "{T1}C:E(3)", " a.{0}<>b.{0} OR ", true, "" });
            Assert.Contains("a.C<>b.C OR  a.D<>b.D OR  a.E<>b.E", text);
        }

        [Fact]
        public void APackageManifestListsTheFilesOfItsTypeFolder()
        {
            var folder = TempFolder() + Path.DirectorySeparatorChar;
            var typeFolder = Path.Combine(folder, ConfigFileType.DBF.ToString());
            Directory.CreateDirectory(typeFolder);
            File.WriteAllText(Path.Combine(typeFolder, "G311.D"), "12345");
            // A second file, sysOrganizationTmp.D, sits beside the data file, and the manifest
            // check below reports a system file as present.
            File.WriteAllText(Path.Combine(typeFolder, "sysOrganizationTmp.D"), "1");
            EduClientTools.IsLoadFromAccess = true;
            try
            {
                InOutDataTools.CreatXml(new OutputConfig { savePath = folder, configFileType = ConfigFileType.DBF, configFileFormat = ConfigFileFormat.GBK, schoolAttrib = "高等教育" });
            }
            finally
            {
                EduClientTools.IsLoadFromAccess = false;
            }

            List<UpdateFile> files;
            // An export's manifest is the one file that the receivers' pattern finds.
            using (var stream = File.OpenRead(Directory.GetFiles(folder, "*.input").Single()))
            {
                files = (List<UpdateFile>)new XmlSerializer(typeof(List<UpdateFile>)).Deserialize(stream);
            }
            var g311 = files.Single(p => p.fileName == "G311.D");
            // fileSize is a byte count: the ASCII text 12345 is five bytes.
            Assert.Equal(5, g311.fileSize);
            Assert.Equal(ConfigFileType.DBF, g311.configFileType);
            Assert.Equal("高等教育", g311.schoolAttrib);
            Assert.True(InOutDataTools.IsExistsSysFile(files));
            // Version 5.27 counts as demo code and 5.31 does not.
            Assert.True(InOutDataTools.IsDemoCode(new UpdateFile { ver = 5.27 }));
            Assert.False(InOutDataTools.IsDemoCode(new UpdateFile { ver = 5.31 }));
        }

        [Fact]
        public void DynamicTableRowsCarryWhatTheControlsReadAndEachLoadGetsItsOwn()
        {
            // Looks properties up by name while ignoring case, so rowType, DID and the letter
            // columns resolve whatever their declared casing.
            Func<object, string, object> get = (row, name) => row.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase).GetValue(row, null);
            foreach (var table in typeof(EduClient2016.DynamicTable.DynamicTableStruct).GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                // Each public static property of DynamicTableStruct is one table, and reading it
                // yields that table's rows.
                var rows = ((System.Collections.IEnumerable)table.GetValue(null, null)).Cast<object>().ToList();
                foreach (var row in rows)
                {
                    var isData = (string)get(row, "rowType") == "data";
                    // keyDown reads D.Length; the save checks refuse rows without B, and read E of data rows.
                    Assert.Equal("", get(row, "D"));
                    Assert.True(isData || !string.IsNullOrEmpty((string)get(row, "B")), table.Name + " DID " + get(row, "DID"));
                    Assert.True(!isData || get(row, "E") != null, table.Name + " DID " + get(row, "DID"));
                    // The area tables parse C: a title row's code is a multiple of 100, a data row's is not.
                    var code = (string)get(row, "C");
                    // int.Parse throws on a code that is not a number. The comparison demands
                    // exactly one of "multiple of 100" and "data row".
                    Assert.True(code == null || int.Parse(code) % 100 == 0 != isData, table.Name + " DID " + get(row, "DID"));
                }
                // A second read must return new row objects, so edits made during one load do not
                // carry into the next.
                Assert.NotSame(rows[0], ((System.Collections.IEnumerable)table.GetValue(null, null)).Cast<object>().First());
            }
            Assert.Contains(EduClient2016.DynamicTable.DynamicTableStruct.G318VStruct, p => p.groupB == "学术型学位博士其中：女");
        }

        [Fact]
        public void RegionFiltersNameTheColumnsOfTheTreeType()
        {
            // The last argument picks the prefix (1 gather, 0 statistics, 2 plain region). The
            // fourth sets how many levels are matched, so 1 gives only column A.
            Assert.Equal("gatherRegionA='江苏省'", AssisstTools.GetRegionString("江苏省", "", "", 1, 1));
            // An empty city still adds statisticsRegionB ='', so the county matches only where B
            // is blank.
            Assert.Equal("statisticsRegionA ='江苏省' and statisticsRegionB ='' and statisticsRegionC ='昆山市'", AssisstTools.GetRegionString("江苏省", "昆山市", "", 3, 0));
            Assert.Equal("regionA ='江苏省' and regionB ='南京市' and regionC='玄武区'", AssisstTools.GetRegionString("江苏省", "南京市", "玄武区", 3, 2));
        }
    }
}
