/*
 * Central static state and helpers for the client: it keeps the operating year, the
 * connection-string template, the Access-or-SQL-Server switch and the data folder, and derives
 * database names, connection strings and folder paths from them. A LINQ to SQL context and a
 * check-expression list are created lazily and cached in static fields. The other helpers use that
 * shared state to store user permissions as XML, build queries and deterministic instance IDs for
 * report templates, and export template data to Excel. Other helpers handle save dialogs, CSV
 * files and a batch-save window. ConStringFormat and PoolName feed every connection string, so
 * they must hold real values before DataDB or ConnectionString is first read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows;
using System.Xml.Serialization;
using ALF.OFFICE.DataModel;
using ALF.SYSTEM;
using ALF.MSSQL;
using EduClient2016.Control;
using EduClient2016.Properties;
using Jaltavia.MsOffice;
using Jaltavia.OfficeControl;
using Jaltavia.OfficeLibrary;

namespace EduClient2016
{
    public static class EduClientTools
    {
        /// <summary>
        /// Backing value for OperateYear. It is declared before the static fields that read it, so
        /// those initializers see 2016.
        /// </summary>
        private static int _operateYear = 2016;

        //当前版本号
        public static double SoftVer =5.027;
        /// <summary>
        /// When true, the methods below read from AccessTools or EduClientMiniTool instead of the
        /// SQL Server context, and build queries in Access syntax.
        /// </summary>
        public static bool IsLoadFromAccess = false;

        /// <summary>
        /// Two-placeholder connection template: {0} receives a database name and {1} the
        /// application name, as in the two templates below. While it stays empty, every derived
        /// connection string is empty too.
        /// </summary>
        public static string ConStringFormat = "";

        /// <summary>
        /// Template for a local SQLEXPRESS instance using Windows authentication, with a connect
        /// timeout of 3600 seconds.
        /// </summary>
        public static string ConStringSqlexpress =
            "Data Source=.\\SQLEXPRESS;Initial Catalog={0};Integrated Security=True;Connect Timeout=3600;Application Name={1}";

        public static string ConStringLocal =
            "Data Source=.;Initial Catalog={0};Integrated Security=True;Connect Timeout=3600;Application Name={1}";

        /// <summary>
        /// Passed as {1}, the Application Name, in ConnectionString and CachConnectionString.
        /// </summary>
        public static string PoolName = "";

        public static string CurrentServerName = "";

        public static string ReportType;

        /// <summary>
        /// This is set at type initialization from the year at that time, and setting OperateYear
        /// later updates it. EduCacheDBName behaves the same way.
        /// </summary>
        public static string EduDataDBName = string.Format("eduData{0}DB", OperateYear);

        /// <summary>
        /// Because _operateYear is initialized first, this starts as "eduCache2016DB".
        /// </summary>
        public static string EduCacheDBName = string.Format("eduCache{0}DB", OperateYear);

        /// <summary>
        /// Business types whose businessTypeNo starts with one of these two-digit codes get the
        /// "G"/高等 template prefix in GetTemplateAndInstanceList.
        /// </summary>
        public static List<string> GList = new List<string> {"41", "42", "91", "92"};
        /// <summary>
        /// Business types with these prefixes get the "Z"/中职 template prefix. Neither list shares a
        /// code with the other, so at most one of the two checks matches.
        /// </summary>
        public static List<string> ZList = new List<string> {"36", "93"};

        public static int PageWidth = 1110;
        public static int PageHeight = 750;

        /// <summary>
        /// ExecSqlReturnCount connects to this database rather than to the year database.
        /// </summary>
        const string MasterDB = "master";

        /// <summary>
        /// Cached data context. It is built on first read of DataDB and thrown away when
        /// OperateYear changes.
        /// </summary>
        private static dataDBDataContext _dataDB;

        private static string _dataPath = "";

        private static OfficeVersion _excelFormat = OfficeVersion.Office2007;
        /// <summary>
        /// Cache filled on first read of CheckExpressDetailList and never cleared here, so it keeps
        /// the rows loaded for whichever year and source were active at that moment.
        /// </summary>
        private static List<checkExpressDetail> _checkExpressDetailList;


        public static dataDBDataContext DataDB
        {
            get
            {
                // Forces a full garbage collection on every read of this property, not only when
                // the context is created.
                GC.Collect();
                // The context stores the connection string from the moment it is built. Later
                // changes to ConStringFormat or PoolName therefore take effect only after the
                // cache is reset, by setting OperateYear or by assigning null here.
                if (_dataDB == null)
                {
                    _dataDB = new dataDBDataContext(ConnectionString)
                    {
                        CommandTimeout = 1500
                    };
                }
                return _dataDB;
            }
            set { _dataDB = value; }
        }


        public static int OperateYear
        {
            get { return _operateYear; }
            set
            {
                _operateYear = value;
                EduDataDBName = string.Format("eduData{0}DB", _operateYear);
                EduCacheDBName = string.Format("eduCache{0}DB", _operateYear);
                // Closes and disposes the cached context so that the next DataDB read connects to
                // the database for the new year. Without this step, queries would keep running
                // against the old year's database.
                if (_dataDB != null)
                {
                    _dataDB.Connection.Close();
                    _dataDB.Connection.Dispose();
                    _dataDB.Dispose();
                    _dataDB = null;
                    GC.Collect();
                }
            }
        }

        /// <summary>
        /// Previous year's database. For example, 2016 gives "eduData2015DB", while 2013 maps to
        /// the fixed name "eduDataDB".
        /// </summary>
        public static string EduHistoryDBName
        {
            get { return OperateYear == 2013 ? "eduDataDB" : string.Format("eduData{0}DB", OperateYear - 1); }
        }

        /// <summary>
        /// 当前数据连接字符串
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                // Fills the template with the current year's data database and PoolName. Each read
                // also copies the result into MsExcelAdapter.EduClientToolsConnectionString as a
                // side effect.
                string conString = string.Format(ConStringFormat, EduDataDBName, PoolName);
                MsExcelAdapter.EduClientToolsConnectionString = conString;
                return conString;
            }
        }

        /// <summary>
        /// Same as ConnectionString but for the year's cache database, and without the side effect
        /// on MsExcelAdapter.
        /// </summary>
        public static string CachConnectionString
        {
            get
            {
                string conString = string.Format(ConStringFormat, EduCacheDBName, PoolName);
                return conString;
            }
        }

        public static OfficeVersion ExcelFormat
        {
            get
            {
                // In Access mode the format is fixed at Office2007. Otherwise it is read from the
                // sysConfig row named "Excel格式", which is created with the value "Office2007" when
                // it is missing.
                if (!IsLoadFromAccess)
                {
                    var configs = DataDB.sysConfig.Where(p => p.itemName == "Excel格式").ToList();
                    if (configs.Count == 0)
                    {
                        var excelFormat = new sysConfig
                        {
                            rowID = Guid.NewGuid(),
                            itemName = "Excel格式",
                            itemValue = "Office2007"
                        };
                        DataDB.sysConfig.InsertOnSubmit(excelFormat);
                        DataDB.SubmitChanges();
                    }
                    // Re-queries the row after the possible insert. The stored text must be an
                    // OfficeVersion member name, or Enum.Parse throws.
                    _excelFormat =
                        (OfficeVersion)Enum.Parse(typeof(OfficeVersion), DataDB.sysConfig.Where(p => p.itemName == "Excel格式").ToList()[0].itemValue);
                    return _excelFormat;
                }
                return OfficeVersion.Office2007;
            }
            // The getter does not return this field directly; outside Access mode it re-reads the
            // database on every call.
            set { _excelFormat = value; }
        }

        public static msOfficeFileFormat OfficeFormat
        {
            get
            {
                return ExcelFormat == OfficeVersion.Office2003 ? msOfficeFileFormat.office2003 : msOfficeFileFormat.office2007;
            }
        }

        private static powerUser currentUser;

        public static string DataPath
        {
            get
            {
                // An empty value falls back to the current working directory plus a trailing
                // backslash. Any value assigned here also needs that trailing backslash, because
                // the paths below are built by plain concatenation.
                if (_dataPath == "")
                {
                    _dataPath = Environment.CurrentDirectory + "\\";
                }
                return _dataPath;
            }
            set { _dataPath = value; }
        }

        /// <summary>
        /// Per-year folder for the Excel templates. For example, DataPath "C:\app\" and year 2016
        /// give "C:\app\ExcelFile\2016\".
        /// </summary>
        public static string ExcelPath
        {
            get
            { return DataPath + @"ExcelFile\" + OperateYear.ToString(CultureInfo.InvariantCulture) + @"\"; }
        }

        public static string ReportPath
        {
            get
            { return DataPath + @"ReportFile\" + OperateYear.ToString(CultureInfo.InvariantCulture) + @"\"; }
        }


        /// <summary>
        /// Loaded once, from Access with a raw select or from the SQL Server context. In Access
        /// mode the out message from AccessTools is discarded.
        /// </summary>
        public static List<checkExpressDetail> CheckExpressDetailList
        {
            get
            {
                if (_checkExpressDetailList == null)
                {
                    string result;
                    _checkExpressDetailList = IsLoadFromAccess
                        ? AccessTools.ExecuteDataList(new checkExpressDetail(), "select * from checkExpressDetail", out result)
                        : DataDB.checkExpressDetail.ToList();
                }
                return _checkExpressDetailList;
            }
        }

        internal static Settings Settings => Settings.Default;

        public static powerUser CurrentUser { get => currentUser; set => currentUser = value; }

        /// <summary>
        /// 将用户权限保存到文件
        /// </summary>
        /// <param name="powerUserList"></param>
        public static void SavePowerUser(List<powerUser> powerUserList)
        {
            // Replaces powerUserList.xml in DataPath with the whole list, serialized against the
            // list's runtime type.
            if (!Directory.Exists(DataPath)) Directory.CreateDirectory(DataPath);
            var name = powerUserList.GetType();
            var sr = new XmlSerializer(name);
            var fs = new FileStream(DataPath + "powerUserList.xml", FileMode.Create);
            sr.Serialize(fs, powerUserList);
            fs.Flush();
            fs.Close();
            fs.Dispose();
        }

        /// <summary>
        /// 创造默认权限文件并保存到文件
        /// </summary>
        public static void CreatePowerFile()
        {
            if (!Directory.Exists(DataPath)) Directory.CreateDirectory(DataPath);
            // An existing file is left untouched. Only a missing file gets the default content, a
            // single local-management entry at organization level 0 with number "000".
            if (File.Exists(DataPath + "powerUserList.xml")) return;
            var sr = new XmlSerializer(typeof(List<powerUser>));
            var fs = new FileStream(DataPath + "powerUserList.xml", FileMode.Create);
            var powerUserList = new List<powerUser>();
            var userC = new powerUser
            {
                isImmediacy = 1,
                regionA = "",
                regionB = "",
                regionC = "",
                regionD = "",
                regionE = "",
                organizationLevel = 0,
                organizationName = "本地管理",
                organizationNo = "000",
                dutyScope = "管理",
                organizationType = "采集"
            };
            powerUserList.Add(userC);
            sr.Serialize(fs, powerUserList);
            fs.Flush();
            fs.Close();
            fs.Dispose();
        }

        /// <summary>
        /// 从文件加载用户信息
        /// </summary>
        /// <returns></returns>
        public static List<powerUser> LoadPowerUserList()
        {
            // Ensures the file exists first, so a first run returns the one default entry instead
            // of throwing on FileMode.Open.
            CreatePowerFile();
            var sr = new XmlSerializer(typeof(List<powerUser>));
            var fs = new FileStream(DataPath + "powerUserList.xml", FileMode.Open);
            var powerUserList = (List<powerUser>)sr.Deserialize(fs);
            fs.Close();
            fs.Dispose();
            return powerUserList;
        }

        /// <summary>
        /// Runs a scalar query on the master database and parses the result as an int. Any failure
        /// returns -1, including a NULL result, which makes ToString throw.
        /// </summary>
        public static int ExecSqlReturnCount(string sql)
        {
            int result;
            // A fresh GUID is used as the Application Name, so this connection never matches
            // PoolName.
            string conStrng = string.Format(ConStringFormat, MasterDB, Guid.NewGuid().ToString());
            using (var conn = new SqlConnection(conStrng))
            {
                try
                {
                    conn.Open();
                    var command = conn.CreateCommand();
                    command.CommandText = sql;
                    command.CommandTimeout = 1500;
                    result = int.Parse(command.ExecuteScalar().ToString());
                }
                catch (Exception ex)
                {
                    Console.WriteLine("execSql" + ex.Message);
                    return -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Streams the rows returned by sql into tableName. The source and destination are both the
        /// current year's database, and both timeouts are 18000 seconds. Returns "" on success or
        /// the exception message on failure.
        /// </summary>
        public static string BcpSql(string sql, string tableName)
        {
            var bulkCopy = new SqlBulkCopy(ConnectionString) { DestinationTableName = tableName };
            var conn = new SqlConnection(ConnectionString);
            var comm = new SqlCommand(sql, conn) { CommandTimeout = 18000 };
            conn.Open();
            Console.WriteLine("生成" + tableName);
            try
            {
                SqlDataReader dr = comm.ExecuteReader();
                bulkCopy.BulkCopyTimeout = 18000;
                bulkCopy.WriteToServer(dr);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            conn.Close();
            return "";
        }


        /// <summary>
        /// 生成从数据库面生成DATASET所用的SQL脚本
        /// </summary>
        /// <param name="table"></param>
        /// <param name="synTable"></param>
        /// <param name="region"></param>
        /// <param name="appType"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetLoadDataSql(TemplateAndInstance table, excelTemplateTable synTable = null,
            string region = null, int? appType = null, string path = null)
        {
            if (table == null)
            {
                // Summary export with no instance. The template number is called as a stored
                // procedure, and executeSqlString supplies its arguments with appType as {0} and
                // region as {1}.
                string execSql = string.Format("EXEC {0}  ", synTable.templateNo);
                string sSql = string.Format(synTable.executeSqlString, appType, region);

                return execSql + sSql;
            }
            // With an output path (an export), this branch writes the data-check note and then falls
            // through to the query below; opening the sheet passes none. The note goes next to the
            // output file: path "D:\out\J112.xlsx" and organization "123" give
            // "D:\out\123数据核查结果说明及建议.txt". The path must contain a backslash, or Substring throws.
            if (path != null && table.templateName.Contains("基112续表1"))
            {
                string txtFile = string.Format(@"{0}\{1}数据核查结果说明及建议.txt",
                    path.Substring(0, path.LastIndexOf(@"\", StringComparison.Ordinal)), table.organizationNo);
                if (File.Exists(txtFile)) File.Delete(txtFile);

                var fs = new FileStream(txtFile, FileMode.Create, FileAccess.Write);
                var sw = new StreamWriter(fs);
                if (IsLoadFromAccess)
                {
                    sw.Write(
                        EduClientMiniTool.SchoolDetailBusinesss.Single(p => p.businessTypeNo== table.businessTypeNo && p.organizationNo== table.organizationNo)
                            .result);
                }
                else
                {
                    string result = null;
                    sw.Write(
                        Tools.GetSqlDataView(string.Format(
                            "select result from {0}..schoolDetailBusiness where organizationNo='{1}' and businessTypeNo= '{2}'",
                            EduDataDBName, EscapeSqlValue(table.organizationNo), EscapeSqlValue(table.businessTypeNo)), ref result, 3600).Table.Rows[0][0]
                            .ToString());
                }
                sw.Close();
                fs.Close();
            }

            // 基111 and 基112续表2 sheets hold one set of rows per organization, so they are filtered
            // by organizationNo alone.
            if (table.templateName.Contains("基111") || table.templateName.Contains("基112续表2"))
            {
                return string.Format("select * from {0}_v  where  organizationNo='{1}'  order by did ",
                table.templateNo, EscapeSqlValue(table.organizationNo));
            }
            // These 基112 sheets, matching the names GetTemplateAndInstanceList synthesizes as well
            // as 基112续表1, hold rows per organization and business type, so both keys are filtered.
            if (table.templateName == "基础基112" || table.templateName == "中职基112" || table.templateName == "高基112" || table.templateName.Contains("基112续表1"))
            {
                return string.Format("select * from {0}_v  where  organizationNo='{1}' and businessTypeNo = '{2}'   order by did ",
                table.templateNo, EscapeSqlValue(table.organizationNo), EscapeSqlValue(table.businessTypeNo));
            }
            // Every other sheet is keyed by instance. SQL Server takes the GUID as a quoted
            // string, while Access needs it inside braces, which appear doubled here to escape
            // string.Format.
            return IsLoadFromAccess == false
                ? string.Format("select * from {0}_v  where  instanceID='{1}'  order by did ",
                    table.templateNo, table.instanceID)
                : string.Format("select * from {0}_v  where  instanceID={{{1}}}  order by did ",
                    table.templateNo, table.instanceID);
        }

        /// <summary>
        /// 生成存储过程
        /// </summary>
        /// <param name="templateNo"></param>
        /// <returns></returns>
        public static string GenerateStoreProcedure(string templateNo)
        {
            // Reads "<ReportPath>StoreProcedure\<templateNo>.esp" as ASCII text, decrypts it and
            // executes the resulting script. The return value is whatever Tools.ExecSql reports.
            string fileName = string.Format(@"{1}StoreProcedure\{0}.esp", templateNo, ReportPath);
            string normalString = WindowsTools.ReadFromTxt(fileName, Encoding.ASCII);
            string dealString = EncryptionTool.Md5Decrypt(normalString,"DECRYPTION_KEY_PLACEHOLDER");
            return Tools.ExecSql(dealString,36000);
        }

        /// <summary>
        /// 获取当前节点的模板及实例
        /// </summary>
        /// <param name="business"></param>
        /// <returns></returns>
        public static List<TemplateAndInstance> GetTemplateAndInstanceList(schoolBusinessRelation business)
        {
            // The first two characters of the gathering organization number become a filter
            // argument, so that number and businessTypeNo must each be at least two characters
            // long, or Substring throws.
            string gatherCode = business.gatherOrganizationNo.Substring(0, 2);
            // Fills the school-template query from settings, in order: the constant 5, the year,
            // the organization, the business type and the gather code, with the string values
            // quote-escaped.
            string sqlTemplate = string.Format(Settings.学校模板,
                5, OperateYear, EscapeSqlValue(business.organizationNo), EscapeSqlValue(business.businessTypeNo), EscapeSqlValue(gatherCode));
            var tables = IsLoadFromAccess
                     ? EduClientMiniTool.GetTemplateAndInstance(business)
                     : DataDB.ExecuteQuery<TemplateAndInstance>(sqlTemplate).ToList();

            if (tables == null) return null;
            string templateHead = "J";
            string structure = "基础";
            string structface = "基础";
            // Picks the prefix from the first two digits of businessTypeNo. For example, "4110" is
            // in GList and gives "G", 高 and 高等; codes found in neither list keep J/基础.
            if (GList.Contains(business.businessTypeNo.Substring(0, 2)))
            {
                templateHead = "G";
                structure = "高";
                structface = "高等";
            }
            if (ZList.Contains(business.businessTypeNo.Substring(0, 2)))
            {
                templateHead = "Z";
                structure = "中职";
                structface = "中等职业";
            }
            // Adds the two base sheets that are not returned by the query. This one is inserted
            // first and then pushed to index 1 by the next insert.
            tables.Insert(0, new TemplateAndInstance
                                 {
                                     templateName = structure + "基112",
                                     templateNoDisplay = business.businessType + "信息表",
                                     templateType = structface + "教育",
                                     businessTypeNo = business.businessTypeNo,
                                     businessType = business.businessType,
                                     organizationName = business.organizationName,
                                     organizationNo = business.organizationNo,
                                     templateNo = templateHead + "112",
                                     templateGroup = "基表",
                                     templateCategory = "办学类型"
                                 });
            // The 111 sheet goes to index 0, so the list starts 基111 and then 基112, followed by
            // the queried templates. For example, the G prefix produces "G111" named "高基111".
            tables.Insert(0, new TemplateAndInstance
            {
                templateName = structure + "基111",
                templateNoDisplay = business.businessType + "信息表",
                templateType = structface + "教育",
                businessTypeNo = business.businessTypeNo,
                businessType = business.businessType,
                organizationName = business.organizationName,
                organizationNo = business.organizationNo,
                templateNo = templateHead + "111",
                templateGroup = "基表",
                templateCategory = "学校信息"
            });
            return tables;
        }

        /// <summary>
        /// 创建实例ID
        /// </summary>
        /// <param name="appType"></param>
        /// <param name="year"></param>
        /// <param name="organizationNo"></param>
        /// <param name="businessTypeNo"></param>
        /// <param name="templateNo"></param>
        /// <returns></returns>
        public static Guid CreateInstanceID(int appType, int year, string organizationNo,
            string businessTypeNo, string templateNo)
        {
            // appType 0 builds a management ID from organizationNo and "0000". Any other value
            // appends "00" to the organization and places "0" before the business type.
            string A, B;
            if (appType == 0)
            {
                A = organizationNo;
                B = "0000";
            }
            else
            {
                A = organizationNo + "00";
                B = "0" + businessTypeNo;
            }

            // Converts each upper-cased character of the template number to its decimal code and
            // joins the codes. For example, "J111" gives "74494949", which the next line turns
            // into hex "470B3E5". Template numbers of about ten or more characters produce more
            // digits than a long can hold, and long.Parse then throws.
            string temp = templateNo.ToUpper().Aggregate("",
                (current, c) => current + ((int)c).ToString(CultureInfo.InvariantCulture));
            temp = string.Format("{0:X}", long.Parse(temp));
            string main = A + B + temp;
            // Right-pads with zeros to the 32 digits Guid.Parse accepts. For example, org "123456"
            // with appType 0 gives "1234560000470B3E5" followed by 15 zeros. A longer combination
            // makes the count negative and throws, and non-hex characters make Guid.Parse throw.
            string n = new string('0', 32 - main.Length);
            main += n;
            var instanceID = Guid.Parse(main);
            return instanceID;
        }

        /// <summary>
        /// 创建实例
        /// </summary>
        /// <param name="templateAndInstance"></param>
        /// <returns></returns>
        public static string CreateInstance(TemplateAndInstance templateAndInstance)
        {
            Console.WriteLine("create instanceID");
            // Deletes the data and instance rows under the ID the object currently holds. Because
            // the ID computed below depends only on its inputs, recreating an existing instance
            // clears the previous copy before the new rows are written.
            Tools.ExecSql(string.Format("DELETE  FROM {0} where instanceID='{1}'", templateAndInstance.templateNo, templateAndInstance.instanceID), 36000);
            Tools.ExecSql(string.Format("DELETE  FROM  instanceTable  where instanceID='{0}'", templateAndInstance.instanceID), 36000);
            // County and province base tables get management IDs, and their business type is then
            // replaced with "管理". The replacement happens after the ID is computed, and it also
            // changes the caller's object.
            if (templateAndInstance.templateGroup == "县基" || templateAndInstance.templateGroup == "省基")
            {
                templateAndInstance.instanceID = CreateInstanceID(0, OperateYear,
                    templateAndInstance.organizationNo, templateAndInstance.businessTypeNo, templateAndInstance.templateNo);

                templateAndInstance.businessTypeNo = "管理";
            }
            else
            {
                templateAndInstance.instanceID = CreateInstanceID(5, OperateYear,
                   templateAndInstance.organizationNo, templateAndInstance.businessTypeNo, templateAndInstance.templateNo);
            }
            templateAndInstance.approveState = 0;
            var instance = new instanceTable
            {
                rowID = Guid.NewGuid(),
                approveState = templateAndInstance.approveState,
                businessID = templateAndInstance.businessID,
                businessTypeNo = templateAndInstance.businessTypeNo,
                dataVer = 0,
                organizationNo = templateAndInstance.organizationNo,
                recordYear = OperateYear,
                templateName = templateAndInstance.templateName,
                templateNo = templateAndInstance.templateNo,
                templateNoDisplay = templateAndInstance.templateNoDisplay,
                updateTime = DateTime.Now,
                instanceID = templateAndInstance.instanceID
            };
            DataDB.instanceTable.InsertOnSubmit(instance);
            DataDB.SubmitChanges();
            // LINQ to SQL passes the {n} values as parameters. The procedure builds the instance's
            // data rows, and the first string it returns is passed back to the caller.
            const string createInstanceSql = "exec sys_createInstanceData {0} , {1}, {2}";
            string result = DataDB.ExecuteQuery<string>(createInstanceSql,
                OperateYear, templateAndInstance.templateNo, templateAndInstance.instanceID.ToString()).ToList()[0];
            return result;
        }

        /// <summary>
        /// 根据带范围
        /// </summary>
        /// <param name="dutyScope"></param>
        /// <param name="operation"></param>
        /// <param name="degreeList"></param>
        /// <returns></returns>
        public static bool CheckDutyScope(string dutyScope, string operation, string degreeList)
        {
            // Maps each duty scope to its degree letters. A scope not listed here returns false.
            switch (dutyScope)
            {
                //基础教育
                case "基础教育":
                    //本级子级含基础教育
                    return ExistCollection(degreeList, operation, "ABCDM");
                case "中等职业教育":
                    //本级子级含中职
                    return ExistCollection(degreeList, operation, "EFL");
                case "高等教育":
                    //本级子级含高等
                    return ExistCollection(degreeList, operation, "GHIJK");
            }
            return false;
        }

        /// <summary>
        /// 业务字母处理方法
        /// </summary>
        /// <param name="degreeList"></param>
        /// <param name="operation"></param>
        /// <param name="collection"></param>
        /// <returns></returns>
        private static bool ExistCollection(string degreeList, string operation, string collection)
        {
            // For "exist", every letter of degreeList must be in the collection. For example, "AB"
            // against "ABCDM" passes, while "AE" fails. An empty list passes.
            if (operation == "exist")
            {
                if (degreeList.Select(item => item.ToString(CultureInfo.InvariantCulture)).Any(s => !collection.Contains(s)))
                {
                    return false;
                }
            }
            // For "not", no letter may be in the collection. Any other operation, and an "exist"
            // that passed the check above, returns true.
            return operation != "not" || degreeList.Select(item => item.ToString(CultureInfo.InvariantCulture)).All(s => !collection.Contains(s));
        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal, so "a'b" becomes "a''b". Null
        /// is returned as null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region Common Method


        /// <summary>
        /// Copies the data-model template row into the office library's type of the same name, one
        /// property at a time. A property added to both types has to be added here as well.
        /// </summary>
        public static Jaltavia.OfficeLibrary.excelTemplateTable TransferTemplate(excelTemplateTable item)
        {
            return new Jaltavia.OfficeLibrary.excelTemplateTable
                       {
                           dataSourceType = item.dataSourceType,
                           dbName = item.dbName,
                           description = item.description,
                           executeSqlString = item.executeSqlString,
                           fileName = item.fileName,
                           recordYear = item.recordYear,
                           rowID = item.rowID,
                           state = item.state,
                           tableName = item.tableName,
                           templateBusinessGroup = item.templateBusinessGroup,
                           templateBusinessType = item.templateBusinessType,
                           templateCategory = item.templateCategory,
                           templateColumnCount = item.templateColumnCount,
                           templateGroup = item.templateGroup,
                           templateName = item.templateName,
                           templateNo = item.templateNo,
                           templateNoDisplay = item.templateNoDisplay,
                           templateOwner = item.templateOwner,
                           templateRowCount = item.templateRowCount,
                           templateType = item.templateType,
                           updateTime = item.updateTime,
                           ver = item.ver,
                           viewName = item.viewName
                       };
        }

        /// <summary>
        /// Copies the sequence into a new ObservableCollection in enumeration order. An empty input
        /// gives an empty collection.
        /// </summary>
        public static ObservableCollection<T> GetObservableCollection<T>(this IEnumerable<T> obj)
        {
            var collection = new ObservableCollection<T>();
            foreach (T item in obj)
            {
                collection.Add(item);
            }
            return collection;
        }

        /// <summary>
        /// Runs sql against the active store and reports the outcome through result. When isInsert
        /// is true, sql must be the part that follows an INSERT INTO target, such as a select.
        /// </summary>
        public static void ExecuteDeleteErrorDataSql(string sql, bool isInsert, out string result)
        {
            if (IsLoadFromAccess)
            {
                if (isInsert) sql = string.Format("insert into sysCheckInfo {0}", sql);
                AccessTools.ExecuteNonQuery(sql,out result);
            }
            else
            {
                // SQL Server qualifies sysCheckInfo with the current year's database, so the
                // insert lands there whatever the connection's default database is.
                if (isInsert)
                    sql = string.Format("insert into {0}.dbo.sysCheckInfo {1}",
                        EduDataDBName, sql);
                result = Tools.ExecSql(sql,36000);
            }
        }

        /// <summary>
        /// Exports one sheet to path. Without an instance it exports the summary template from
        /// synTable, first creating that template's stored procedure.
        /// </summary>
        public static void FindDataSetExcel(TemplateAndInstance item, excelTemplateTable synTable, string region, int? appType,
                                     string path)
        {

            string conString = ConnectionString;
            string templateName;
            string templateNo;
            Guid instanceID;
            if (item == null)
            {
                templateName = synTable.templateName;
                templateNo = synTable.templateNo;
                instanceID = new Guid();
                // The procedure must exist before GetLoadDataSql's EXEC runs below. The empty GUID
                // stands for "no instance" when the worksheet is loaded.
                GenerateStoreProcedure(templateNo);
            }
            else
            {
                templateName = item.templateName;
                templateNo = item.templateNo;
                instanceID = item.instanceID;
            }



            excelTemplateTable templateTable;
            // Takes the first template row with this number and throws if there is none. In Access
            // mode, the data query below also runs on the Access connection.
            if (IsLoadFromAccess)
            {
                string result;
                templateTable =
                    AccessTools.ExecuteDataList(new excelTemplateTable(), string.Format("select * from excelTemplateTable where templateNo = '{0}'", EscapeSqlValue(templateNo)),
                        out result).ToList()[0];
                conString = AccessTools.ConnString;
            }
            else
            {
                using (var newDataDB = new dataDBDataContext(ConnectionString))
                {
                    templateTable = newDataDB.excelTemplateTable.Where(p => p.templateNo == templateNo).ToList()[0];
                }
            }
            var et = TransferTemplate(templateTable);
            var ws = ExcelTools.LoadWorksheet(ConnectionString, et, IsLoadFromAccess, instanceID);
            // The path is passed through so that exporting a 基112续表1 sheet also writes the
            // data-check text file next to the workbook.
            string sSql = GetLoadDataSql(item, synTable, region, appType, path);
            try
            {
                var list =
                    ExcelTools.LoadData(conString, sSql, IsLoadFromAccess).ToList();
                ExcelTools.SetValues(list, ws);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // A failed load or fill returns without saving the workbook and before the
                // procedure drop below.
                return;
            }
            MsExcelAdapter.SaveDataToExcel(path, templateNo, ws, OfficeFormat, templateName);
            // Removes the stored procedure created for a summary export on SQL Server.
            if (!IsLoadFromAccess && synTable != null)
            {
                Tools.ExecSql(string.Format("drop procedure {0}", templateNo), 36000);
            }
        }

        /// <summary>
        /// Asks the user for a destination, then copies the blank template workbook from ExcelPath
        /// there, overwriting any existing file. Returns the chosen path, or "" on cancel or when
        /// the template is missing.
        /// </summary>
        public static string OpenSaveExcelDialog(TemplateAndInstance templateAndInstance, string region = null, string schoolAttrib = null)
        {
            var saveDialog = new Microsoft.Win32.SaveFileDialog();
            // The extension follows ExcelFormat, which outside Access mode reads the database.
            string extension = ".xlsx";
            if (ExcelFormat == OfficeVersion.Office2003)
            {
                extension = ".xls";
            }
            string filematchCode;
            if (region == null)
            {
                filematchCode = String.Concat(templateAndInstance.businessType, "_", templateAndInstance.organizationName,
                                             "_", templateAndInstance.organizationNo,
                                             "_", DateTime.Now.ToString("yyyyMMdd"));
            }
            else
            {
                filematchCode = String.Concat(region, "_", schoolAttrib,
                                             "_综表_", DateTime.Now.ToString("yyyyMMdd"));
            }
            saveDialog.Filter = "EXCEL |*" + extension;
            saveDialog.FileName = filematchCode;
            var blnResult = saveDialog.ShowDialog();
            if (blnResult.Value == false) return "";

            // Per-school templates are named from type and group, for example "基础教育" with "基表" and
            // Office2007 gives "基础教育基表.xlsx". Summary templates are named "<schoolAttrib>综表".
            string oldFileName;
            if (region == null)
            {
                oldFileName = ExcelPath + templateAndInstance.templateType + templateAndInstance.templateGroup + extension;
            }
            else
            {
                oldFileName = ExcelPath + schoolAttrib + "综表" + extension;
            }

            if (!File.Exists(oldFileName)) return "";
            File.Copy(oldFileName, saveDialog.FileName, true);
            return saveDialog.FileName;
        }

        /// <summary>
        /// Writes the header line, a CRLF and the data to the chosen file using the system default
        /// ANSI encoding. Returns false if the dialog is cancelled.
        /// </summary>
        public static bool SaveCsv(string hardList, string data)
        {
            var saveDialog = new Microsoft.Win32.SaveFileDialog
            {
                Filter = "EXCEL |*.CSV",
            };

            var blnResult = saveDialog.ShowDialog();
            if (blnResult.Value == false) return false;
            string dataString = hardList + "\r\n" + data;
            File.WriteAllText(saveDialog.FileName, dataString, Encoding.Default);
            return true;
        }

        /// <summary>
        /// Queries a CSV file through the ODBC text driver. The folder is the data source and the
        /// file name is the table, so a null or empty sql reads the whole file. Returns null on any
        /// error.
        /// </summary>
        public static DataView OpenCsvFile(string csvFile, string sql)
        {
            var fi = new FileInfo(csvFile);
            string csvFolder = fi.DirectoryName;
            string csvName = fi.Name;

            if (string.IsNullOrEmpty(sql))
            {
                sql = string.Format("select * from {0}", csvName);
            }
            // HDR=Yes makes the first line supply the column names.
            string connStr = "Driver={Microsoft Text Driver (*.txt; *.csv)};" +
                             "HDR=Yes;" +
                             "DBQ=" + csvFolder;
            try
            {
                using (var conn = new OdbcConnection(connStr))
                {
                    conn.Open();
                    OdbcCommand comm = conn.CreateCommand();
                    comm.CommandText = sql;
                    var dataReader = comm.ExecuteReader();
                    var dataTable = new DataTable();
                    dataTable.Load(dataReader);
                    DataView dv = dataTable.AsDataView();
                    conn.Close();
                    conn.Dispose();
                    return dv;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 打开批量数据保存界面
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public static BatchSaveControl OpenBatchSaveControl(String title)
        {
            // Hosts a new BatchSaveControl in a fixed-size 610 by 410 window centered on the
            // screen.
            var control = new BatchSaveControl();
            var win = new Window
            {
                Title = title,
                Width = 610,
                Height = 410,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                HorizontalContentAlignment = HorizontalAlignment.Center,
                ResizeMode = ResizeMode.NoResize,
                Margin = new Thickness(5),
            };
            win.Content = control;
            // Show is non-modal, so the method returns at once with the control and the caller
            // drives it while the window stays open.
            win.Show();
            return control;
        }


        #endregion
    }
}
