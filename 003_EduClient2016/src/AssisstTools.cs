/*
 * Builds SQL text that gathers region-grouped statistics for an Excel template and exports the
 * results into workbook files. It also exports a second set of statistics whose queries come from
 * an XML config. In SaveNormalDataToExcel, GetSql first produces either a batch or a select. For
 * "综表" the batch fills a per-template cache table one region at a time. For the two base-table
 * types it is a grouped select. The method may run that batch, exports the rows, adds row-head
 * rows for regions that have no data, then copies the header and sets borders. UpdateSpecialList
 * must run before GetSql, and CreateSythesizeTmpTable must create the cache tables before "综表"
 * rows are inserted. CreatePartStringSql also rewrites the shared static _rowHead and
 * _orderByPart, and later steps read those values.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using ALF.MSSQL;
using ALF.OFFICE.DataModel;
using ALF.OFFICE;
using ALF.SYSTEM;
using System.Collections.ObjectModel;

namespace EduClient2016
{
    /// <summary>
    /// Every member and field here is static, so flags such as IsDivide and IsCreateData, and the
    /// row-head state, carry over between exports until they are changed.
    /// </summary>
    internal class AssisstTools
    {
        public static ObservableCollection<AssisstRegionInfo> AssisstRegionInfoList = new ObservableCollection<AssisstRegionInfo>();
        //行头排序语句
        private static string _orderByPart = "";
        //行头字符串
        private static string _rowHead = "";
        //拆分文件标志
        public static bool IsDivide = false;
        // 是否生成数据转换标志
        public static bool IsCreateData = false;
        #region 分组算法缓存集合
        //无区划C和立即执行B类省集合
        public static List<string> NoRegionCAndImmediaReiongBList;
        //无区划B和市外国家集合
        private static List<string> _noRegionBCountryList;
        #endregion

        /// <summary>
        /// Returns an empty string when downloadType is none of "综表", "基表学校" or "基表机构". The call to
        /// CreatePartStringSql inside this method also sets _orderByPart, which the base-table
        /// queries below append to their ORDER BY.
        /// </summary>
        private static string GetSql(List<AssisstRegionInfo> assisstRegionInfoList, excelTemplateTable excelTemplateTable, string downloadType, int appType)
        {
            string returnString = "";
            string createPartString;
            string findPartString;
            if (downloadType == "综表")
            {
                // The names are crossed. isFind=true yields bare column names (or sum
                // expressions), while isFind=false yields the column definitions with types. So
                // findPartString carries the definitions used in the temp table's CREATE
                // statement.
                createPartString = CreatePartStringSql(excelTemplateTable.templateNo, excelTemplateTable.templateCategory, excelTemplateTable.templateGroup, "", true);
                findPartString = CreatePartStringSql(excelTemplateTable.templateNo, excelTemplateTable.templateCategory, excelTemplateTable.templateGroup, "", false);
                foreach (AssisstRegionInfo assisstRegionInfo in assisstRegionInfoList)
                {
                    // Each level chooses which names fill regionA..regionC and how much of nodeNo
                    // becomes regionNo. At level 1, for example, only the first 2 characters are
                    // kept, so "110105" gives "11".
                    switch (assisstRegionInfo.RegionNodeList.nodeLevel)
                    {
                        case 1:
                            // executeSqlString is a format template for the stored procedure's
                            // arguments: {0} receives appType and {1} receives the escaped, joined
                            // region names.
                            returnString += GetCreateSythesizeDataSql(assisstRegionInfo.RegionNodeList.node1, "", "", assisstRegionInfo.RegionNodeList.nodeNo.Remove(2), string.Format(excelTemplateTable.executeSqlString, appType, EscapeSqlLiteral(assisstRegionInfo.RegionNodeList.node1)), findPartString, excelTemplateTable.templateName, excelTemplateTable.templateNo, createPartString);
                            break;
                        case 2:
                            // The list keys are regionA+regionB joined with no separator, which is
                            // the same form UpdateSpecialList loads. Regions listed there keep 6
                            // characters of nodeNo instead of 4.
                            if (!NoRegionCAndImmediaReiongBList.Contains(assisstRegionInfo.RegionNodeList.node1 + assisstRegionInfo.RegionNodeList.node2))
                            {
                                returnString += GetCreateSythesizeDataSql(assisstRegionInfo.RegionNodeList.node1, assisstRegionInfo.RegionNodeList.node2, "", assisstRegionInfo.RegionNodeList.nodeNo.Remove(4), string.Format(excelTemplateTable.executeSqlString, appType, EscapeSqlLiteral(assisstRegionInfo.RegionNodeList.node1 + assisstRegionInfo.RegionNodeList.node2)), findPartString, excelTemplateTable.templateName, excelTemplateTable.templateNo, createPartString);
                            }
                            else
                            {
                                returnString += GetCreateSythesizeDataSql(assisstRegionInfo.RegionNodeList.node1, assisstRegionInfo.RegionNodeList.node2, "", assisstRegionInfo.RegionNodeList.nodeNo.Remove(6), string.Format(excelTemplateTable.executeSqlString, appType, EscapeSqlLiteral(assisstRegionInfo.RegionNodeList.node1 + assisstRegionInfo.RegionNodeList.node2)), findPartString, excelTemplateTable.templateName, excelTemplateTable.templateNo, createPartString);
                            }
                            break;
                        case 3:
                            // For regions in this list, node2 holds the C-level name, so it is
                            // passed in the regionC position and regionB is left empty. This
                            // matches the level-3 branch of GetRegionString.
                            if (_noRegionBCountryList.Contains(assisstRegionInfo.RegionNodeList.node1 + assisstRegionInfo.RegionNodeList.node2))
                            {
                                returnString += GetCreateSythesizeDataSql(assisstRegionInfo.RegionNodeList.node1, "", assisstRegionInfo.RegionNodeList.node2, assisstRegionInfo.RegionNodeList.nodeNo, string.Format(excelTemplateTable.executeSqlString, appType, EscapeSqlLiteral(assisstRegionInfo.RegionNodeList.node1 + assisstRegionInfo.RegionNodeList.node2)), findPartString, excelTemplateTable.templateName, excelTemplateTable.templateNo, createPartString);
                            }
                            else
                            {
                                returnString += GetCreateSythesizeDataSql(assisstRegionInfo.RegionNodeList.node1, assisstRegionInfo.RegionNodeList.node2, assisstRegionInfo.RegionNodeList.node3, assisstRegionInfo.RegionNodeList.nodeNo, string.Format(excelTemplateTable.executeSqlString, appType, EscapeSqlLiteral(assisstRegionInfo.RegionNodeList.node1 + assisstRegionInfo.RegionNodeList.node2 + assisstRegionInfo.RegionNodeList.node3)), findPartString, excelTemplateTable.templateName, excelTemplateTable.templateNo, createPartString);
                            }
                            break;
                    }
                }
                // The per-region batches sit between CREATE and DROP of #{templateName}_tmp. Its
                // columns are templateNo, DID, headType and A, followed by the definitions. Each
                // region's batch truncates that table first, so it only ever holds one region's
                // rows.
                returnString = string.Format("{0} {1} {2}", string.Format(" create table #{0}_tmp (templateNo nvarchar(50),DID int,headType nvarchar(50),A int{1})", excelTemplateTable.templateName, findPartString), returnString, string.Format(" drop table #{0}_tmp  ", excelTemplateTable.templateName));
            }
            else
            {
                string wherePartString = "";
                foreach (AssisstRegionInfo assisstRegionInfo in assisstRegionInfoList)
                {
                    wherePartString += string.Format(" or ({0})", GetRegionString(assisstRegionInfo.RegionNodeList.node1, assisstRegionInfo.RegionNodeList.node2, assisstRegionInfo.RegionNodeList.node3, assisstRegionInfo.RegionNodeList.nodeLevel, appType));
                }
                if (excelTemplateTable.templateNo == "GS2" || excelTemplateTable.templateNo == "GS3")
                {
                    // GS2 and GS3 always filter on the statisticsRegion columns. This runs after
                    // GetRegionString has already applied the appType renaming.
                    wherePartString = wherePartString.Replace("gatherR", "statisticsR");
                }
                wherePartString = string.Format(" ({0}) ", wherePartString.Remove(0, 3));
                createPartString = CreatePartStringSql(excelTemplateTable.templateNo, excelTemplateTable.templateCategory, excelTemplateTable.templateGroup, wherePartString, true);
                if (downloadType == "基表学校")
                {
                    returnString = string.Format(" select gatherRegionA,gatherRegionB,gatherRegionC, case when gatherOrganizationLevel=1 then left(gatherOrganizationNo,2) else left(gatherOrganizationNo,6) end as gatherNo,ownerOrganizationName,cityCountryGroup,businessType,organizationName,organizationNo \r\n                    {0} ,gatherRegionA,gatherRegionB,gatherRegionC,left(gatherOrganizationNo,2),left(gatherOrganizationNo,4),left(gatherOrganizationNo,6),ownerOrganizationName,cityCountryGroup,businessType,organizationName,organizationNo,gatherOrganizationLevel order by left(gatherOrganizationNo,2),left(gatherOrganizationNo,4),left(gatherOrganizationNo,6),organizationNo,{1}",createPartString, _orderByPart);
                }
                if (downloadType == "基表机构")
                {
                    returnString = string.Format("  select gatherRegionA,gatherRegionB,gatherRegionC\r\n\t\t\t                           ,case when gatherOrganizationLevel=1 then left(gatherOrganizationNo,2)\r\n\t\t\t                           when gatherOrganizationLevel=2 and (gatherRegionA='北京市' or gatherRegionA='天津市' or gatherRegionA='上海市' or gatherRegionA='重庆市') then left(gatherOrganizationNo,6) \r\n\t\t\t                           else left(gatherOrganizationNo,6)\r\n\t\t\t                           end as gatherNo {0} \r\n\t\t\t                           ,gatherRegionA,gatherRegionB,gatherRegionC,left(gatherOrganizationNo,2),left(gatherOrganizationNo,4),left(gatherOrganizationNo,6),gatherOrganizationLevel order by left(gatherOrganizationNo,2),left(gatherOrganizationNo,4),left(gatherOrganizationNo,6),{1}",createPartString, _orderByPart);
                }

            }
            return returnString;
        }
        #region //制作录取数据导出语句、和综合数据库建表语句
        /// <summary>
        /// isFind only changes the result for the "综表", "县综" and "省综" groups of "表格表" templates. An
        /// unknown category returns "" and leaves _rowHead and _orderByPart unchanged. For "浮动行表",
        /// an unknown templateNo returns "" but still sets _orderByPart.
        /// </summary>
        private static string CreatePartStringSql(string templateNo, string templateCategory, string templateGroup, string wherePartString, bool isFind)
        {
            string returnString = "";
            string sqlString = "";

            if (templateCategory == "浮动行表")
            {
                // This is the default row head for floating-row templates: two blank placeholders,
                // then B, C, D and a blank isTeacher. G317, G318, G351 and Z311 override it below.
                _rowHead = @"'' as majorCategory,'' as majorType,B,C,D,'' as isTeacher";
                if (templateNo == "G311")
                {
                    sqlString = string.Format(@",majorCategory,majorType,B,C,D,isTeacher,E,sum(F) as F,sum(G) as G,sum(H) as H {0} from {1}.dbo.{2}_R where {3} group by B,C,D,E,DID,majorCategory,majorType,isTeacher", ",sum(I) as I,sum(J) as J,sum(K) as K,sum(L) as L,sum(M) as M,sum(N) as N,sum(O) as O,sum(P) as P", EduClientTools.EduDataDBName, templateNo, wherePartString);
                }
                else if (templateNo == "G312")
                {
                    sqlString = string.Format(@",majorCategory,majorType,B,C,D,isTeacher,E,sum(F) as F,sum(G) as G,sum(H) as H {0} from {1}.dbo.{2}_R where {3} group by B,C,D,E,DID,majorCategory,majorType,isTeacher", ",sum(I) as I,sum(J) as J,sum(K) as K,sum(L) as L,sum(M) as M,sum(N) as N,sum(O) as O,sum(P) as P,sum(Q) as Q,sum(R) as R", EduClientTools.EduDataDBName, templateNo, wherePartString);
                }
                else if (templateNo == "G313")
                {
                    sqlString = string.Format(@",majorCategory,majorType,B,C,D,isTeacher,E,sum(F) as F,sum(G) as G,sum(H) as H {0} from {1}.dbo.{2}_R where {3} group by B,C,D,E,DID,majorCategory,majorType,isTeacher", ",sum(I) as I,sum(J) as J,sum(K) as K,sum(L) as L,sum(M) as M", EduClientTools.EduDataDBName, templateNo, wherePartString);
                }
                else if (templateNo == "G314")
                {
                    sqlString = string.Format(@",majorCategory,majorType,B,C,D,isTeacher,E,sum(F) as F,sum(G) as G,sum(H) as H {0} from {1}.dbo.{2}_R where {3} group by B,C,D,E,DID,majorCategory,majorType,isTeacher", ",sum(I) as I,sum(J) as J,sum(K) as K,sum(L) as L,sum(M) as M,sum(N) as N,sum(O) as O,sum(P) as P", EduClientTools.EduDataDBName, templateNo, wherePartString);
                }
                else if (templateNo == "G315")
                {
                    sqlString = string.Format(@",majorCategory,majorType,B,C,D,isTeacher,E,sum(F) as F,sum(G) as G,sum(H) as H {0} from {1}.dbo.{2}_R where {3} group by B,C,D,E,DID,majorCategory,majorType,isTeacher", "", EduClientTools.EduDataDBName, templateNo, wherePartString);
                }
                else if (templateNo == "G316")
                {
                    sqlString = string.Format(@",majorCategory,majorType,B,C,D,isTeacher,E,sum(F) as F,sum(G) as G,sum(H) as H {0} from {1}.dbo.{2}_R where {3} group by B,C,D,E,DID,majorCategory,majorType,isTeacher", ",sum(I) as I", EduClientTools.EduDataDBName, templateNo, wherePartString);
                }
                else if (templateNo == "G317")
                {
                    _rowHead = @"'' as majorCategory,'' as majorType,B,C";
                    // G317 and G318 have no E text column. Summing starts at E and the row head
                    // ends at C.
                    sqlString = string.Format(@",majorCategory,majorType,B,C,D,sum(E) as E,sum(F) as F,sum(G) as G,sum(H) as H,sum(I) as I,sum(J) as J,sum(K) as K,sum(L) as L,sum(M) as M,sum(N) as N,sum(O) as O,sum(P) as P from {0}.dbo.{1}_R where {2} group by B,C,D,DID,majorCategory,majorType", EduClientTools.EduDataDBName, templateNo, wherePartString);
                }
                else if (templateNo == "G318")
                {
                    _rowHead = @"'' as majorCategory,'' as majorType,B,C";
                    sqlString = string.Format(@",majorCategory,majorType,B,C,D,sum(E) as E,sum(F) as F,sum(G) as G,sum(H) as H,sum(I) as I,sum(J) as J,sum(K) as K,sum(L) as L,sum(M) as M,sum(N) as N,sum(O) as O,sum(P) as P from {0}.dbo.{1}_R where {2} group by B,C,D,DID,majorCategory,majorType", EduClientTools.EduDataDBName, templateNo, wherePartString);
                }
                else if (templateNo == "G351")
                {
                    _rowHead = @"'' as majorCategory,'' as majorType,B,C,D";
                    sqlString = string.Format(@",majorCategory,majorType,B,C,D,E,sum(F) as F,sum(G) as G,sum(H) as H,sum(I) as I,sum(J) as J,sum(K) as K{0} from {1}.dbo.{2}_R where {3} group by B,C,D,E,DID,majorCategory,majorType", "", EduClientTools.EduDataDBName, templateNo, wherePartString);
                }
                else if (templateNo == "Z311")
                {
                    _rowHead = @"'' as majorCategory,'' as majorType,B,C,D";
                    sqlString = string.Format(@",majorCategory,majorType,B,C,D,E,sum(F) as F,sum(G) as G,sum(H) as H,sum(I) as I,sum(J) as J,sum(K) as K{0} from {1}.dbo.{2}_R where {3} group by B,C,D,E,DID,majorCategory,majorType", ",sum(L) as L,sum(M) as M,sum(N) as N,sum(O) as O,sum(P) as P,sum(Q) as Q,sum(R) as R", EduClientTools.EduDataDBName, templateNo, wherePartString);
                }
                else if (templateNo == "G921")
                {
                    // G921 and G922 omit majorCategory and majorType from the select list but keep
                    // the default _rowHead.
                    sqlString = string.Format(@",B,C,D,sum(E) as E{0} from {1}.dbo.{2}_R where {3} group by B,C,D,DID", ",sum(F) as F,sum(G) as G,sum(H) as H,sum(I) as I,sum(J) as J", EduClientTools.EduDataDBName, templateNo, wherePartString);
                }
                else if (templateNo == "G922")
                {
                    sqlString = string.Format(@",B,C,D,sum(E) as E{0} from {1}.dbo.{2}_R where {3} group by B,C,D,DID", "", EduClientTools.EduDataDBName, templateNo, wherePartString);
                }
                _orderByPart = "gatherNo,DID";
            }
            else if (templateCategory == "表格表")
            {
                List<string> columnTagList = ALF.MSSQL.Tools.GetSqlListString(string.Format("select distinct columnTag from {0}..excelTemplateCell where templateNo='{1}' and showBackgroundColor in('FFFFFF', '8DB4E3')", EduClientTools.EduDataDBName, EscapeSqlLiteral(templateNo)), ref returnString, 3600);
                List<string> columnTagListDrop;
                returnString = "";
                sqlString = string.Empty;
                string sumSqlString = ",sum({0}) as {0}";
                string createSqlString = ",B nvarchar(50),C nvarchar(50){0}{1} ";
                string baseSqlString = ",B,C{0}{1} from {2}.dbo.{3}_R where {4} group by B,C{0}";
                // Single-letter tags move ahead of longer ones, so "D","AA","E" becomes
                // "D","E","AA". Within each group the order is the order the query returned them
                // in.
                columnTagListDrop = columnTagList.FindAll(p => p.Length > 1).ToList();
                columnTagList.RemoveAll(p => p.Length > 1);
                columnTagList.AddRange(columnTagListDrop);
                // There are three modes. The summary groups with isFind=false get typed column
                // definitions. With isFind=true they get bare names and a bare "B,C" head. Every
                // other group keeps "sum(x) as x".
                if ((templateGroup == "综表" || templateGroup == "县综" || templateGroup == "省综") && isFind == false)//创建表格语句
                {
                    sumSqlString = ",{0} numeric(18, 2)";
                }
                else if ((templateGroup == "综表" || templateGroup == "县综" || templateGroup == "省综") && isFind == true)//查询完整语句
                {
                    sumSqlString = ",{0}";
                    createSqlString = ",B,C{0}{1} ";
                }
                // For example, the tags D and E with the default format give ",sum(D) as D,sum(E)
                // as E".
                returnString = columnTagList.Aggregate(returnString, (current, item) => current + string.Format(sumSqlString, item));
                // The first tag decides how many text columns lead the row. D leaves B and C, E
                // adds D, and F adds D and E. An empty tag list makes this index throw.
                if (columnTagList[0] == "D")
                {
                    _rowHead = @"B,C";
                    _orderByPart = "gatherNo,C";
                    if (templateGroup == "基表" || templateGroup == "县基" || templateGroup == "省基")
                    {
                        // With {0} empty this yields ",B,C,sum(D) as D,... from
                        // db.dbo.{templateNo}_R where ... group by B,C". GetSql then appends more
                        // GROUP BY columns after it.
                        sqlString = string.Format(baseSqlString, "", returnString, EduClientTools.EduDataDBName, templateNo, wherePartString);
                    }
                    else if (templateGroup == "综表" || templateGroup == "县综" || templateGroup == "省综")
                    {
                        sqlString = string.Format(createSqlString, "", returnString);
                        if ((templateNo == "G921_Z" || templateNo == "G922_Z") && !isFind)
                        {
                            // In these two templates, column D is stored as text, not numeric.
                            sqlString = sqlString.Replace("D numeric(18, 2)", "D nvarchar(50)");
                        }
                        else if (templateNo == "G1122P_Z" && !isFind)
                        {
                            // These templates replace the generated list with fixed columns that
                            // mix text and numeric types. The matching isFind branches list the
                            // same names, so the insert and create column orders line up.
                            sqlString = ",B nvarchar(50),C nvarchar(50),D numeric(18, 2),E nvarchar(50),F nvarchar(50),G numeric(18, 2)";
                        }
                        else if (templateNo == "G1122P_Z" && isFind)
                        {
                            sqlString = ",B,C,D,E,F,G";
                        }
                        else if (templateNo == "Z1122P_Z" && !isFind)
                        {
                            sqlString = ",B nvarchar(50),C nvarchar(50),D numeric(18, 2),E nvarchar(50),F nvarchar(50),G numeric(18, 2),H numeric(18, 2),I nvarchar(50)";
                        }
                        else if (templateNo == "Z1122P_Z" && isFind)
                        {
                            sqlString = ",B,C,D,E,F,G,H,I";
                        }
                    }
                }
                else if (columnTagList[0] == "E")
                {
                    _rowHead = @"B,C,D";
                    _orderByPart = "gatherNo,D";
                    if (templateGroup == "基表" || templateGroup == "县基" || templateGroup == "省基")
                    {
                        // Passing ",D" adds D to both the select list and the GROUP BY, because
                        // {0} appears in both places in baseSqlString.
                        sqlString = string.Format(baseSqlString, ",D", returnString, EduClientTools.EduDataDBName, templateNo, wherePartString);
                    }
                    else if ((templateGroup == "综表" || templateGroup == "县综" || templateGroup == "省综") && isFind == false)
                    {
                        // D is declared as text ahead of the numeric columns built from the tags.
                        sqlString = string.Format(createSqlString, ",D nvarchar(50)", returnString);
                    }
                    else if ((templateGroup == "综表" || templateGroup == "县综" || templateGroup == "省综") && isFind == true)
                    {
                        sqlString = string.Format(createSqlString, ",D", returnString);
                    }
                }
                else if (columnTagList[0] == "F")
                {
                    _rowHead = @"B,C,D,E";
                    _orderByPart = "gatherNo,E";
                    if (templateGroup == "基表" || templateGroup == "县基" || templateGroup == "省基")
                    {
                        sqlString = string.Format(baseSqlString, ",D,E", returnString, EduClientTools.EduDataDBName, templateNo, wherePartString);
                    }
                    else if ((templateGroup == "综表" || templateGroup == "县综" || templateGroup == "省综") && isFind == false)
                    {
                        sqlString = string.Format(createSqlString, ",D nvarchar(50),E nvarchar(50)", returnString);
                    }
                    else if ((templateGroup == "综表" || templateGroup == "县综" || templateGroup == "省综") && isFind == true)
                    {
                        sqlString = string.Format(createSqlString, ",D,E", returnString);
                    }
                }
            }
            return sqlString;
        }
        #endregion


        /// <summary>
        /// Returns three statements for one region. They empty the shared temp table, fill it from
        /// the stored procedure named after templateNo, then copy its rows into the cache
        /// database's {templateName}_tmp, prefixed with the region names and regionNo. The temp
        /// table name must match the one created in GetSql.
        /// </summary>
        private static string GetCreateSythesizeDataSql(string node1, string node2, string node3, string regionNo, string executeSqlString, string createPartString, string templateName, string templateNo, string findPartString)
        {
            string truncateSqlString = string.Format("  truncate table #{0}_tmp", templateName);
            string insertSqlString1 = string.Format(" insert into #{0}_tmp execute {1}.dbo.{2} {3}", templateName, EduClientTools.EduDataDBName, templateNo, executeSqlString);
            // Because GetSql passes its parameters crossed, findPartString here holds the bare
            // column list. The four quoted values fill regionA, regionB, regionC and regionNo,
            // which lead the cache table layout.
            string insertSqlString2 = string.Format(@" insert into {0}.dbo.{1}_tmp select '{2}','{3}','{4}','{5}'{6} from #{1}_tmp", EduClientTools.EduCacheDBName, templateName, EscapeSqlLiteral(node1), EscapeSqlLiteral(node2), EscapeSqlLiteral(node3), EscapeSqlLiteral(regionNo), findPartString);
            return truncateSqlString + insertSqlString1 + insertSqlString2;
        }
        /// <summary>
        /// Only templates whose {templateName}_tmp is not already listed in the cache database get
        /// a table, so an existing table keeps its old columns. Each create also rewrites _rowHead
        /// and _orderByPart through CreatePartStringSql, and the results of ExecSql are not
        /// checked.
        /// </summary>
        public static void CreateSythesizeTmpTable(List<excelTemplateTable> excelTableList)
        {
            string returnString = "";
            List<string> tableNameList = ALF.MSSQL.Tools.GetSqlListString(string.Format("select distinct 表名 from {0}..表信息", EduClientTools.EduCacheDBName), ref returnString, 3600);
            foreach (excelTemplateTable item in excelTableList)
            {
                if (!tableNameList.Contains(string.Format("{0}_tmp", item.templateName)))
                {
                    ALF.MSSQL.Tools.ExecSql(string.Format("create table {0}.dbo.{1}_tmp (regionA nvarchar(50), regionB nvarchar(50),regionC nvarchar(50),regionNo nvarchar(50){2})", EduClientTools.EduCacheDBName, item.templateName, CreatePartStringSql(item.templateNo, item.templateCategory, item.templateGroup, "", false)));
                }
            }
        }
        /// <summary>
        /// Doubles each single quote, so "a'b" becomes "a''b", for values placed inside
        /// single-quoted SQL literals. null is returned as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Picks the condition from which names are empty, checking against the empty string only.
        /// The nodeLevel 3 case with a blank regionC matches a region that has no B level:
        /// regionB's value is compared with gatherRegionC. For example, ("A","X","",3) gives
        /// "gatherRegionA ='A' and gatherRegionB ='' and gatherRegionC ='X'".
        /// </summary>
        public static string GetRegionString(string regionA, string regionB, string regionC, int nodeLevel, int appType)
        {
            string regionString = "";
            regionA = EscapeSqlLiteral(regionA);
            regionB = EscapeSqlLiteral(regionB);
            regionC = EscapeSqlLiteral(regionC);
            if (regionB == "" && regionC == "")
            {
                regionString = string.Format("gatherRegionA='{0}'", regionA);
            }
            else if (regionB != "" && regionC == "" && nodeLevel != 3)
            {
                regionString = string.Format("gatherRegionA ='{0}' and gatherRegionB ='{1}'", regionA, regionB);
            }
            else if (regionB != "" && regionC == "" && nodeLevel == 3)
            {
                regionString = string.Format("gatherRegionA ='{0}' and gatherRegionB ='' and gatherRegionC ='{1}'", regionA, regionB);
            }
            else if (regionC != "")
            {
                regionString = string.Format("gatherRegionA ='{0}' and gatherRegionB ='{1}' and gatherRegionC='{2}'", regionA, regionB, regionC);
            }
            // appType 0 renames the gatherRegion columns to statisticsRegion. appType 2 renames
            // them to regionA..regionC, the cache table names; for example, "gatherRegionA='x'"
            // becomes "regionA='x'". Other types keep gatherRegion.
            if (appType == 0)
            {
                return regionString.Replace("gatherR", "statisticsR");
            }
            else if (appType == 2)
            {
                return regionString.Replace("gatherR", "r");
            }
            return regionString;
        }
        #region 获取excel文件的完整的excel sql 字符串
        #region 获取综表校验语句
        public static string GetSameCheckSql()
        {
            return "";
        }
        #endregion

        /// <summary>
        /// For form tables, rowStart is the first distinct row returned for the listed cell
        /// colours, and rowCount is how many such rows there are. Otherwise rowStart is the
        /// template's largest row and rowCount stays 0. An empty result makes the index throw.
        /// </summary>
        public static void GetRowStartAndRowCount(string templateNo, out int rowStart, out int rowCount, bool isFormTable = true)
        {
            rowCount = 0;
            string sqlString;
            if (!isFormTable)
            {
                sqlString = string.Format("select distinct {0} from {1}.dbo.excelTemplateCell where templateNo='{2}' {3}", "max(row)", EduClientTools.EduDataDBName, EscapeSqlLiteral(templateNo), "");
            }
            else
            {
                sqlString = string.Format("select distinct {0} from {1}.dbo.excelTemplateCell where templateNo='{2}' {3}", "row", EduClientTools.EduDataDBName, EscapeSqlLiteral(templateNo), " and showBackgroundColor in('FFFFFF', '8DB4E3')");
            }
            // sqlString is passed both as the query and as the ref output, and it is not read
            // afterwards.
            var sqlResultList = ALF.MSSQL.Tools.GetSqlListString(sqlString, ref sqlString, 3600);
            if (isFormTable)
            {
                rowCount = sqlResultList.Count;
            }
            rowStart = int.Parse(sqlResultList[0]);
        }
        #endregion

        // 更新分组条件配置表
        public static void UpdateSpecialList()
        {
            string sqlString = "";
            // Both list queries join regionA with another column, with no separator, to match
            // GetSql's node1+node2 lookups. This one is a UNION of codeRegionB rows with
            // isImmediacy=1 and codeRegionD rows that have a B but no C, and UNION drops
            // duplicates. Until this method runs, both lists are null and GetSql's Contains calls
            // throw.
            string getsqlString = string.Format("select distinct regionA+{0} from {1}.dbo.codeRegion{2} where {3}", "regionB", EduClientTools.EduDataDBName, "B", "isImmediacy=1 union ") + string.Format("select distinct regionA+{0} from {1}.dbo.codeRegion{2} where {3}", "regionB", EduClientTools.EduDataDBName, "D", "regionB<>'' and regionC=''");
            NoRegionCAndImmediaReiongBList = ALF.MSSQL.Tools.GetSqlListString(getsqlString, ref sqlString, 3600);
            // These are regions with no B level, keyed as regionA+regionC.
            getsqlString = string.Format("select distinct regionA+{0} from {1}.dbo.codeRegion{2} where {3}", "regionC", EduClientTools.EduDataDBName, "C", "regionB='' and regionC<>''");
            _noRegionBCountryList = ALF.MSSQL.Tools.GetSqlListString(getsqlString, ref sqlString, 3600);
        }

        /// <summary>
        /// 正常数据导出到excel
        /// </summary>
        /// <param name="assisstRegionInfoList">分组信息列表</param>
        /// <param name="excelTemplateTable">数据表信息</param>
        /// <param name="type">需要创建的数据表类型,综表，基表机构，基表学校</param>
        /// <param name="destinationPath">导出文件的路径</param>
        /// <param name="analysisType">分组类型</param>
        /// <param name="appType">客户端类型</param>
        /// <returns>成功：OK。失败：错误信息</returns>
        public static string SaveNormalDataToExcel(List<AssisstRegionInfo> assisstRegionInfoList, excelTemplateTable excelTemplateTable, string type, string destinationPath, string analysisType, int appType)
        {
            string sqlString = "";
            int initRowStar, rowCount, colStar;
            // GetSql must run before the row-head steps below, because it sets the _rowHead and
            // _orderByPart they read.
            string sqlDateString = GetSql(assisstRegionInfoList, excelTemplateTable, type, appType);
            string wherePartString = "";
            // Rebuilds the same OR-joined region filter as GetSql's base-table branch; it is used
            // against the _R data table.
            foreach (AssisstRegionInfo assisstRegionInfo in assisstRegionInfoList)
            {
                wherePartString += string.Format(" or ({0})", GetRegionString(assisstRegionInfo.RegionNodeList.node1, assisstRegionInfo.RegionNodeList.node2, assisstRegionInfo.RegionNodeList.node3, assisstRegionInfo.RegionNodeList.nodeLevel, appType));
            }
            if (excelTemplateTable.templateNo == "GS2" || excelTemplateTable.templateNo == "GS3")
            {
                wherePartString = wherePartString.Replace("gatherR", "statisticsR");
            }
            wherePartString = string.Format(" ({0}) ", wherePartString.Remove(0, 3));
            // Adapts the filter to the cache table's regionA..regionC columns. With appType 0,
            // "statisticsRegionA ='x'" becomes "regionA ='x'". With appType 1, the gatherRegion
            // names are replaced. With appType 2, GetRegionString already produced the cache
            // names.
            string executeSqlWherePartString = wherePartString;
            if (appType == 0)
            {
                executeSqlWherePartString = wherePartString.Replace("statisticsR", "r");
            }
            if (appType == 1)
            {
                executeSqlWherePartString = wherePartString.Replace("gatherR", "r");
            }
            // Clears these regions' cached rows before the batch refills them, so a rerun does not
            // duplicate them. Each ExecSql result that is not empty is returned as the error. For
            // the base-table types sqlDateString is the select itself, and it runs here as well.
            if (IsCreateData)
            {
                sqlString = "";
                sqlString = ALF.MSSQL.Tools.ExecSql(string.Format("delete from {0}.dbo.{1}_tmp where {2}", EduClientTools.EduCacheDBName, excelTemplateTable.templateName, executeSqlWherePartString));
                if (sqlString != "")
                {
                    return sqlString;
                }
                sqlString = ALF.MSSQL.Tools.ExecSql(sqlDateString);
                if (sqlString != "")
                {
                    return sqlString;
                }
            }

            // With IsDivide the name starts with the first region's joined names, as in
            // names_templateType_templateGroup_analysisType_yyyyMMdd. Without it the names are
            // left out.
            string fileName = IsDivide ? string.Format("{0}_{1}_{2}_{3}_{4}", assisstRegionInfoList[0].RegionNodeList.node1 + assisstRegionInfoList[0].RegionNodeList.node2 + assisstRegionInfoList[0].RegionNodeList.node3, excelTemplateTable.templateType, excelTemplateTable.templateGroup, analysisType, DateTime.Now.ToString("yyyyMMdd")) : string.Format("{0}_{1}_{2}_{3}", excelTemplateTable.templateType, excelTemplateTable.templateGroup, analysisType, DateTime.Now.ToString("yyyyMMdd"));
            ExcelInfo saveExcelInfo = new ExcelInfo
                {
                    FileName = fileName,
                    FilePath = destinationPath,
                    ColumnStart = 1,
                    SheetName = excelTemplateTable.templateName,
                };
            ExcelInfo sourceExcelInfo = new ExcelInfo
                {
                    FileName = "过录表表头替换表.xlsx",
                    FilePath = string.Format("{0}\\ExcelFile\\{1}\\过录表表头替换表.xlsx", Environment.CurrentDirectory, EduClientTools.OperateYear),
                    SheetName = excelTemplateTable.templateName,
                };
            // For floating-row templates, rowCount is replaced by the number of distinct DID
            // values among the filtered _R rows.
            if (excelTemplateTable.templateCategory == "表格表")
            {
                GetRowStartAndRowCount(excelTemplateTable.templateNo, out initRowStar, out rowCount);
            }
            else
            {
                GetRowStartAndRowCount(excelTemplateTable.templateNo, out initRowStar, out rowCount, false);
                rowCount = ALF.MSSQL.Tools.GetSqlListString(string.Format("select distinct DID from {0}..{1}_R where {2}", EduClientTools.EduDataDBName, excelTemplateTable.templateNo, wherePartString), ref sqlString, 3600).Count;
            }
            // Writing starts one row above the template's first row, so a first row of 5 gives 4.
            // Later steps offset from this same base.
            saveExcelInfo.RowStart = initRowStar - 1;
            // Keeps the last character of _rowHead, so "B,C,D" gives "D". It is used as the final
            // ORDER BY column of the cache query.
            string rowTag = _rowHead.Remove(0, _rowHead.Length - 1);
            string createSqlString = @"select * from {0}.dbo.{1}_tmp where {2} order by regionNo,{3}";
            // "综表" exports the cached rows for these regions, ordered by regionNo and the row tag.
            // The other types export the select from GetSql.
            sqlString = ExcelTools.ExportLargeSqlToExcel(type != "综表" ? sqlDateString : string.Format(createSqlString, EduClientTools.EduCacheDBName, excelTemplateTable.templateName, executeSqlWherePartString, rowTag), saveExcelInfo, ALF.MSSQL.Tools.DataBaseType);
            if (sqlString != "")
            {
                return sqlString;
            }
            if (type == "基表学校")
            {
                // totalRowCount / rowCount is integer division, so 37 rows over 12 gives 3.
                // rowCount is raised to 1 first so a zero count cannot divide by zero.
                int totalRowCount = int.Parse(ALF.MSSQL.Tools.GetSqlListString(string.Format("select count(1) from {0}..{1}_R where {2}", EduClientTools.EduDataDBName, excelTemplateTable.templateNo, wherePartString), ref sqlString, 3600)[0]);
                if (rowCount == 0)
                {
                    rowCount = 1;
                }
                colStar = totalRowCount / rowCount;
            }
            else
            {
                string insertSqlString = "";
                // Each region without data adds one union branch, which repeats the template's
                // row-head rows from excelRowHead with that region's names. regionNo is the first
                // 6 characters of nodeNo, written without quotes. Remove(0, 6) later strips the
                // leading " union".
                string unionSqlString = " union select '{0}' as regionA,'{1}' as regionB,'{2}' as regionC,{3} as regionNo ,{4},DID from {5}.dbo.excelRowHead where templateNo='{6}'";
                if (type == "基表机构")
                {
                    foreach (AssisstRegionInfo assisstRegionInfo in assisstRegionInfoList)
                    {
                        // This count matches all three statisticsRegion columns exactly, whatever
                        // appType is, and a count of "0" marks the region as having no data.
                        List<string> sqlReturnList = ALF.MSSQL.Tools.GetSqlListString(string.Format(" select count(1) from {0}.dbo.{1}_R where statisticsRegionA='{2}' and statisticsRegionB='{3}' and statisticsRegionC='{4}'", EduClientTools.EduDataDBName, excelTemplateTable.templateNo, EscapeSqlLiteral(assisstRegionInfo.RegionNodeList.node1), EscapeSqlLiteral(assisstRegionInfo.RegionNodeList.node2), EscapeSqlLiteral(assisstRegionInfo.RegionNodeList.node3)), ref sqlString, 3600);
                        if (sqlString != "")
                        {
                            return sqlString;
                        }
                        if (sqlReturnList[0] == "0")
                        {
                            insertSqlString += string.Format(unionSqlString, EscapeSqlLiteral(assisstRegionInfo.RegionNodeList.node1), EscapeSqlLiteral(assisstRegionInfo.RegionNodeList.node2), EscapeSqlLiteral(assisstRegionInfo.RegionNodeList.node3), assisstRegionInfo.RegionNodeList.nodeNo.Remove(6), _rowHead, EduClientTools.EduDataDBName, EscapeSqlLiteral(excelTemplateTable.templateNo));
                        }
                    }
                    if (insertSqlString != "")
                    {
                        List<string> sqlReturnList = ALF.MSSQL.Tools.GetSqlListString(string.Format(" select count(1) from {0}.dbo.{1}_R where {2}", EduClientTools.EduDataDBName, excelTemplateTable.templateNo, wherePartString), ref sqlString, 3600);
                        if (sqlString != "")
                        {
                            return sqlString;
                        }
                        // The placeholder rows are written below the data rows. For example, a
                        // first row of 6 and 40 matching rows gives 45.
                        saveExcelInfo.RowStart = initRowStar - 1 + int.Parse(sqlReturnList[0]);
                        // datatable_tmp has a fixed name, so select into fails if it already
                        // exists. It is dropped again whether or not the export succeeds.
                        sqlString = ALF.MSSQL.Tools.ExecSql(string.Format("select * into {0}.dbo.{1} from ({2}) as a ", EduClientTools.EduDataDBName, "datatable_tmp", insertSqlString.Remove(0, 6)));
                        if (sqlString != "")
                        {
                            return sqlString;
                        }
                        // Exports the row-head columns only, ordered by regionNo and then DID.
                        sqlString = ExcelTools.ExportLargeSqlToExcel(string.Format("select regionA,regionB,regionC,regionNo,{0} from {1}.dbo.datatable_tmp order by regionNo,DID", _rowHead, EduClientTools.EduDataDBName), saveExcelInfo, ALF.MSSQL.Tools.DataBaseType);
                        if (sqlString != "")
                        {
                            ALF.MSSQL.Tools.ExecSql(string.Format("drop table {0}.dbo.datatable_tmp", EduClientTools.EduDataDBName));
                            return sqlString;
                        }
                        sqlString = ALF.MSSQL.Tools.ExecSql(string.Format("drop table {0}.dbo.datatable_tmp", EduClientTools.EduDataDBName));
                        if (sqlString != "")
                        {
                            return sqlString;
                        }
                    }
                }
                if (type == "综表")
                {
                    foreach (AssisstRegionInfo assisstRegionInfo in assisstRegionInfoList)
                    {
                        // appType 2 makes GetRegionString use the cache table's regionA..regionC
                        // names.
                        List<string> sqlReturnList = ALF.MSSQL.Tools.GetSqlListString(string.Format(" select count(1) from {0}.dbo.{1}_tmp where {2}", EduClientTools.EduCacheDBName, excelTemplateTable.templateName, GetRegionString(assisstRegionInfo.RegionNodeList.node1, assisstRegionInfo.RegionNodeList.node2, assisstRegionInfo.RegionNodeList.node3, assisstRegionInfo.RegionNodeList.nodeLevel, 2)), ref sqlString, 3600);
                        if (sqlString != "")
                        {
                            return sqlString;
                        }
                        if (sqlReturnList[0] == "0")
                        {
                            insertSqlString += string.Format(unionSqlString, EscapeSqlLiteral(assisstRegionInfo.RegionNodeList.node1), EscapeSqlLiteral(assisstRegionInfo.RegionNodeList.node2), EscapeSqlLiteral(assisstRegionInfo.RegionNodeList.node3), assisstRegionInfo.RegionNodeList.nodeNo.Remove(6), _rowHead, EduClientTools.EduDataDBName, EscapeSqlLiteral(excelTemplateTable.templateNo));
                        }
                    }
                    if (insertSqlString != "")
                    {
                        List<string> sqlReturnList = ALF.MSSQL.Tools.GetSqlListString(string.Format(" select count(1) from {0}.dbo.{1}_tmp where {2}", EduClientTools.EduCacheDBName, excelTemplateTable.templateName, executeSqlWherePartString), ref sqlString, 3600);
                        if (sqlString != "")
                        {
                            return sqlString;
                        }
                        saveExcelInfo.RowStart = initRowStar - 1 + int.Parse(sqlReturnList[0]);
                        sqlString = ALF.MSSQL.Tools.ExecSql(string.Format("select * into {0}.dbo.{1} from ({2}) as a ", EduClientTools.EduCacheDBName, "datatable_tmp", insertSqlString.Remove(0, 6)));
                        if (sqlString != "")
                        {
                            return sqlString;
                        }
                        sqlString = ExcelTools.ExportLargeSqlToExcel(string.Format("{0} {1}", insertSqlString.Remove(0, 6), "order by regionNo,DID"), saveExcelInfo, ALF.MSSQL.Tools.DataBaseType);
                        if (sqlString != "")
                        {
                            ALF.MSSQL.Tools.ExecSql(string.Format("drop table {0}.dbo.datatable_tmp", EduClientTools.EduCacheDBName));
                            return sqlString;
                        }
                        sqlString = ALF.MSSQL.Tools.ExecSql(string.Format("drop table {0}.dbo.datatable_tmp", EduClientTools.EduCacheDBName));
                        if (sqlString != "")
                        {
                            return sqlString;
                        }
                    }
                }
                // For "综表" and "基表机构", colStar is the number of regions.
                colStar = assisstRegionInfoList.Count();
            }
            // After the data is written, RowStart is reset to the template's first row so the
            // header copy and borders start there. ColumnStart comes from the type.
            saveExcelInfo.ColumnStart = GetEditionColumnStar(type);
            saveExcelInfo.RowsCount = 0;
            //复制第一行
            saveExcelInfo.RowStart = initRowStar - 1;
            ExcelTools.CopyExcelData(sourceExcelInfo, saveExcelInfo, colStar);
            ExcelTools.SetCellBorder(saveExcelInfo);
            // Removes the .csv file found at FilePath with ".xlsx" replaced by ".csv", if one
            // exists.
            if (System.IO.File.Exists(saveExcelInfo.FilePath.Replace(".xlsx", ".csv")))
            {
                System.IO.File.Delete(saveExcelInfo.FilePath.Replace(".xlsx", ".csv"));
            }


            // sqlString now holds the last step's result, and an empty value means every step
            // succeeded.
            return sqlString == "" ? "ok" : sqlString;
        }
        #region 获取教育版修改星号列数
        /// <summary>
        /// Returns the starting column for a download type, for example "基表学校" gives 10. Any
        /// unknown type gives 0.
        /// </summary>
        private static int GetEditionColumnStar(string type)
        {
            int col = 0;
            switch (type)
            {
                case "分校一览表":
                    col = 1;
                    break;
                case "综表":
                    col = 5;
                    break;
                case "基表机构":
                    col = 5;
                    break;
                case "基表学校":
                    col = 10;
                    break;
                default:
                    break;
            }
            return col;
        }
        #endregion
        #region 快速统计数据导出到excel
        public static List<AssisstSqlInfo> GetSuperDataSqlInfoList(List<AssisstRegionInfo> assisstRegionInoList, string attrib)
        {
            string sqlString = "";
            string wherePartString = "";
            List<AssisstSqlInfo> outList = new List<AssisstSqlInfo>();
            foreach (AssisstRegionInfo assisstRegionInfo in assisstRegionInoList)
            {
                // Builds a quoted, comma-separated list of joined region names, such as 'AB','CD'.
                // Remove(0, 1) drops the leading comma, and an empty region list makes it throw.
                wherePartString += string.Format(",'{0}'", EscapeSqlLiteral(assisstRegionInfo.RegionNodeList.node1 + assisstRegionInfo.RegionNodeList.node2 + assisstRegionInfo.RegionNodeList.node3));
            }
            wherePartString = wherePartString.Remove(0, 1);
            // A null result from the XML read makes the method return null, and
            // SaveSuperDataToExcel reports that case as an error.
            var list =
                ALF.SYSTEM.WindowsTools.XmlDeseerializer(typeof(List<AssisstSqlInfo>), string.Format("{0}\\Run{1}\\ReportControl\\SuperDataSqlConfigFile.xml", Environment.CurrentDirectory, EduClientTools.OperateYear), ref sqlString) as List<AssisstSqlInfo>;
            if (list == null) return null;
            foreach (AssisstSqlInfo assisstSqlInfo in list)
            {
                if (assisstSqlInfo.SchoolAttrib != attrib)
                {
                    continue;
                }
                // In the data and create statements, {0} receives 1, {1} the region list and {2}
                // the data database name. The drop statement only receives the database name, as
                // {0}.
                AssisstSqlInfo tempSqlInfo = new AssisstSqlInfo
                {
                    BusinessType = assisstSqlInfo.BusinessType,
                    SchoolAttrib = assisstSqlInfo.SchoolAttrib,
                    SqlString = string.Format(assisstSqlInfo.SqlString, 1, wherePartString,EduClientTools.EduDataDBName)
                };
                if (!string.IsNullOrEmpty(assisstSqlInfo.CreateSqlString))
                {
                    tempSqlInfo.CreateSqlString = string.Format(assisstSqlInfo.CreateSqlString, 1, wherePartString, EduClientTools.EduDataDBName);
                }
                if (!string.IsNullOrEmpty(assisstSqlInfo.DropSqlString))
                {
                    tempSqlInfo.DropSqlString = string.Format(assisstSqlInfo.DropSqlString, EduClientTools.EduDataDBName);
                }
                outList.Add(tempSqlInfo);
            }
            return outList;
        }
        //将快速统计语句插入到excel
        public static string SaveSuperDataToExcel(List<AssisstSqlInfo> assisstsqlInfoList, string path)
        {
            string returnString = "";
            // All entries are written into one file named after the first entry's SchoolAttrib,
            // each to its own sheet. An empty list makes the index throw.
            if (assisstsqlInfoList == null) return "导出语句生成失败";
            // excelInfo is shared by every entry, so a RowStart or ColumnStart set for one entry
            // stays in effect for the next unless it is set again.
            ExcelInfo excelInfo = new ExcelInfo
            {
                FilePath = path,
                FileName = string.Format("{0}_{1}校一览表_采集_{2}.xlsx", "机构", assisstsqlInfoList[0].SchoolAttrib, DateTime.Now.ToString("yyyyMMdd")),
                ColumnStart = 1
            };
            foreach (AssisstSqlInfo assisstSqlInfo in assisstsqlInfoList)
            {
                excelInfo.SheetName = assisstSqlInfo.SheetName;
                if (!string.IsNullOrEmpty(assisstSqlInfo.CreateSqlString))
                {
                    // The create statement runs before the data statement, and the drop runs after
                    // the export, or at once when the data statement fails.
                    ALF.MSSQL.Tools.ExecSql(assisstSqlInfo.CreateSqlString);
                }
                returnString = ALF.MSSQL.Tools.ExecSql(assisstSqlInfo.SqlString);
                if (returnString != "")
                {
                    if (!string.IsNullOrEmpty(assisstSqlInfo.DropSqlString))
                    {
                        ALF.MSSQL.Tools.ExecSql(assisstSqlInfo.DropSqlString);
                    }
                    return returnString;
                }
                if (assisstSqlInfo.SchoolAttrib == "高教")
                {
                    string getDataSql;
                    // For "高教", an entry without a drop statement reads superDataTable from row 9.
                    // An entry with one starts at column 583 and uses the superDataSql resource
                    // query.
                    if (string.IsNullOrEmpty(assisstSqlInfo.DropSqlString))
                    {
                        excelInfo.RowStart = 9;
                        getDataSql = string.Format(@"select * from {0}.dbo.superDataTable order by 学校代码", EduClientTools.EduDataDBName);
                    }
                    else
                    {
                        excelInfo.ColumnStart = 583;
                        getDataSql = string.Format(Properties.Resources.superDataSql, EduClientTools.EduDataDBName);
                    }
                    returnString = ExcelTools.ExportLargeSqlToExcel(getDataSql, excelInfo, ALF.MSSQL.Tools.DataBaseType);
                }
                else
                {
                    excelInfo.RowStart = 8;
                    returnString = ExcelTools.ExportLargeSqlToExcel(string.Format(@"select * from {0}.dbo.superDataTable order by 学校代码", EduClientTools.EduDataDBName), excelInfo,
                                                          ALF.MSSQL.Tools.DataBaseType);
                }
                // Removes the .csv file that sits beside the export path, if one exists, then runs
                // the entry's drop statement.
                if (System.IO.File.Exists(excelInfo.FilePath.Replace(".xlsx", ".csv")))
                {
                    System.IO.File.Delete(excelInfo.FilePath.Replace(".xlsx", ".csv"));
                }
                if (!string.IsNullOrEmpty(assisstSqlInfo.DropSqlString))
                {
                    ALF.MSSQL.Tools.ExecSql(assisstSqlInfo.DropSqlString);
                }
                ExcelTools.SetCellBorder(excelInfo);
            }
            return returnString == "" ? "ok" : returnString;
        }
        #endregion

    }
}
