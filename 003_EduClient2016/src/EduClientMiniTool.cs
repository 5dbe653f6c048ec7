/*
 * Keeps a local working copy of school report data. Each organization/business pair gets a folder
 * under Data2016 holding XML files with the .eduData extension, while template rows live in an
 * Access database file named after the operating year. GetTemplateAndInstance is the entry point:
 * it reloads a pair's files into the shared static lists, or, when no instance file exists,
 * creates the folder, writes fresh rows through GenerateInstance and GenerateData, and saves the
 * files. All methods share static state: the loaded lists, SchoolDetail and SchoolPresentation,
 * and the _tmp message slot, where a non-empty value is read as failure. GenerateCheckString then
 * builds an insert into sysCheckInfo statement for one check expression, and FillCheckInfoEx syncs
 * those results into syscheckInfoEx.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using ALF.MSSQL;
using ALF.SYSTEM;

namespace EduClient2016
{
    /// <summary>
    /// 备份程序用到的类
    /// </summary>
    public class EduClientMiniTool
    {
        /// <summary>
        /// Extension appended to every data file name read or written below, e.g.
        /// schoolDetail.eduData.
        /// </summary>
        public const string DataFormat = ".eduData";
        /// <summary>
        /// Built once when the type is initialised, from the process's current directory at that
        /// moment; a later change of current directory does not move it.
        /// </summary>
        public static string DataFolder = string.Format("{0}\\Data2016", Environment.CurrentDirectory);
        /// <summary>
        /// Also fixed at type initialisation, so it embeds the value EduClientTools.OperateYear has
        /// when this class is first used; GetTemplateAndInstance hands it to AccessTools before
        /// each database use.
        /// </summary>
        public static string DataFilePath = string.Format("{0}\\eduData{1}DB.mdb", DataFolder, EduClientTools.OperateYear);
        /// <summary>
        /// Shared message slot passed by ref or out to the library calls; the code treats an empty
        /// string as success and any other text as an error. Because every method reuses it, a
        /// check must come right after the call it is meant for, or it reads a later call's result.
        /// </summary>
        private static string _tmp;
        /// <summary>
        /// 局部变量
        /// </summary>
        private static readonly List<sysInstanceTmp> SysInstanceTmps = new List<sysInstanceTmp>();
        /// <summary>
        /// Organization stubs recorded by GetTemplateAndInstance for relations it sees for the
        /// first time and written out, filtered by business type, in SaveSysData. Renew does not
        /// touch this list, unlike the instance stub list above it.
        /// </summary>
        private static readonly List<sysOrganizationTmp> SysOrganizationTmps = new List<sysOrganizationTmp>();

        /// <summary>
        /// 全局数据方便其他模块调用
        /// </summary>
        public static List<schoolBusinessRelation> SchoolBusinessRelations = new List<schoolBusinessRelation>();
        /// <summary>
        /// Basic detail rows, one added per generated business; a load replaces the entries of one
        /// businessTypeNo and keeps those of other types.
        /// </summary>
        public static List<schoolDetailBusiness> SchoolDetailBusinesss = new List<schoolDetailBusiness>();
        /// <summary>
        /// Set only for a business whose businessLevel is 0, either read from schoolDetail.eduData
        /// or created blank by GenerateBusinessData.
        /// </summary>
        public static schoolDetail SchoolDetail;
        public static schoolPresentation SchoolPresentation;
        /// <summary>
        /// Instance list for every business loaded so far; GenerateCheckString and GetInstanceID
        /// look up instance IDs here, so a business must be loaded through GetTemplateAndInstance
        /// before its checks are built.
        /// </summary>
        public static List<TemplateAndInstance> TemplateAndInstances = new List<TemplateAndInstance>();
        /// <summary>
        /// Resets the loaded state. The public lists are replaced with new objects rather than
        /// cleared, so a caller still holding an old list keeps its contents; SysInstanceTmps is
        /// cleared in place, and SysOrganizationTmps is left as it is.
        /// </summary>
        public static void Renew(bool clearBusiness = true)
        {
            // Passing false keeps the known business relations, so GetTemplateAndInstance will not
            // register them a second time.
            if (clearBusiness)
            {
                SchoolBusinessRelations = new List<schoolBusinessRelation>();
            }
            SysInstanceTmps.Clear();
            SchoolDetail = null;
            SchoolDetailBusinesss = new List<schoolDetailBusiness>();
            SchoolPresentation = null;
            TemplateAndInstances = new List<TemplateAndInstance>();
        }
        /// <summary>
        /// 获取本地数据文件夹下面已有的学校业务关系数据
        /// </summary>
        /// <returns></returns>
        public static List<sysSchoolBusinessRelation> GetExsitsSchoolBusinessRelation()
        {
            //获取产品启动时默认的实例信息
            var tmpR = new List<sysSchoolBusinessRelation>();
            // Each immediate subfolder of the data folder is one organization/business pair;
            // folders without a saved relation file are skipped and the rest are merged into one
            // list. DirectoryInfo.GetDirectories throws if the data folder does not exist.
            var directory = new DirectoryInfo(DataFolder);
            foreach (var tmpItem in directory.GetDirectories())
            {
                if (
                    !tmpItem.GetFiles(string.Format("sysSchoolBusinessRelation{0}", DataFormat))
                        .Any())
                    continue;
                // GetFiles with an exact file name returns at most one file, so Single picks it;
                // the file holds a list, so one folder may add several relations.
                tmpR.AddRange(
                    (List<sysSchoolBusinessRelation>)
                        WindowsTools.XmlDeseerializer(typeof(List<sysSchoolBusinessRelation>),
                            tmpItem.GetFiles(string.Format("sysSchoolBusinessRelation{0}", DataFormat)).Single().FullName,
                            ref _tmp));
            }
            return tmpR;
        }
        /// <summary>
        /// 获取实例列表VO
        /// 没有数据文件则从数据库获取，并生成数据文件
        /// </summary>
        /// <param name="schoolBusiness"></param>
        /// <returns></returns>
        public static List<TemplateAndInstance> GetTemplateAndInstance(schoolBusinessRelation schoolBusiness)
        {
            // The database location and password are set on the shared AccessTools before any code
            // below reaches the database, including the generation path.
            AccessTools.FilePath = DataFilePath;
            AccessTools.Password = "<ACCESS_DB_PASSWORD>";
            // A relation seen for the first time is added to the known list and gets an
            // organization stub that SaveSysData later writes; List.Contains decides novelty with
            // the type's Equals.
            if (!SchoolBusinessRelations.Contains(schoolBusiness))
            {
                SysOrganizationTmps.Add(new sysOrganizationTmp
                {
                    organizationNo = schoolBusiness.organizationNo,
                    businessTypeNo = schoolBusiness.businessTypeNo,
                    businessID = schoolBusiness.businessID
                }); 
                SchoolBusinessRelations.Add(schoolBusiness);
            }
            // Folder naming is DataFolder\organizationNo_businessTypeNo, the same rule
            // GenerateInstance and SaveBusinessData use, so all three agree on where a pair's
            // files live.
            var businessFolder = string.Format("{0}\\{1}_{2}", DataFolder, schoolBusiness.organizationNo,
                schoolBusiness.businessTypeNo);
            var businessInstance = string.Format("{0}\\templateAndInstance{1}", businessFolder, DataFormat);
            // An existing instance file means the pair was generated before, so the cached files
            // are read back instead of rebuilding the database rows.
            if (File.Exists(businessInstance))
            {
                GetBusinessData(schoolBusiness,businessFolder);
                // _tmp here holds the result of the last file read inside GetBusinessData, not of
                // every read it made.
                if (_tmp != "")
                {
                    Console.WriteLine(@"读取学校数据失败：{0}", _tmp);
                    return new List<TemplateAndInstance>();
                }
                // A failed read returns an empty list before anything below runs, so the shared
                // instance list stays as it was.
                var tmpR = (List<TemplateAndInstance>)WindowsTools.XmlDeseerializer(typeof(List<TemplateAndInstance>),
                    businessInstance, ref _tmp);
                if (_tmp != "")
                {
                    Console.WriteLine(@"读取实例列表失败：{0}", _tmp);
                    return new List<TemplateAndInstance>();
                }
                // Instances of this business type are replaced as a block, so reloading the same
                // pair does not duplicate entries, while other types stay loaded.
                TemplateAndInstances.RemoveAll(p => p.businessTypeNo == schoolBusiness.businessTypeNo);
                TemplateAndInstances.AddRange(tmpR);
                // Stubs of the instances just loaded are dropped before the saved stubs are
                // appended, which keeps one stub per instance across repeated loads.
                SysInstanceTmps.RemoveAll(p => TemplateAndInstances.Where(q=>q.businessTypeNo==schoolBusiness.businessTypeNo).Select(q=>q.instanceID).Contains(p.instanceID));
                SysInstanceTmps.AddRange(
                    (List<sysInstanceTmp>)
                        WindowsTools.XmlDeseerializer(typeof(List<sysInstanceTmp>),
                            string.Format("{0}\\sysInstanceTmp{1}", businessFolder, DataFormat), ref _tmp));
                return tmpR;
            }
            // No cache: create the folder, write the database rows and build the list; null means
            // GenerateInstance has already reported a failure.
            var tmpList = GenerateInstance(schoolBusiness, true);
            if (tmpList == null )
            {
                Console.WriteLine(@"读取实例列表失败：{0}", _tmp);
                return new List<TemplateAndInstance>();
            }
            // Added to the shared list before saving, because SaveSysData picks what it writes
            // from TemplateAndInstances rather than from tmpList.
            TemplateAndInstances.RemoveAll(p => p.businessTypeNo == schoolBusiness.businessTypeNo);
            TemplateAndInstances.AddRange(tmpList);
            // Written with a one-element list into the new folder, next to the basic records
            // GenerateInstance saved there.
            SaveSysData(new List<schoolBusinessRelation> { schoolBusiness }, businessFolder);
            return tmpList;
        }
        /// <summary>
        /// Reads the basic records of one business folder into the shared fields. Detail-business
        /// rows of this type are replaced. For a top-level business (businessLevel 0) the detail
        /// and presentation files are read as well; other levels return before those reads and
        /// leave both fields as they were.
        /// </summary>
        private static void GetBusinessData(schoolBusinessRelation schoolBusiness,string folderPath)
        {
            SchoolDetailBusinesss.RemoveAll(p=>p.businessTypeNo==schoolBusiness.businessTypeNo);
            SchoolDetailBusinesss.AddRange(
                    (List<schoolDetailBusiness>)
                        WindowsTools.XmlDeseerializer(typeof(List<schoolDetailBusiness>),
                            string.Format("{0}\\schoolDetailBusiness{1}", folderPath, DataFormat), ref _tmp));
            if (schoolBusiness.businessLevel != 0) return;
            // Indexing [0] keeps only the first record of the file and throws when the stored list
            // is empty.
            SchoolDetail =
                    ((List<schoolDetail>)
                        WindowsTools.XmlDeseerializer(typeof(List<schoolDetail>),
                            string.Format("{0}\\schoolDetail{1}", folderPath, DataFormat), ref _tmp))[0];
            SchoolPresentation =
                ((List<schoolPresentation>)
                    WindowsTools.XmlDeseerializer(typeof(List<schoolPresentation>),
                        string.Format("{0}\\schoolPresentation{1}", folderPath, DataFormat), ref _tmp))[0];
        }
        /// <summary>
        /// 没有数据文件则需要生成
        /// </summary>
        /// <returns></returns>
        public static List<TemplateAndInstance> GenerateInstance(schoolBusinessRelation schoolBusiness,bool isCreateDirectory)
        {
            // Builds the instance list for one business from the template tables in the database
            // and writes a fresh set of rows for each template. It returns null after the first
            // failure; rows of templates handled before that point stay written.
            var folderPath = string.Format("{0}\\{1}_{2}", DataFolder, schoolBusiness.organizationNo,
                schoolBusiness.businessTypeNo);
            // The flag is true on first generation from GetTemplateAndInstance, which also creates
            // and saves the blank basic records; without it only the database rows and the
            // instance list are rebuilt.
            if (isCreateDirectory) //如果需要创建目录
            {
                Directory.CreateDirectory(folderPath);
                _tmp = GenerateBusinessData(schoolBusiness);
            }
            // Each iif(column=-1, value, column) = value test lets -1 in a relation row act as any
            // value: isNation=-1 matches a school with 0 or 1, while isNation=1 matches only a
            // school whose isNation is 1. An empty ownerTypeNo likewise matches every owner type.
            // Rows come back ordered by templateNo.
            var sql =
                string.Format(@"select * from excelTemplateBusinessRelation where businessTypeNo ='{0}' 
and iif(isExistsDoubleLanguage=-1,{1},isExistsDoubleLanguage) = {1}
and iif(isNetSchool=-1,{2},isNetSchool) = {2}
and iif(isLastYearCancel=-1,{3},isLastYearCancel) = {3}
and iif(isNation=-1,{4},isNation) = {4}
and iif(ownerTypeNo='','{5}',ownerTypeNo) = '{5}'
order by templateNo", schoolBusiness.businessTypeNo, schoolBusiness.isExistsDoubleLanguage, schoolBusiness.isNetSchool,
                    schoolBusiness.isLastYearCancel, schoolBusiness.isNation, schoolBusiness.ownerTypeNo);
            // The out argument overwrites whatever GenerateBusinessData left in _tmp, so only this
            // query's result is checked below.
            var templateBusinessRelation = AccessTools.ExecuteDataList(new excelTemplateBusinessRelation(), sql,out _tmp);

            if (_tmp != "")
            {
                Console.WriteLine(_tmp);
                return null;
            }

            var tmpR = new List<TemplateAndInstance>();
            // Instances are built in the templateNo order of the query, one per matching relation
            // row.
            foreach (var templateBusiness in templateBusinessRelation)
            {
                // The template's description row; [0] expects a row in excelTemplateTable for
                // every templateNo listed in the relation table.
                var temTemplateTable =
                    AccessTools.ExecuteDataList(new excelTemplateTable(),
                        string.Format("select * from excelTemplateTable where templateNo ='{0}'",
                            templateBusiness.templateNo), out _tmp)[0];
                //实例列表数据
                var tmpTandI = new TemplateAndInstance
                {
                    businessID = schoolBusiness.businessID,
                    businessType = schoolBusiness.businessType,
                    businessTypeNo = schoolBusiness.businessTypeNo,
                    instanceID = EduClientTools.CreateInstanceID(1, EduClientTools.OperateYear, schoolBusiness.organizationNo, schoolBusiness.businessTypeNo, templateBusiness.templateNo),
                    organizationName = schoolBusiness.organizationName,
                    organizationNo = schoolBusiness.organizationNo,
                    templateBusinessGroup = temTemplateTable.templateBusinessGroup,
                    templateCategory = temTemplateTable.templateCategory,
                    templateBusinessType = temTemplateTable.templateBusinessType,
                    templateName = temTemplateTable.templateName,
                    templateGroup = temTemplateTable.templateGroup,
                    templateNo = temTemplateTable.templateNo,
                    templateNoDisplay = temTemplateTable.templateNoDisplay,
                    templateType = temTemplateTable.templateType
                };
                // Any stub with the same instance and template is replaced, so regenerating leaves
                // one stub per instance.
                SysInstanceTmps.RemoveAll(p => p.instanceID == tmpTandI.instanceID && p.templateNo == tmpTandI.templateNo);
                SysInstanceTmps.Add(new sysInstanceTmp
                {
                    instanceID = tmpTandI.instanceID,
                    templateNo = tmpTandI.templateNo
                });
                tmpR.Add(tmpTandI);
                // GenerateData returns the error text of its last step; an empty string moves on
                // to the next template.
                if (GenerateData(tmpTandI) == "")
                {
                    continue;
                }
                // GenerateData also wrote its failure into _tmp, so this message repeats the text
                // it returned.
                ShowError(string.Format("生成整表数据失败：{0}", _tmp));
                return null;
            }
            return tmpR;
        }

        /// <summary>
        /// 生成该表的Instance、Rowhead、vertical数据
        /// </summary>
        /// <param name="templateAndInstance"></param>
        /// <returns></returns>
        public static string GenerateData(TemplateAndInstance templateAndInstance)
        {
            // Rebuilds the database rows of one instance. The template's own table, named by
            // templateNo, is cleared for this instance first, so running twice leaves one set of
            // rows, not two. The doubled braces in the format yield single braces, giving
            // instanceID={guid}. Each step returns its error text at once.
            AccessTools.ExecuteNonQuery(string.Format("delete from {0} where instanceID={{{1}}}", templateAndInstance.templateNo, templateAndInstance.instanceID), out _tmp);
            if (_tmp != "")
            {
                return _tmp;
            }
            // instanceTable holds one header row per instance; deleting it first keeps the insert
            // below from adding a second one.
            AccessTools.ExecuteNonQuery(string.Format("delete from instanceTable where instanceID={{{0}}}", templateAndInstance.instanceID), out _tmp);
            if (_tmp != "")
            {
                return _tmp;
            }
            // A new instance row starts with dataVer 0 and approveState 0; the template name goes
            // through EscapeSqlText because it is quoted text.
            var insertInstanceSql = @"insert into instanceTable (rowID,updateTime,recordYear,instanceID,organizationNo,businessID,businessTypeNo,templateNo,templateName,templateNoDisplay,dataVer,approveState) values 
                    ('{0}','{1}','{2}','{{{3}}}','{4}','{5}','{6}','{7}','{8}','{9}',0,0)";
            var strSql = string.Format(insertInstanceSql, Guid.NewGuid(), DateTime.Now, EduClientTools.OperateYear, templateAndInstance.instanceID, templateAndInstance.organizationNo,
                templateAndInstance.businessID,
                templateAndInstance.businessTypeNo, templateAndInstance.templateNo, EscapeSqlText(templateAndInstance.templateName),
                templateAndInstance.templateNoDisplay);
            AccessTools.ExecuteNonQuery(strSql, out _tmp);
            if (_tmp != "")
            {
                return _tmp;
            }
            // Templates of category 浮动行表 get no pre-filled rows; for the others, one row per data
            // row head (headType 数据) is copied from excelRowHead with its DID and A columns.
            if (templateAndInstance.templateCategory != "浮动行表")
            {
                // Every row copied by this statement gets the same rowID; the loop below gives
                // each DID its own.
                const string updateRowHeadSql =
                    @"insert into {2} (rowID,recordYear,instanceID,DID,A) select '{0}' as rowID,'{3}','{1}' as instanceID,DID,A from excelRowHead where headType='数据' and templateNo='{2}'";
                AccessTools.ExecuteNonQuery(
                    string.Format(updateRowHeadSql, Guid.NewGuid(), templateAndInstance.instanceID, templateAndInstance.templateNo, EduClientTools.OperateYear), out _tmp);
                if (_tmp != "")
                {
                    return _tmp;
                }
            }
            // Re-reads the data row heads so each copied row can get its own GUID; for a
            // floating-row template nothing was copied and the updates match no rows.
            var tempDs =
                AccessTools.ExecuteDataSet(
                    string.Format("select DID from excelRowHead where headType='数据' and templateNo='{0}'",
                        templateAndInstance.templateNo), ref _tmp);
            if (_tmp != "")
            {
                return _tmp;
            }
            foreach (DataRow tempRowHead in tempDs.Tables[0].Rows)
            {
                // Each update targets one DID of this instance, e.g. DID 3 gets rowid={new guid}.
                // Errors are not checked inside the loop; only the last update's message is
                // returned.
                const string updateRowHeadSql = @"update {0} set rowid={{{1}}} where instanceID={{{2}}} and did={3}";
                var updateSql = string.Format(updateRowHeadSql, templateAndInstance.templateNo, Guid.NewGuid(),
                    templateAndInstance.instanceID, tempRowHead[0]);
                AccessTools.ExecuteNonQuery(updateSql, out _tmp);
            }
            return _tmp;
        }
        /// <summary>
        /// 生成本次备份的基础行数据信息
        /// </summary>
        /// <returns></returns>
        private static string GenerateBusinessData(schoolBusinessRelation schoolBusiness)
        {
            // Creates blank basic records for a newly generated business and saves them to its
            // folder, with text fields set to a single space. One detail-business row is added
            // every time; SchoolDetail and SchoolPresentation are created only for businessLevel 0
            // and replace earlier values.
            SchoolDetailBusinesss.Add(new schoolDetailBusiness
            {
                organizationNo = schoolBusiness.organizationNo,
                businessTypeNo = schoolBusiness.businessTypeNo,
                rowID = Guid.NewGuid(),
                recordYear = EduClientTools.OperateYear,
                updateTime = DateTime.Now,
                description = schoolBusiness.description,
                businessID =schoolBusiness.businessID,
                operatorEmail = " ",
                operatorName = " "
            });
            if (schoolBusiness.businessLevel == 0)
            {
                SchoolDetail = new schoolDetail
                {
                    organizationNo = schoolBusiness.organizationNo,
                    businessTypeNo = schoolBusiness.businessTypeNo,
                    rowID = Guid.NewGuid(),
                    recordYear = EduClientTools.OperateYear,
                    updateTime = DateTime.Now,
                    description = schoolBusiness.description,
                    customOwner = " ",
                    organizationAddress = " ",
                    administratorDuty = " ",
                    administratorName = " ",
                    areacode = " ",
                    businessManagerContact = " ",
                    businessManagerDuty = " ",
                    businessManagerName = " ",
                    email = " ",
                    fax = " ",
                    officeTelephone = " ",
                    partyManagerDuty = " ",
                    partyManagerName = " ",
                    website = " ",
                    zipcode = " ",
                    x = 0,
                    y = 0
                };
                SchoolPresentation = new schoolPresentation
                {
                    organizationNo = schoolBusiness.organizationNo,
                    businessTypeNo = schoolBusiness.businessTypeNo,
                    rowID = Guid.NewGuid(),
                    recordYear = EduClientTools.OperateYear,
                    updateTime = DateTime.Now,
                    description = schoolBusiness.description,
                    organizationID = schoolBusiness.organizationID.ToString(),
                    academe = " ",
                    history = " ",
                    industry = " ",
                    major = " ",
                    organizationContent = " ",
                    postDoctor = " ",
                    scholarship = " ",
                    publication = " ",
                    researchOrganization = " ",
                };
            }
            // A one-element list with no folder makes SaveBusinessData use the business's own
            // folder; for a level-0 business its count test gives 1, so the school files are
            // written too.
            return SaveBusinessData(new List<schoolBusinessRelation> { schoolBusiness });
        }
        /// <summary>
        /// 存储本次备份基础行数据信息
        /// 1.体系明细表始终需要存储
        /// 2.如果有其他表的需要，就存储
        /// 3.只有院系、班级不存储体系信息表
        /// </summary>
        /// <returns></returns>
        public static void SaveSysData(List<schoolBusinessRelation> schoolBusiness, string folderPath)
        {
            // Writes the index files of the given businesses into folderPath: the instance list,
            // the stubs of those instances, the organization stubs and the relation records, each
            // limited to the given business types. Each write reuses _tmp, so only the outcome of
            // the last write reaches the console.
            var tempInstance = TemplateAndInstances.Where(p => schoolBusiness.Select(q => q.businessTypeNo).Contains(p.businessTypeNo)).ToList();
            //实例列表文件
            WindowsTools.XmlSerialize(tempInstance.Where(p => schoolBusiness.Select(q => q.businessTypeNo).Contains(p.businessTypeNo)).ToList(),
                string.Format("{0}\\templateAndInstance{1}", folderPath, DataFormat), ref _tmp);
            // Stubs are matched by the instanceID of the instances selected above, because a stub
            // carries only instanceID and templateNo.
            WindowsTools.XmlSerialize(SysInstanceTmps.Where(p => tempInstance.Select(q => q.instanceID).Contains(p.instanceID)).ToList(),
                string.Format("{0}\\sysInstanceTmp{1}", folderPath, DataFormat), ref _tmp);
            // Organization stubs are matched by business type alone, so every stub of those types
            // is written, whatever its organization.
            WindowsTools.XmlSerialize(SysOrganizationTmps.Where(p => schoolBusiness.Select(q => q.businessTypeNo).Contains(p.businessTypeNo)).ToList(),
                  string.Format("{0}\\sysOrganizationTmp{1}", folderPath, DataFormat), ref _tmp);

            var schoolBusinessTmps = new List<sysSchoolBusinessRelation>();
            foreach (var businessItem in schoolBusiness)
            {
                // Converts each relation into the stored record type; a null result is skipped, so
                // one unconvertible relation does not stop the others.
                var tmp = (sysSchoolBusinessRelation) WindowsTools.DataClassTransfer(typeof (sysSchoolBusinessRelation),businessItem);
                if(tmp==null) continue;
                schoolBusinessTmps.Add(tmp);
            }
            WindowsTools.XmlSerialize(schoolBusinessTmps.Where(p => schoolBusiness.Select(q => q.businessTypeNo).Contains(p.businessTypeNo)).ToList(), string.Format("{0}\\sysSchoolBusinessRelation{1}", folderPath, DataFormat), ref _tmp);
            if (_tmp == "") return;
            Console.WriteLine(@"生成实例列表失败：{0}", _tmp);
        }
        /// <summary>
        /// 存储学校数据
        /// </summary>
        /// <param name="folderPath"></param>
        /// <returns></returns>
        private static string SaveSchoolData(string folderPath)
        {
            // Writes SchoolPresentation, then SchoolDetail, each as a one-element list, stopping
            // at the first failed write. It returns an empty string on success, or the error
            // message.
            WindowsTools.XmlSerialize(
               new List<schoolPresentation> { SchoolPresentation },
               string.Format("{0}\\schoolPresentation{1}", folderPath, DataFormat), ref _tmp);
            if (_tmp != "") return string.Format(@"生成体系信息表失败：{0}", _tmp);
            WindowsTools.XmlSerialize(new List<schoolDetail> { SchoolDetail },
                string.Format("{0}\\schoolDetail{1}", folderPath, DataFormat), ref _tmp);
            return _tmp != "" ? string.Format(@"生成体系信息表失败：{0}", _tmp) : _tmp;
        }

        /// <summary>
        /// 保存学校的业务数据
        /// </summary>
        /// <param name="schoolBusinesss">学校信息，用来获取备份业务类型</param>
        /// <param name="folderPath">如果是在本地备份，就指定文件输出目录</param>
        /// <returns></returns>
        public static string SaveBusinessData(List<schoolBusinessRelation> schoolBusinesss,string folderPath="")
        {
            // An empty folder path selects per-business mode, where each business writes only its
            // own detail rows into its own folder. When a folder is given, every pass writes the
            // detail rows of all listed types to the same file, so that file is simply written
            // once per business.
            var isSingle = folderPath == "";
            foreach (var schoolBusiness in schoolBusinesss)
            {
                var businessTypeNoList = schoolBusinesss.Select(p => p.businessTypeNo).Distinct().ToList();
                if (isSingle)
                {
                    folderPath = string.Format("{0}\\{1}_{2}", DataFolder, schoolBusiness.organizationNo, schoolBusiness.businessTypeNo);
                    businessTypeNoList = new List<string> {schoolBusiness.businessTypeNo};
                }
                WindowsTools.XmlSerialize(
                    SchoolDetailBusinesss.Where(p => businessTypeNoList.Contains(p.businessTypeNo)).ToList(),
                    string.Format("{0}\\schoolDetailBusiness{1}", folderPath, DataFormat), ref _tmp);
                // The first failed write ends the loop and returns its message.
                if (_tmp != "") return string.Format(@"生成体系明细表失败：{0}", _tmp);
            }
            // The school files are written only when exactly one level-0 business is in the list;
            // in per-business mode folderPath then holds the folder of the last business handled.
            // An empty list writes nothing and returns an empty string.
            return schoolBusinesss.Count(p => p.businessLevel == 0) == 1
                ? SaveSchoolData(folderPath)
                : "";
        }
        /// <summary>
        /// 更新当前保存在swtich:checkInfo中的信息syCheckInfoEx中
        /// 首先清空syCheckInfoEx,然后设定一个责任主体 rowId, submitOrganizationName
        /// 插入不存在当前责任主体checkInfo的数据
        /// 删除不在checkInfo中的数据
        /// </summary>
        /// <param name="businessId"></param>
        /// <param name="checkType"></param>
        /// <returns></returns>
        public static string FillCheckInfoEx(string businessId, string checkType)
        {
            // Builds the statements that sync syscheckInfoEx with sysCheckInfo for one business
            // and check type. The organization comes from SchoolBusinessRelations[0], the business
            // type from the one relation whose businessID matches; Single throws on none or
            // several. The first statement inserts each scoped sysCheckInfo row lacking an Ex row
            // with equal did, expressId, instanceid and expressType, stamped with the current time
            // and the escaped organization name. The left join plus isnull keeps unmatched rows
            // only. The second does the same for did 9999 rows across all instances.
            var commandList = new List<string>
            {
                string.Format(@"
 insert into syscheckInfoEx
 select ta.rowId,ta.instanceId,ta.did,ta.expressid,ta.expressType,'{0}' as updateTime, '{1}' as submitOrganizationName, '' as CheckContent 
   from
(select a.* from syscheckInfo a, instanceTable b 

where a.instanceid=b.instanceid 
    and b.organizationNo='{2}'
    and b.businessTypeNo='{3}'
    and a.expressType='{4}' ) ta
   left join
(select a.did,a.expressId,a.instanceid,a.expressType 
   from syscheckInfoEx a, instanceTable b 
  where a.instanceid=b.instanceid  
    and b.organizationNo='{2}'
    and b.businessTypeNo='{3}'
    and a.expressType='{4}') tb
     on ta.did=tb.did and ta.expressId=tb.expressId and ta.instanceid=tb.instanceid and ta.expressType=tb.expressType
  where isnull(tb.instanceid)",
                   DateTime.Now,
                   EscapeSqlText(SchoolBusinessRelations[0].organizationName),
                   SchoolBusinessRelations[0].organizationNo,
                   SchoolBusinessRelations.Single(p => p.businessID.ToString() == businessId).businessTypeNo, 
                   checkType),
               string.Format(@"insert into syscheckInfoEx
  select ta.*,'{0}' as updateTime, '{1}' as submitOrganizationName, '' as CheckContent from
 (select * from syscheckInfo where did=9999) ta 
    left join
 (select * from syscheckInfoEx where did=9999) tb
      on ta.instanceId=tb.instanceId
     and ta.expressType=tb.expressType
   where isnull(tb.instanceid)",DateTime.Now,EscapeSqlText(SchoolBusinessRelations[0].organizationName)),
                   string.Format(@"
 delete from syscheckInfoEx
  where rowid in 
(select ta.rowid from
(select a.rowid,a.did,a.expressId,a.instanceid,a.expressType   
   from syscheckInfoEx a, instanceTable b 
  where a.instanceid=b.instanceid  
    and b.organizationNo='{0}'
    and b.businessTypeNo='{1}'
    and a.expressType='{2}') ta
   left join
(select a.* from syscheckInfo a, instanceTable b 
  where a.instanceid=b.instanceid 
    and b.organizationNo='{0}'
    and b.businessTypeNo='{1}'
    and a.expressType='{2}') tb
     on ta.did=tb.did and ta.expressId=tb.expressId and ta.instanceid=tb.instanceid and ta.expressType=tb.expressType
  where isnull(tb.instanceid))",
                   SchoolBusinessRelations[0].organizationNo,
                   SchoolBusinessRelations.Single(p => p.businessID.ToString() == businessId).businessTypeNo,
                   checkType),
               @"
 delete from syscheckInfoEx
  where rowid in 
( select ta.rowid from 
(select a.* from syscheckInfoEx a,syscheckInfo b
  where a.did=9999
    and a.instanceId=b.instanceId) ta 
   left join
(select * from syscheckInfo where did=9999) tb
     on ta.instanceId=tb.instanceId
    and ta.expressType=tb.expressType
   where isnull(tb.instanceid))",
                @"
update sysCheckInfo as a 
 inner join sysCheckInfoEx as b
   on a.instanceID=b.instanceID 
  and a.did=b.did
  and a.expressID=b.expressID
  and a.expressType = b.expressType
  set a.rowid=b.rowid" // 增加爱判断错误结果与错误明细的关联
            };
            // The batch then deletes Ex rows that lost their sysCheckInfo match, scoped rows first
            // and did 9999 rows second. It ends by copying each Ex rowid onto the matching
            // sysCheckInfo row, so a check result and its Ex detail share one rowid. The list is
            // built in the order these steps depend on; the result is whatever ExecBatchSql
            // returns.
            return AccessTools.ExecBatchSql(commandList);
        }
        /// <summary>
        /// 将文本中的单引号转义，用于拼接到sql字符串常量中
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlText(string value)
        {
            // Doubles every single quote so text can sit inside a '...' SQL literal, e.g. a'b
            // becomes a''b; null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }
        /* 如果检查内容是名称形式，就格式化成  |课程名名称>1\|这样的形式{检查表，检查单元格，检查单元格}检查表，检查单元格，检查单元格
         * 将条件部分格式化 
         * 如果条件形式为|课程类别名称=专业基础课\ 或 |课程类别名称 IN （专业基础课,专业任选课)\ 或 |学校性质名称=中专\ 的，进行格式化 替换成|Z_J=学生\ 这种形式
         * 一种特殊情况：就是检查条件 表里条件不需要进行替换，对应替换成空白就OK
         * 常规的是判断条件，应该要替换到检查表达式里
         */
        public static string GenerateCheckString(excelTemplateCheckExpress checkExpress, string instanceID)
        {
            // Turns one check expression into an insert into sysCheckInfo ... select statement,
            // chosen by description, whose rows are the failing cells. An unknown description, or
            // a school test that fails, yields an empty string. The instance must be loaded and
            // appear exactly once in TemplateAndInstances or Single throws.
            // checkExpress.expressCondition is rewritten in place, so the caller's object changes
            // and a second call sees the processed text.
            string tableCondition = "", dynamicCondition = "", templateString = "";
            var businessId =
                TemplateAndInstances.Where(p => p.instanceID.ToString() == instanceID)
                    .Select(p => p.businessID)
                    .Single().ToString();
            // From here on the ID carries braces, the same form GetInstanceID returns, and is
            // pasted into SQL as instanceID={...}.
            instanceID = "{" + instanceID + "}";
            if (!string.IsNullOrEmpty(checkExpress.expressCondition))
            {
                // Condition segments are written as |...\ ; GetReg returns each segment's text
                // without the bar and backslash. A marker word inside sets the segment's role: 数据,
                // 判断, 浮动, or none for a school-attribute test.
                var regs = GetReg(RegType.ConditionInExpCondition, checkExpress.expressCondition);
                foreach (var tmp in regs)
                {
                    var conditions = tmp;
                    // A segment without a marker tests the school itself: {attribute} names a
                    // relation field, [sign] the operator (in, not in, =, > or <) and (values) the
                    // right side, paired by position.
                    if (!conditions.Contains("数据") && !conditions.Contains("判断") && !conditions.Contains("浮动"))
                    {
                        var schoolBusiness =
                        SchoolBusinessRelations.Single(p => p.businessID.ToString() == businessId);
                        var schoolBusinessName = "";
                        var templateNames = GetReg(RegType.TableNameByBrace, conditions); //检查表
                        var signNames = GetReg(RegType.ColNameInSquareBrace, conditions); //符合
                        var dataNames = GetReg(RegType.ColRowNameInBrace, conditions); //检查单元格，检查单元格
                        for (int i = 0; i < templateNames.Count(); i++)
                        {

                            // Only the attribute names listed here are mapped, and the value is
                            // trimmed before comparing. Example: {isNation}[=](1) compares the
                            // relation's isNation, written as invariant text, with 1.
                            if (templateNames[i] == "organizationNo")
                            {
                                schoolBusinessName = schoolBusiness.organizationNo;
                            }
                            if (templateNames[i] == "businessTypeNo")
                            {
                                schoolBusinessName = schoolBusiness.businessTypeNo;
                            }
                            if (templateNames[i] == "cityCountryTypeNo")
                            {
                                schoolBusinessName = schoolBusiness.cityCountryTypeNo;
                            }
                            if (templateNames[i] == "middleProvisionsYear")
                            {
                                schoolBusinessName = schoolBusiness.middleProvisionsYear.ToString(CultureInfo.InvariantCulture);
                            }
                            if (templateNames[i] == "primaryProvisionsYear")
                            {
                                schoolBusinessName = schoolBusiness.primaryProvisionsYear.ToString(CultureInfo.InvariantCulture);
                            }
                            if (templateNames[i] == "universityTypeNo")
                            {
                                schoolBusinessName = schoolBusiness.universityTypeNo;
                            }
                            if (templateNames[i] == "schoolTypeGroup")
                            {
                                schoolBusinessName = schoolBusiness.schoolTypeGroup;
                            }
                            if (templateNames[i] == "ownerTypeNo")
                            {
                                schoolBusinessName = schoolBusiness.ownerTypeNo;
                            }
                            if (templateNames[i] == "isNation")
                            {
                                schoolBusinessName = schoolBusiness.isNation.ToString(CultureInfo.InvariantCulture);
                            }
                            if (templateNames[i] == "isLastYearCancel")
                            {
                                schoolBusinessName = schoolBusiness.isLastYearCancel.ToString(CultureInfo.InvariantCulture);
                            }
                            schoolBusinessName = schoolBusinessName.Trim();
                            var tmpgetExpressCondition = GetExpressCondition(schoolBusinessName, i, signNames, dataNames);
                            // GetExpressCondition returns an empty string when the test holds and
                            // the school's value when it does not.
                            if (tmpgetExpressCondition != "")
                            {
                                // Returning an empty string here drops the whole check, even if
                                // later segments are still unprocessed.
                                return "";
                            }
                        }
                        // A passed school test is cut from the condition text; its bar and
                        // backslash stay until the final strip below.
                        checkExpress.expressCondition = checkExpress.expressCondition.Replace(conditions, "");
                    }
                    // A 数据 segment joins the SQL filter: it is replaced by ' and ' plus its text
                    // without the marker, e.g. A1>0数据 becomes ' and A1>0'.
                    if (conditions.Contains("数据"))
                    {
                        checkExpress.expressCondition = checkExpress.expressCondition.Replace(conditions,
                            " and " + conditions.Replace("数据", ""));
                    }
                    // A 判断 segment is kept as dynamicCondition for the cases that build extra
                    // WHERE terms from it, and is removed from the appended condition.
                    if (conditions.Contains("判断"))
                    {
                        dynamicCondition = conditions.Replace("判断", "");
                        checkExpress.expressCondition = checkExpress.expressCondition.Replace(conditions, "");
                    }
                    // A 浮动 segment lists tables whose _V view GetSqlFromRView swaps for _R; it too
                    // is removed from the appended condition.
                    if (conditions.Contains("浮动"))
                    {
                        tableCondition = conditions.Replace("浮动", "");
                        checkExpress.expressCondition = checkExpress.expressCondition.Replace(conditions, "");
                    }
                }
                // Removing every bar and backslash clears the empty delimiters left by removed
                // segments; the remaining text is appended as-is after each case's WHERE clause.
                checkExpress.expressCondition = checkExpress.expressCondition.Replace("|", "").Replace("\\", "");
            }
            // Each case fills a fixed SQL template. Views named template_V are queried with
            // instanceID and DID (row number) filters, capital letters in a cell name select the
            // column and digits the row, and a fresh braced GUID becomes the rowID of the inserted
            // result.
            switch (checkExpress.description)
            {
                case "本表同行单元格运算对比":
                    // Same-row arithmetic: with leftRegion C5, operator >= and content D5+E5, DID
                    // becomes 5 and the condition C>=D+E, because every occurrence of the row
                    // digits is removed from the content.
                    const string caseOne =
                         @"insert into sysCheckInfo select distinct '{6}' as rowID,instanceID,DID,{4} as expressID,'{7}' as expressType from {0}_V where instanceID={1}  and DID={2} and {3} {5} ";
                    templateString = String.Format(caseOne, checkExpress.checkTemplateNo, instanceID,
                        GetAlphaOrNumber(StringType.Number, checkExpress.leftRegion), GetAlphaOrNumber(StringType.Alphabet, checkExpress.leftRegion) + checkExpress.expressOperator +
                        checkExpress.expressContent.Replace(GetAlphaOrNumber(StringType.Number, checkExpress.leftRegion),
                            ""),
                        checkExpress.expressID,
                        checkExpress.expressCondition, "{" + Guid.NewGuid() + "}", checkExpress.expressType);
                        // Only the cases that call GetSqlFromRView act on a 浮动 segment; the others
                        // keep their _V views.
                        templateString = GetSqlFromRView(templateString, tableCondition);
                    break;
                //单元格同行运算与特定类型对比
                case "单元格同行运算与特定值对比":
                    // The row comes from the digits of the first [..] name in rightRegion, e.g.
                    // [C7] gives DID 7; leftRegion is used verbatim as the left side.
                    var did = GetAlphaOrNumber(StringType.Number,
                        GetReg(RegType.ColNameInSquareBrace, checkExpress.rightRegion)[0]);
                    const string caseTwo =
                       @"insert into sysCheckInfo select distinct '{6}' as rowID,instanceID,DID,{4} as expressID,'{7}' as expressType from {0}_V where instanceID={1}  and DID={2} and {3} {5} ";
                    templateString = string.Format(caseTwo, checkExpress.checkTemplateNo, instanceID, did,
                        checkExpress.leftRegion + checkExpress.expressOperator +
                        checkExpress.expressContent.Replace(did, ""),
                        checkExpress.expressID,
                        checkExpress.expressCondition, "{" + Guid.NewGuid() + "}", checkExpress.expressType);
                        templateString = GetSqlFromRView(templateString, tableCondition);
                    break;
                case "本表不同行和跨表单元格对比":
                    // Cell against cell in another row or table: subquery a reads the left column
                    // from this template and b the right column from the table in braces in
                    // rightRegion, each at its own instance and row; the result carries DID -1.
                    var leftColName = checkExpress.leftRegion;
                    var rightColName = checkExpress.rightRegion;
                    var tableLeftColName = @"a." + GetAlphaOrNumber(StringType.Alphabet, checkExpress.leftRegion);
                    var tableRightColName = @"b." +
                                            GetAlphaOrNumber(StringType.Alphabet,
                                                GetReg(RegType.ColNameInSquareBrace, checkExpress.rightRegion)[
                                                    0]);

                    // A ~'n& marker asks for converted, rounded values: ~'2& on column C gives
                    // iif(isnull(round(Cdbl(a.C),2)),0,round(Cdbl(a.C),2)), so a missing value
                    // compares as 0. The marker is cut from the name before its row is read.
                    if (GetReg(RegType.ConvertRound, leftColName).Count() != 0)
                    {
                        var tmpRound = GetReg(RegType.ConvertRound, leftColName)[0];
                        tableLeftColName = string.Format("iif(isnull(round(Cdbl({0}),{1})),0,round(Cdbl({0}),{1}))",
                            tableLeftColName, tmpRound);
                        leftColName = leftColName.Replace(string.Format("~'{0}&", tmpRound), "");
                    }

                    if (GetReg(RegType.ConvertRound, rightColName).Count() != 0)
                    {
                        var tmpRound = GetReg(RegType.ConvertRound, rightColName)[0];
                        tableRightColName = string.Format("iif(isnull(round(Cdbl({0}),{1})),0,round(Cdbl({0}),{1}))",
                            tableRightColName, tmpRound);
                        rightColName = rightColName.Replace(string.Format("~'{0}&", tmpRound), "");
                    }
                    const string caseThr =
                       @"insert into sysCheckInfo select distinct '{11}' as rowID,a.instanceID,-1 as DID,{6} as expressID,'{12}' as expressType from 
                           (select {8},instanceID from {0}_V where instanceID={5} and DID={2} ) as a,
                           (select {9} from {1}_V where instanceID={7} and DID={3}) as b
                           where {4} {10}";
                    // The right table comes from the brace part of rightColName, and its instance
                    // is looked up for the same business, so that table must also be loaded in
                    // TemplateAndInstances.
                    templateString = String.Format(caseThr, checkExpress.checkTemplateNo, GetReg(RegType.TableNameByBrace, rightColName)[0],
                        GetAlphaOrNumber(StringType.Number, leftColName),
                        GetAlphaOrNumber(StringType.Number, GetReg(RegType.ColNameInSquareBrace, rightColName)[0]),
                        tableLeftColName + checkExpress.expressOperator + tableRightColName, instanceID,
                        checkExpress.expressID,
                        GetInstanceID(businessId, GetReg(RegType.TableNameByBrace, rightColName)[0]),
                        GetAlphaOrNumber(StringType.Alphabet, leftColName),
                        GetAlphaOrNumber(StringType.Alphabet, GetReg(RegType.ColNameInSquareBrace, rightColName)[0]),
                         checkExpress.expressCondition, "{" + Guid.NewGuid() + "}", checkExpress.expressType);
                        templateString = GetSqlFromRView(templateString, tableCondition);
                    break;
                    case "本表不同行和跨表单元格运算对比":
                    // Arithmetic across rows or tables: GetTableInfo lists the left cell and every
                    // right cell, SetTableInfoSubQueryNo merges cells of the same table and row
                    // into one subquery aN, and both the select and WHERE parts follow that
                    // grouping.
                    var tableInfoListTmp = GetTableInfo(checkExpress);
                    var tableInfoList = SetTableInfoSubQueryNo(tableInfoListTmp);
                    templateString = GetTableInfoSelectSql(tableInfoList, instanceID, checkExpress.expressID.ToString(CultureInfo.InvariantCulture), businessId, checkExpress.expressType) +
                        GetTableInfoConditionSql(tableInfoList) + checkExpress.expressCondition;
                    templateString = GetSqlFromRView(templateString, tableCondition);
                    break;
                //根据本表的值，确定列对比一眼之类的
                //前提条件为该值为0，而对比列值大于0
                case "根据本表单元格的值,确定特定值用来与另一个表或本表不同行单元格对比":
                    // Compares two tables named in braces in rightRegion and flags rows where the
                    // first [..] cell is 0 while the second is above 0; [C3] and [D4] give a.C =0
                    // and b.D > 0. Both instances come from GetInstanceID, not from the instanceID
                    // argument.
                    var strs = GetReg(RegType.TableNameByBrace, checkExpress.rightRegion);
                    var colNames = GetReg(RegType.ColNameInSquareBrace, checkExpress.rightRegion);
                    const string dynamicCheckCase =
                       @"insert into sysCheckInfo select distinct '{11}' as rowID,a.instanceID,-1 as DID,{6} as expressID,'{12}' as expressType from 
                           (select {8},instanceID from {0}_V where instanceID={5} and DID={2} ) as a,
                           (select {9} from {1}_V where instanceID={7} and DID={3}) as b
                           where {4} {10}";

                    templateString = String.Format(dynamicCheckCase, strs[0], strs[1],
                        GetAlphaOrNumber(StringType.Number, colNames[0]), GetAlphaOrNumber(StringType.Number, colNames[1]),
                        string.Format("a.{0} =0 and b.{1} > 0", GetAlphaOrNumber(StringType.Alphabet, colNames[0]),
                            GetAlphaOrNumber(StringType.Alphabet, colNames[1])),
                        GetInstanceID(businessId, strs[0]), checkExpress.expressID,
                        GetInstanceID(businessId, strs[1]),
                        GetAlphaOrNumber(StringType.Alphabet, colNames[0]), GetAlphaOrNumber(StringType.Alphabet, colNames[1]),
                        checkExpress.expressCondition, "{" + Guid.NewGuid() + "}", checkExpress.expressType);
                    break;

                case "本表和跨表两行对比":
                    // Row-to-row comparison over a column range. For a rightRegion such as
                    // {T2}A:C(5), InitialColName gives A, EndColName gives C, the braces name the
                    // table and (5) the row; each column from A to C is compared with the same
                    // column of b.
                    var rightRegionTmp = checkExpress.rightRegion.Replace(";", "");
                    var initialColName = GetReg(RegType.InitialColName, rightRegionTmp)[0];
                    var endColName = GetReg(RegType.EndColName, rightRegionTmp)[0];
                    // GetCondition repeats ' a.{0}op b.{0} OR ' per column; with > over A:C this
                    // gives ( a.A>b.A OR  a.B>b.B OR  a.C>b.C ) once the last OR is cut.
                    var rowCondition = GetCondition(rightRegionTmp,
                        " a.{0}" + checkExpress.expressOperator + "b.{0} OR ", false, checkExpress.expressOperator);
                    const string caseRows =
                       @"insert into sysCheckInfo select distinct '{11}' as rowID,a.instanceID,-1 as DID,{6} as expressID,'{12}' as expressType from 
                           (select {8},instanceID from {0}_V where instanceID={5} and DID={2} ) as a,
                           (select {9} from {1}_V where instanceID={7} and DID={3}) as b
                           where {4} {10}";
                    templateString = String.Format(caseRows, checkExpress.checkTemplateNo,
                        GetReg(RegType.TableNameByBrace, rightRegionTmp)[0],
                        GetReg(RegType.ColRowNameInBrace, checkExpress.leftRegion)[0],
                        GetReg(RegType.ColRowNameInBrace, rightRegionTmp)[0],
                        rowCondition, instanceID, checkExpress.expressID,
                        GetInstanceID(businessId, GetReg(RegType.TableNameByBrace, rightRegionTmp)[0]),
                        GetColNameStr(initialColName, endColName), GetColNameStr(initialColName, endColName),
                        checkExpress.expressCondition, "{" + Guid.NewGuid() + "}", checkExpress.expressType);
                    templateString = GetSqlFromRView(templateString, tableCondition);
                    break;

                case "本表和跨表行运算对比":
                    // Row arithmetic across tables: each {name) reference of rightRegion is
                    // replaced in expressContent by aN.{0}, numbered from a1 in order, so
                    // GetCondition can fill {0} with every column of the range for all tables at
                    // once.
                    var aliasNo = 1;
                    var expNames = GetReg(RegType.NamesInExpContent, checkExpress.rightRegion);
                    foreach (var expName in expNames)
                    {
                        var nameTmp = "{" + expName + ")";
                        checkExpress.expressContent = checkExpress.expressContent.Replace(nameTmp,
                            "a" + aliasNo.ToString(CultureInfo.InvariantCulture) + ".{0}");
                        aliasNo++;
                    }
                    var operationCondition = GetCondition(checkExpress.rightRegion,
                        "(a.{0} " + checkExpress.expressOperator + checkExpress.expressContent + " )or ", true,
                        checkExpress.expressOperator);
                    // With false, GetDID reads rows from the (..) parts of rightRegion, e.g. 'and
                    // a1.DID=5  and a2.DID=7  '; Substring(4) drops the first 'and ' because
                    // GetPartSql ends with ' where '.
                    var didCondition = GetDID(checkExpress.rightRegion, false);
                    templateString = GetPartSql(checkExpress.rightRegion, instanceID,
                                         GetAlphaOrNumber(StringType.Number, checkExpress.leftRegion),
                                         checkExpress.checkTemplateNo,
                                         checkExpress.expressID.ToString(CultureInfo.InvariantCulture), businessId,
                                         checkExpress.expressType) +
                                     didCondition.Substring(4, didCondition.Length - 4) + " and " +
                                     operationCondition + checkExpress.expressCondition;
                    break;

                case "行与特定值对比":
                    // Row against a fixed value: leftRegion, operator and ' {0} OR ' are repeated
                    // over the column range, so every column of the row is tested; the row is the
                    // first (..) of rightRegion, used verbatim.
                    var tmpConditionFormat = GetCondition(checkExpress.rightRegion,
                        checkExpress.leftRegion + checkExpress.expressOperator + " {0} OR ", false,
                        checkExpress.expressOperator);
                    var strTmp = GetReg(RegType.ColRowNameInBrace, checkExpress.rightRegion)[0];
                    const string caseFiv =
                        @"insert into sysCheckInfo select distinct '{6}' as rowID,instanceID,DID,{4} as expressID,'{7}' as expressType from {0}_V where instanceID={1}  and DID={2} and {3} {5} ";
                    templateString = String.Format(caseFiv, checkExpress.checkTemplateNo, instanceID,
                        strTmp,
                        tmpConditionFormat, checkExpress.expressID, checkExpress.expressCondition, "{" + Guid.NewGuid() + "}", checkExpress.expressType);
                    break;

                case "本表两列对比":
                    // Two columns of the same template, compared on every row of the instance: #
                    // and ; are stripped, and a ~n& marker turns a name into round(name,n), so
                    // ~2&C becomes round(C,2).
                    var newLeftColName = checkExpress.leftRegion.Replace("#", "").Replace(";", "");
                    var newRightColName = checkExpress.expressContent.Replace("#", "").Replace(";", "");
                    if (GetReg(RegType.Round, newLeftColName).Count() != 0)
                    {
                        var tmpStr = GetReg(RegType.Round, newLeftColName)[0];
                        var columeName = newLeftColName.Replace(string.Format("~{0}&", tmpStr), "");
                        newLeftColName = string.Format("round({0},{1})", columeName, tmpStr);
                    }
                    if (GetReg(RegType.Round, newRightColName).Count() != 0)
                    {
                        var tmpStr = GetReg(RegType.Round, newRightColName)[0];
                        var columeName = newRightColName.Replace(string.Format("~{0}&", tmpStr), "");
                        newRightColName = string.Format("round({0},{1})", columeName, tmpStr);
                    }
                    const string caseSix = @"insert into sysCheckInfo select distinct '{5}' as rowID,instanceID,DID,{0} as expressID,'{6}' as expressType from {1}_V where instanceID={2} and {3} {4}";
                    // The instance is looked up again by business and checkTemplateNo rather than
                    // taken from the instanceID argument.
                    templateString = string.Format(caseSix, checkExpress.expressID, checkExpress.checkTemplateNo,
                        GetInstanceID(businessId, checkExpress.checkTemplateNo),
                        newLeftColName + checkExpress.expressOperator + newRightColName,
                        checkExpress.expressCondition, "{"+Guid.NewGuid()+"}", checkExpress.expressType);
                        templateString = GetSqlFromRView(templateString, tableCondition);
                    break;

                case "单元格与特定值对比":
                    // Single cell against a value: the digits of expressContent give the row and
                    // its capital letters the right side, so content C5 gives DID=5 and
                    // leftRegion, operator, C.
                    const string caseSeven = @"insert into sysCheckInfo select distinct '{6}' as rowID,instanceID,DID,{0} as expressID,'{7}' as expressType from {1}_V where instanceID={2} and DID={3} and {4} {5}";
                    templateString = string.Format(caseSeven, checkExpress.expressID, checkExpress.checkTemplateNo,
                        GetInstanceID(businessId, checkExpress.checkTemplateNo),
                        GetAlphaOrNumber(StringType.Number, checkExpress.expressContent),
                        checkExpress.leftRegion + checkExpress.expressOperator + GetAlphaOrNumber(StringType.Alphabet,checkExpress.expressContent),
                        checkExpress.expressCondition, "{"+Guid.NewGuid()+"}", checkExpress.expressType);
                        templateString = GetSqlFromRView(templateString, tableCondition);
                    break;

                case "列与特定值对比":
                    // Whole column against a value over all rows of the instance; the result rows
                    // carry DID -1, and a ~n& marker rounds the content as in the two-column case.
                    var tmpCheckContent = checkExpress.expressContent.Replace("#", "").Replace(";", "");
                    if (GetReg(RegType.Round, tmpCheckContent).Count() != 0)
                    {
                        var tmpStr = GetReg(RegType.Round, tmpCheckContent)[0];
                        var tmpColumn = tmpCheckContent.Replace(string.Format("~{0}&", tmpStr), "");
                        tmpCheckContent = string.Format("round({0},{1})", tmpColumn, tmpStr);
                    }
                    const string caseEight = @"insert into sysCheckInfo select distinct '{5}' as rowID,instanceID,-1 as DID,{0} as expressID,'{6}' as expressType from {1}_V where instanceID={2} and {3} {4}";
                    templateString = string.Format(caseEight, checkExpress.expressID,
                        checkExpress.checkTemplateNo,
                        GetInstanceID(businessId, checkExpress.checkTemplateNo),
                        checkExpress.leftRegion + checkExpress.expressOperator + tmpCheckContent,
                        checkExpress.expressCondition, "{"+Guid.NewGuid()+"}",
                        checkExpress.expressType);
                        templateString = GetSqlFromRView(templateString, tableCondition);
                    break;

                case "本表和学校信息表单元格运算对比":
                    // Cell against school information: schoolInfo.intValue is summed over the
                    // keyIDs in the first (..) of expressContent and joined to this instance's
                    // organization through instanceTable. With content [intValue](1,2) the right
                    // side becomes t2.intValue1, the alias of the sum.
                    const string caseNine = @"insert into sysCheckInfo select  '{6}' as rowID,t1.instanceID, -1 as DID, {5} as expressID,'{7}' as expressType 
	                from (select instanceID,{9} from {0}_V where DID={1} and instanceID={3})as t1,
	                (select organizationNo ,businessTypeNo  ,sum(intValue) as intValue1 from schoolInfo where keyID in {2}  group by  organizationNo ,businessTypeNo) as t2,
	                (SELECT  organizationNo ,businessTypeNo from instanceTable where instanceID={3}) as t3
	                where  {4} and t2.businessTypeNo=t3.businessTypeNo and t2.organizationNo=t3.organizationNo {8}";
                    templateString = String.Format(caseNine, checkExpress.checkTemplateNo,
                        GetAlphaOrNumber(StringType.Number, checkExpress.leftRegion),
                        "(" + GetReg(RegType.ColRowNameInBrace, checkExpress.expressContent)[0] + ")",
                        GetInstanceID(businessId, checkExpress.checkTemplateNo),
                        "t1." + GetAlphaOrNumber(StringType.Alphabet, checkExpress.leftRegion) + checkExpress.expressOperator +
                        "t2." + GetReg(RegType.ColNameInSquareBrace, checkExpress.expressContent)[0] + "1", checkExpress.expressID, "{"+Guid.NewGuid()+"}", checkExpress.expressType,
                        checkExpress.expressCondition,
                        GetAlphaOrNumber(StringType.Alphabet, checkExpress.leftRegion));
                    break;

                case "本表同列单元格运算与特定值对比":
                    const string caseTen = @"insert into sysCheckInfo select  '{6}' as rowID,t1.instanceID, -1 as DID, {0} as expressID,'{7}' as expressType 
	                from (select instanceID,SUM({1}) AS {1}1 from {2}_V where  DID IN ({3}) and instanceID ={5} GROUP BY instanceID) AS t1
                    WHERE {4}t1.{1}1 {8}";
                    // Column sum over several rows: the first [..] of expressContent names the
                    // column and the first (..) the DID list, so [C](3,4,5) sums C over rows 3, 4
                    // and 5 as C1; the WHERE reads leftRegion, operator, then t1.C1.
                    templateString = String.Format(caseTen, checkExpress.expressID,
                        GetReg(RegType.ColNameInSquareBrace, checkExpress.expressContent)[0], checkExpress.checkTemplateNo,
                        GetReg(RegType.ColRowNameInBrace, checkExpress.expressContent)[0],
                        checkExpress.leftRegion + checkExpress.expressOperator,
                        instanceID, "{"+Guid.NewGuid()+"}", checkExpress.expressType,
                        checkExpress.expressCondition);
                    break;

                case "根据本表单元格的值,确定本表不同行或跨表单元格运算与特定值对比":
                    // Two-branch check: the select comes from GetTableInfoW grouped into
                    // subqueries, and each {..} segment of expressContent becomes one condition,
                    // where [2C](>5) turns into a2.C>5. The first applies when the leftRegion
                    // column in a1 is above 0 and the second when it is 0, so at least two
                    // segments are needed.
                    var tableInfoListTmp1 = GetTableInfoW(checkExpress);
                    var tableInfoList1 = SetTableInfoSubQueryNo(tableInfoListTmp1);
                    templateString = GetTableInfoSelectSql(tableInfoList1, instanceID, checkExpress.expressID.ToString(CultureInfo.InvariantCulture), businessId, checkExpress.expressType);
                    var conditionSqls = GetReg(RegType.SqlInExpContent, checkExpress.expressContent);
                    //获取条件sql语句
                    var conditionSql = "";
                    var conditionSqlList = new List<string>();
                    foreach (var conditions in conditionSqls)
                    {
                        var tmpdid = conditions;
                        var didCol = GetReg(RegType.ColNameInSquareBrace, tmpdid);
                        var didRow = GetReg(RegType.ColRowNameInBrace, tmpdid);
                        var ind = 0;
                        foreach (var tmpSql in didCol)
                        {
                            conditionSql += String.Format("a{0}.{1}{2}",
                                GetAlphaOrNumber(StringType.Number, tmpSql),
                                GetAlphaOrNumber(StringType.Alphabet, tmpSql), didRow[ind]);
                            ind++;
                        }
                        conditionSqlList.Add(conditionSql);
                        conditionSql = "";
                    }
                    templateString = templateString +
                                     String.Format(" where (a1.{0}>0 and {1}) or (a1.{0}=0 and {2})",
                                         GetAlphaOrNumber(StringType.Alphabet,
                                             GetReg(RegType.RowNameInExpContent, checkExpress.leftRegion)[0]),
                                         conditionSqlList[0], conditionSqlList[1]) + checkExpress.expressCondition;
                    break;
                case "浮动行本表行对比":
                    // Floating-row row comparison: GetDynamicCondition returns the column list
                    // (A,B,C) used in both selects and puts '(a.A > 0 and b.A = 0) OR ...' into
                    // dynamicCondition, replacing any 判断 text. The brace part of rightRegion names
                    // the table; rows come from the (..) of rightRegion and of expressContent.
                    tmpConditionFormat = GetDynamicCondition(checkExpress.rightRegion,
                        "(a.{0} > 0 and b.{0} = 0) OR ", out dynamicCondition);

                    const string caseEleven = @"insert into sysCheckInfo select distinct '{0}' as rowID,a.instanceID,-1 as DID,{1} as expressID,'{2}' as expressType from 
                                     (select {3},instanceID from {4}_V where instanceID={5} and DID={6}) as a,
                                     (select {3} from {4}_V where instanceID={5} and DID={7}) as b
                                       where {8} ";
                    templateString = string.Format(caseEleven, "{" + Guid.NewGuid() + "}", checkExpress.expressID,
                        checkExpress.expressType,
                        tmpConditionFormat, GetReg(RegType.TableNameByCol, checkExpress.rightRegion)[0],
                        GetInstanceID(businessId, checkExpress.checkTemplateNo),
                       GetReg(RegType.ColRowNameInBrace, checkExpress.rightRegion)[0],
                       GetReg(RegType.ColRowNameInBrace, checkExpress.expressContent)[0],
                       dynamicCondition + checkExpress.expressCondition);
                        templateString = GetSqlFromRView(templateString, tableCondition);
                    break;   
                case "根据单元格或单元格运算的值,确定本表单元格或本表单元格运算与特定值对比":
                    var tableInfoListW = GetTableInfoW(checkExpress);
                    templateString = GetTableInfoSelectSqlW(tableInfoListW, instanceID,
                                         checkExpress.expressID.ToString(CultureInfo.InvariantCulture), businessId,
                                         checkExpress.expressType) +
                                     GetTableInfoConditionSqlW(checkExpress, dynamicCondition) +
                                     checkExpress.expressCondition;
                    templateString = GetSqlFromRView(templateString, tableCondition);
                    break;
                case "浮动行表年制校验":
                     // Floating-row year check: the reported DID is built with CLng from column D,
                     // the DID padded to two digits when it has one digit, and column e. Rows
                     // where the first (..) of leftRegion, the operator and the first (..) of
                     // rightRegion hold are inserted.
                     const string caseTwelve = @"insert into sysCheckInfo select distinct '{0}' as rowID,instanceID,CLng(D+iif(LEN(DID)=1,'0'+CStr(DID),CStr(DID))+iif(LEN(e)=1,CStr(e),CStr(e))) as DID,{1} as expressID,'{2}' as expressType from {3}_V where instanceID={4} and ({5}) {6}";
                     templateString = string.Format(caseTwelve, "{" + Guid.NewGuid() + "}", checkExpress.expressID,
                        checkExpress.expressType,
                        checkExpress.checkTemplateNo,
                        GetInstanceID(businessId, checkExpress.checkTemplateNo),
                       GetReg(RegType.ColRowNameInBrace, checkExpress.leftRegion)[0] + " " + checkExpress.expressOperator + " " + GetReg(RegType.ColRowNameInBrace, checkExpress.rightRegion)[0], checkExpress.expressCondition);
                        templateString = GetSqlFromRView(templateString, tableCondition);
                    break;
                    
                case "本表多行多个单元格与特定值对比":
                    // The first (..) of rightRegion is used as a ready-made condition over all
                    // rows of the instance.
                    const string caseThirteen = @"insert into sysCheckInfo select distinct '{0}' as rowID,instanceID,DID,{1} as expressID,'{2}' as expressType from {3}_V where instanceID={4}  and ({5}) {6} ";
                    templateString = string.Format(caseThirteen, "{" + Guid.NewGuid() + "}", checkExpress.expressID,
                        checkExpress.expressType,
                        checkExpress.checkTemplateNo,
                        GetInstanceID(businessId, checkExpress.checkTemplateNo),
                       GetReg(RegType.ColRowNameInBrace, checkExpress.rightRegion)[0]+" ",
                        checkExpress.expressCondition);
                        templateString = GetSqlFromRView(templateString, tableCondition);
                    break;

                case "根据学校信息表指标的值，确定本表单元格与特定值比较":
                    var tmpStr1 = "";
                    // Collects the capital letters of every [..] in leftRegion as t1's column
                    // list, e.g. [C3],[D3] gives C,D. expressContent is a format string whose {0}
                    // and {1} are filled with the aliases t1 and t2.
                    foreach (var tmpStr2 in GetReg(RegType.ColNameInSquareBrace, checkExpress.leftRegion))
                    {
                        var templateNoTmp = tmpStr2;
                        tmpStr1 = tmpStr1 + GetAlphaOrNumber(StringType.Alphabet, templateNoTmp) + ",";
                    }
                    // Cutting the last comma expects at least one [..] in leftRegion; with none,
                    // Substring(0,-1) throws.
                    tmpStr1 = tmpStr1.Substring(0, tmpStr1.Length - 1);
                    const string caseFourteen = @"insert into sysCheckInfo select distinct  '{0}' as rowID,t1.instanceID, -1 as DID, {1} as expressID,'{2}' as expressType 
	                from (select instanceID,{9} from {3}_V where DID={4} and instanceID={5})as t1,
	                (select organizationNo ,businessTypeNo ,{8} from schoolInfo where keyID in ({6}) ) as t2,
	                (SELECT  organizationNo ,businessTypeNo from instanceTable where instanceID={5}) as t3
	                where  {7} and t2.businessTypeNo=t3.businessTypeNo and t2.organizationNo=t3.organizationNo {10}";
                    templateString = string.Format(caseFourteen, "{" + Guid.NewGuid() + "}", checkExpress.expressID,
                        checkExpress.expressType, checkExpress.checkTemplateNo,
                        GetAlphaOrNumber(StringType.Number, GetReg(RegType.ColNameInSquareBrace, checkExpress.leftRegion)[0]),
                        GetInstanceID(businessId, checkExpress.checkTemplateNo),
                        GetReg(RegType.ColRowNameInBrace,checkExpress.rightRegion)[0],
                        string.Format(checkExpress.expressContent, "t1", "t2"),
                        GetReg(RegType.ColNameInSquareBrace, checkExpress.rightRegion)[0], tmpStr1,
                        checkExpress.expressCondition);
                    break;

                case "本表列与特定值运算对比":
                    const string caseFifteen = @"insert into sysCheckInfo select distinct  '{0}' as rowID,instanceID, DID, {1} as expressID,'{2}' as expressType 
                                          from {3}_V where DID between {4} and {5} and {6}";
                    // The digits of the first and second [..] names in leftRegion bound the rows,
                    // so [C3] and [C9] give DID between 3 and 9; expressContent is the condition.
                    templateString = string.Format(caseFifteen, "{" + Guid.NewGuid() + "}",
                        checkExpress.expressID, checkExpress.expressType, checkExpress.checkTemplateNo,
                        GetAlphaOrNumber(StringType.Number, GetReg(RegType.ColNameInSquareBrace, checkExpress.leftRegion)[0]),
                        GetAlphaOrNumber(StringType.Number, GetReg(RegType.ColNameInSquareBrace, checkExpress.leftRegion)[1]),
                        checkExpress.expressContent + checkExpress.expressCondition);
                    break;
                case "本表指定行与高元52表指定行总计对比":
                    // Reuses the subquery grouping, with cells from getGzdidTableInfo and the
                    // WHERE from getGzdidTableInfoConditionSql.
                    var tableInfoListTmp2 = getGzdidTableInfo(checkExpress);
                    var tableInfoList2 = SetTableInfoSubQueryNo(tableInfoListTmp2);
                    templateString = GetTableInfoSelectSql(tableInfoList2, instanceID, checkExpress.expressID.ToString(CultureInfo.InvariantCulture), businessId, checkExpress.expressType);
                    tmpConditionFormat = getGzdidTableInfoConditionSql(checkExpress);
                    templateString = templateString + tmpConditionFormat + checkExpress.expressCondition;
                    break;
                case "普通表单元格作为条件，判断112表单元格与特定值对比":
                        // Builds the test from the 判断 text: each [nX] and the (..) after it become
                        // tn.X plus that text, then the value side from expressContent, e.g.
                        // [1C](>0) gives t1.C>0; the pieces are joined by ' and '.
                        tmpConditionFormat = "";
                    var gzdidExpress = GetReg(RegType.ColNameInSquareBrace, dynamicCondition);
                    var gzdidRow = GetReg(RegType.ColRowNameInBrace, dynamicCondition);
                    var rowIndex = 0;
                    foreach (var gzdidSql in gzdidExpress)
                    {
                        tmpConditionFormat += String.Format("t{0}.{1}{2}", GetAlphaOrNumber(StringType.Number, gzdidSql),
                            GetAlphaOrNumber(StringType.Alphabet, gzdidSql), gzdidRow[rowIndex]);
                        rowIndex++;
                    }
                    if (tmpConditionFormat != "")
                    {
                        tmpConditionFormat = tmpConditionFormat + " and ";
                    }
                    tmpStr1= "t" +
                    GetAlphaOrNumber(StringType.Number,
                        GetReg(RegType.ColNameInSquareBrace, checkExpress.expressContent)[0]) + "." +
                    GetReg(RegType.ColNameInSquareBrace, checkExpress.expressContent)[0]
                        .Replace(
                            GetAlphaOrNumber(StringType.Number,
                                GetReg(RegType.ColNameInSquareBrace, checkExpress.expressContent)[0]), "") +
                    GetReg(RegType.ColRowNameInBrace, checkExpress.expressContent)[0];
                    // The where keyword is added here because the template has none at {9}.
                    tmpConditionFormat = " where " + tmpConditionFormat + tmpStr1;
                    const string caseEighteen = @"insert into sysCheckInfo select  '{0}' as rowID,t1.instanceID, -1 as DID, {1} as expressID,'{2}' as expressType 
	                from (select instanceID,{3} from {4}_V where DID={5} and instanceID={6})as t1,
	                (select organizationNo ,businessTypeNo ,{7} from schoolInfo where keyID in {8} ) as t2,
	                (SELECT  organizationNo ,businessTypeNo from instanceTable where instanceID={6}) as t3
	                  {9} and t2.businessTypeNo=t3.businessTypeNo and t2.organizationNo=t3.organizationNo {10}";
                    templateString = String.Format(caseEighteen, "{" + Guid.NewGuid() + "}", checkExpress.expressID,
                        checkExpress.expressType,
                        GetAlphaOrNumber(StringType.Alphabet,
                            GetReg(RegType.RowNameInExpContent, checkExpress.leftRegion)[0]),
                        GetReg(RegType.TableNameInBrace, checkExpress.leftRegion)[0],
                        GetAlphaOrNumber(StringType.Number,
                            GetReg(RegType.RowNameInExpContent, checkExpress.leftRegion)[0]), GetInstanceID(businessId, checkExpress.checkTemplateNo),
                        GetReg(RegType.ColNameInSquareBrace, checkExpress.rightRegion)[0],
                        "(" + GetReg(RegType.ColRowNameInBrace, checkExpress.rightRegion)[0] + ")",
                        tmpConditionFormat, checkExpress.expressCondition
                        );
                        templateString = GetSqlFromRView(templateString, tableCondition);
                    break;

                case "普通表单元格作为条件，判断112表单元格运算与特定值对比":
                    // Same as the case above, but the value side reads the summed school value:
                    // [2intValue](>=5) becomes t2.intValueSum>=5, matching the sum's alias in t2.
                    conditionSql = "";
                    conditionSqlList = new List<string>();
                    var tmpExpress = GetReg(RegType.ColNameInSquareBrace, dynamicCondition);
                    var tmpRow = GetReg(RegType.ColRowNameInBrace, dynamicCondition);
                    rowIndex = 0;
                    foreach (var exp1 in tmpExpress)
                    {
                        conditionSql += String.Format("t{0}.{1}{2}", GetAlphaOrNumber(StringType.Number, exp1),
                            GetAlphaOrNumber(StringType.Alphabet, exp1), tmpRow[rowIndex]);
                        rowIndex++;
                    }
                    if (conditionSql != "")
                    {
                        conditionSql += " and ";
                    }
                    strTmp = "t" + GetAlphaOrNumber(StringType.Number,
                        GetReg(RegType.ColNameInSquareBrace, checkExpress.expressContent)[0]) +
                                 "." + GetReg(RegType.ColNameInSquareBrace, checkExpress.expressContent)[0]
                                     .Replace(
                                         GetAlphaOrNumber(StringType.Number,
                                             GetReg(RegType.ColNameInSquareBrace, checkExpress.expressContent)[0]),
                                         "") +
                                 "Sum" + GetReg(RegType.ColRowNameInBrace, checkExpress.expressContent)[0];
                    const string caseForty = @"insert into sysCheckInfo select  '{6}' as rowID,t1.instanceID, -1 as DID, {5} as expressID,'{9}' as expressType 
	                from (select instanceID,{7} from {0}_V where DID={1} and instanceID={3})as t1,
	                (select organizationNo ,businessTypeNo  ,sum(intValue) as intValueSum from schoolInfo where keyID in {2}  group by  organizationNo ,businessTypeNo) as t2,
	                (SELECT  organizationNo ,businessTypeNo from instanceTable where instanceID={3}) as t3
	                where  {4} and t2.businessTypeNo=t3.businessTypeNo and t2.organizationNo=t3.organizationNo {8}";
                    templateString = string.Format(caseForty, checkExpress.checkTemplateNo,
                        GetAlphaOrNumber(StringType.Number, GetReg(RegType.RowNameInExpContent, checkExpress.leftRegion)[0]),
                        "(" + GetReg(RegType.ColRowNameInBrace, checkExpress.rightRegion)[0] + ")",
                        GetInstanceID(businessId, checkExpress.checkTemplateNo),
                        conditionSql + strTmp,
                        checkExpress.expressID, "{" + Guid.NewGuid() + "}", GetAlphaOrNumber(StringType.Alphabet,
                            GetReg(RegType.RowNameInExpContent, checkExpress.leftRegion)[0]),
                        checkExpress.expressCondition, checkExpress.expressType);
                        templateString = GetSqlFromRView(templateString, tableCondition);
                    break;
                case "单元格与特定值运算对比":
                    const string caseTwtyOne = @"insert into sysCheckInfo select distinct '{11}' as rowID,a.instanceID,-1 as DID,{6} as expressID,'{12}' as expressType from 
                           (select {8},instanceID from {0}_V where instanceID={5} and DID={2} ) as a,
                           (select {9} from {1}_V where instanceID={7} and DID={3}) as b
                           where {4} {10}";
                    // Cell against a computed value from another table: the operator follows a's
                    // column and the (..) text follows b's, so leftRegion C5, operator > and
                    // rightRegion {T2}[D7](*2) give a.C> b.D*2.
                    templateString = String.Format(caseTwtyOne, checkExpress.checkTemplateNo,
                        GetReg(RegType.TableNameByBrace, checkExpress.rightRegion)[0],
                        GetAlphaOrNumber(StringType.Number, checkExpress.leftRegion),
                        GetAlphaOrNumber(StringType.Number, GetReg(RegType.ColNameInSquareBrace, checkExpress.rightRegion)[0]),
                        string.Format("a.{0} b.{1}{2}",
                            GetAlphaOrNumber(StringType.Alphabet, checkExpress.leftRegion) + checkExpress.expressOperator,
                            GetAlphaOrNumber(StringType.Alphabet, GetReg(RegType.ColNameInSquareBrace, checkExpress.rightRegion)[0]),
                            GetReg(RegType.ColRowNameInBrace, checkExpress.rightRegion)[0]),
                        instanceID,
                        checkExpress.expressID,
                        GetInstanceID(businessId, GetReg(RegType.TableNameByBrace, checkExpress.rightRegion)[0]),
                        GetAlphaOrNumber(StringType.Alphabet, checkExpress.leftRegion),
                        GetAlphaOrNumber(StringType.Alphabet, GetReg(RegType.ColNameInSquareBrace, checkExpress.rightRegion)[0]),
                         checkExpress.expressCondition, "{" + Guid.NewGuid() + "}", checkExpress.expressType);
                    break;
                case "两浮动行表列的合计运算与特定值对比":
                    // Sums one column of each of two floating-row tables; a reference (T1,E)
                    // supplies the table before the comma and the column after it, giving subquery
                    // a1 with SUME. expressCondition goes into both subqueries, and the WHERE
                    // comes from GetTableInfoConditionSqlW with the 判断 text.
                    tmpConditionFormat = GetTableInfoConditionSqlW(checkExpress, dynamicCondition);
                    const string caseTwtyTwo = @"insert into sysCheckInfo select  '{0}' as rowID,a1.instanceID, -1 as DID, {1} as expressID,'{2}' as expressType
	                from (select instanceID,sum({3}) as SUM{3} from {4}_V where instanceID = {5} {10} group by instanceID) as a1,
                         (select instanceID,sum({6}) as SUM{6} from {7}_V where instanceID = {8} {10} group by instanceID) as a2
                     {9} ";
                    templateString = String.Format(caseTwtyTwo, "{" + Guid.NewGuid() + "}",
                        checkExpress.expressID, checkExpress.expressType,
                        GetReg(RegType.RowNameInExpContent, checkExpress.rightRegion)[0],
                        GetReg(RegType.TableNameInBrace, checkExpress.rightRegion)[0],
                        GetInstanceID(businessId, GetReg(RegType.TableNameInBrace, checkExpress.rightRegion)[0]),
                        GetReg(RegType.RowNameInExpContent, checkExpress.rightRegion)[1],
                        GetReg(RegType.TableNameInBrace, checkExpress.rightRegion)[1],
                        GetInstanceID(businessId, GetReg(RegType.TableNameInBrace, checkExpress.rightRegion)[1]),
                        tmpConditionFormat,
                        checkExpress.expressCondition);
                    templateString = GetSqlFromRView(templateString, tableCondition);
                    break;
            }
            // An empty string comes back when no case matches the description.
            return templateString;
        }
        
        /// <summary>
        /// 特殊表格专用SQL生成，仅适用于‘本表指定行与高元52表指定行总计对比’
        /// </summary>
        /// <param name="checkExpress"></param>
        /// <returns></returns>
        private static List<TableInfo> getGzdidTableInfo(excelTemplateCheckExpress checkExpress)
        {
            // Lists every (..) reference of leftRegion followed by rightRegion, numbered from 1.
            // Text before the first comma is the template; from the rest the digits become the row
            // and the column is what remains after removing ',' plus the row, so (T1,C,5) gives
            // T1, row 5, column C.
            var tmpR = new List<TableInfo>();
            var seq = 1;
            var regStr = GetReg(RegType.ColRowNameInBrace, checkExpress.leftRegion + checkExpress.rightRegion);
            var colNameTmp = GetReg(RegType.ColNameInSquareBrace, checkExpress.leftRegion + checkExpress.rightRegion);
            foreach (var str in regStr)
            {
                var tableInfoTmp = new TableInfo();
                var tmpStr = str.Substring(str.IndexOf(",", StringComparison.Ordinal) + 1,
                    str.Length - str.IndexOf(",", StringComparison.Ordinal) - 1);
                tableInfoTmp.TemplateNo = str.Substring(0, str.IndexOf(",", StringComparison.Ordinal));
                tableInfoTmp.SequenceNo = seq;
                tableInfoTmp.RowNo = GetAlphaOrNumber(StringType.Number, tmpStr);
                tableInfoTmp.ColName = tmpStr.Replace("," + tableInfoTmp.RowNo, "");
                tableInfoTmp.Opertaor = "";
                tmpR.Add(tableInfoTmp);
                seq++;
            }
            return tmpR;
        }

        /// <summary>
        /// 使用特定次表用来做条件,48代68对比sql
        /// </summary>
        /// <param name="checkExpress"></param>
        /// <returns></returns>
        private static string getGzdidTableInfoConditionSql(excelTemplateCheckExpress checkExpress)
        {
            // For each {..} segment of expressContent, the first two [..] names give a left and a
            // right cell; {[1C][2D]} yields round(a1.C,2)<>round( iif(isnull(a2.D),0,a2.D)), so a
            // missing right value counts as 0. Terms are joined with OR, and the trailing 'OR ' is
            // cut before ' where ' is prefixed.
            var conditionStrs = GetReg(RegType.SqlInExpContent, checkExpress.expressContent);
            var tmpConditionFormat = "";
            foreach (var conditionStr in conditionStrs)
            {
                var colNames = GetReg(RegType.ColNameInSquareBrace, conditionStr);
                tmpConditionFormat += string.Format("round(a{0}.{1},2)<>round( iif(isnull(a{2}.{3}),0,a{2}.{3}))  OR ",
                    GetAlphaOrNumber(StringType.Number, colNames[0]), GetAlphaOrNumber(StringType.Alphabet, colNames[0]),
                    GetAlphaOrNumber(StringType.Number, colNames[1]),GetAlphaOrNumber(StringType.Alphabet,colNames[1]));
            }
            return " where " + tmpConditionFormat.Substring(0, tmpConditionFormat.Length - 3);
        }
        /// <summary>
        /// C5A2014_V,B5A2014_V
        /// </summary>
        /// <param name="checkExpress"></param>
        /// <returns></returns>
        private static List<TableInfo> GetTableInfoW(excelTemplateCheckExpress checkExpress)
        {
            // Lists every (..) reference of leftRegion then rightRegion, numbered from 1, as
            // template, capital-letter column, digit row and rounding. A ~n& marker sets RoundNo
            // to n and is removed first, otherwise RoundNo is 0. A reference containing isTeacher
            // keeps that name, since the letter filter would reduce it to its capitals.
            var tmpR = new List<TableInfo>();
            var seq = 1;
            var regs = GetReg(RegType.ColRowNameInBrace, checkExpress.leftRegion + checkExpress.rightRegion);
            foreach (var tmpReg in regs)
            {
                var tableInfoTmp = new TableInfo {RoundNo = "0"};
                var checkName = tmpReg;
                if (GetReg(RegType.Round, tmpReg).Count() != 0)
                {
                    tableInfoTmp.RoundNo = GetReg(RegType.Round, tmpReg)[0];
                    checkName = tmpReg.Replace(string.Format("~{0}&", GetReg(RegType.Round, tmpReg)[0]), "");
                }
                var tmpStr = checkName.Substring(checkName.IndexOf(",", StringComparison.Ordinal) + 1,
                    checkName.Length - checkName.IndexOf(",", StringComparison.Ordinal) - 1);
                tableInfoTmp.TemplateNo = checkName.Substring(0, checkName.IndexOf(",", StringComparison.Ordinal));
                tableInfoTmp.SequenceNo = seq;
                tableInfoTmp.ColName = GetAlphaOrNumber(StringType.Alphabet, tmpStr);
                if (tmpStr.Contains("isTeacher"))
                {
                    tableInfoTmp.ColName = "isTeacher";
                }
                tableInfoTmp.RowNo = GetAlphaOrNumber(StringType.Number, tmpStr);
                tableInfoTmp.Opertaor = "";
                tmpR.Add(tableInfoTmp);
                seq++;
            }
            return tmpR;
        }
        /// <summary>
        /// 生成2个浮动行表的验证条件
        /// a1.T=a1.P which abc=(a)as a1,(b) as a2
        /// </summary>
        /// <param name="checkExpress"></param>
        /// <returns></returns>
        private static string GetTableInfoConditionSqlW(excelTemplateCheckExpress checkExpress, string expConditionSql)
        {
            // Returns ' where ' plus two parts: terms from the 判断 text, then terms from
            // expressContent. Each name [nX] becomes an.X, or round(an.X,r) with a ~r& marker,
            // followed by its (..) text, so [1C](>0) gives a1.C>0. ' and ' goes between the parts
            // only when the first one is not empty.
            var Convconditions = GetReg(RegType.ColNameInSquareBrace, expConditionSql);
            var conditions = GetReg(RegType.ColNameInSquareBrace, checkExpress.expressContent);
            var rows = GetReg(RegType.ColRowNameInBrace, expConditionSql);
            var rows1 = GetReg(RegType.ColRowNameInBrace,checkExpress.expressContent);
            var conditionSql = "";
            var convConditionSql = "";
            var ind = 0;
            foreach (var Convcondition in Convconditions)
            {
                var condition = Convcondition;
                var tmpStr = string.Format("a{0}.{1}", GetAlphaOrNumber(StringType.Number, condition),
                    GetAlphaOrNumber(StringType.Alphabet, condition));

                if (GetReg(RegType.Round, condition).Count() != 0)
                {
                    var tmpSePath = GetReg(RegType.Round, condition)[0];
                    var columeName = condition.Replace(string.Format("~{0}&", tmpSePath), "");
                    tmpStr = string.Format("round(a{0}.{1},{2})", GetAlphaOrNumber(StringType.Number, columeName), GetAlphaOrNumber(StringType.Alphabet, columeName), tmpSePath);
                }
                // rows[ind] pairs the nth name with the nth (..) text, so both lists must be the
                // same length or indexing throws.
                convConditionSql = convConditionSql + tmpStr + rows[ind];
                ind++;
            }

            ind = 0;
            foreach (var condition in conditions)
            {
                var tmpStr = string.Format("a{0}.{1}", GetAlphaOrNumber(StringType.Number, condition),
                    GetAlphaOrNumber(StringType.Alphabet, condition));

                if (GetReg(RegType.Round, condition).Count() != 0)
                {
                    var tmpSePath = GetReg(RegType.Round, condition)[0];
                    var columeName = condition.Replace(string.Format("~{0}&", tmpSePath), "");
                    tmpStr = string.Format("round(a{0}.{1},{2})", GetAlphaOrNumber(StringType.Number, columeName),
                        GetAlphaOrNumber(StringType.Alphabet, columeName), tmpSePath);
                }
                conditionSql = conditionSql + tmpStr + rows1[ind];
                ind++;
            }
            if (convConditionSql != "")
            {
                conditionSql = " and " + conditionSql;
            }
            var tmpRe = " where " + convConditionSql + conditionSql;
            return tmpRe;
        }
        /// <summary>
        /// 匹配符号右边的key对应的条件
        /// </summary>
        /// <param name="signName">键值对值的左侧变量名列表</param>
        /// <param name="index">循环的位数</param>
        /// <param name="schoolBusiness">学校性质的名称</param>
        /// <param name="dataName">键值对值的右侧变量名列表</param>
        /// <returns></returns>
        private static string GetExpressCondition(string schoolBusiness, int index, List<string> signName, List<string> dataName)
        {
            // Returns an empty string when the school value satisfies the sign, and the school
            // value otherwise. in and not in test whether the value occurs as text inside the
            // listed values, so 2 is found in 1,2; = compares exact text; > and < use int.Parse,
            // which throws on non-numeric text. Any other sign passes.
            if (signName[index] == "in")
            {
                if (!dataName[index].Contains(schoolBusiness))
                {
                    return schoolBusiness;
                }
            }
            if (signName[index] == "not in")
            {
                if (dataName[index].Contains(schoolBusiness))
                {
                    return schoolBusiness;
                }
            }
            if (signName[index] == "=")
            {
                if (schoolBusiness != dataName[index])
                {
                    return schoolBusiness;
                }
            }
            //如果是大于号或小于号 需要将var转换为int才行,
            if (signName[index] == ">")
            {
                if (!(int.Parse(schoolBusiness) > int.Parse(dataName[index])))
                {
                    return schoolBusiness;
                }
            }
            if (signName[index] == "<")
            {
                if (!(int.Parse(schoolBusiness) < int.Parse(dataName[index])))
                {
                    return schoolBusiness;
                }
            }
            return "";
        }
        /// <summary>
        /// 获取Guid
        /// </summary>
        /// <param name="businessId"></param>
        /// <param name="templateNo"></param>
        /// <returns></returns>
        private static string GetInstanceID(string businessId, string templateNo)
        {
            // Finds the instance of the given template for the same business and returns it in
            // braces, ready for instanceID={...}. Without a match a constant braced value is
            // returned instead of throwing, so the SQL still parses; Single throws if several
            // instances match.
            if (
                !TemplateAndInstances.Any(p => p.businessID.ToString() == businessId && p.templateNo == templateNo))
            {
                return "{00000000-0000-0000-0000-000000000000}";
            }
            return "{" + TemplateAndInstances.Where(p => p.businessID.ToString() == businessId && p.templateNo == templateNo)
                                                .Select(p => p.instanceID)
                                                .Single() + "}";
        }
        /// <summary>
        /// 生成引号的条件 如 d=a or d=b or d=j and then 
        /// </summary>
        /// <param name="str">被比较的字符串，用来确定范围</param>
        /// <param name="conditionFormat">条件的格式化字符串</param>
        /// <param name="isTrue"></param>
        /// <returns></returns>
        private static string GetCondition(string str, string conditionFormat, bool isTrue, string expressOperator)
        {
            // Repeats conditionFormat once per column between the start and end names of a range
            // written }start:end( in str. One-letter bounds run directly, A:C; two-letter bounds
            // share the first letter and run over the second, AA:AC. A one-letter start with a
            // two-letter end runs to Z, then continues with A-prefixed names, so X:AB gives X, Y,
            // Z, AA, AB.
            string initialColName = GetReg(RegType.InitialColName, str)[0];
            string endColName = GetReg(RegType.EndColName, str)[0];
            int tmp, end;
            string conditionFormatAll = "";
            if (initialColName.Count() == 1 && endColName.Count() == 1)
            {
                tmp = Convert.ToChar(initialColName);
                end = Convert.ToChar(endColName);
                for (; tmp < end + 1; tmp++)
                {
                    conditionFormatAll = conditionFormatAll + string.Format(conditionFormat, ((char)tmp).ToString(CultureInfo.InvariantCulture));
                }
            }
            if (initialColName.Count() != 1)
            {
                tmp = Convert.ToChar(initialColName[1].ToString(CultureInfo.InvariantCulture));
                end = Convert.ToChar(endColName[1].ToString(CultureInfo.InvariantCulture));
                for (; tmp < end + 1; tmp++)
                {
                    conditionFormatAll = conditionFormatAll + string.Format(conditionFormat, (initialColName[0].ToString(CultureInfo.InvariantCulture) + ((char)tmp).ToString(CultureInfo.InvariantCulture)));
                }
            }
            if (initialColName.Count() == 1 && endColName.Count() != 1)
            {
                tmp = Convert.ToChar(initialColName);
                end = Convert.ToChar(endColName.Substring(1, 1));
                for (; tmp < 91; tmp++)
                {
                    conditionFormatAll = conditionFormatAll + string.Format(conditionFormat, ((char)tmp).ToString(CultureInfo.InvariantCulture));
                }
                // The second stretch rebuilds the format with an A prefix: with isTrue every {0}
                // becomes A{0}, otherwise a plain ' a.A{0}op b.A{0} OR ' term is used.
                conditionFormat = isTrue ?
                    conditionFormat.Replace("{0}", "A" + "{0}") : " a.A" + "{0}" + expressOperator + "b.A" + "{0} OR ";
                for (int i = 65; i < end + 1; i++)
                {
                    conditionFormatAll = conditionFormatAll + string.Format(conditionFormat, ((char)i).ToString(CultureInfo.InvariantCulture));
                }
            }
            // Cuts the trailing 'OR ' or 'or ' and wraps the rest in parentheses; this expects at
            // least one term, as an empty result makes Substring throw.
            return string.Format("( {0} )", conditionFormatAll.Substring(0, conditionFormatAll.Count() - 3));
        }
        /// <summary>
        /// 获取动态条件,二级部门内建预算来单
        /// dynmaicCondition
        /// </summary>
        /// <param name="str"></param>
        /// <param name="conditionFormat"></param>
        /// <param name="conditionFormatAll"></param>
        /// <returns></returns>
        private static string GetDynamicCondition(string str, string conditionFormat, out string conditionFormatAll)
        {
            // Handles only one-letter ranges: it returns the columns as a list such as A,B,C for a
            // select clause and, through the out parameter, the format repeated per column with
            // its last three characters cut. For other bounds both results stay empty.
            string initialColName = GetReg(RegType.InitialColName, str)[0];
            string endColName = GetReg(RegType.EndColName, str)[0];
            string strCol = "";
            conditionFormatAll = "";
            if (initialColName.Count() == 1 && endColName.Count() == 1)
            {
                int tmp = Convert.ToChar(initialColName);
                int end = Convert.ToChar(endColName);
                for (; tmp < end + 1; tmp++)
                {
                    strCol = strCol + ((char)tmp).ToString(CultureInfo.InvariantCulture) + ",";
                    conditionFormatAll = conditionFormatAll + string.Format(conditionFormat, ((char)tmp).ToString(CultureInfo.InvariantCulture));
                }
                strCol = strCol.Substring(0, strCol.Count() - 1);
                conditionFormatAll = conditionFormatAll.Substring(0, conditionFormatAll.Count() - 3);
            }
            return strCol;
        }

        /// <summary>
        /// Describes the cells of an arithmetic check for the subquery builder. The left cell,
        /// SequenceNo 0, comes from leftRegion on checkTemplateNo with the check operator. Each
        /// (template,cell) of expressContent follows from 1, taking as operator the text between
        /// the previous ')' and its '('. Content (T2,C5)+(T3,D7) gives T2 C row 5 with a blank
        /// operator, then T3 D row 7 with +.
        /// </summary>
        private static List<TableInfo> GetTableInfo(excelTemplateCheckExpress checkExpress)
        {
            var tmpR = new List<TableInfo>();
            var seq = 1;
            var roundNoL = "0";
            var leftRegion = checkExpress.leftRegion;
            if (GetReg(RegType.ConvertRound, checkExpress.leftRegion).Count() != 0)
            {
                roundNoL = GetReg(RegType.ConvertRound, checkExpress.leftRegion)[0];
                leftRegion = leftRegion.Replace(string.Format("~'{0}&", roundNoL), "");
            }
            var leftTableInfo = new TableInfo
            {
                RoundNo = roundNoL,
                TemplateNo = checkExpress.checkTemplateNo,
                SequenceNo = 0,
                ColName = GetAlphaOrNumber(StringType.Alphabet, leftRegion),
                RowNo = GetAlphaOrNumber(StringType.Number, leftRegion),
                Opertaor = checkExpress.expressOperator
            };
            var subNames = GetReg(RegType.SubName, checkExpress.expressContent);
            // The blank at index 0 belongs to the first right cell, which has no operator before
            // it, so subNames[seq-1] lines up with each cell.
            subNames.Insert(0, " ");
            var regStr = GetReg(RegType.ColRowNameInBrace, checkExpress.expressContent);
            foreach (var tmpReg in regStr)
            {
                var roundNoR = "0";
                var reg = tmpReg;
                var rightTableInfo = new TableInfo {RoundNo = roundNoR};
                if (GetReg(RegType.ConvertRound, tmpReg).Count() != 0)
                {
                    rightTableInfo.RoundNo = GetReg(RegType.ConvertRound, tmpReg)[0];
                    reg = reg.Replace(string.Format("~'{0}&", rightTableInfo.RoundNo), "");
                }
                var tmpStr = reg.Substring(reg.IndexOf(",", StringComparison.Ordinal) + 1,
                    reg.Length - reg.IndexOf(",", StringComparison.Ordinal) - 1);
                rightTableInfo.TemplateNo = reg.Substring(0, reg.IndexOf(",", StringComparison.Ordinal));
                rightTableInfo.SequenceNo = seq;
                rightTableInfo.ColName = GetAlphaOrNumber(StringType.Alphabet, tmpStr);
                rightTableInfo.RowNo = GetAlphaOrNumber(StringType.Number, tmpStr);
                rightTableInfo.Opertaor = subNames[seq - 1];
                tmpR.Add(rightTableInfo);
                seq++;
            }
            tmpR.Insert(0, leftTableInfo);
            return tmpR;
        }
        /// <summary>
        /// 将表结构分成一个个不同的子查询，并将对应的查询编号归0
        /// </summary>
        /// <param name="tableInfoList"></param>
        private static List<TableInfo> SetTableInfoSubQueryNo(List<TableInfo> tableInfoList)
        {
            // Groups cells sharing template and row into one subquery: the first remaining cell's
            // pair gets 1, every cell with that pair takes it and leaves the input, then the next
            // pair gets 2. The input list ends empty and the result lists cells group by group;
            // (T1,3),(T2,5),(T1,3) gives both T1 cells 1 and the T2 cell 2.
            var tmpR = new List<TableInfo>();
            var tmpRList = new List<TableInfo>();
            var tmpSum = tableInfoList.Count();
            for (int i = 1; i < tmpSum + 1; i++)
            {
                // Stops once every cell has a group; the loop bound only caps the number of groups
                // at the cell count.
                if (!tableInfoList.Any())
                {
                    break;
                }
                var t = tableInfoList[0].TemplateNo;
                var n = tableInfoList[0].RowNo;
                var tmp = i;
                foreach (var tableInfoItem in tableInfoList)
                {
                    if (tableInfoItem.TemplateNo != t || tableInfoItem.RowNo != n) continue;
                    tableInfoItem.SubQueryNo = tmp;
                    tmpR.Add(tableInfoItem);
                    tmpRList.Add(tableInfoItem);
                }
                // tmpR keeps every cell taken so far, so earlier groups are removed again;
                // List.Remove on a missing item just returns false.
                foreach (var tableInfoTmp in tmpR)
                {
                    tableInfoList.Remove(tableInfoTmp);
                }
            }
            return tmpRList;
        }
        /// <summary>
        /// 获取表结构select部分的sql语句
        /// </summary>
        /// <param name="tableInfoList"></param>
        /// <param name="instanceID"></param>
        /// <param name="expressID"></param>
        /// <returns></returns>
        private static string GetTableInfoSelectSql(List<TableInfo> tableInfoList, string instanceID, string expressID, string businessID, string expressType)
        {
            // Emits one subquery for each number from 1 to the largest SubQueryNo, selecting its
            // cells' columns from template_V at their row and instance, e.g. (select C,D from T1_V
            // where DID=3 and instanceID={...}) a1. The header uses the passed instanceID and DID
            // -1, and the final ', ' is cut. An empty list makes Max throw.
            var tmpR = "";
            var indList = tableInfoList.Select(item => item.SubQueryNo).ToList();
            var maxInd = indList.Max();
            for (var i = 1; i < maxInd + 1; i++)
            {
                var tmpInfoLst = tableInfoList.Where(p => p.SubQueryNo == i).ToList();
                var cols = tmpInfoLst.Aggregate("", (current, item) => current + "," + item.ColName);
                cols = cols.Substring(1, cols.Length - 1);
                tmpR = tmpR + string.Format("(select {0} from {1}_V where DID={2} and instanceID={3}) a{4}, ",
                cols, tmpInfoLst[0].TemplateNo, tmpInfoLst[0].RowNo, GetInstanceID(businessID, tmpInfoLst[0].TemplateNo), tmpInfoLst[0].SubQueryNo);
            }
            const string tableSelectSql = @"insert into sysCheckInfo select distinct '{3}' as rowID,{2} as instanceID,-1 as DID,{1} as expressID,'{0}' as expressType from ";
            var strSql =
                string.Format(tableSelectSql, expressType, expressID, instanceID, "{" + Guid.NewGuid() + "}") + tmpR;
            return strSql.Substring(0, strSql.Length - 2);
        }
        /// <summary>
        /// 获取表结构多个浮动行表的sql语句
        /// </summary>
        /// <param name="tableInfoList"></param>
        /// <param name="instanceID"></param>
        /// <param name="expressID"></param>
        /// <returns></returns>
        private static string GetTableInfoSelectSqlW(List<TableInfo> tableInfoList, string instanceID, string expressID, string businessID, string expressType)
        {
            // Like GetTableInfoSelectSql but without grouping: each cell gets its own subquery aN,
            // N being its position from 1, so a1 is the first reference of leftRegion.
            var tmpR = "";
            foreach (var item in tableInfoList)
            {
                tmpR = tmpR + string.Format("(select {0} from {1}_V where DID={2} and instanceID={3}) a{4}, ",
                    item.ColName, item.TemplateNo, item.RowNo, GetInstanceID(businessID, item.TemplateNo), tableInfoList.IndexOf(item) + 1);
            }
            const string tableSelectSql = @"insert into sysCheckInfo select distinct '{3}' as rowID,{2} as instanceID,-1 as DID,{1} as expressID,'{0}' as expressType from ";
            var strSql =
                string.Format(tableSelectSql, expressType, expressID, instanceID, "{" + Guid.NewGuid() + "}") + tmpR;
            return strSql.Substring(0, strSql.Length - 2);
        }
        /// <summary>
        /// 获取表结构对应的条件sql语句
        /// </summary>
        /// <param name="tableInfoList"></param>
        /// <returns></returns>
        private static string GetTableInfoConditionSql(IEnumerable<TableInfo> tableInfoList)
        {
            // Writes ' where ' plus the left cell and operator, then each right cell after its own
            // operator: a1.C>= a2.D+a3.E. A cell whose RoundNo is not 0 is wrapped as
            // iif(isnull(round(Cdbl(..),n)),0,round(Cdbl(..),n)), so a missing rounded value
            // counts as 0.
            var tableInfos = tableInfoList.OrderBy(p => p.SequenceNo).ToList();
            var tmpFir = string.Format("a{0}.{1}{2}", tableInfos[0].SubQueryNo, tableInfos[0].ColName,
                tableInfos[0].Opertaor);
            var tmpLatter = "";
            if (tableInfos[0].RoundNo != "0")
            {
                tmpFir = string.Format(
                    "iif(isnull(round(Cdbl(a{0}.{1}),{2})),0,round(Cdbl(a{0}.{1}),{2})){3}",
                    tableInfos[0].SubQueryNo, tableInfos[0].ColName, tableInfos[0].RoundNo, tableInfos[0].Opertaor);
            }            
            foreach (var tableInfoItem in tableInfos.Where(item => item.SequenceNo != 0))
            {
                var tmp = string.Format("{0}a{1}.{2}",
                    tableInfoItem.Opertaor,
                    tableInfoItem.SubQueryNo,
                    tableInfoItem.ColName);
                if (tableInfoItem.RoundNo != "0")
                {
                    tmp = string.Format(
                        "{3}iif(isnull(round(Cdbl(a{0}.{1}),{2})),0,round(Cdbl(a{0}.{1}),{2}))",
                        tableInfoItem.SubQueryNo, tableInfoItem.ColName, tableInfoItem.RoundNo,
                        tableInfoItem.Opertaor);
                }                
                tmpLatter = tmpLatter + tmp;
            }
            var tmpR = string.Format(" where {0}{1}", tmpFir, tmpLatter);
            return tmpR;
        }
        /// <summary>
        /// DID在rightExpress和leftExpress都有 一一对应
        /// </summary>
        /// <param name="str"></param>
        /// <param name="isTrue"></param>
        /// <returns></returns>
        private static string GetDID(string str, bool isTrue)
        {
            // Produces 'and aN.DID=row  ' for each reference, numbered from 1, taking the row from
            // the digits of [..] names when isTrue and of (..) texts otherwise.
            var didStrs = GetReg(RegType.ColNameInSquareBrace, str);
            if (!isTrue)
            {
                didStrs = GetReg(RegType.ColRowNameInBrace, str);
            }
            var tmp = "";
            var i = 1;
            foreach (var didStr in didStrs)
            {
                tmp = tmp + string.Format("and a{0}.DID={1}  ", i.ToString(CultureInfo.InvariantCulture), GetAlphaOrNumber(StringType.Number, didStr));
                i++;
            }
            return tmp;
        }
        /// <summary>
        /// '比较单元格集合到一个字符串 [B3A],[C3A]
        /// </summary>
        /// <param name="str"></param>
        /// <param name="instanceID"></param>
        /// <param name="did"></param>
        /// <param name="checkNo"></param>
        /// <returns></returns>
        private static string GetPartSql(string str, string instanceID, string did, string checkNo, string checkID, string businessID, string expressType)
        {
            // Builds the FROM part of row arithmetic across tables: subquery a reads the range's
            // columns at row did of checkNo, and each {table} in str adds a subquery aN over all
            // rows of that table's instance, with the same columns plus DID so the DID terms can
            // fix its row. The last comma is cut and ' where ' appended.
            string initialColName = GetReg(RegType.InitialColName, str)[0];
            string endColName = GetReg(RegType.EndColName, str)[0];
            string sql = @"insert into sysCheckInfo select distinct '{5}' as rowID,a.instanceID,-1 as DID,{3} as expressID,'{6}' as expressType from (select {4},instanceID from  {0}_V where instanceID={1} and DID={2}) a,";
            var templateNo = GetReg(RegType.TableNameByCol, str);
            int tmp = 1;
            sql = string.Format(sql, checkNo, instanceID, did, checkID, GetColNameStr(initialColName, endColName), "{" + Guid.NewGuid() + "}", expressType);
            foreach (var item in templateNo)
            {
                sql = sql + string.Format("(select {2},DID from {0}_V where instanceID={1} ) ", item, GetInstanceID(businessID, item), GetColNameStr(initialColName, endColName)) + string.Format("a{0},", tmp.ToString(CultureInfo.InvariantCulture));
                tmp++;
            }
            sql = sql.Substring(0, sql.Length - 1);
            return sql + " where ";
        }
        /// <summary>
        /// 如果sql存在于表结构，则按规则替换[view]变成[_Rview]    
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        private static string GetSqlFromRView(string sql, string condition)
        {
            // With a 浮动 condition, each (..) name in it switches that table's view from name_V to
            // name_R throughout the SQL, e.g. (T1) turns T1_V into T1_R; with no condition the SQL
            // is unchanged.
            if (condition == "")
            {
                return sql;
            }
            var regs = GetReg(RegType.ColRowNameInBrace, condition);
            foreach (var str in regs)
            {
                sql = sql.Replace(string.Format("{0}_V", str), string.Format("{0}_R", str));
            }
            return sql;

        }
        /// <summary>
        /// Filters a string to its capital letters A-Z (between '@' and '[') or its digits 0-9
        /// (between '/' and ':'), keeping their order, so C12 gives C or 12. Lower-case letters and
        /// other characters are dropped.
        /// </summary>
        private static string GetAlphaOrNumber(StringType type, string str)
        {
            string tmp = "";
            if (type == StringType.Alphabet)
            {
                tmp = str.Where(t => t > '@' && t < '[')
                    .Aggregate(tmp, (current, t) => current + t);
            }
            if (type == StringType.Number)
            {
                tmp = str.Where(t => t < ':' && t > '/')
                    .Aggregate(tmp, (current, t) => current + t);
            }
            return tmp;
        }
        /// <summary>
        /// Extracts every delimited piece of condition for one kind of delimiter pair and removes
        /// the delimiters, so ColNameInSquareBrace on [C3]+[D4] gives C3 and D4. The removal
        /// replaces every delimiter character in the match, including any inside a piece.
        /// </summary>
        public static List<string> GetReg(RegType regType, string condition)
        {
            var startString = "";
            var endString = "";
            var tmp = new List<string>();
            switch (regType)
            {
                case RegType.ColNameInSquareBrace:
                    startString = "["; endString = "]";
                    var regColNameSquare = new Regex(@"\[([^]]*)\]");
                    var resultsColNameSquare = regColNameSquare.Matches(condition);
                    tmp = resultsColNameSquare.Cast<Match>().Select(match => match.Value).ToList();
                    break;
                case RegType.TableNameByBrace:
                    startString = "{"; endString = "}";
                    // The pattern only stops at ']', so between several brace pairs it runs to the
                    // last '}' before a ']', and the inner braces are then removed; {T2}[D7] gives
                    // T2.
                    var regTableNameBrace = new Regex(@"\{([^]]*)\}");
                    var resultsTableNameBrace = regTableNameBrace.Matches(condition);
                    tmp = resultsTableNameBrace.Cast<Match>().Select(match => match.Value).ToList();
                    break;
                case RegType.TableNameByCol:
                    startString = "{"; endString = "}";
                    var regTableName = new Regex(@"\{([^:]*)\}");
                    var resultsTableName = regTableName.Matches(condition);
                    tmp = resultsTableName.Cast<Match>().Select(match => match.Value).ToList();
                    break;
                case RegType.ColRowNameInBrace:
                    startString = "("; endString = ")";
                    var regColRowNameBrace = new Regex(@"\(([^)]*)\)");
                    var resultsColRowNameBrace = regColRowNameBrace.Matches(condition);
                    tmp = resultsColRowNameBrace.Cast<Match>().Select(match => match.Value).ToList();
                    break;
                case RegType.RowNameInExpContent:
                    startString = ","; endString = ")";
                    var regRowInExp = new Regex(@"\,([^)]*)\)");
                    var resultsRowInExp = regRowInExp.Matches(condition);
                    tmp = resultsRowInExp.Cast<Match>().Select(match => match.Value).ToList();
                    break;
                case RegType.NamesInExpContent:
                    startString = "{"; endString = ")";
                    var regNameInExp = new Regex(@"\{([^{]*)\)");
                    var resultsNameInExp = regNameInExp.Matches(condition);
                    tmp = resultsNameInExp.Cast<Match>().Select(match => match.Value).ToList();
                    break;
                case RegType.InitialColName:
                    startString = "}"; endString = ":";
                    // From '}' to ':', so {T2}A:C(5) gives A; EndColName below takes C from ':' to
                    // '('.
                    var regInitName = new Regex(@"\}([^)]*)\:");
                    var resultsInitName = regInitName.Matches(condition);
                    tmp = resultsInitName.Cast<Match>().Select(match => match.Value).ToList();
                    break;
                case RegType.EndColName:
                    startString = ":"; endString = "(";
                    var regEndName = new Regex(@"\:([^)]*)\(");
                    var resultsEndName = regEndName.Matches(condition);
                    tmp = resultsEndName.Cast<Match>().Select(match => match.Value).ToList();
                    break;
                case RegType.SubName:
                    startString = ")"; endString = "(";
                    // Text between a ')' and the next '(', the operators between cell references:
                    // (T2,C5)+(T3,D7) gives +.
                    var regSubName = new Regex(@"\)([^)]*)\(");
                    var resultsSubName = regSubName.Matches(condition);
                    tmp = resultsSubName.Cast<Match>().Select(match => match.Value).ToList();
                    break;
                case RegType.TableNameInBrace:      //计算浮动行表各行的总额相加
                    startString = "("; endString = ",";
                    // From '(' to the last ',' with no '(' between, the table part of a reference
                    // such as (T1,E).
                    var regTableName1 = new Regex(@"\(([^(]*)\,");
                    var resultsTableName1 = regTableName1.Matches(condition);
                    tmp = resultsTableName1.Cast<Match>().Select(match => match.Value).ToList();
                    break;
                case RegType.SqlInExpContent:
                    startString = "{"; endString = "}";
                    var regSql = new Regex(@"\{([^}]*)\}");
                    var resultSql = regSql.Matches(condition);
                    tmp = resultSql.Cast<Match>().Select(match => match.Value).ToList();
                    break;
                case RegType.ConditionInExpCondition:
                    startString = "|"; endString = "\\";
                    // One condition segment from '|' to '\', returned without those delimiters.
                    var regCondition = new Regex(@"\|([^|]*)\\");
                    var resultCondition = regCondition.Matches(condition);
                    tmp = resultCondition.Cast<Match>().Select(match => match.Value).ToList();
                    break;
                case RegType.Round:
                    startString = "~"; endString = "&";
                    var regRoundCondition = new Regex(@"\~([^~]*)\&");
                    var resultRoundCondition = regRoundCondition.Matches(condition);
                    tmp = resultRoundCondition.Cast<Match>().Select(match => match.Value).ToList();
                    break;
                case RegType.ConvertRound:
                    startString = "~'"; endString = "&";
                    // The ~'n& form marks conversion with Cdbl plus rounding and is searched
                    // separately from the plain ~n& rounding above.
                    var regConvertRound = new Regex(@"\~'([^~']*)\&");
                    var resultConvertRound = regConvertRound.Matches(condition);
                    tmp = resultConvertRound.Cast<Match>().Select(match => match.Value).ToList();
                    break;
            }
            return tmp.Select(item => item.Replace(startString, "").Replace(endString, "")).ToList();
        }
        /// <summary>
        /// 将某一行的序列号转为字符串 如[T3A],[T3C]变为ABC
        /// </summary>
        /// <param name="initialColName">存储字符串的比较起始名</param>
        /// <param name="endColName">存储字符串的比较截止名</param>
        private static string GetColNameStr(string initialColName, string endColName)
        {
            // Same range rules as GetCondition, but yields a plain column list for a select
            // clause: A:C gives A,B,C and X:AB gives X,Y,Z,AA,AB.
            int tmp, end;
            string colNameStr = "";
            if (initialColName.Count() == 1 && endColName.Count() == 1)
            {
                tmp = Convert.ToChar(initialColName);
                end = Convert.ToChar(endColName);
                for (; tmp < end + 1; tmp++)
                {
                    colNameStr = colNameStr + ((char)tmp).ToString(CultureInfo.InvariantCulture) + ",";
                }
            }
            if (initialColName.Count() != 1)
            {
                tmp = Convert.ToChar(initialColName[1].ToString(CultureInfo.InvariantCulture));
                end = Convert.ToChar(endColName[1].ToString(CultureInfo.InvariantCulture));
                for (; tmp < end + 1; tmp++)
                {
                    colNameStr = colNameStr + initialColName[0].ToString(CultureInfo.InvariantCulture) + ((char)tmp).ToString(CultureInfo.InvariantCulture) + ",";
                }
            }
            if (initialColName.Count() == 1 && endColName.Count() != 1)
            {
                tmp = Convert.ToChar(initialColName);
                end = Convert.ToChar(endColName.Substring(1, 1));
                for (; tmp < 91; tmp++)
                {
                    colNameStr = colNameStr + ((char)tmp).ToString(CultureInfo.InvariantCulture) + ",";
                }
                // This stretch runs from A to the end name's second letter, prefixed by the end
                // name's first letter.
                for (int i = 65; i < end + 1; i++)
                {
                    colNameStr = colNameStr + endColName[0] + ((char)i).ToString(CultureInfo.InvariantCulture) + ",";
                }
            }
            return colNameStr.Substring(0, colNameStr.Count() - 1);
        }
        /// <summary>
        /// Shows the text in a message box, which blocks until closed, and also writes it to the
        /// console.
        /// </summary>
        public static void ShowError(string errorInfo)
        {
            MessageBox.Show(errorInfo);
            Console.WriteLine(errorInfo);
        }
    }
}
