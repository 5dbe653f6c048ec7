/*
 * Builds the SQL text that pulls education statistics into work tables, one statement or batch per
 * selected Excel template and per region in the chosen part of the region tree. GetSqlList picks
 * one of three builders by download type. The two basic-table builders wrap a per-template select
 * fragment in a "select * into dataTable_tmp" statement and hand the matching order-by text back
 * through the caller's list. The synthesized builder emits, for each region, a batch that runs the
 * template's stored procedure into a temp table and copies its rows into the cache database.
 * GetSqlPartString writes the static _orderByPart as a side effect, so callers must call it before
 * they read that field. UpdateSuperDataSqlInfoList separately fills a caller-owned list from an
 * XML config file.
 */
using ALF.EDU;
using ALF.EDU.DataModel;
using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using ALF.MSSQL;
using ALF.OFFICE;
using Jaltavia.OfficeLibrary;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.ComponentModel.Design;

namespace EduClientDataTool.Classes
{
    /// <summary>
    /// All members are static and share _sql and _orderByPart, so the result of each builder
    /// depends on the order of calls within one run.
    /// </summary>
    class CreateSqlTools
    {
        /// <summary>
        /// Holds the statement for the current template. Each loop iteration overwrites it before
        /// adding it to the result list.
        /// </summary>
        private static string _sql = "";
        /// <summary>
        /// Written by GetSqlPartString for the template just processed, then read by the
        /// basic-table builders to build that template's order-by text.
        /// </summary>
        private static string _orderByPart = "";
        /// <summary>
        /// Province-level select. {0} is the column prefix ("gather"), {1} is the select fragment
        /// that ends in a "group by" list, and {2} holds extra columns. {2} appears twice: once
        /// before the fragment, so its columns are selected, and once after the trailing region
        /// columns, so they are also grouped. gatherNo keeps the first 2 characters of the
        /// organization number.
        /// </summary>
        private static string _regionASqlFormat = " select {0}RegionA,''as  BB,'' as CC,left({0}OrganizationNo,2) as gatherNo {2} {1} ,{0}RegionA,left({0}OrganizationNo,2){2}";
        /// <summary>
        /// City-level select. The placeholders differ from the other two formats: {1} is the prefix
        /// length for gatherNo, and {2} is the select fragment. The region columns after {2} extend
        /// that fragment's "group by" list.
        /// </summary>
        private static string _regionBSqlFormat = " select {0}RegionA,{0}RegionB,'' as CC,left({0}OrganizationNo,{1}) as gatherNo {2} ,{0}RegionA,{0}RegionB,left({0}OrganizationNo,{1})";
        /// <summary>
        /// County-level select, laid out like the province format. gatherNo keeps the first 6
        /// characters of the organization number.
        /// </summary>
        private static string _regionCSqlFormat = " select {0}RegionA,{0}RegionB,{0}RegionC,left({0}OrganizationNo,6) as gatherNo {2} {1} ,{0}RegionA,{0}RegionB,{0}RegionC,left({0}OrganizationNo,6){2}";
        /// <summary>
        /// {0} is the data database. {1}..{5} give room for up to three selects joined by " union "
        /// strings. Slots that are not used are passed as empty strings.
        /// </summary>
        private static string _intoSqlFormat = "select * into {0}.dbo.dataTable_tmp from({1} {2} {3} {4} {5}) as A";


        /// <summary>
        /// 获取批量下载原始sql
        /// </summary>
        /// <param name="regionTreeNodeList"></param>
        /// <param name="orderByPartList"></param>
        /// <param name="selectedTemplateList"></param>
        /// <param name="type"></param>
        /// <param name="isSenior"></param>
        /// <returns></returns>
        public static List<string> GetSqlList(return_getRegionTreeNodeList regionTreeNodeList, List<string> orderByPartList, List<excelTemplateTable> selectedTemplateList, string type, bool isSenior)
        {
            // The type string picks the builder. Only the two basic-table builders fill
            // orderByPartList; any other type goes to the synthesized builder and leaves that list
            // untouched.
            if (type == "基表学校")
            {
                return GetBasicSchoolSqlList(regionTreeNodeList, orderByPartList, selectedTemplateList);
            }
            if (type == "基表机构")
            {
                return GetBasicOrganizationSqlList(regionTreeNodeList, orderByPartList, selectedTemplateList);
            }
            else
            {
                return CreateSythesizeSqDatalList(regionTreeNodeList, selectedTemplateList, isSenior);
            }
            
        }

        /// <summary>
        /// 获取批量下载原始基表学校sql
        /// </summary>
        /// <param name="regionTreeNodeList"></param>
        /// <param name="orderByPartList"></param>
        /// <param name="selectedTemplateList"></param>
        /// <returns></returns>
        private static List<string> GetBasicSchoolSqlList(return_getRegionTreeNodeList regionTreeNodeList, List<string> orderByPartList, List<excelTemplateTable> selectedTemplateList)
        {
            // The list is rebuilt so that entry i lines up with sqlList entry i, and so with
            // selectedTemplateList entry i.
            orderByPartList.Clear();
            // The result ends up after "where" inside each select fragment, which limits the rows
            // to the selected region.
            string replaceRegion = Tools.GetReplaceRegion(regionTreeNodeList.node1, regionTreeNodeList.node2, regionTreeNodeList.node3, regionTreeNodeList.nodeLevel);
            List<string> sqlList = new List<string>();
            string selectPartString;
            foreach (var template in selectedTemplateList)
            {
                // Called for its return value and also for its side effect on _orderByPart, which
                // is read a few lines below.
                selectPartString = GetSqlPartString(template.templateNo, replaceRegion, template.templateCategory, template.templateGroup);
                if (regionTreeNodeList.nodeLevel == 1)
                {
                    // The organization columns go into slot {2}, so each organization is selected
                    // and grouped individually under its province-level gatherNo.
                    _sql = String.Format(_intoSqlFormat, Tools.eduDataName, String.Format(_regionASqlFormat, "gather", selectPartString, ",ownerOrganizationName,cityCountryGroup,businessType,organizationName,organizationNo"), "", "", "", "");
                }
                else if (regionTreeNodeList.nodeLevel == 2 || regionTreeNodeList.nodeLevel == 3)
                {
                    // At city and county level each organization keeps its own row under its
                    // county, whether or not the city has counties.
                    _sql = String.Format(_intoSqlFormat, Tools.eduDataName, String.Format(_regionCSqlFormat, "gather", selectPartString, ",ownerOrganizationName,cityCountryGroup,businessType,organizationName,organizationNo"), "", "", "", "");
                }
                // Each school row is sorted by organization name first, then by the template's own
                // key, e.g. "organizationName,gatherNo,D" for a floating-row table.
                orderByPartList.Add( "organizationName," + _orderByPart);
                sqlList.Add(_sql);
            }
            return sqlList;
        }

        /// <summary>
        /// 获取批量下载原始基表机构sql
        /// </summary>
        /// <param name="regionTreeNodeList"></param>
        /// <param name="orderByPartList"></param>
        /// <param name="selectedTemplateList"></param>
        /// <returns></returns>
        private static List<string> GetBasicOrganizationSqlList(return_getRegionTreeNodeList regionTreeNodeList, List<string> orderByPartList, List<excelTemplateTable> selectedTemplateList)
        {
            orderByPartList.Clear();
            string replaceRegion = Tools.GetReplaceRegion(regionTreeNodeList.node1, regionTreeNodeList.node2, regionTreeNodeList.node3, regionTreeNodeList.nodeLevel);
            List<string> sqlList = new List<string>();
            string selectPartString;
            foreach (var template in selectedTemplateList)
            {
                // ReplaceString runs here and again on the whole statement. The region formats add
                // their own "gather" prefixes after this point, so the second pass is what
                // converts those prefixes for the county group.
                selectPartString = ReplaceString(template.templateGroup, GetSqlPartString(template.templateNo, replaceRegion, template.templateCategory, template.templateGroup));
                if (regionTreeNodeList.nodeLevel == 1 && regionTreeNodeList.nodeIsImmediacy == 1)
                {
                    // Province with nodeIsImmediacy 1: province totals are unioned with rows whose
                    // gatherNo is 6 characters long. There is no separate county level in this
                    // branch.
                    _sql = String.Format(_intoSqlFormat, Tools.eduDataName, String.Format(_regionASqlFormat, "gather", selectPartString, ""), " union ", 
                        String.Format(_regionBSqlFormat, "gather", "6", selectPartString), "", "");
                }
                else if (regionTreeNodeList.nodeLevel == 1 && regionTreeNodeList.nodeIsImmediacy != 1)
                {
                    // Other provinces get three levels unioned: province (prefix 2), city (prefix
                    // 4) and county (prefix 6). The Replace puts a non-empty check on the region
                    // column into the where clause just before " group by", so blank cities or
                    // counties are not emitted as their own rows.
                    _sql = String.Format(_intoSqlFormat, Tools.eduDataName, String.Format(_regionASqlFormat, "gather", selectPartString, ""), " union ",
                        String.Format(_regionBSqlFormat, "gather", "4", selectPartString.Replace(" group", " and gatherRegionB<>'' group")), " union ",
                        String.Format(_regionCSqlFormat, "gather", selectPartString.Replace(" group", " and gatherRegionC<>'' group"), ""));
                }
                else if (Tools.noRegionCAndImmediaReiongBList.Contains((regionTreeNodeList.node1 + regionTreeNodeList.node2)) && regionTreeNodeList.nodeLevel == 2)
                {
                    // A city on this list is summarized only at city level, with a 6-character
                    // gatherNo.
                    _sql = String.Format(_intoSqlFormat, Tools.eduDataName, String.Format(_regionBSqlFormat, "gather", "6", selectPartString), "", "", "", "");
                }
                else if (!Tools.noRegionCAndImmediaReiongBList.Contains((regionTreeNodeList.node1 + regionTreeNodeList.node2)) && regionTreeNodeList.nodeLevel == 2)
                {
                    // Any other city yields its own totals (prefix 4) unioned with per-county
                    // rows.
                    _sql = String.Format(_intoSqlFormat, Tools.eduDataName, String.Format(_regionBSqlFormat, "gather", "4", selectPartString), " union ",
                        String.Format(_regionCSqlFormat, "gather", selectPartString, ""), "", "");
                }
                else if (regionTreeNodeList.nodeLevel == 3)
                {
                    // A county selection yields county rows only.
                    _sql = String.Format(_intoSqlFormat, Tools.eduDataName, String.Format(_regionCSqlFormat, "gather", selectPartString, ""), "", "", "", "");
                }
                // Order-by text and statement are converted to the group's column prefix before
                // they are stored, so both refer to the same columns.
                _orderByPart = ReplaceString(template.templateGroup, _orderByPart);                
                orderByPartList.Add( _orderByPart);
                _sql = ReplaceString(template.templateGroup, _sql);
                sqlList.Add(_sql);
            }
            return sqlList;
        }

        /// <summary>
        /// 获取批量下载综合数据sql
        /// </summary>
        /// <param name="regionTreeNodeList"></param>
        /// <param name="selectedTemplateList"></param>
        /// <param name="isSenior"></param>
        /// <returns></returns>
        private static List<string> CreateSythesizeSqDatalList(return_getRegionTreeNodeList regionTreeNodeList, List<excelTemplateTable> selectedTemplateList, bool isSenior)
        {
            List<string> executeSqlList = new List<string>();
            string sqlCity = "select regionB from {0}.dbo.codeRegionB where regionA='{1}'";
            string sqlCounty = "select regionC from {0}.dbo.codeRegionC where regionA='{1}' and regionB='{2}'";
            string errorInformation = "";
            string currentRegion = "";
            List<string> listCity;
            List<string> listCounty;
            foreach (excelTemplateTable template in selectedTemplateList)
            {
                errorInformation = "";
                // One template needs two column lists. Mode 1 gives typed declarations for the
                // temp table, mode 2 gives the bare column names used when copying rows into the
                // cache table. The empty region argument is fine here because these modes do not
                // use it.
                string createPartString = ReplaceString(template.templateGroup, GetSqlPartString(template.templateNo, "", template.templateCategory, template.templateGroup, 1));
                string findPartString = ReplaceString(template.templateGroup, GetSqlPartString(template.templateNo, "", template.templateCategory, template.templateGroup, 2));
                // The branches are tried in order. The first match decides which regions get a
                // batch, and if none matches the template adds nothing. Each nodeNo.Remove(n)
                // keeps the first n characters, so nodeNo must be at least n characters long or
                // Remove throws.
                if (regionTreeNodeList.nodeLevel == 1 && isSenior == true)
                {
                    // Senior mode at province level produces only the province-wide batch, with no
                    // city or county batches.
                    executeSqlList.Add(GetSythesizeSql(regionTreeNodeList.node1, "", "", regionTreeNodeList.nodeNo.Remove(2), template.templateNo, template.templateName, template.executeSqlString, createPartString, findPartString));
                }
                else if (regionTreeNodeList.nodeLevel == 1 && regionTreeNodeList.nodeIsImmediacy == 1 && isSenior == false)
                {
                    executeSqlList.Add(GetSythesizeSql(regionTreeNodeList.node1, "", "", regionTreeNodeList.nodeNo.Remove(2), template.templateNo, template.templateName, template.executeSqlString, createPartString, findPartString));
                    // City names are read from codeRegionB. The province name is escaped because
                    // it sits inside a quoted literal.
                    listCity = ALF.MSSQL.Tools.GetSqlListString(String.Format(sqlCity, Tools.eduDataName, EscapeSqlValue(regionTreeNodeList.node1)), ref errorInformation);
                    foreach (string city in listCity)
                    {
                        currentRegion = city;
                        executeSqlList.Add(GetSythesizeSql(regionTreeNodeList.node1, currentRegion, "", regionTreeNodeList.nodeNo.Remove(6), template.templateNo, template.templateName, template.executeSqlString, createPartString, findPartString));
                    }
                }
                else if (regionTreeNodeList.nodeLevel == 1 && regionTreeNodeList.nodeIsImmediacy != 1 && isSenior == false)
                {
                    executeSqlList.Add(GetSythesizeSql(regionTreeNodeList.node1, "", "", regionTreeNodeList.nodeNo.Remove(2), template.templateNo, template.templateName, template.executeSqlString, createPartString, findPartString));
                    listCity = ALF.MSSQL.Tools.GetSqlListString(String.Format(sqlCity, Tools.eduDataName, EscapeSqlValue(regionTreeNodeList.node1)), ref errorInformation);
                    foreach (string city in listCity)
                    {
                        currentRegion = city;
                        // A province that is not immediate gets a batch per city with a
                        // 4-character region number, then a batch per county of that city with a
                        // 6-character number.
                        executeSqlList.Add(GetSythesizeSql(regionTreeNodeList.node1, currentRegion, "", regionTreeNodeList.nodeNo.Remove(4), template.templateNo, template.templateName, template.executeSqlString, createPartString, findPartString));
                        listCounty = ALF.MSSQL.Tools.GetSqlListString(String.Format(sqlCounty, Tools.eduDataName, EscapeSqlValue(regionTreeNodeList.node1), EscapeSqlValue(currentRegion)), ref errorInformation);
                        foreach (string county in listCounty)
                        {
                            executeSqlList.Add(GetSythesizeSql(regionTreeNodeList.node1, currentRegion, county, regionTreeNodeList.nodeNo.Remove(6), template.templateNo, template.templateName, template.executeSqlString, createPartString, findPartString));
                        }
                    }
                }
                else if ((Tools.noRegionCAndImmediaReiongBList.Contains(regionTreeNodeList.node1 + regionTreeNodeList.node2)) && regionTreeNodeList.nodeLevel == 2)
                {
                    // A listed city has no county level, so it gets a single batch with a
                    // 6-character region number.
                    executeSqlList.Add(GetSythesizeSql(regionTreeNodeList.node1, regionTreeNodeList.node2, "", regionTreeNodeList.nodeNo.Remove(6), template.templateNo, template.templateName, template.executeSqlString, createPartString, findPartString));
                }
                else if (!(Tools.noRegionBCountryList.Contains((regionTreeNodeList.node1 + regionTreeNodeList.node2))) && regionTreeNodeList.nodeLevel == 3)
                {
                    executeSqlList.Add(GetSythesizeSql(regionTreeNodeList.node1, regionTreeNodeList.node2, regionTreeNodeList.node3, regionTreeNodeList.nodeNo.Remove(6), template.templateNo, template.templateName, template.executeSqlString, createPartString, findPartString));
                }
                else if (!(Tools.noRegionBCountryList.Contains((regionTreeNodeList.node1 + regionTreeNodeList.node2))) && regionTreeNodeList.nodeLevel == 2)
                {
                    executeSqlList.Add(GetSythesizeSql(regionTreeNodeList.node1, regionTreeNodeList.node2, "", regionTreeNodeList.nodeNo.Remove(4), template.templateNo, template.templateName, template.executeSqlString, createPartString, findPartString));
                    listCounty = ALF.MSSQL.Tools.GetSqlListString(String.Format(sqlCounty, Tools.eduDataName, EscapeSqlValue(regionTreeNodeList.node1), EscapeSqlValue(regionTreeNodeList.node2)), ref errorInformation);
                    foreach (string county in listCounty)
                    {
                        currentRegion = county;
                        executeSqlList.Add(GetSythesizeSql(regionTreeNodeList.node1, regionTreeNodeList.node2, currentRegion, regionTreeNodeList.nodeNo.Remove(6), template.templateNo, template.templateName, template.executeSqlString, createPartString, findPartString));
                    }
                }
                else if (Tools.noRegionBCountryList.Contains((regionTreeNodeList.node1 + regionTreeNodeList.node2)) && regionTreeNodeList.nodeLevel == 3)
                {
                    // For a region in noRegionBCountryList, node2 is passed in the county slot and
                    // the city slot is left empty.
                    executeSqlList.Add(GetSythesizeSql(regionTreeNodeList.node1, "", regionTreeNodeList.node2, regionTreeNodeList.nodeNo.Remove(6), template.templateNo, template.templateName, template.executeSqlString, createPartString, findPartString));
                }
                else if (regionTreeNodeList.node1 == "全部")
                {
                    // Reached only when no earlier branch matched. It emits one nationwide batch
                    // and then one batch per province returned by the region-tree query for the
                    // record year. Int32.Parse throws if recordYear is not numeric.
                    executeSqlList.Add(GetSythesizeSql("全国", "", "", "360", template.templateNo, template.templateName, template.executeSqlString, createPartString, findPartString));
                    var provinceList = EduTools.DataDB.code_getRegionTreeNodeList(1, "", "", "", "", 0, Int32.Parse(Tools.recordYear)).ToList();
                    foreach (var item in provinceList)
                    {
                        executeSqlList.Add(GetSythesizeSql(item.node1, "", "", item.nodeNo.Remove(2), template.templateNo, template.templateName, template.executeSqlString, createPartString, findPartString));
                    }
                }
            }
            return executeSqlList;
        }

        /// <summary>
        /// 获取执行存储过程后拼接的字段
        /// </summary>
        /// <param name="templateNo"></param>
        /// <param name="replaceRegion"></param>
        /// <param name="templateCategory"></param>
        /// <param name="templateGroup"></param>
        /// <param name="functionNo">0 为实际拉取数据，字段类型为nvarchar，1为创建临时表时字段的类型声明，2为合并统计时的字段类型声明</param>
        /// <returns></returns>
        public static string GetSqlPartString(string templateNo, string replaceRegion, string templateCategory, string templateGroup, int functionNo = 0)
        {
            string selectPartString = "";
            string executePartString = "";
            string returnPartString = "";
            string errorInformation = "";
            List<string> cells = new List<string>();

            if (templateCategory == "浮动行表")
            {
                // Templates for floating-row tables use fixed column sets. Every format selects
                // from the table "<templateNo>_R", puts the region filter in {3} (or {2}), and
                // ends in a group by, so the region formats can append more grouping keys to it.
                // functionNo is not used in this category.
                string selectPartFormat = ",majorCategory,majorType,B,C,D,isTeacher,E,sum(F) as F,sum(G) as G,sum(H) as H {0} from {1}.dbo.{2}_R where {3} group by B,C,D,E,DID,majorCategory,majorType,isTeacher";
                string selectPartFormat1 = ",majorCategory,majorType,B,C,D,sum(E) as E,sum(F) as F,sum(G) as G,sum(H) as H,sum(I) as I,sum(J) as J,sum(K) as K,sum(L) as L,sum(M) as M,sum(N) as N,sum(O) as O,sum(P) as P from {0}.dbo.{1}_R where {2} group by B,C,D,DID,majorCategory,majorType";
                string selectPartFormat2 = ",majorCategory,majorType,B,C,D,E,sum(F) as F,sum(G) as G,sum(H) as H,sum(I) as I,sum(J) as J,sum(K) as K{0} from {1}.dbo.{2}_R where {3} group by B,C,D,E,DID,majorCategory,majorType";
                string selectPartFormat3 = ",B,C,D,sum(E) as E{0} from {1}.dbo.{2}_R where {3} group by B,C,D,DID";

                // Only the template numbers listed here produce a fragment. Any other number in
                // this category returns an empty string.
                if (templateNo == "G311")
                {
                    selectPartString = String.Format(selectPartFormat, ",sum(I) as I,sum(J) as J,sum(K) as K,sum(L) as L,sum(M) as M,sum(N) as N,sum(O) as O,sum(P) as P", Tools.eduDataName, templateNo, replaceRegion);
                }
                else if (templateNo == "G312")
                {
                    selectPartString = String.Format(selectPartFormat, ",sum(I) as I,sum(J) as J,sum(K) as K,sum(L) as L,sum(M) as M,sum(N) as N,sum(O) as O,sum(P) as P,sum(Q) as Q,sum(R) as R", Tools.eduDataName, templateNo, replaceRegion);
                }
                else if (templateNo == "G313")
                {
                    selectPartString = String.Format(selectPartFormat, ",sum(I) as I,sum(J) as J,sum(K) as K,sum(L) as L,sum(M) as M", Tools.eduDataName, templateNo, replaceRegion);
                }
                else if (templateNo == "G314")
                {
                    selectPartString = String.Format(selectPartFormat, ",sum(I) as I,sum(J) as J,sum(K) as K,sum(L) as L,sum(M) as M,sum(N) as N,sum(O) as O,sum(P) as P", Tools.eduDataName, templateNo, replaceRegion);
                }
                else if (templateNo == "G315")
                {
                    selectPartString = String.Format(selectPartFormat, "", Tools.eduDataName, templateNo, replaceRegion);
                }
                else if (templateNo == "G316")
                {
                    selectPartString = String.Format(selectPartFormat, ",sum(I) as I", Tools.eduDataName, templateNo, replaceRegion);
                }
                else if (templateNo == "G317")
                {
                    selectPartString = String.Format(selectPartFormat1, Tools.eduDataName, templateNo, replaceRegion);
                }
                else if (templateNo == "G318")
                {
                    selectPartString = String.Format(selectPartFormat1, Tools.eduDataName, templateNo, replaceRegion);
                }
                else if (templateNo == "G351")
                {
                    selectPartString = String.Format(selectPartFormat2, "", Tools.eduDataName, templateNo, replaceRegion);
                }
                else if (templateNo == "Z311")
                {
                    selectPartString = String.Format(selectPartFormat2, ",sum(L) as L,sum(M) as M,sum(N) as N,sum(O) as O,sum(P) as P,sum(Q) as Q,sum(R) as R", Tools.eduDataName, templateNo, replaceRegion);
                }
                else if (templateNo == "G921")
                {
                    selectPartString = String.Format(selectPartFormat3, ",sum(F) as F,sum(G) as G,sum(H) as H,sum(I) as I,sum(J) as J", Tools.eduDataName, templateNo, replaceRegion);
                }
                else if (templateNo == "G922")
                {
                    selectPartString = String.Format(selectPartFormat3, "", Tools.eduDataName, templateNo, replaceRegion);
                }
                // Floating-row results are ordered by gatherNo and then column D.
                _orderByPart = "gatherNo,D";
            }
            else if (templateCategory == "表格表")
            {
                string createColumnFormat = ",sum({0}) as {0}";
                string selectPartFormat = ",B,C{0}{1} from {2}.dbo.{3}_{4} where {5} group by B,C{0}";
                string createTablePartString = ",B nvarchar(50),C nvarchar(50){0}{1} ";
                // Column tags are read from the template's cell definitions, limited to the two
                // listed background colors. Each tag becomes one summed or declared column.
                cells = ALF.MSSQL.Tools.GetSqlListString(string.Format("select distinct columnTag from {0}..excelTemplateCell where templateNo='{1}' and showBackgroundColor in('FFFFFF', '8DB4E3')", 
                    Tools.eduDataName, EscapeSqlValue(templateNo)), ref errorInformation);
                // Single-letter tags are moved before multi-letter ones, and each group keeps its
                // order. For example ["AA","D","E"] becomes ["D","E","AA"], so cells[0] is the
                // first single-letter column whenever one exists.
                var cells2 = cells.FindAll(p => p.Length > 1).ToList();
                cells.RemoveAll(p => p.Length > 1);
                cells.AddRange(cells2);
                // Mode 0 builds ",sum(X) as X" per tag, mode 1 builds ",X numeric(18, 2)", and
                // mode 2 builds just ",X".
                if (functionNo == 1)
                {
                    createColumnFormat = ",{0} numeric(18, 2)";
                }
                else if (functionNo == 2)
                {
                    createColumnFormat = ",{0}";
                    createTablePartString = ",B,C{0}{1} ";
                }
                foreach (var item in cells)
                {
                    executePartString += String.Format(createColumnFormat, item);
                }
                // The first data column tells how many leading columns are row keys. "D" means
                // only B and C are keys, "E" adds D, and "F" adds D and E. cells must not be empty
                // here, otherwise indexing throws. Tags ["D","E"] in mode 0 give ",B,C,sum(D) as
                // D,sum(E) as E from <db>.dbo.<templateNo>_R where <region> group by B,C".
                if (cells[0] == "D")
                {
                    _orderByPart = " gatherNo,C";
                    if (templateGroup == "基表" || templateGroup == "县基")
                    {
                        selectPartString = String.Format(selectPartFormat, "", executePartString, Tools.eduDataName, templateNo, "R", replaceRegion);
                    }
                    else if ((templateGroup == "综表" || templateGroup == "县综") && functionNo != 0)
                    {
                        // In a synthesized group with tags ["D","E"] and mode 1, this yields ",B
                        // nvarchar(50),C nvarchar(50),D numeric(18, 2),E numeric(18, 2) ". For
                        // these groups, mode 0 returns nothing.
                        returnPartString = string.Format(createTablePartString, "", executePartString);
                        // The templates named below override the generated columns. Either a
                        // single column type is changed, or the list is replaced by a fixed text,
                        // so that the declarations match what their procedures return.
                        if ((templateNo == "G921_Z" || templateNo == "G922_Z") && functionNo == 1)
                        {
                            returnPartString = returnPartString.Replace("D numeric(18, 2)", "D nvarchar(50)");
                        }
                        else if (templateNo == "G1122P_Z" && functionNo == 1)
                        {
                            returnPartString = ",B nvarchar(50),C nvarchar(50),D numeric(18, 2),E nvarchar(50),F nvarchar(50),G numeric(18, 2)";
                        }
                        else if (templateNo == "G1122P_Z" && functionNo == 2)
                        {
                            returnPartString = ",B,C,D,E,F,G";
                        }
                        else if (templateNo == "Z1122P_Z" && functionNo == 1)
                        {
                            returnPartString = ",B nvarchar(50),C nvarchar(50),D numeric(18, 2),E nvarchar(50),F nvarchar(50),G numeric(18, 2),H numeric(18, 2),I nvarchar(50)";
                        }
                        else if (templateNo == "Z1122P_Z" && functionNo == 2)
                        {
                            returnPartString = ",B,C,D,E,F,G,H,I";
                        }
                    }
                }
                else if (cells[0] == "E")
                {
                    // With D as a key column, D is declared as text and is also grouped, instead
                    // of being summed.
                    _orderByPart = " gatherNo,D";
                    if (templateGroup == "基表" || templateGroup == "县基")
                    {
                        selectPartString = String.Format(selectPartFormat, ",D", executePartString, Tools.eduDataName, templateNo, "R", replaceRegion);
                    }
                    else if ((templateGroup == "综表" || templateGroup == "县综") && functionNo == 1)
                    {
                        returnPartString = string.Format(createTablePartString, ",D nvarchar(50)", executePartString);
                    }
                    else if ((templateGroup == "综表" || templateGroup == "县综") && functionNo == 2)
                    {
                        returnPartString = string.Format(createTablePartString, ",D", executePartString);
                    }
                }
                else if (cells[0] == "F")
                {
                    // With D and E both as keys, both are declared as text and both are grouped.
                    _orderByPart = " gatherNo,E";
                    if (templateGroup == "基表" || templateGroup == "县基")
                    {
                        selectPartString = String.Format(selectPartFormat, ",D,E", executePartString, Tools.eduDataName, templateNo, "R", replaceRegion);
                    }
                    else if ((templateGroup == "综表" || templateGroup == "县综") && functionNo == 1)
                    {
                        returnPartString = string.Format(createTablePartString, ",D nvarchar(50),E nvarchar(50)", executePartString);
                    }
                    else if ((templateGroup == "综表" || templateGroup == "县综") && functionNo == 2)
                    {
                        returnPartString = string.Format(createTablePartString, ",D,E", executePartString);
                    }
                }
            }
            // Only one of the two parts is set in any single call, so this returns whichever one
            // was built, or an empty string.
            return selectPartString + returnPartString;
        }

        /// <summary>
        /// 获取综合数据sql
        /// </summary>
        /// <param name="node1"></param>
        /// <param name="node2"></param>
        /// <param name="node3"></param>
        /// <param name="regionNo"></param>
        /// <param name="templateNo"></param>
        /// <param name="templateName"></param>
        /// <param name="exceuteSqlStringFormat"></param>
        /// <param name="createPartString"></param>
        /// <param name="findPartString"></param>
        /// <returns></returns>
        private static string GetSythesizeSql(string node1, string node2, string node3, string regionNo, string templateNo, string templateName, string exceuteSqlStringFormat, string createPartString, string findPartString)
        {
            // The template's execute format gets "1" and the concatenated region names, e.g.
            // province "A" and city "B" give "AB".
            string exec_1301_Sql = String.Format(exceuteSqlStringFormat, "1", node1 + node2 + node3);
            // The temp table starts with four fixed columns (templateNo, DID, headType, A),
            // followed by the template's typed columns. Its layout must match what the stored
            // procedure returns, or the insert-exec fails.
            string createTmpTable_Sql = String.Format(" create table #{0}_tmp (templateNo nvarchar(50),DID int,headType nvarchar(50),A int{1})", templateName, createPartString);
            string selectData_Sql = String.Format(" insert into #{0}_tmp execute {3}.dbo.{1} {2}", templateName, templateNo, exec_1301_Sql, Tools.eduDataName);
            // Each row gets the four region values as literals in front of it, so rows from many
            // regions can share one cache table named "<templateName>_tmp". Region values are
            // escaped because they are placed inside quotes.
            string intoMultiTable_Sql = String.Format(" insert into {0}.dbo.{1}_tmp select '{2}','{3}','{4}','{5}'{6} from #{1}_tmp", Tools.eduCacheName, templateName, EscapeSqlValue(node1), EscapeSqlValue(node2), EscapeSqlValue(node3), EscapeSqlValue(regionNo), findPartString);
            string dropTmpTable_Sql = String.Format(" drop table #{0}_tmp", templateName);
            // The batch drops its temp table at the end, so the next region's batch on the same
            // session can create the same name again.
            return createTmpTable_Sql + selectData_Sql + intoMultiTable_Sql + dropTmpTable_Sql;
        }

        /// <summary>
        /// 替换生成sql中group的值
        /// </summary>
        /// <param name="templateGroup"></param>
        /// <param name="replaceString"></param>
        /// <returns></returns>
        public static string ReplaceString(string templateGroup, string replaceString)
        {
            // The county-basic group reads columns prefixed "statistics". Every other group uses
            // "gather", so the text is rewritten toward whichever prefix the group needs.
            if (templateGroup == "县基")
            {
                return replaceString.Replace("gather", "statistics");
            }
            else
            {
                return replaceString.Replace("statistics", "gather");
            }
        }

        /// <summary>
        /// 根据下载数据的区域和学校属性更新存储超级数据下载的SLQ集合
        /// </summary>
        /// <param name="regionInfo"></param>
        /// <param name="superDataSqlInfoList"></param>
        /// <param name="superDataDownloadType"></param>
        public static void UpdateSuperDataSqlInfoList(RegionInfo regionInfo, List<SqlInfo> superDataSqlInfoList, string superDataDownloadType)
        {
            // The list belongs to the caller and is rebuilt from nothing. It stays empty if the
            // config file cannot be read.
            superDataSqlInfoList.Clear();
            string errorInformation = "";
            string city = "";
            string county = "";
            List<string> regionList = new List<string>();
            // The region key joins the selected names. With node2Level 2, node2 is the city and
            // node3 the county, e.g. "A"+"B"+"C" gives "ABC". With node2Level 3, node2 is the
            // county and no city is added.
            if (regionInfo.SelectedRegionInfo.node2Level == 2)
            {
                city = regionInfo.SelectedRegionInfo.node2;
                county = regionInfo.SelectedRegionInfo.node3;
            }
            else if(regionInfo.SelectedRegionInfo.node2Level == 3)
            {
                county = regionInfo.SelectedRegionInfo.node2;
            }
            regionList.Add(regionInfo.SelectedRegionInfo.node1 + city + county);
            // The config is read from Run<recordYear>\ReportControl under the current working
            // directory, so the result depends on the process's current directory.
            List<SqlInfo> tempSqlInfoList = ALF.SYSTEM.WindowsTools.XmlDeseerializer(typeof(List<SqlInfo>), String.Format("{0}\\Run{1}\\ReportControl\\SuperDataSqlConfigFile.xml", Environment.CurrentDirectory, Tools.recordYear), ref errorInformation) as List<SqlInfo>;
            if (tempSqlInfoList == null)
                return;
            SqlInfo tempSqlInfo;
            foreach (var item in tempSqlInfoList)
            {
                // Only entries whose SchoolAttrib matches the requested download type are
                // expanded.
                if (item.SchoolAttrib != superDataDownloadType)
                {
                    continue;
                }
                for (int i = 0; i < regionList.Count; i++)
                {
                    // Each config SQL is a format string: {0} gets 1, {1} gets the escaped region
                    // key in quotes, and {2} gets the data database name. regionList holds a
                    // single key here, so each matching entry yields one SqlInfo.
                    tempSqlInfo = new SqlInfo()
                    {
                        BusinessType = item.BusinessType,
                        SchoolAttrib = item.SchoolAttrib,
                        SqlString = String.Format(item.SqlString, 1, "'" + EscapeSqlValue(regionList[i]) + "'", Tools.eduDataName)
                    };
                    // Create and drop statements are formatted only when the config supplies them.
                    // The drop format receives only the database name.
                    if (item.createSqlString != "")
                    {
                        tempSqlInfo.createSqlString = String.Format(item.createSqlString, 1, "'" + EscapeSqlValue(regionList[i]) + "'", Tools.eduDataName);
                    }
                    if (item.dropSqlString != "")
                    {
                        tempSqlInfo.dropSqlString = String.Format(item.dropSqlString, Tools.eduDataName);
                    }
                    superDataSqlInfoList.Add(tempSqlInfo);
                }
            }
        }

        /// <summary>
        /// 转义sql字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(string value)
        {
            // Doubling single quotes lets a value sit inside a '...' SQL literal, e.g. a'b becomes
            // a''b. Null is returned as null.
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
