/*
 * Moves school report data between export files and the local data store, which is SQL Server or,
 * when EduClientTools.IsLoadFromAccess is set, an Access database. Import goes through InputData.
 * It first clears the rows the incoming file replaces, using a statement CreateClearString builds
 * from the table name or an Access delete. It then loads the file with bcp.exe or, for Excel-type
 * files, through the XML importers behind InputDataToAccess. Export relies on SaveTmpData having
 * filled sysOrganizationTmp and sysInstanceTmp, because the selects that OutputData builds join
 * against them; GetTables lists the tables, and CreatXml writes the dataConfig manifest of the
 * produced files. The static fields CommandString and _bcpResult carry command text and tool
 * output from one step to the next, so each call overwrites what the previous one left there.
 */
namespace EduClient2016
{
    using ALF.MSSQL;
    using ALF.SYSTEM;
    using ALF.SYSTEM.DataModel;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Xml.Serialization;
    using Jaltavia.MsOffice;

    public static class InOutDataTools
    {
        /// <summary>
        /// Upper-case names of system-table files. InputData compares fileName.ToUpper() with this
        /// list and, in Access mode, skips its delete step for any file named here. Both the .D and
        /// .EDUDATA spellings are listed, so a file matches whichever extension it carries.
        /// </summary>
        public static List<string> SysTables = new List<string> { 
            "SYSINSTANCETMP.D", "SYSORGANIZATIONTMP.D", "SYSSCHOOLENTITY.D", "SYSSCHOOLBUSINESSRELATION.D", 
            "SYSINSTANCETMP.EDUDATA", "SYSORGANIZATIONTMP.EDUDATA", "SYSSCHOOLBUSINESSRELATION.EDUDATA"
         };
        /// <summary>
        /// Output or error text of the latest step, where "" means success. ExecBcp stores bcp's
        /// trimmed standard output here, and the other steps store SQL or Access error text.
        /// IsBcpHasError reads it after an import.
        /// </summary>
        private static string _bcpResult = "";

        /// <summary>
        /// Command text shared across calls. CreateClearString writes the clear statement here,
        /// InputData and SaveTmpData replace it with their next statement, and ExecBcp passes it to
        /// bcp.exe as the argument line. Every method that builds a command overwrites the previous
        /// one.
        /// </summary>
        public static string CommandString = "";

        /// <summary>
        /// Version of the coded reference data stored in the database's sysConfig table. The
        /// version checks near the end of the class compare a file's ver with it, and CreatXml
        /// writes it into the manifest when not in Access mode.
        /// </summary>
        private static double CodeVer
        {
            get
            {
                dataDBDataContext dataDB = EduClientTools.DataDB;
                // Queries the database on every read and takes the first row with the matching
                // itemName, so a missing row makes the [0] index throw. itemValue is parsed with
                // the invariant culture, so "3.25" reads the same whatever the machine's decimal
                // separator.
                return double.Parse((from p in dataDB.sysConfig
                                      where p.itemName == "编码数据版本"
                                      select p).ToList<sysConfig>()[0].itemValue, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Imports one received file and returns "" on success or a message on failure. The table
        /// is the part of the file name before the first dot, so "J31013.D" loads into J31013.
        /// Existing rows are removed before loading, so a file received again replaces its rows
        /// instead of adding a second copy.
        /// </summary>
        public static string InputData(UpdateFile updateFile)
        {
            // Files sit in a folder named after the file type under currentPath: currentPath
            // "C:\in" with type Excel gives "C:\in\Excel\<fileName>".
            FileInfo dataFile = new FileInfo(string.Format("{0}\\{1}\\{2}", updateFile.currentPath, updateFile.configFileType, updateFile.fileName));
            // Called for its side effect, which is to set CommandString to this table's clear
            // statement. The SQL Server branch below runs that statement; in Access mode the text
            // is either overwritten or left unused.
            CreateClearString(updateFile.fileName.Split(new char[] { '.' })[0], updateFile.schoolAttrib);
            // Reset so that an error from an earlier file is not read as this file's error at the
            // check below.
            _bcpResult = "";
            if (EduClientTools.IsLoadFromAccess)
            {
                // Files listed in SysTables skip the Access delete and go straight to loading.
                if (!SysTables.Contains(updateFile.fileName.ToUpper()))
                {
                    // Instances already registered for this template, matched on the template
                    // number taken from the file name.
                    List<TemplateAndInstance> instances = (from p in EduClientMiniTool.TemplateAndInstances
                                                      where p.templateNo == updateFile.fileName.Split(new char[] { '.' })[0]
                                                      select p).ToList<TemplateAndInstance>();
                    if (instances.Any<TemplateAndInstance>())
                    {
                        // Deletes the rows of the template table that belong to those instances,
                        // with each GUID in braces: instances A and B give "instanceID in
                        // ({A},{B})".
                        CommandString = string.Format("Delete from {0} where instanceID in ({1})", updateFile.fileName.Split(new char[] { '.' })[0], string.Join(",", instances.Select(p => "{" + p.instanceID + "}").ToArray()));
                        AccessTools.ExecuteNonQuery(CommandString, out _bcpResult);
                    }
                    else
                    {
                        // No instance of this template is known, so the upper-cased name goes to
                        // ClearAccessData together with every instance of the school's type. That
                        // method builds deletes only for SYSCHECKINFOEX and SCHOOLINFO.
                        _bcpResult = ClearAccessData(updateFile.fileName.Split(new char[] { '.' })[0].ToUpper(), (from p in EduClientMiniTool.TemplateAndInstances
                                                                                                                   where p.templateType == updateFile.schoolAttrib
                                                                                                                   select p).ToList<TemplateAndInstance>());
                    }
                }
            }
            else if (CommandString != "")
            {
                // SQL Server mode runs the clear statement set by CreateClearString. An empty
                // CommandString, as for templateAndInstance, skips clearing.
                _bcpResult = ALF.MSSQL.Tools.ExecSql(CommandString, 36000);
            }
            // A failed clear stops the import before anything is loaded, so the file is not loaded
            // on top of rows that were meant to be removed.
            if (_bcpResult != "")
            {
                return _bcpResult;
            }
            // Excel-type files hold XML, not bcp data, so they go to the XML importers.
            if (updateFile.configFileType == ConfigFileType.Excel)
            {
                return InputDataToAccess(updateFile);
            }
            // Target table written as db.dbo.[name]; QuoteIdentifier keeps an unusual name as one
            // identifier.
            string inputDataString = string.Format("{0}.dbo.{1}", EduClientTools.EduDataDBName, QuoteIdentifier(dataFile.Name.Split(new char[] { '.' })[0]));
            // bcp arguments: IN loads the file into the table, -N uses native types with Unicode
            // for character data, -b sets rows per batch to 100000000, and -S names the server.
            CommandString = string.Format("\"{0}\" IN \"{1}\"  -N  -b 100000000  -S {2} ", inputDataString, dataFile.FullName, EduClientTools.CurrentServerName);
            // The return value is not used. Success or failure is judged from the output ExecBcp
            // stores in _bcpResult.
            ExecBcp();
            // An empty data file never counts as failed. For any other file, output that lacks the
            // expected row-count ending counts as a failure, and that output is shown in the
            // message.
            if (IsBcpHasError(dataFile.Length))
            {
                return string.Format("！！！导入失败，请核实当前数据库链接和上报学校的数据库版本及软件版本。错误信息：\n{0}", _bcpResult);
            }
            return "";
        }

        public static void OutputData(OutputConfig config, string tableName)
        {
            // Computed for every format but replaced for DBF below. Through CreateClearString it
            // also overwrites CommandString.
            string selectString = CreateSqlString(tableName, config.schoolAttrib);
            Console.WriteLine("正在导出表{0}", tableName);
            // config.savePath must end with a separator, because the type name is appended
            // directly: "D:\out\" with DBF gives "D:\out\DBF\".
            string savePath = string.Format("{0}{1}\\", config.savePath, config.configFileType);
            DirectoryInfo saveDirectory = new DirectoryInfo(savePath);
            if (!saveDirectory.Exists)
            {
                Directory.CreateDirectory(savePath);
            }
            if (config.configFileType == ConfigFileType.DBF)
            {
                // DBF output uses its own flattened queries. An empty string means the table has
                // no DBF form, and it is skipped without a message.
                selectString = CreateDBFSqlString(tableName);
                if (selectString == "")
                {
                    return;
                }
                _bcpResult = vfpAdapter.outPutData(savePath, tableName, EduClientTools.ConnectionString, selectString);
                // The adapter reports success with the text "ok"; anything else is shown to the
                // user as the error.
                if (_bcpResult != "ok")
                {
                    MessageBox.Show("DBF导出错误：" + _bcpResult);
                }
            }
            else
            {
                // queryout runs the select and writes its rows to <savePath>\<table>.D in native
                // Unicode format, the same file form that InputData loads with IN.
                CommandString = string.Format("\"{0}\" queryout \"{1}\\{2}.D\"  -N  -b 100000000  -S  {3}", new object[] { selectString, savePath, tableName, EduClientTools.CurrentServerName });
                // ExecBcp first stores bcp's output in _bcpResult and then returns, so this
                // assignment replaces that output with "" or with the start error.
                _bcpResult = ExecBcp();
            }
        }

        /// <summary>
        /// Runs bcp.exe with CommandString as its arguments and waits for it to finish. It returns
        /// "" whenever the process starts and runs, whatever bcp's exit code. bcp's own report
        /// stays in _bcpResult for the caller to check, and only a failure to start produces a
        /// message.
        /// </summary>
        public static string ExecBcp()
        {
            Process process = new Process();
            string bcpPath = "BCP.EXE";
            // Counts the fixed install folders that hold BCP.EXE. Among those found, the last one
            // checked wins: with both the C: 100 and D: 110 folders present, the count is 2.
            int foundCount = 0;
            if (File.Exists(@"C:\Program Files\Microsoft SQL Server\100\Tools\Binn\BCP.EXE"))
            {
                bcpPath = @"C:\Program Files\Microsoft SQL Server\100\Tools\Binn\BCP.EXE";
                foundCount++;
            }
            if (File.Exists(@"C:\Program Files\Microsoft SQL Server\110\Tools\Binn\BCP.EXE"))
            {
                bcpPath = @"C:\Program Files\Microsoft SQL Server\110\Tools\Binn\BCP.EXE";
                foundCount++;
            }
            if (File.Exists(@"D:\Program Files\Microsoft SQL Server\100\Tools\Binn\BCP.EXE"))
            {
                bcpPath = @"D:\Program Files\Microsoft SQL Server\100\Tools\Binn\BCP.EXE";
                foundCount++;
            }
            if (File.Exists(@"D:\Program Files\Microsoft SQL Server\110\Tools\Binn\BCP.EXE"))
            {
                bcpPath = @"D:\Program Files\Microsoft SQL Server\110\Tools\Binn\BCP.EXE";
                foundCount++;
            }
            // With two or more installs found, the bare name is used, so Windows picks bcp.exe by
            // its usual executable search instead of a fixed folder. The bare name is also what
            // remains when none is found.
            if (foundCount > 1)
            {
                bcpPath = "BCP.EXE";
                Console.WriteLine("系统检测到多版本SQLServer,将尝试使用匹配版本完成操作");
            }
            Console.WriteLine(bcpPath);
            // Quoted because the install paths contain spaces.
            process.StartInfo.FileName = string.Format("{0}{1}{0}", "\"", bcpPath);
            process.StartInfo.Arguments = CommandString;
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            process.StartInfo.RedirectStandardInput = false;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.UseShellExecute = false;
            // Only standard output is captured. Standard error is not redirected, so anything bcp
            // writes there does not reach _bcpResult.
            process.StartInfo.RedirectStandardOutput = true;
            try
            {
                Console.WriteLine(CommandString);
                process.Start();
                // Reads all output before WaitForExit, because waiting first could block for good
                // once bcp fills the output pipe buffer.
                _bcpResult = process.StandardOutput.ReadToEnd().Trim();
                process.WaitForExit();
                Console.WriteLine(_bcpResult);
                return "";
            }
            catch (Exception exception)
            {
                Console.WriteLine("bcp:" + exception.Message);
                return ("BCP操作有误:" + exception.Message);
            }
        }

        /// <summary>
        /// For Access mode, exports the records that travel with a set of instances. These are an
        /// instanceTable XML file built from the list, the schoolInfo rows of the first instance's
        /// organization and business type, and the sysCheckInfoEx rows keyed by any instance or
        /// business ID. The list must not be empty, because element [0] supplies the schoolInfo
        /// keys.
        /// </summary>
        public static void OutputSpecialAccessData(List<TemplateAndInstance> templateAndInstances, OutputConfig config)
        {
            string errorMessage = null;
            List<instanceTable> instances = new List<instanceTable>();
            foreach (TemplateAndInstance instance in templateAndInstances)
            {
                // Each row gets a new rowID and the current time, and recordYear comes from the
                // year in use, not from the source.
                instances.Add(new instanceTable
                {
                    businessID = instance.businessID,
                    businessTypeNo = instance.businessTypeNo,
                    rowID = Guid.NewGuid(),
                    instanceID = instance.instanceID,
                    recordYear = EduClientTools.OperateYear,
                    templateName = instance.templateName,
                    templateNo = instance.templateNo,
                    templateNoDisplay = instance.templateNoDisplay,
                    organizationNo = instance.organizationNo,
                    updateTime = DateTime.Now
                });
                // Runs inside the loop, so the file is rewritten with the growing list on each
                // pass. After the last pass it holds one row per instance.
                WindowsTools.XmlSerialize(instances, string.Format("{0}{1}\\instanceTable{2}", config.savePath, config.configFileType, ".eduData"), ref errorMessage);
            }
            // Single quotes are doubled and null becomes "", so each value stays one SQL string
            // literal.
            string selectString = string.Format("select * from schoolInfo where organizationNo='{0}' and businessTypeNo='{1}'", (templateAndInstances[0].organizationNo ?? "").Replace("'", "''"), (templateAndInstances[0].businessTypeNo ?? "").Replace("'", "''"));
            string fullDirName = string.Format("{0}{1}\\", config.savePath, config.configFileType);
            AccessTools.ExportDataToXml(selectString, fullDirName, ".eduData", "schoolInfo");

            // The IN list holds every instance ID followed by each distinct business ID, all in
            // braces. Two instances A and B that share business X give "{A},{B},{X}" once the
            // trailing comma is cut, since sysCheckInfoEx rows are keyed by either kind of ID.
            string idList = "";
            foreach (TemplateAndInstance templateAndInstance in templateAndInstances)
            {
                idList = idList + string.Format("{{{0}}},", templateAndInstance.instanceID);
            }
            foreach (Guid guid in (from p in templateAndInstances select p.businessID).Distinct<Guid>())
            {
                idList = idList + string.Format("{{{0}}},", guid);
            }
            idList = idList.Substring(0, idList.Length - 1);

            selectString = string.Format("select * from sysCheckInfoEx where instanceId in ({0})", idList);
            fullDirName = string.Format("{0}{1}\\", config.savePath, config.configFileType);
            AccessTools.ExportDataToXml(selectString, fullDirName, ".eduData", "sysCheckInfoEx");
        }

        /// <summary>
        /// Exports to XML the rows of one template table for the given instances. The table name
        /// comes from the first element, so all instances are expected to share its templateNo. The
        /// list must not be empty, or the trim below throws.
        /// </summary>
        public static void OutputAccessData(List<TemplateAndInstance> templateAndInstances, OutputConfig config)
        {
            string whereString = "";
            foreach (TemplateAndInstance instance in templateAndInstances)
            {
                // Builds an OR chain: instances A and B give " instanceId={A} or instanceId={B}
                // or", and cutting two characters drops the final "or".
                whereString = whereString + string.Format(" instanceId={{{0}}} or", instance.instanceID);
            }
            whereString = whereString.Substring(0, whereString.Length - 2);
            string selectString = string.Format("select * from {0} where {1}", templateAndInstances[0].templateNo, whereString);
            string fullDirName = string.Format("{0}{1}\\", config.savePath, config.configFileType);
            AccessTools.ExportDataToXml(selectString, fullDirName, ".eduData", templateAndInstances[0].templateNo);
        }

        /// <summary>
        /// Loads an Excel-type XML file. A companion "&lt;fileName&gt;Schema" file marks a generic
        /// table export, which goes to the Access or SQL Server XML importer with the table named
        /// by the file name minus ".eduData". Without that file, the data is treated as one of the
        /// system files handled by InputSysAccessData.
        /// </summary>
        public static string InputDataToAccess(UpdateFile updateFile)
        {
            string path = string.Format("{0}\\{1}\\{2}Schema", updateFile.currentPath, updateFile.configFileType, updateFile.fileName);
            if (!File.Exists(path))
            {
                return InputSysAccessData(updateFile);
            }
            string fileName = string.Format("{0}\\{1}\\{2}", updateFile.currentPath, updateFile.configFileType, updateFile.fileName);
            if (EduClientTools.IsLoadFromAccess)
            {
                return AccessTools.ImportDataFromXml(updateFile.fileName.Replace(".eduData", ""), fileName);
            }
            return ALF.MSSQL.Tools.ImportDataFromXml(updateFile.fileName.Replace(".eduData", ""), fileName);
        }

        /// <summary>
        /// Applies one system .eduData file chosen by its name, reading it as a serialized list.
        /// For five of the names, stored rows with the same key are deleted and the file's rows
        /// inserted in one transaction. In Access mode, several files are skipped and the school
        /// detail files replace in-memory lists on EduClientMiniTool. A name that matches no branch
        /// changes nothing and returns "".
        /// </summary>
        private static string InputSysAccessData(UpdateFile updateFile)
        {
            string errorMessage = null;
            // LINQ to SQL submits inserts before deletes, so rows that replace stored rows of the
            // same key are inserted only after the deletes, in the same transaction.
            Action insertRows = null;
            string filePath = string.Format("{0}\\{1}\\{2}", updateFile.currentPath, updateFile.configFileType, updateFile.fileName);
            // Ignored in both modes; the method returns before anything is queued.
            if (updateFile.fileName.ToUpper() == "TEMPLATEANDINSTANCE.EDUDATA")
            {
                return "";
            }
            if (updateFile.fileName.ToUpper() == "SYSINSTANCETMP.EDUDATA")
            {
                if (EduClientTools.IsLoadFromAccess)
                {
                    return "";
                }
                List<sysInstanceTmp> sysInstanceTmps = (List<sysInstanceTmp>)WindowsTools.XmlDeseerializer(typeof(List<sysInstanceTmp>), filePath, ref errorMessage, null);
                // Queued as plain inserts, with no delete of older rows and no insertRows action,
                // so the submit below runs without the explicit transaction.
                EduClientTools.DataDB.sysInstanceTmp.InsertAllOnSubmit(sysInstanceTmps);
            }
            if (updateFile.fileName.ToUpper() == "INSTANCETABLE.EDUDATA")
            {
                if (EduClientTools.IsLoadFromAccess)
                {
                    return "";
                }
                List<instanceTable> instances = (List<instanceTable>)WindowsTools.XmlDeseerializer(typeof(List<instanceTable>), filePath, ref errorMessage, null);
                // The inserts are deferred into insertRows, and only the delete of stored rows
                // with the same instanceID is queued now.
                insertRows = () => EduClientTools.DataDB.instanceTable.InsertAllOnSubmit(instances);
                EduClientTools.DataDB.instanceTable.DeleteAllOnSubmit<instanceTable>(from p in EduClientTools.DataDB.instanceTable
                                                                                     where (from q in instances select q.instanceID).Contains<Guid>(p.instanceID)
                                                                                     select p);
            }
            if (updateFile.fileName.ToUpper() == "SYSORGANIZATIONTMP.EDUDATA")
            {
                if (EduClientTools.IsLoadFromAccess)
                {
                    return "";
                }
                List<sysOrganizationTmp> organizations = (List<sysOrganizationTmp>)WindowsTools.XmlDeseerializer(typeof(List<sysOrganizationTmp>), filePath, ref errorMessage, null);
                // Insert-only, like sysInstanceTmp above.
                EduClientTools.DataDB.sysOrganizationTmp.InsertAllOnSubmit(organizations);
            }
            if (updateFile.fileName.ToUpper() == "SYSSCHOOLBUSINESSRELATION.EDUDATA")
            {
                if (EduClientTools.IsLoadFromAccess)
                {
                    return "";
                }
                List<sysSchoolBusinessRelation> relations = (List<sysSchoolBusinessRelation>)WindowsTools.XmlDeseerializer(typeof(List<sysSchoolBusinessRelation>), filePath, ref errorMessage, null);
                insertRows = () => EduClientTools.DataDB.sysSchoolBusinessRelation.InsertAllOnSubmit(relations);
                // Keyed by businessID: stored relations whose businessID appears in the file are
                // replaced.
                EduClientTools.DataDB.sysSchoolBusinessRelation.DeleteAllOnSubmit<sysSchoolBusinessRelation>(from p in EduClientTools.DataDB.sysSchoolBusinessRelation
                                                                                                             where (from q in relations select q.businessID).Contains<Guid>(p.businessID)
                                                                                                             select p);
            }
            if (updateFile.fileName.ToUpper() == "SCHOOLDETAIL.EDUDATA")
            {
                List<schoolDetail> schoolDetails = (List<schoolDetail>)WindowsTools.XmlDeseerializer(typeof(List<schoolDetail>), filePath, ref errorMessage, null);
                // In Access mode, a file with exactly one row becomes the in-memory SchoolDetail
                // and nothing is written. With any other row count, the code continues to the
                // database path below even in Access mode.
                if (EduClientTools.IsLoadFromAccess && (schoolDetails.Count == 1))
                {
                    EduClientMiniTool.SchoolDetail = schoolDetails[0];
                    return "";
                }
                insertRows = () => EduClientTools.DataDB.schoolDetail.InsertAllOnSubmit(schoolDetails);
                // Keyed by organizationNo, so every stored detail row of an organization named in
                // the file is replaced.
                EduClientTools.DataDB.schoolDetail.DeleteAllOnSubmit<schoolDetail>(from p in EduClientTools.DataDB.schoolDetail
                                                                                   where (from q in schoolDetails select q.organizationNo).Contains<string>(p.organizationNo)
                                                                                   select p);
            }
            if (updateFile.fileName.ToUpper() == "SCHOOLDETAILBUSINESS.EDUDATA")
            {
                Predicate<schoolDetailBusiness> match = null;
                List<schoolDetailBusiness> businessDetails = (List<schoolDetailBusiness>)WindowsTools.XmlDeseerializer(typeof(List<schoolDetailBusiness>), filePath, ref errorMessage, null);
                if (EduClientTools.IsLoadFromAccess)
                {
                    List<schoolDetailBusiness> schoolDetailBusinesss = EduClientMiniTool.SchoolDetailBusinesss;
                    if (match == null)
                        match = p => (from q in businessDetails select q.businessTypeNo).Contains<string>(p.businessTypeNo);
                    // In memory, old entries are matched by businessTypeNo, while the database
                    // path below matches by businessID. A file row of type A removes every cached
                    // entry of type A before the file's rows are appended.
                    schoolDetailBusinesss.RemoveAll(match);
                    schoolDetailBusinesss.AddRange(businessDetails);
                    // The modified list is assigned back to the property.
                    EduClientMiniTool.SchoolDetailBusinesss = schoolDetailBusinesss;
                    return "";
                }
                insertRows = () => EduClientTools.DataDB.schoolDetailBusiness.InsertAllOnSubmit(businessDetails);
                EduClientTools.DataDB.schoolDetailBusiness.DeleteAllOnSubmit<schoolDetailBusiness>(from p in EduClientTools.DataDB.schoolDetailBusiness
                                                                                                   where (from q in businessDetails select q.businessID).Contains<Guid>(p.businessID)
                                                                                                   select p);
            }
            if (updateFile.fileName.ToUpper() == "SCHOOLPRESENTATION.EDUDATA")
            {
                List<schoolPresentation> presentations = (List<schoolPresentation>)WindowsTools.XmlDeseerializer(typeof(List<schoolPresentation>), filePath, ref errorMessage, null);
                // Only the first row is kept in Access mode, so an empty file makes [0] throw.
                if (EduClientTools.IsLoadFromAccess)
                {
                    EduClientMiniTool.SchoolPresentation = presentations[0];
                    return "";
                }
                insertRows = () => EduClientTools.DataDB.schoolPresentation.InsertAllOnSubmit(presentations);
                // Keyed by organizationNo, like schoolDetail.
                EduClientTools.DataDB.schoolPresentation.DeleteAllOnSubmit<schoolPresentation>(from p in EduClientTools.DataDB.schoolPresentation
                                                                                               where (from q in presentations select q.organizationNo).Contains<string>(p.organizationNo)
                                                                                               select p);
            }
            var dataDB = EduClientTools.DataDB;
            try
            {
                // The explicit transaction is opened only when a delete-then-insert pair is
                // pending, so the deletes and inserts commit together. Insert-only files submit on
                // their own.
                if (insertRows != null)
                {
                    dataDB.Connection.Open();
                    dataDB.Transaction = dataDB.Connection.BeginTransaction();
                }
                // The first submit sends the queued deletes, or the insert-only rows.
                dataDB.SubmitChanges();
                if (insertRows != null)
                {
                    // The second submit sends the inserts inside the same transaction, so a
                    // failure in either submit skips the Commit and the catch returns the message.
                    insertRows();
                    dataDB.SubmitChanges();
                    dataDB.Transaction.Commit();
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
                // Cleared on failure as on success, which drops the shared reference to the
                // context used here.
                EduClientTools.DataDB = null;
                return exception.Message;
            }
            finally
            {
                // Runs in every case, including the insert-only path that never opened the
                // connection explicitly.
                dataDB.Connection.Close();
            }
            EduClientTools.DataDB = null;
            return "";
        }

        /// <summary>
        /// Access-mode clear for two tables keyed by more than one instance. It builds a delete for
        /// SYSCHECKINFOEX or SCHOOLINFO from the given instances, runs it, and returns the Access
        /// error text. templateNo arrives upper-cased from InputData, so only those exact spellings
        /// match.
        /// </summary>
        private static string ClearAccessData(string templateNo, List<TemplateAndInstance> templateAndInstances)
        {
            string errorMessage;
            string commandString = "";
            string valueList = "";
            // Same ID list as OutputSpecialAccessData builds for export: every instance ID, then
            // each distinct business ID, all in braces.
            if (templateNo == "SYSCHECKINFOEX")
            {
                foreach (TemplateAndInstance instance in templateAndInstances)
                {
                    valueList = valueList + string.Format("{{{0}}},", instance.instanceID);
                }
                foreach (Guid guid in (from p in templateAndInstances select p.businessID).Distinct<Guid>())
                {
                    valueList = valueList + string.Format("{{{0}}},", guid);
                }
                valueList = valueList.Substring(0, valueList.Length - 1);
                commandString = string.Format("delete from SYSCHECKINFOEX where instanceid in ({0}) ", valueList);
            }
            if (templateNo == "SCHOOLINFO")
            {
                // Distinct business type numbers become quoted literals, so types A and B give
                // "'A','B'"; a null type becomes ''.
                foreach (string businessTypeNo in (from p in templateAndInstances select p.businessTypeNo).Distinct<string>())
                {
                    valueList = valueList + string.Format("'{0}',", (businessTypeNo ?? "").Replace("'", "''"));
                }
                valueList = valueList.Substring(0, valueList.Length - 1);
                // The organization comes from the first cached school business relation, so that
                // list must not be empty.
                commandString = string.Format("delete from schoolInfo where businessTypeNo in ({0}) and organizationNo='{1}'", valueList, (EduClientMiniTool.SchoolBusinessRelations[0].organizationNo ?? "").Replace("'", "''"));
            }
            AccessTools.ExecuteNonQuery(commandString, out errorMessage);
            return errorMessage;
        }

        /// <summary>
        /// Builds the export select for a table. The two relation tables are read from schoolEntity
        /// and schoolBusinessRelation, limited to the organization and business type pairs in
        /// sysOrganizationTmp. Every other table reuses its import clear statement, turned into a
        /// select of the same rows; schoolAttriv matters only for userInfo.
        /// </summary>
        private static string CreateSqlString(string tableName, string schoolAttriv)
        {
            string str;
            if (tableName == "sysSchoolEntity")
            {
                str = string.Format("SELECT distinct a.* from [{0}].[dbo].schoolEntity as a  \r\n                                        inner join (select * from  [{0}].dbo.sysOrganizationTmp) as b  \r\n                                        ON b.organizationNo=a.organizationNo and a.schoolTypeNo=b.businessTypeNo ", EduClientTools.EduDataDBName);
            }
            else if (tableName == "sysSchoolBusinessRelation")
            {
                str = string.Format("SELECT distinct a.* from [{0}].[dbo].schoolBusinessRelation as a  \r\n                                        inner join (select * from  [{0}].dbo.sysOrganizationTmp) as b  \r\n                                        ON b.organizationNo=a.organizationNo and a.businessTypeNo=b.businessTypeNo ", EduClientTools.EduDataDBName);
            }
            else
            {
                str = CreateClearString(tableName, schoolAttriv);
                // Text swap: "delete a from ..." becomes "select a.* from ..." with the same
                // joins, and "truncate table db.dbo.[T]" becomes a select of the whole table. An
                // empty clear string, as for templateAndInstance, stays empty.
                str = str.Replace("delete a", "select a.*");
                str = str.Replace("truncate table", "select * from ");
            }
            return str;
        }

        /// <summary>
        /// Builds the flattened select for DBF export, or "" when the table has no DBF form. The
        /// checks run in order, and a later match overwrites an earlier one.
        /// </summary>
        private static string CreateDBFSqlString(string tableName)
        {
            string str = "";
            // These two template numbers have no DBF export.
            if ((tableName == "J31013") || (tableName == "Z31005"))
            {
                return str;
            }
            // A name ending in a digit is a template table. Its {table}_V rows are joined with the
            // template's instances, the row heads from excelRowHead, and the school's relation,
            // entity and detail columns, then ordered by school and row.
            if (IsNumeric(tableName.Substring(tableName.Length - 1)))
            {
                str = string.Format(" \r\n                                     select e.xxdm,\r\n\t\t                                    e.xxmc,\r\n\t\t                                    e.ismz,\r\n\t\t                                    e.isxs,\r\n\t\t                                    e.isdel,\r\n\t\t                                    e.xzlb,\r\n\t\t                                    e.rxnl1,\r\n\t\t                                    e.gdnz1,\r\n\t\t                                    e.rxnl2,\r\n\t\t                                    e.gdnz2,\r\n\t\t                                    e.bxlx,\r\n\t\t                                    e.szdm,\r\n\t\t                                    e.cxlb,\r\n\t\t                                    e.tj,\r\n\t\t                                    e.cj,\r\n\t\t                                    e.jbz,\r\n\t\t                                    --e.xxbh\r\n\t\t                                    f.ywmc,\r\n\t\t                                    f.iszxx,\r\n\t\t                                    f.iszxz,\r\n\t\t                                    f.iszzx,\r\n\t\t                                    f.is211,\r\n\t\t                                    f.is985,\r\n\t\t                                    f.isyjy,\r\n\t\t                                    f.isfsx,\r\n\t\t                                    f.fsxdm,\r\n\t\t                                    g.x as jd,\r\n\t\t                                    g.y as wd,\r\n\t\t                                    g.xxdz,\r\n\t\t                                    g.yb,\r\n\t\t                                    g.qh,\r\n\t\t                                    g.dh,\r\n\t\t                                    g.cz,\r\n\t\t                                    g.wz,\r\n\t\t                                    g.email,\r\n\t\t                                    f.issy,\r\n\t\t                                    f.isfsb,\r\n\t\t                                    f.iswx,\r\n\t\t                                    c.headType,\r\n\t\t                                    c.b1,\r\n\t\t                                    c.c1,\r\n\t\t                                    c.d1,\r\n\t\t                                    c.e1,\r\n\t\t                                    c.f1,\r\n\t\t                                    c.g1,\r\n\t\t                                    c.h1,\r\n\t\t                                    d.* from \r\n                                    (select * from {0}..sysInstanceTmp WHERE templateNo='{1}') a\r\n                                      inner join\r\n                                    (select * from {0}..instanceTable WHERE templateNo='{1}') b\r\n\t                                     on a.instanceID=b.instanceID\t\r\n                                      INNER JOIN\r\n                                    (select [templateNo]\r\n                                          ,[DID]\r\n                                          ,[headType]\r\n                                          ,[A]\r\n                                          ,[B] as b1\r\n                                          ,[C] as c1\r\n                                          ,[D] as d1\r\n                                          ,[E] as e1\r\n                                          ,[F] as f1\r\n                                          ,[G] as g1\r\n                                          ,[H] as h1 from {0}..excelRowHead WHERE templateNo='{1}')c\r\n                                         on a.templateNo=c.templateNo    \r\n                                      inner join\r\n                                    (select * from {0}..{1}_V) d\r\n\t                                     on a.instanceID=d.instanceID\r\n\t                                    and d.DID=c.DID\r\n                                      inner join\r\n                                    (select organizationNo as xxdm,\r\n\t\t                                    organizationName as xxmc,\r\n\t\t                                    isNation as ismz,\r\n\t\t                                    isCount as isxs,\r\n\t\t                                    isLastYearCancel as isdel,\r\n\t\t                                    universityTypeNo as xzlb,\r\n\t\t                                    primaryAttendAge as rxnl1,\r\n\t\t                                    primaryProvisionsYear as gdnz1,\r\n\t\t                                    middleAttendAge as rxnl2,\r\n\t\t                                    middleProvisionsYear as gdnz2,\r\n\t\t                                    businessTypeNo as  bxlx,\r\n\t\t                                    regionNo as szdm,\r\n\t\t                                    cityCountryTypeNo as cxlb,\r\n\t\t                                    statisticsOrganizationNo as tj,\r\n\t\t                                    gatherOrganizationNo as cj,\r\n\t\t                                    ownerOrganizationNo as jbz\r\n                                       from {0}..schoolBusinessRelation) e\r\n                                         on b.organizationNo=e.xxdm\r\n                                        AND B.businessTypeNo=e.bxlx\r\n                                      inner join\r\n                                    (select organizationNo as xxdm,\r\n\t\t                                    organizationNameEnglish as ywmc,\r\n\t\t                                    isCountryNurserySchool as iszxz,\r\n\t\t                                    isCountryPrimarySchool as iszxx,\r\n\t\t                                    fugleTradeSchool as iszzx,\r\n\t\t                                    emphasesTradeSchool as iszdz,\r\n\t\t                                    is211School as is211,\r\n\t\t                                    is985School as is985,\r\n\t\t                                    hasAcademy as isyjy,\r\n\t\t                                    isHypotaxisSchool as isfsx,\r\n\t\t                                    hypotaxisOrganizationNo as fsxdm,\r\n\t\t                                    isExistsDoubleLanguage as issy,\r\n\t\t                                    isExistsHypotaxis as isfsb,\r\n\t\t                                    isNetSchool as iswx\t\r\n                                       from {0}..schoolEntity) f\r\n                                         on e.xxdm=f.xxdm     \r\n                                       left join\r\n                                    (select organizationNo as xxdm,\r\n\t\t                                    x,\r\n\t\t                                    y,\r\n\t\t                                    organizationAddress as xxdz,\r\n\t\t                                    zipcode as yb,\r\n\t\t                                    areacode as qh,\r\n\t\t                                    officeTelephone as dh,\r\n\t\t                                    fax as cz,\r\n\t\t                                    website as wz,\r\n\t\t                                    email,\r\n\t\t                                    partyManagerName as dzfzy,\r\n\t\t                                    partyManagerDuty as dzzw,\r\n\t\t                                    administratorName as xxxz,\r\n\t\t                                    administratorDuty as xzzw,\r\n\t\t                                    businessManagerName as ywfzy,\r\n\t\t                                    businessManagerDuty as ywrzw,\r\n\t\t                                    businessManagerContact as ywrdh\t\t\r\n                                       from {0}..schoolDetail)as g\r\n                                         on f.xxdm=g.xxdm\r\n                                      order by e.xxdm,c.DID   \r\n                                            ", EduClientTools.EduDataDBName, tableName);
            }
            // The schoolInfo_V rows of the organizations in sysOrganizationTmp, with the same
            // school columns plus title, sid, value and unit taken from columns B to E.
            if (tableName == "schoolInfo")
            {
                str = string.Format("\r\n \r\n                                     select e.xxdm,\r\n\t\t                                    e.xxmc,\r\n\t\t                                    e.ismz,\r\n\t\t                                    e.isxs,\r\n\t\t                                    e.isdel,\r\n\t\t                                    e.xzlb,\r\n\t\t                                    e.rxnl1,\r\n\t\t                                    e.gdnz1,\r\n\t\t                                    e.rxnl2,\r\n\t\t                                    e.gdnz2,\r\n\t\t                                    e.bxlx,\r\n\t\t                                    e.szdm,\r\n\t\t                                    e.cxlb,\r\n\t\t                                    e.tj,\r\n\t\t                                    e.cj,\r\n\t\t                                    e.jbz,\r\n\t\t                                    --e.xxbh\r\n\t\t                                    f.ywmc,\r\n\t\t                                    f.iszxx,\r\n\t\t                                    f.iszxz,\r\n\t\t                                    f.iszzx,\r\n\t\t                                    f.is211,\r\n\t\t                                    f.is985,\r\n\t\t                                    f.isyjy,\r\n\t\t                                    f.isfsx,\r\n\t\t                                    f.fsxdm,\r\n\t\t                                    g.x,\r\n\t\t                                    g.y,\r\n\t\t                                    g.xxdz,\r\n\t\t                                    g.yb,\r\n\t\t                                    g.qh,\r\n\t\t                                    g.dh,\r\n\t\t                                    g.cz,\r\n\t\t                                    g.wz,\r\n\t\t                                    g.email,\r\n\t\t                                    g.dzfzy,\r\n\t\t                                    g.dzzw,\r\n\t\t                                    g.xxxz,\r\n\t\t                                    g.xzzw,\r\n\t\t                                    g.ywfzy,\r\n\t\t                                    g.ywrzw,\r\n\t\t                                    g.ywrdh,\r\n\t\t                                    f.issy,\r\n\t\t                                    f.isfsb,\r\n\t\t                                    f.iswx,\r\n\t\t                                    b.b as title,\r\n\t\t                                    b.c as sid,\r\n\t\t                                    b.d as value,\r\n                                            b.e as unit from \r\n\t\t\t\t\t\t\t\t\t(select * from {0}..sysOrganizationTmp)a\r\n                                      inner join\r\n\t\t\t\t\t\t\t\t\t(select [organizationNo],[businessTypeNo],[DID],[A],[B],[C],[D],[E],[F] from {0}..schoolInfo_V) b\r\n\t                                     on a.organizationNo=b.organizationNo\r\n\t                                    and a.businessTypeNo=b.businessTypeNo\r\n                                      inner join\r\n                                    (select organizationNo as xxdm,\r\n\t\t                                    organizationName as xxmc,\r\n\t\t                                    isNation as ismz,\r\n\t\t                                    isCount as isxs,\r\n\t\t                                    isLastYearCancel as isdel,\r\n\t\t                                    universityTypeNo as xzlb,\r\n\t\t                                    primaryAttendAge as rxnl1,\r\n\t\t                                    primaryProvisionsYear as gdnz1,\r\n\t\t                                    middleAttendAge as rxnl2,\r\n\t\t                                    middleProvisionsYear as gdnz2,\r\n\t\t                                    businessTypeNo as  bxlx,\r\n\t\t                                    regionNo as szdm,\r\n\t\t                                    cityCountryTypeNo as cxlb,\r\n\t\t                                    statisticsOrganizationNo as tj,\r\n\t\t                                    gatherOrganizationNo as cj,\r\n\t\t                                    ownerOrganizationNo as jbz\r\n                                       from {0}..schoolBusinessRelation) e\r\n                                         on b.organizationNo=e.xxdm\r\n                                        AND B.businessTypeNo=e.bxlx\r\n                                      inner join\r\n                                    (select organizationNo as xxdm,\r\n\t\t                                    organizationNameEnglish as ywmc,\r\n\t\t                                    isCountryNurserySchool as iszxz,\r\n\t\t                                    isCountryPrimarySchool as iszxx,\r\n\t\t                                    fugleTradeSchool as iszzx,\r\n\t\t                                    emphasesTradeSchool as iszdz,\r\n\t\t                                    is211School as is211,\r\n\t\t                                    is985School as is985,\r\n\t\t                                    hasAcademy as isyjy,\r\n\t\t                                    isHypotaxisSchool as isfsx,\r\n\t\t                                    hypotaxisOrganizationNo as fsxdm,\r\n\t\t                                    isExistsDoubleLanguage as issy,\r\n\t\t                                    isExistsHypotaxis as isfsb,\r\n\t\t                                    isNetSchool as iswx\t\r\n                                       from {0}..schoolEntity) f\r\n                                         on e.xxdm=f.xxdm     \r\n                                      left join\r\n                                    (select organizationNo as xxdm,\r\n\t\t                                    x,\r\n\t\t                                    y,\r\n\t\t                                    organizationAddress as xxdz,\r\n\t\t                                    zipcode as yb,\r\n\t\t                                    areacode as qh,\r\n\t\t                                    officeTelephone as dh,\r\n\t\t                                    fax as cz,\r\n\t\t                                    website as wz,\r\n\t\t                                    email,\r\n\t\t                                    partyManagerName as dzfzy,\r\n\t\t                                    partyManagerDuty as dzzw,\r\n\t\t                                    administratorName as xxxz,\r\n\t\t                                    administratorDuty as xzzw,\r\n\t\t                                    businessManagerName as ywfzy,\r\n\t\t                                    businessManagerDuty as ywrzw,\r\n\t\t                                    businessManagerContact as ywrdh\t\t\r\n                                       from {0}..schoolDetail)as g\r\n                                         on f.xxdm=g.xxdm\r\n                                      order by a.organizationNo,b.c                                               \r\n                                        ", EduClientTools.EduDataDBName);
            }
            // Presentation text joined with the relation row. Flag columns are turned into text
            // words, and null text fields become ''.
            if (tableName == "schoolDetail")
            {
                str = string.Format("\r\n                             select b.organizationNo as xxdm,\r\n\t\t                            b.organizationName as xxmc,\r\n\t\t                            b.regionNo AS szdbh,\r\n\t\t                            b.statisticsOrganizationNo AS tjbh,\r\n\t\t                            b.gatherOrganizationNo as cjbh,\r\n\t\t                            b.ownerOrganizationNo AS jbzbh,\r\n\t\t                            b.businessTypeNo as bxlx,\r\n\t\t                            b.universityTypeNo as gxlx,\r\n\t\t                            b.cityCountryTypeNo as cxlx,\r\n\t\t                            case when b.isNation =1 then '是' else '否' end as mzx,\r\n\t\t                            case when b.isThisYearAdd=1 then '是' else '否'  end as bnxz,\r\n\t\t                            case when b.isLastYearCancel=1 then '撤销' else '在用'  end as sncx,\r\n\t\t                            isnull(a.history,'') as lsyg,\r\n\t\t                            isnull(a.academe,'') as yxsz,\r\n\t\t                            isnull(a.major,'') as zysz,\r\n\t\t                            isnull(a.researchOrganization,'') as yjjg,\r\n\t\t                            isnull(a.publication,'') as zykw,\r\n\t\t                            isnull(a.scholarship,'') as jxjqk,\r\n\t\t                            isnull(a.industry,'') as xbcy,\r\n\t\t                            isnull(a.postDoctor,'') as kyldz\t\t\r\n\t\t                            from\r\n                              (SELECT * FROM {0}..[schoolPresentation]) as a\r\n                              inner join\r\n                              (SELECT *\r\n                              FROM {0}..sysOrganizationTmp)c\r\n                              on a.organizationNo=c.organizationNo\r\n                              and a.businessTypeNo=c.businessTypeNo\r\n                              inner join\r\n                              (SELECT *\r\n                              FROM {0}..schoolBusinessRelation)b\r\n                              on a.organizationNo=b.organizationNo\r\n                              and a.businessTypeNo=b.businessTypeNo", EduClientTools.EduDataDBName);
            }
            // Checked last and case-sensitive: any name containing an upper-case X takes the
            // {table}_R rows of the instances in sysInstanceTmp, even after a digit-ending match
            // above. "X1" therefore ends up with the _R query.
            if (tableName.Contains("X"))
            {
                str = string.Format("\r\n                                       select a.* from\r\n                                      (select * from {0}..{1}_R)a\r\n                                        inner join\r\n                                      (select * from {0}..sysInstanceTmp)b\r\n                                           on a.instanceID=b.instanceID", EduClientTools.EduDataDBName, tableName);
            }
            return str;
        }

        /// <summary>
        /// Builds the statement that clears a table before import, stores it in CommandString and
        /// returns it. The branches are tried in order: digit-ending template tables,
        /// instanceTable, organization-keyed tables, the two entity tables, sysCheckInfoEx,
        /// userInfo, templateAndInstance, and a whole-table truncate for anything else. Every
        /// delete joins against sysInstanceTmp or sysOrganizationTmp, so those tables must hold the
        /// current selection when the statement runs.
        /// </summary>
        private static string CreateClearString(string tableName, string schoolAttriv)
        {
            // Template table such as "J31013": deletes the rows of the instances that
            // sysInstanceTmp lists for that template. The name is bracketed as an identifier and
            // escaped as a string literal.
            if (IsNumeric(tableName.Substring(tableName.Length - 1)))
            {
                CommandString = string.Format("delete a from {1}.dbo.{0} a  ,\r\n                                                (select * from  {1}.dbo.sysInstanceTmp where templateNo='{2}')  b  \r\n                                                where b.instanceid=a.instanceid ", QuoteIdentifier(tableName), EduClientTools.EduDataDBName, tableName.Replace("'", "''"));
            }
            else if (tableName == "instanceTable")
            {
                // Removes every instanceTable row whose instance is in sysInstanceTmp, across all
                // templates.
                CommandString = string.Format("delete a from {0}..instanceTable a, {0}..sysInstanceTmp b where b.instanceid=a.instanceid ", EduClientTools.EduDataDBName);
            }
            else if (IsDeleteByOrganization(tableName) && (tableName != "sysSchoolBusinessRelation"))
            {
                // Rows matched on both organizationNo and businessTypeNo against
                // sysOrganizationTmp. sysSchoolBusinessRelation is in the organization list but
                // excluded here, so it falls through to the truncate at the end.
                CommandString = string.Format("delete a from {1}.dbo.{0} a, {1}.dbo.sysOrganizationTmp b \r\n                                                where a.organizationNo=b.organizationNo and a.businessTypeNo=b.businessTypeNo ", tableName, EduClientTools.EduDataDBName);
            }
            else if (IsEduOrganization(tableName))
            {
                // Each entity table keeps its organization number in a column named after the
                // table: "statisticsEntity" gives statisticsOrganizationNo and "gatherEntity"
                // gives gatherOrganizationNo.
                CommandString = string.Format("delete a from {1}.dbo.{0} as a , {1}.dbo.sysOrganizationTmp  b  where b.organizationNo=a.{2} ", tableName, EduClientTools.EduDataDBName, tableName.Replace("Entity", "OrganizationNo"));
            }
            else if (tableName == "sysCheckInfoEx")
            {
                // sysCheckInfoEx rows hang off either instance IDs or business IDs, so its
                // instanceID is matched against the union of both temp-table keys.
                CommandString = string.Format("\r\n                                        delete a FROM {0}.dbo.sysCheckInfoEx a, \r\n                                        (select instanceID from {0}.dbo.sysInstanceTmp union select businessID from {0}.dbo.sysOrganizationTmp) b where a.instanceID=b.instanceID", EduClientTools.EduDataDBName);
            }
            else if (tableName == "userInfo")
            {
                // userInfo rows of the selected organizations whose dutyscope equals the school
                // attribute. Quotes in the attribute are doubled, and null is read as "".
                CommandString = string.Format("delete a from {1}.dbo.{0} as a , {1}.dbo.sysOrganizationTmp  b  where b.organizationNo=a.organizationNo and a.dutyscope='{2}' ", tableName, EduClientTools.EduDataDBName, (schoolAttriv ?? "").Replace("'", "''"));
            }
            else if (tableName == "templateAndInstance")
            {
                // Empty, so templateAndInstance is not cleared, and InputData skips running an
                // empty command in SQL Server mode.
                CommandString = "";
            }
            else
            {
                // Any other name, including sysInstanceTmp and sysOrganizationTmp themselves,
                // empties the whole table.
                CommandString = string.Format("truncate table {0}.dbo.{1}", EduClientTools.EduDataDBName, QuoteIdentifier(tableName));
            }
            return CommandString;
        }

        /// <summary>
        /// Brackets a SQL Server identifier and doubles any ] inside it: "a]b" becomes "[a]]b]".
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Fills sysOrganizationTmp and then sysInstanceTmp with the organizations and instances
        /// chosen for export, truncating each table and bulk-copying a query's rows into it through
        /// EduClientTools.BcpSql. The order matters because the sysInstanceTmp query joins
        /// instanceTable to sysOrganizationTmp, which must already be filled. Returns the first
        /// error text, or "".
        /// </summary>
        public static string SaveTmpData(OutputConfig outputConfig)
        {
            // Column of schoolBusinessRelation compared with the region prefix in organization
            // mode: the joined gather region parts, or statisticsPath when appType is 0.
            string regionColumn = "gatherRegionA+gatherRegionB+gatherRegionC+gatherRegionD+gatherRegionE";
            if (outputConfig.appType == 0)
            {
                regionColumn = "statisticsPath";
            }
            List<string> tableNames = new List<string> { "sysOrganizationTmp", "sysInstanceTmp" };
            // Extra filter on schoolBusinessRelation by school attribute. Two named attributes get
            // their own code sets, any other value gets the default set, and the codes are passed
            // to dbo.existCollection unchanged.
            string schoolAttribCondition = "and dbo.existCollection('EFL','any',xx)=1";
            if (outputConfig.schoolAttrib == "基础教育")
            {
                schoolAttribCondition = "and dbo.existCollection('ABCDM','any',xx)=1";
            }
            if (outputConfig.schoolAttrib == "高等教育")
            {
                schoolAttribCondition = "and dbo.existCollection('GHIJK','any',xx)=1";
            }
            foreach (string tableName in tableNames)
            {
                // Default sysInstanceTmp query: distinct instances of the selected organization
                // and business pairs whose template is in excelTemplateTable.
                CommandString = string.Format("\r\n                    select distinct instanceID,[instanceTable].templateNo from instanceTable\r\n                     inner join [sysOrganizationTmp]\r\n                        on [instanceTable].businessTypeNo=sysOrganizationTmp.businessTypeNo  \r\n                       and [instanceTable].organizationNo=sysOrganizationTmp.organizationNo\r\n                     inner join excelTemplateTable \r\n                        on [instanceTable].templateNo =excelTemplateTable.templateNo\r\n                    ", new object[0]);
                // Each of two attributes excludes the other's template prefix: "基础教育" drops
                // templates starting with ZX, and "中等职业教育" drops those starting with JX.
                if (outputConfig.schoolAttrib == "基础教育")
                {
                    CommandString = CommandString + " where left(instanceTable.templateNo,2) not like 'ZX'";
                }
                if (outputConfig.schoolAttrib == "中等职业教育")
                {
                    CommandString = CommandString + " where left(instanceTable.templateNo,2) not like 'JX'";
                }
                // For sysOrganizationTmp the query is replaced. organizationInfo is spliced into
                // an IN list, so it must already be SQL list text such as '4401','4402'.
                if (tableName == "sysOrganizationTmp")
                {
                    CommandString = string.Format("select distinct organizationNo,businessTypeNo ,businessID\r\n                                                    from schoolBusinessRelation where  organizationNo in ({0})  {1}  ", outputConfig.organizationInfo, schoolAttribCondition);
                    if (outputConfig.outputOrganizationType == "机构")
                    {
                        // Organization mode treats organizationInfo as a region prefix, so '44'
                        // matches rows whose region column starts with 44. Those rows are combined
                        // with the gather organizations of that region under a fixed business
                        // type, ordered by organization number.
                        CommandString = string.Format("select distinct organizationNo,businessTypeNo,businessID from schoolBusinessRelation \r\n                                                        where  left({2},len({0}))={0} {1}  \r\n                                                        union all select distinct gatherOrganizationNo as organizationNo, '管理' as businessTypeNo ,gatherorganizationID                                                          as businessID from gatherEntity \r\n                                                        where left(gatherRegionA+gatherRegionB+gatherRegionC+gatherRegionD+gatherRegionE,len({0}))={0} \r\n                                                        order by organizationNo", new object[] { outputConfig.organizationInfo, schoolAttribCondition, regionColumn });
                    }
                }
                Console.WriteLine("正在准备临时数据" + tableName);
                // Emptied first so that rows from an earlier export do not mix with this
                // selection.
                _bcpResult = ALF.MSSQL.Tools.ExecSql(string.Format("truncate table {0}.dbo.{1}", EduClientTools.EduDataDBName, tableName), 36000);
                if (_bcpResult != "")
                {
                    return _bcpResult;
                }
                // Bulk-copies the query's rows into the table; the first error ends the method
                // with that text.
                _bcpResult = EduClientTools.BcpSql(CommandString, tableName);
                if (_bcpResult != "")
                {
                    return _bcpResult;
                }
            }
            return "";
        }

        /// <summary>
        /// Lists the tables to export: the fixed system and school tables first, then template
        /// numbers from a query. In school mode, the query returns templates with instances of the
        /// given organizations and school attribute. In organization mode ("机构"), three more tables
        /// are added and the query returns every template of three template groups for that
        /// attribute.
        /// </summary>
        public static List<string> GetTables(OutputConfig outputConfig)
        {
            List<string> list = new List<string> { 
                "sysOrganizationTmp", "sysInstanceTmp", "instanceTable", "sysCheckInfoEx", "schoolPresentation", "schoolInfo", "sysSchoolBusinessRelation", "sysSchoolEntity", "schoolDetail", "schoolDetailBusiness", 
                "GZdistrict"
             };
            // organizationInfo is spliced into an IN list as in SaveTmpData, so it must be SQL
            // list text; schoolAttrib has its quotes doubled.
            CommandString = string.Format("select distinct a.templateNo from \r\n                                            (select [templateNo] from [instanceTable] \r\n                                            where organizationNo in ({0})) as a \r\n                                            inner join  \r\n                                            (select [templateNo] from dbo.excelTemplateTable \r\n                                            where templateType='{1}') as b \r\n                                            on a.[templateNo]=b.[templateNo]\r\n                                            order by a.templateNo", outputConfig.organizationInfo, (outputConfig.schoolAttrib ?? "").Replace("'", "''"));
            if (outputConfig.outputOrganizationType == "机构")
            {
                list.Add("userInfo");
                list.Add("statisticsEntity");
                list.Add("gatherEntity");
                CommandString = string.Format("SELECT templateNo  FROM [excelTemplateTable] \r\n                                                where templateGroup in ('基表','县基','省基') \r\n                                                and templateType='{0}'\r\n                                                order by templateNo", (outputConfig.schoolAttrib ?? "").Replace("'", "''"));
            }
            string result = null;
            DataView sqlDataView = ALF.MSSQL.Tools.GetSqlDataView(CommandString, ref result, 3600);
            // The first-column value of every result row is appended as a table name, after the
            // fixed names.
            list.AddRange(from item in sqlDataView.Table.Rows.Cast<DataRow>() select item[0].ToString());
            return list;
        }

        public static void CreatXml(OutputConfig outputConfig, string supplyInfo = "checked")
        {
            DirectoryInfo info = new DirectoryInfo(string.Format("{0}{1}\\", outputConfig.savePath, outputConfig.configFileType));
            if (!info.Exists)
            {
                Console.WriteLine(outputConfig.savePath + "路径不存在");
            }
            else
            {
                IEnumerable<FileInfo> files = GetFiles(info);
                // Sizes are cast to int, and entries keep only the file name, not its subfolder.
                // ver is 0.0 in Access mode and CodeVer otherwise, and the version checks below
                // compare it on the receiving side.
                List<UpdateFile> list = (from item in files select new UpdateFile { fileName = item.Name, configFileType = outputConfig.configFileType, fileSize = (int)item.Length, recordYear = EduClientTools.OperateYear, ver = EduClientTools.IsLoadFromAccess ? 0.0 : CodeVer, describe = supplyInfo, schoolAttrib = outputConfig.schoolAttrib }).ToList<UpdateFile>();
                XmlSerializer serializer = new XmlSerializer(list.GetType());
                // FileMode.Create replaces an existing manifest. The file sits in savePath itself,
                // one level above the data folder.
                FileStream stream = new FileStream(string.Format("{0}\\dataConfig.{1}", outputConfig.savePath, ManifestExtension(outputConfig.configFileFormat)), FileMode.Create);
                serializer.Serialize(stream, list);
                stream.Flush();
                stream.Close();
            }
        }

        /// <summary>
        /// The manifest's extension, the one that its receiver opens (ReceiveControl,
        /// BatchSaveControl): a report is "up", an export "input", and the Access-mode ones "upMini"
        /// and "inputMini".
        /// </summary>
        private static string ManifestExtension(ConfigFileFormat format)
        {
            switch (format)
            {
                case ConfigFileFormat.GCFN: case ConfigFileFormat.UTF8: return "up";
                case ConfigFileFormat.GBK: case ConfigFileFormat.UNCompress: return "input";
                case ConfigFileFormat.MICROSOFT: return "upMini";
                case ConfigFileFormat.MSOFFICE: return "inputMini";
                // Any other format uses its enum name as the extension.
                default: return format.ToString();
            }
        }

        /// <summary>
        /// True when a non-empty file's import output does not end with "行。)". Output shorter than
        /// three characters, including none at all, also counts as failure.
        /// </summary>
        private static bool IsBcpHasError(long fileLength)
        {
            return ((fileLength != 0L) && ((_bcpResult.Length < 3) || (_bcpResult.Substring(_bcpResult.Length - 3) != "行。)")));
        }

        /// <summary>
        /// Tables that CreateClearString clears by organization and business type;
        /// sysSchoolBusinessRelation is listed but skipped there.
        /// </summary>
        private static bool IsDeleteByOrganization(string tableName)
        {
            return (((((tableName == "schoolDetailBusiness") || (tableName == "schoolInfo")) || (tableName == "schoolPresentation")) || (tableName == "schoolDetail")) || (tableName == "sysSchoolBusinessRelation")) || (tableName == "GZdistrict");
        }

        /// <summary>
        /// The two entity tables whose organization column CreateClearString derives from the table
        /// name.
        /// </summary>
        private static bool IsEduOrganization(string tableName)
        {
            return (tableName == "statisticsEntity") || (tableName == "gatherEntity");
        }

        /// <summary>
        /// True when the stored code version's integer part is 0, or when both versions have the
        /// same integer part: stored 3.25 with file 3.40 passes, and file 4.10 does not.
        /// </summary>
        public static bool IsSameRegionCode(UpdateFile updateFile)
        {
            return (((int)CodeVer == 0) || ((int)updateFile.ver == (int)CodeVer));
        }

        /// <summary>
        /// Compares full values, fractions included, so stored 3.25 accepts 3.25 or 3.10 but not
        /// 3.30.
        /// </summary>
        public static bool IsLowerVersionCode(UpdateFile updateFile)
        {
            return (updateFile.ver <= CodeVer);
        }

        /// <summary>
        /// Exact, case-sensitive name, and the count must be exactly one. A list with the file
        /// twice, or with "SYSORGANIZATIONTMP.D", gives false.
        /// </summary>
        public static bool IsExistsSysFile(List<UpdateFile> updateFileList)
        {
            return updateFileList.Count<UpdateFile>(p => p.fileName == "sysOrganizationTmp.D") == 1;
        }

        /// <summary>
        /// True only once a code version is stored (integer part not 0) and the file is one of the
        /// three named detail files.
        /// </summary>
        public static bool IsNotFirstTimeInputDetail(UpdateFile updateFile)
        {
            return (((int)CodeVer != 0) && (((updateFile.fileName == "schoolDetail.D") || (updateFile.fileName == "schoolDetailBusiness.D")) || (updateFile.fileName == "powerUser.D")));
        }

        /// <summary>
        /// Reads the fraction of ver as hundredths: 3.25 gives 25, below 30, so true; 3.45 gives
        /// 45, so false. Rounding to a whole number absorbs binary floating error from the
        /// subtraction.
        /// </summary>
        internal static bool IsDemoCode(UpdateFile updateFile)
        {
            double d = (updateFile.ver - ((int)updateFile.ver)) * 100.0;
            return (Math.Round(d, 0) < 30.0);
        }

        /// <summary>
        /// Tells whether a string is a non-zero integer or exactly "0". The "0" case is checked
        /// first because TryParse yields 0 both for "0" and for a failed parse, so "7" is true, "a"
        /// false and "00" false.
        /// </summary>
        public static bool IsNumeric(string c)
        {
            int num;
            if (c == "0")
            {
                return true;
            }
            int.TryParse(c, out num);
            return (num != 0);
        }

        /// <summary>
        /// Collects files recursively, depth first, leaving out any whose full path contains
        /// "eduDataSchema" (case-sensitive). This also drops every file inside a folder whose name
        /// contains that text.
        /// </summary>
        private static IEnumerable<FileInfo> GetFiles(DirectoryInfo dir)
        {
            List<FileInfo> fs = (from p in dir.GetFiles()
                                 where !p.FullName.Contains("eduDataSchema")
                                 select p).ToList<FileInfo>();
            DirectoryInfo[] dirInfo = dir.GetDirectories();
            foreach (DirectoryInfo info in dirInfo)
            {
                fs.AddRange(GetFiles(info));
            }
            return fs;
        }
    }
}
