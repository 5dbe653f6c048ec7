/*
 * Runs long import, export and cleanup jobs on a background thread and reports progress into a
 * text box and a progress bar. Most public entry points first reset the display with TextInitial
 * and validate their input, then start a new Thread stored in _task. Work that touches WPF
 * elements or the data tools goes back through Dispatcher.Invoke, and each per-item result is
 * reported through ShowInfo. The shared string _bcpInfo holds the current error: the _input
 * delegate, the check methods and PrepareForInput write it, and callers treat any non-empty value
 * as failure and stop. Most jobs finish with CloseWindow, which shows a message box and then
 * closes the hosting Window.
 */
using ALF.MSSQL;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;
using ALF.SYSTEM;
using ALF.SYSTEM.DataModel;
using System.IO;
using ALF.OFFICE.DataModel;
using Jaltavia.MsOffice;
using Jaltavia.OfficeLibrary;
using ALF.OFFICE;
using System.Windows.Threading;
using Tools = ALF.MSSQL.Tools;

namespace EduClient2016.Control
{
    /// <summary>
    /// BatchSaveControl.xaml 的交互逻辑
    /// </summary>
    public partial class BatchSaveControl : UserControl
    {
        /// <summary>
        /// Holds the most recently started worker thread. ShowInfo sets it to null on every
        /// progress update, so after the first update it no longer refers to the running job.
        /// </summary>
        private Thread _task;
        /// <summary>
        /// Shared error text, where an empty string means no error. TextInitial resets it,
        /// CheckData and CheckCodeFile append to it, and _input overwrites it on every import, so
        /// it must be read right after each call, before the next call replaces it.
        /// </summary>
        private string _bcpInfo = "";
        /// <summary>
        /// Imports one UpdateFile and returns the resulting error text, or "" on success. Callers
        /// run it through Dispatcher.Invoke, so every import executes on the UI thread while the
        /// worker waits.
        /// </summary>
        private readonly Func<UpdateFile, string> _input;

        public BatchSaveControl()
        {
            InitializeComponent();
            // The catch turns any exception into text in _bcpInfo and the return value, so a
            // failing file is reported as an error string instead of an exception rethrown from
            // Dispatcher.Invoke on the worker.
            _input = (ss => { try{_bcpInfo= InOutDataTools.InputData(ss);}catch(Exception e){_bcpInfo = e.Message ; return e.Message; }  return _bcpInfo; });  //错误消息
        }

        //代码数据扣入
        public void InputCode(List<UpdateFile> updateFileList)
        {
            // The maximum is one less than the file count; InputCodeImpl imports
            // sysOrganizationTmp.D without a progress tick.
            TextInitial(updateFileList.Count - 1);
            // TextInitial has just cleared _bcpInfo, so any text here comes only from
            // CheckCodeFile, and it stops the import before a thread is started.
            CheckCodeFile(updateFileList);
            if (_bcpInfo != "")
            {
                ShowInfo("配置文件错误", _bcpInfo);
                return;
            }
            progressTextBox.Text += "开始导入代码\n";
            // CloseWindow runs even when InputCodeImpl returns early on an error; that error has
            // already been shown by ShowInfo.
            _task = new Thread(() =>
            {
                InputCodeImpl(updateFileList);
                CloseWindow("代码导入完成");
            });
            _task.Start();
        }

        //多上报单位数据扣入
        public void InputDataMulti(DirectoryInfo dir, string dataType)
        {
            // Seed for the Aggregate below, which joins the failing directory entries.
            string tmpString="";
            List<string> errorDataList = new List<string>();
            List<UpdateFile> updateFileList = new List<UpdateFile>();
            // The whole scan runs on the worker thread. Each immediate subdirectory of dir is
            // treated as one reporting unit's data set.
            _task = new Thread(() =>
            {
                foreach (DirectoryInfo directory in dir.GetDirectories())
                {
                    // GetFiles treats its argument as a search pattern. A directory with neither
                    // the dataType file nor the dataType+"Mini" file is recorded by name and
                    // skipped.
                    if (!directory.GetFiles(dataType).Any()&& !directory.GetFiles(dataType+"Mini").Any())
                    {
                        errorDataList.Add(string.Format("{0}不是有效的数据文件", directory.Name));
                        continue;
                    }
                    string selectedDataType = dataType;
                    // When both variants are present, the Mini file is used.
                    if (directory.GetFiles(dataType + "Mini").Any())
                    {
                        selectedDataType = dataType + "Mini";
                       
                    }
                    // The first file matching the chosen pattern is read as an XML-serialized
                    // List<UpdateFile>.
                    var xmlFormatter = new System.Xml.Serialization.XmlSerializer(typeof(List<UpdateFile>));
                    var stream = new FileStream(directory.GetFiles(selectedDataType)[0].FullName, FileMode.Open);
                    List<UpdateFile> tmp = (List<UpdateFile>)xmlFormatter.Deserialize(stream);
                    
  
                    // The same list is reused for every directory, so it is emptied before the new
                    // entries are added.
                    updateFileList.Clear();
                    FileInfo fileInfo = new FileInfo(directory.GetFiles(selectedDataType)[0].FullName);
                    // Each entry goes through ConfigfileControl.Check with the folder that holds
                    // the file. Entries that come back with errMessage set block the import of
                    // this directory.
                    updateFileList.AddRange(tmp.Select(updateFile => EduClient2016.Account.ConfigfileControl.Check(updateFile, fileInfo.DirectoryName)));
                    // On a bad entry, only the first faulty entry's currentPath is named in a
                    // message box. The directory is then skipped without being added to
                    // errorDataList.
                    if (updateFileList.Any(p => !string.IsNullOrEmpty(p.errMessage)))
                    {
                      MessageBox.Show( "{0}文件有误,无法导入" .FormatTo( updateFileList.Where(p => !string.IsNullOrEmpty(p.errMessage)).ToList()[0].currentPath)) ;
                    }
                    else
                    {
                        stream.Close();
                        stream.Dispose();
                        // TextInitial touches UI elements, so it runs on the dispatcher. It also
                        // clears _bcpInfo so errors from the previous directory do not fail this
                        // one.
                        this.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)
                            (() =>
                            {
                                TextInitial(updateFileList.Count);
                                progressTextBox.Text += string.Format("正在导入{0}\n", directory.Name);
                            }
                             )
                            );
                        // CheckData has already shown its own messages. The directory's full path
                        // is recorded and the loop moves to the next directory.
                        if (!CheckData(updateFileList))
                        {
                            errorDataList.Add(directory.FullName);
                            continue;
                        }
                        // InputDataImpl returns "" on success and the error text otherwise.
                        if (InputDataImpl(updateFileList) != "")
                        {
                            errorDataList.Add(directory.FullName);
                        }
                        
                    }
                }
                // With no failures the thread ends here, so neither the completion message nor
                // CloseWindow is reached.
                if (errorDataList.Count == 0) return;
                // Appends each entry plus CRLF to the empty seed, e.g. failures A and B give
                // "A\r\nB\r\n".
                tmpString = errorDataList.Aggregate(tmpString, (current, item) => current + (item + "\r\n"));
                // ShowError blocks this thread until the user closes the error window; only then
                // does CloseWindow run.
                ShowError(tmpString);
                CloseWindow("全部数据导入完成");
            });
            _task.Start();
        }

        //数据扣入
        public void InputData(List<UpdateFile> updateFileList)
        {
            // TextInitial clears _bcpInfo before CheckData appends to it. The check runs on the
            // caller's thread, and if it fails no thread is started.
            TextInitial(updateFileList.Count);
            if (!CheckData(updateFileList)) return;
            _task = new Thread(() =>
                                   {
                                       InputDataImpl(updateFileList);
                                       CloseWindow("数据导入完成");
                                   }
                );
            _task.Start();
        }

        /// <summary>
        /// Builds a folder path that ends with a backslash:
        /// savePath\prefix_schoolAttrib_schoolName[_businessTypeNo]_timestamp\. The business type
        /// segment appears only when businessTypeNo is non-empty, and the timestamp goes down to
        /// seconds.
        /// </summary>
        private string SavePathFull(OutputConfig outputConfig, string schoolName,string businessTypeNo="")
        {
            var path = outputConfig.savePath;
            var destinationPath = "上报";
            // CSV and DBF exports get the 导出 prefix; every other format keeps 上报.
            if(outputConfig.configFileFormat==ConfigFileFormat.Csv||outputConfig.configFileFormat==ConfigFileFormat.DBF)
            {
                destinationPath = "导出";
            }
            if (string.IsNullOrEmpty(businessTypeNo))
            return string.Format("{0}\\{1}_{2}_{3}_{4}\\", path,destinationPath, outputConfig.schoolAttrib, schoolName,DateTime.Now.ToString("yyyyMMdd hhmmss"));
            return string.Format("{0}\\{1}_{2}_{3}_{4}_{5}\\", path, destinationPath, outputConfig.schoolAttrib, schoolName,businessTypeNo, DateTime.Now.ToString("yyyyMMdd hhmmss"));
        }
        
        //多上报单位数据导出
        public void OutputData(OutputConfig outputConfig, List<string> fileOrganizationInfosList,string showResult="数据文件生成完成")
        {
            // For each organization entry, exports every table into its own timestamped folder and
            // then writes the XML description, all on the worker thread.
            _task = new Thread(() =>
            {
                foreach (string fileOrganizationInfo in fileOrganizationInfosList)
                {
                    
                    // The text before the first underscore becomes a single-quoted code, e.g.
                    // "1234_Name" gives "'1234'". This value is also written back onto the
                    // caller's outputConfig.
                    outputConfig.organizationInfo = string.Format("'{0}'", fileOrganizationInfo.Split('_')[0]);
                    // Each organization gets its own config. SavePathFull reads the caller's
                    // untouched base savePath, so the folders do not nest inside one another.
                    OutputConfig config = new OutputConfig()
                    {
                        configFileFormat = outputConfig.configFileFormat,
                        configFileType = outputConfig.configFileType,
                        organizationInfo = outputConfig.organizationInfo,
                        outputOrganizationType = outputConfig.outputOrganizationType,
                        schoolAttrib = outputConfig.schoolAttrib,
                        appType=outputConfig.appType,
                        savePath = outputConfig.savePath
                    };
                    // The "•" character is stripped from the entry before it becomes part of the
                    // folder name.
                    config.savePath = SavePathFull(outputConfig, fileOrganizationInfo.Replace("•", ""), "");
                    var tableList = InOutDataTools.GetTables(config);
                    // Progress reset and SaveTmpData run together on the UI thread before any
                    // table is exported. The maximum is one less than the table count.
                    this.Dispatcher.Invoke(DispatcherPriority.Normal,
                                           (Action)(() =>
                                                        {
                                                            progressTextBox.Text += "正在准备配置信息\n";
                                                            TextInitial(tableList.Count - 1);
                                                            InOutDataTools.SaveTmpData(config);
                                                        }));
                                        
                    // Each table is exported on the UI thread, and exceptions rethrown by Invoke
                    // land in the catch. The first failure ends the whole thread, skipping the
                    // remaining organizations and CloseWindow.
                    foreach (var item in tableList)
                    {
                        try
                        {
                             this.Dispatcher.Invoke(new Action(() => InOutDataTools.OutputData(config, item)));
                            ShowInfo("ok", item);
                        }
                        catch (Exception exc)
                        {
                            Console.WriteLine(exc.Message);
                            ShowInfo(exc.Message, item);
                            return;
                        }
                        Console.WriteLine(item);
                    }
                    // The XML file is written with the "checked" tag for every file type except
                    // OutputOrg.
                    if (config.configFileType != ConfigFileType.OutputOrg) InOutDataTools.CreatXml(config,"checked");
                }
                CloseWindow(showResult);
            });
            _task.Start();
        }
       
//机构导出
        public void OutputDataAccess(OutputConfig outputConfigOrig, List<TemplateAndInstance> templateAndInstances)
        {
            var outputConfig = outputConfigOrig;
            // The folder name uses only the first entry's organization number, name and business
            // type, so an empty list throws here before any thread starts.
            outputConfig.savePath = SavePathFull(outputConfigOrig, templateAndInstances[0].organizationNo + "_" + templateAndInstances[0].organizationName.Replace("•", ""),templateAndInstances[0].businessTypeNo);
            _task = new Thread(() =>
            {
                this.Dispatcher.Invoke(DispatcherPriority.Normal,
                    (Action)(() =>
                    {
                        
                        TextInitial(templateAndInstances.Count);
                    }
                 )
                );
                // Each distinct template number is exported once, together with all instances that
                // share it.
                IEnumerable<string> nos = templateAndInstances.Select(p => p.templateNo).Distinct();
               foreach (string item in nos)
                {
                    try
                    {
                        // The export runs on the UI thread. If it throws, the error is shown and
                        // the thread returns before the business and system data are written.
                        this.Dispatcher.Invoke(new Action(()=> InOutDataTools.OutputAccessData(templateAndInstances.Where(p => p.templateNo == item).ToList(), outputConfig)));
                        ShowInfo("ok", item);
                    }
                    catch (Exception exc)
                    {
                        Console.WriteLine(exc.Message);
                        ShowInfo(exc.Message, item);
                        return;
                    }
                    Console.WriteLine(item);
                }
                // Keeps the known relations whose business type appears in the export list, then
                // saves business and system data into the configFileType subfolder of the export
                // folder.
                List<schoolBusinessRelation> relations = EduClientMiniTool.SchoolBusinessRelations.Where(p => templateAndInstances.Select(q => q.businessTypeNo).Distinct().Contains(p.businessTypeNo)).ToList();
                EduClientMiniTool.SaveBusinessData(relations,string.Format("{0}{1}\\",outputConfig.savePath,outputConfig.configFileType));
                EduClientMiniTool.SaveSysData(relations, string.Format("{0}{1}\\", outputConfig.savePath, outputConfig.configFileType)); 

                InOutDataTools.OutputSpecialAccessData(templateAndInstances, outputConfig);
                // The XML file is tagged with the first entry's organization number and business
                // type joined by an underscore.
                InOutDataTools.CreatXml(outputConfig, templateAndInstances[0].organizationNo + "_" + templateAndInstances[0].businessTypeNo);
                CloseWindow("数据文件生成完成");
            }
            );
            _task.Start();
        }
        
        //综合导出

        public void OutputDBFSynthesize(List<excelTemplateTable> tableList, string path)
        {
            // Output goes into a 综表导出 subfolder of path, which is created when missing; the
            // trailing backslash lets file names be appended directly.
            path = string.Format("{0}\\综表导出\\", path); 
            DirectoryInfo dir = new DirectoryInfo(path);
           if (!dir.Exists)
            {
                Directory.CreateDirectory(path);
            }
            // TextInitial runs on the caller's thread before the worker starts, so this method
            // must be called from the UI thread.
            TextInitial(tableList.Count);
            _task = new Thread(() =>
            {
                foreach (var templateTable in tableList)
                {
                    try
                    { 
                        
                        this.Dispatcher.Invoke(new Action(() =>
                                                              {//清楚再生成
                                                                  // Deletes any earlier .csv named after the template
                                                                  // so it is generated again. Any exception from the
                                                                  // delete or the export is rethrown by Invoke into
                                                                  // the catch below.
                                                                  var file = new FileInfo(path+ templateTable.templateName +".csv");
                                                                  if (file.Exists)
                                                                  {
                                                                      file.Delete();
                                                                  }
                                                                  OutputDBFSynthesizeImpl(templateTable, path);
                                                                  ShowInfo("ok", templateTable.templateNo);
                                                              }
                                                         )
                                             );
                    }
                    catch (Exception exc)
                    {
                        Console.WriteLine(exc.Message);
                        ShowInfo(exc.Message, templateTable.templateNo);
                        // The first failing template stops the remaining exports and skips
                        // CloseWindow.
                        return;
                    }
                    Console.WriteLine(templateTable);
                }
                CloseWindow("全部综表导出完成");
            }
            );
            _task.Start();
        }
        //综合导出
        public void MultiSheetSaveExcelForSynthesize(string path, List<excelTemplateTable> tableList, string region, int appType)
        {
         
            TextInitial(tableList.Count);
            _task = new Thread(() =>
            {
                foreach (var templateTable in tableList)
                {
                    try
                    {
                        this.Dispatcher.Invoke(new Action(() =>
                        {
                            // Fills the workbook at path for one template, passing null for the
                            // single-instance argument and the region and app type instead.
                            EduClientTools.FindDataSetExcel(null, templateTable, region, appType, path);
                            ShowInfo("ok", templateTable.templateNo);
                        }));
                    }
                    catch (Exception exc)
                    {
                        Console.WriteLine(exc.Message);
                        ShowInfo(exc.Message, templateTable.templateNo);
                        return;
                    }
                    Console.WriteLine(templateTable);
                }
                ShowInfo("info", string.Format("请稍候，{0}_综表 整理导出数据中\n",region));
                // After all templates are written, the workbook is passed to DeleteExcelWorksheet
                // together with the names of every exported template.
                MsExcelAdapter.DeleteExcelWorksheet(path, tableList.Select(p => p.templateName).ToList(), false);
                CloseWindow("全部综表导出完成");
            }
            );
            _task.Start();
        }

        //单行业类型导出
        public void MultiSheetSaveExcel(List<TemplateAndInstance> templateAndInstanceList, string path,bool isPrint,bool isShowBox = true)
        {
            // Runs on the caller's thread, which is a worker thread when called from
            // MultiSchoolSheetSaveExcel, so every UI touch goes through the dispatcher. Only the
            // first entry decides the school type.
            TemplateAndInstance item = templateAndInstanceList[0];
            string templateNoPre = "J";
            var typeName = "基础";
            var templateType = "基础";
            // The first two characters of businessTypeNo pick the prefix; the default is J. ZList
            // is tested after GList, so a code found in both lists ends up as Z.
            if (EduClientTools.GList.Contains(item.businessTypeNo.Substring(0, 2)))
            {
                templateNoPre = "G";
                typeName = "高";
                templateType = "高等";
            }
            if (EduClientTools.ZList.Contains(item.businessTypeNo.Substring(0, 2)))
            {
                templateNoPre = "Z";
                typeName = "中职";
                templateType = "中等职业";
            }

            // When any template name contains 基112, continuation sheets are inserted at the front
            // of the list. J inserts only J1121. For G or Z, 1122 is inserted first and 1121 is
            // then inserted before it, e.g. [G1121, G1122, ...].
            if (templateAndInstanceList.Count(p => p.templateName.Contains("基112")) != 0)
            {
                if (templateNoPre != "J")
                {
                    templateAndInstanceList.Insert(0, new TemplateAndInstance()
                    {
                        templateName = typeName + "基112续表2",
                        templateNoDisplay = item.businessType + "信息表",
                        templateType = templateType + "教育",
                        businessTypeNo = item.businessTypeNo,
                        businessType = item.businessType,
                        organizationName = item.organizationName,
                        organizationNo = item.organizationNo,
                        templateNo = templateNoPre + "1122",
                        templateGroup = "基表",
                        templateCategory = "办学类型"
                    });
                }

                templateAndInstanceList.Insert(0, new TemplateAndInstance()
                {    
                    templateName = typeName + "基112续表1",
                    templateNoDisplay = item.businessType + "信息表",
                    templateType = templateType + "教育",
                    businessTypeNo = item.businessTypeNo,
                    businessType = item.businessType,
                    organizationName = item.organizationName,
                    organizationNo = item.organizationNo,
                    templateNo = templateNoPre + "1121",
                    templateGroup = "基表",
                    templateCategory = "办学类型"
                });

            }
            // The count includes the inserted continuation entries.
            System.Action a = () => TextInitial(templateAndInstanceList.Count);
            this.Dispatcher.Invoke(DispatcherPriority.Normal, a);
            foreach (var templateAndInstance in templateAndInstanceList)
            {
                try
                {
                    // Each template is written into the workbook on the UI thread. A failure shows
                    // the error and returns, skipping cleanup, printing and CloseWindow.
                    this.Dispatcher.Invoke(new Action(() => EduClientTools.FindDataSetExcel(templateAndInstance, null, null, null, path)));
                    ShowInfo("ok", templateAndInstance.templateNo);
                }
                catch (Exception exc)
                {
                    Console.WriteLine(exc.Message);
                    ShowInfo(exc.Message, templateAndInstance.templateNo);
                    return;
                }
                Console.WriteLine(templateAndInstance);
            }
            // After the insertions, the first entry copies its organization fields from item, so
            // the message still names the original school.
            ShowInfo("info", string.Format("请稍候，{0}_{1}_{2} 整理导出数据中\n", templateAndInstanceList[0].organizationNo, templateAndInstanceList[0].organizationName, templateAndInstanceList[0].businessType));
            MsExcelAdapter.DeleteExcelWorksheet(path, templateAndInstanceList.Select(p => p.templateName).ToList(),false);
            ShowInfo("ok", string.Format("{0}_{1}", templateAndInstanceList[0].organizationNo, templateAndInstanceList[0].organizationName));
            if (isPrint)
            {
                // When isPrint is set, the finished workbook is passed to shellCommand with the
                // "print" verb.
                MsExcelAdapter.shellCommand(path,"print");
            }
            // Batch callers pass false so that only one final message appears after all schools.
            if (isShowBox) CloseWindow("全部导出完成");
        }
        //多学校每学校一个表输出
        public void MultiSchoolSheetSaveExcel(List<schoolBusinessRelation> schoolBusinessRelationList, string path,bool isPrint=false)
        {
           // For a single school, the relation row is re-read from the database by organization
           // and business type numbers. tmp[0] throws if no row matches.
           if (schoolBusinessRelationList.Count==1)
            {
                var tmp=EduClientTools.DataDB.ExecuteQuery<schoolBusinessRelation>("select * from schoolBusinessRelation where organizationNo={0} and businessTypeNo={1}",
                                                             schoolBusinessRelationList[0].organizationNo, schoolBusinessRelationList[0].businessTypeNo).ToList();
           
                _task = new Thread(() =>
                                       {
                                           // Copies a fresh template workbook for the school, then
                                           // fills it; the final argument makes
                                           // MultiSheetSaveExcel show the completion message
                                           // itself.
                                           MultiSheetSaveExcel(EduClientTools.GetTemplateAndInstanceList(tmp[0]), CopyExcelFile(tmp[0], path), isPrint, true);
                                       }
                );
                _task.Start();
            }
            else
            {
                // The wait estimate is one minute per selected school. It is shown modally on the
                // calling thread before the worker starts.
                MessageBox.Show(
                string.Format("导出文件需要{0}分钟，请耐心等待", schoolBusinessRelationList.Count()));
                 
                
                _task = new Thread(() =>
                {
                    foreach (schoolBusinessRelation schoolBusiness1 in schoolBusinessRelationList)
                    {
                        var tmp1 = EduClientTools.GetTemplateAndInstanceList(schoolBusiness1);
                        var tmp2 = CopyExcelFile(schoolBusiness1, path);
                        // Printing and per-school messages are turned off so that a single
                        // CloseWindow follows the whole batch.
                        MultiSheetSaveExcel(tmp1, tmp2, false,false);
                    }
                    CloseWindow("全部导出完成");
                });
                _task.Start();
            }

        }


        /// <summary>
        /// Copies the blank template workbook for the school's education type into folderPath and
        /// returns the new file's path. The copy overwrites any existing file.
        /// </summary>
        private static string CopyExcelFile(schoolBusinessRelation schoolBusinessRelation, string folderPath)
        {
            string templateTypeString=".xlsx";
            // The Office 2003 setting selects .xls; any other setting uses .xlsx, for both the
            // template and the copy.
            if(EduClientTools.ExcelFormat==OfficeVersion.Office2003)
            {
                templateTypeString = ".xls";
            }
            // The destination name is businessType_organizationName_organizationNo_yyyyMMdd plus
            // the extension.
            string destinationPath = folderPath + "\\" + schoolBusinessRelation.businessType + "_" + schoolBusinessRelation.organizationName + "_" + schoolBusinessRelation.organizationNo + "_" + DateTime.Now.ToString("yyyyMMdd")+templateTypeString;
            string templateType = "基础教育";
            // GList is tested after ZList here, so a code found in both lists selects 高等教育.
            // MultiSheetSaveExcel uses the opposite order.
            if (EduClientTools.ZList.Contains(schoolBusinessRelation.businessTypeNo.Substring(0, 2))) {
                templateType = "中等职业教育";
            }
            if (EduClientTools.GList.Contains(schoolBusinessRelation.businessTypeNo.Substring(0, 2)))
            {
                templateType = "高等教育";
            }
            string pathStr = EduClientTools.ExcelPath + templateType+"基表"+templateTypeString;
            File.Copy(pathStr, destinationPath,true);
            // Waits one second after the copy before returning the path.
            Thread.Sleep(1000);
            return destinationPath;
        }

        //清理数据
        public void ClearData(List<string> templateNos)
        {
            // The maximum is 2×count−7. For example, 10 template numbers give 13 steps, against
            // the ticks that ClearDataImpl reports.
            TextInitial(2 * templateNos.Count - 7);
            _task = new Thread(() =>
            {
                ClearDataImpl(templateNos);
                // The message box is shown from the worker thread, and CloseWindow is not called,
                // so the window stays open.
                MessageBox.Show("垃圾数据清理完成！");
            }
           );
            _task.Start();
        }

        
        /// <summary>
        /// Imports the system tables first through PrepareForInput, then every other file in list
        /// order. It stops at the first error and returns that text, or returns "" when everything
        /// succeeded.
        /// </summary>
        private string InputDataImpl(List<UpdateFile> updateFileList)
        {
            string result = PrepareForInput(updateFileList);
            if (result!="")
            {
                ShowInfo("error", result);
                return result;
            }
   
            foreach (var item in updateFileList)
            {
                // The name is upper-cased before the lookup, so SysTables must hold upper-case
                // names. System tables were already imported by PrepareForInput.
                if (InOutDataTools.SysTables.Contains(item.fileName.ToUpper())) continue;
                this.Dispatcher.Invoke(_input, item);
                if (_bcpInfo != "")
                {
                    ShowInfo("数据错误", _bcpInfo);
                    return _bcpInfo;
                }
                ShowInfo("ok", item.fileName);
            }
            //自动产生业务类型json文件
            if (EduClientTools.IsLoadFromAccess)
            {
                // In Access mode, saves business data for the known relations whose schoolAttrib
                // matches the first file's.
                EduClientMiniTool.SaveBusinessData(EduClientMiniTool.SchoolBusinessRelations.Where(p => p.schoolAttrib == updateFileList[0].schoolAttrib).ToList(), "");
            }
            ShowInfo("info", "全部完成\n");

            return "";
        }

        /// <summary>
        /// Imports the system tables, then checks that the data's code version matches the
        /// database. It returns "" when the data may be imported and the error text otherwise, and
        /// it also sets _bcpInfo on a mismatch.
        /// </summary>
        private string PrepareForInput(List<UpdateFile> updateFileList)
        {
            string message = null;
            // Iterates in SysTables order and imports the first file whose name matches, ignoring
            // case. Tables with no matching file are skipped.
            foreach (var sysTable in InOutDataTools.SysTables)
            {
                var files = updateFileList.Where(p => p.fileName.ToUpper() == sysTable.ToUpper()).ToList();
                if (files.Count == 0) continue;
                this.Dispatcher.Invoke(_input, files[0]);
                if (_bcpInfo != "")
                {
                    ShowInfo("配置文件错误", _bcpInfo);
                    return _bcpInfo;
                }
                ShowInfo("ok", sysTable);
            }
            if (EduClientTools.IsLoadFromAccess)
            {
                // Single requires exactly one SYSSCHOOLBUSINESSRELATION.EDUDATA entry, matched
                // ignoring case; it throws if there is none or more than one. The file is read
                // from currentPath\configFileType\fileName.
                var item = updateFileList.Single(p => p.fileName.ToUpper() == "SYSSCHOOLBUSINESSRELATION.EDUDATA");
                string res = string.Format("{0}\\{1}\\{2}", item.currentPath, item.configFileType, item.fileName);
                var schoolBusinessRelations = (List<sysSchoolBusinessRelation>)WindowsTools.XmlDeseerializer(typeof(List<sysSchoolBusinessRelation>), res, ref message, null);
                foreach (var sysSchoolBusinessRelation in schoolBusinessRelations)
                {
                    // Every incoming relation must match exactly one known relation on all seven
                    // compared fields. Zero or several matches both count as a version mismatch.
                    var result1 = EduClientMiniTool.SchoolBusinessRelations.Where(
                        p =>
                        p.organizationNo == sysSchoolBusinessRelation.organizationNo &&
                        p.businessTypeNo == sysSchoolBusinessRelation.businessTypeNo &&
                        p.businessLevel == sysSchoolBusinessRelation.businessLevel &&
                        p.isNation == sysSchoolBusinessRelation.isNation &&
                        p.isLastYearCancel == sysSchoolBusinessRelation.isLastYearCancel &&
                        p.isExistsDoubleLanguage == sysSchoolBusinessRelation.isExistsDoubleLanguage &&
                        p.isNetSchool == sysSchoolBusinessRelation.isNetSchool).ToList();
                    if (result1.Count != 1)
                    {
                        _bcpInfo = "上报数据与当前数据库数据代码版本不符，请更新代码后重新上报\n";
                        return _bcpInfo;
                    }
                }

                // Ensures that the data folder named by the first file's describe exists, then
                // skips the database version check.
                string folder = string.Format("{0}\\{1}", EduClientMiniTool.DataFolder,
                                              updateFileList[0].describe);
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                return "";
            }
            // Reads the first sysConfig row named 编码数据版本; ToList()[0] throws if that row is
            // missing.
            sysConfig versionTag = EduClientTools.DataDB.sysConfig.Where(p => p.itemName == "编码数据版本").ToList()[0];
            // Parsed with the invariant culture, matching the way ChangeCodeVersionTag writes the
            // value.
            double version = double.Parse(versionTag.itemValue, System.Globalization.CultureInfo.InvariantCulture);
            // Versions within 0.0001 count as equal, e.g. 3.1 against 3.10005. Only differing
            // versions run the check queries, and any returned row blocks the import.
            if (Math.Abs(version - updateFileList[0].ver) > 0.0001)
            {
                if (Tools.GetSqlDataView(EduClientTools.Settings.codeCheckBusiness, ref message, 3600).Table.Rows.Count != 0)
                {
                    _bcpInfo = "上报数据与当前数据库数据代码版本不符，请更新代码后重新上报\n";
                    return _bcpInfo;
                }
                // The school-level check applies only to Data file types.
                if (updateFileList[0].configFileType == ConfigFileType.Data && Tools.GetSqlDataView(EduClientTools.Settings.codeCheckSchool, ref message, 3600).Table.Rows.Count != 0)
                {
                    _bcpInfo = "上报数据与当前数据库数据代码版本不符，请更新代码后重新上报\n";
                    return _bcpInfo;
                }
            }
            return "";
        }

        /// <summary>
        /// Imports a code update. sysOrganizationTmp.D goes first, matched by exact case; Single
        /// throws unless exactly one such entry exists. Any import error returns before the cleanup
        /// and version steps.
        /// </summary>
        private void InputCodeImpl(List<UpdateFile> updateFileList)
        {
            this.Dispatcher.Invoke(_input, updateFileList.Single(p => p.fileName == "sysOrganizationTmp.D"));
            if (_bcpInfo != "")
            {
                ShowInfo("数据文件错误", _bcpInfo);
                return;
            }
            
            foreach (var item in updateFileList)
            {
                if (InOutDataTools.SysTables.Contains(item.fileName.ToUpper())) continue;
                // Files that IsNotFirstTimeInputDetail flags are skipped without a progress tick.
                if (InOutDataTools.IsNotFirstTimeInputDetail(item))
                {
                    continue;
                }
                // Send is the highest dispatcher priority, so this import is dispatched ahead of
                // queued normal-priority progress updates.
                this.Dispatcher.Invoke(DispatcherPriority.Send,_input, item);
                if (_bcpInfo != "")
                {
                    ShowInfo("数据文件错误", _bcpInfo);
                    return;
                }
                ShowInfo("ok", item.fileName);
            }
            // Cleanup, the new version tag and clearing EduClientTools.DataDB happen only after
            // every file has been imported.
            ClearData_businessTypeChange();
            ChangeCodeVersionTag(updateFileList[0]);
            EduClientTools.DataDB = null;
        }

        /// <summary>
        /// Collects every problem into _bcpInfo before reporting, so the user sees them all at
        /// once. It relies on the caller having cleared _bcpInfo through TextInitial.
        /// </summary>
        private bool CheckData(List<UpdateFile> updateFileList)
        {
            //检查年份，文件是否有误
            foreach (var item in updateFileList)
            {
                // Each file must belong to the current operating year.
                if (item.recordYear != EduClientTools.OperateYear)
                {
                    _bcpInfo += string.Format("{0}文件有错误：该文件为{1}文件，无法导入本库，请重新选择文件或年份\n", item.fileName, item.recordYear);
                }
                if (!string.IsNullOrEmpty(item.errMessage))
                {
                    _bcpInfo += string.Format("{0}文件有错误：{1}\n", item.fileName, item.errMessage);
                }

            }

            //2016配置文件检查
            if (!((updateFileList[0].configFileType != ConfigFileType.Data || updateFileList.Count(p => InOutDataTools.SysTables.Contains(p.fileName.ToUpper())) == 4) &&
                (updateFileList[0].configFileType != ConfigFileType.Update || updateFileList.Count(p => InOutDataTools.SysTables.Contains(p.fileName.ToUpper())) == 2) &&
                (updateFileList[0].configFileType != ConfigFileType.AccessToInput || updateFileList.Count(p => InOutDataTools.SysTables.Contains(p.fileName.ToUpper())) == 3)
                ))
            {
                _bcpInfo += "所选目录中缺乏必要配置文件，无法导入\n";
            }
            if (_bcpInfo != "")
            {
                
                ShowInfo("配置文件错误", _bcpInfo);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The first two checks append their messages. The last two assign, so a later failing
        /// check replaces any earlier text, and the demo-code message wins when it applies.
        /// </summary>
        private void CheckCodeFile(List<UpdateFile> updateFileList)
        {
            if (!InOutDataTools.IsSameRegionCode(updateFileList[0]))
            {
                _bcpInfo += "其他省份代码不能导入本库";
            }
            if (InOutDataTools.IsLowerVersionCode(updateFileList[0]))
            {
                _bcpInfo += "该代码版本低于当前系统代码版本，无法导入";
            }
            if (!InOutDataTools.IsExistsSysFile(updateFileList))
            {
                _bcpInfo = "缺乏配置文件sysOrganizationTmp";
            }
            if (InOutDataTools.IsDemoCode(updateFileList[0]))
            {
                _bcpInfo = "请使用版本号为XX.3及以上的代码文件";
            }
        }

        /// <summary>
        /// Selects the template's rows from the {templateNo}_Tab table in the cache database,
        /// filtered by templateName. Single quotes in the name are doubled and a null name becomes
        /// an empty string.
        /// </summary>
        private static void OutputDBFSynthesizeImpl(excelTemplateTable item, string path)
        {
            string sql = string.Format("select * from {0}..{1}_Tab where templateName='{2}'", EduClientTools.EduCacheDBName, item.templateNo, (item.templateName ?? "").Replace("'", "''"));
            vfpAdapter.outPutData(path, item.templateName, EduClientTools.CachConnectionString, sql);
        }

        /// <summary>
        /// The message box is shown on the calling thread, often the worker, before the window is
        /// closed on its own dispatcher. If the parent is not a Window, only the message appears.
        /// </summary>
        private void CloseWindow(string result)
        {
            MessageBox.Show(result);
            var w = Parent as Window;
            Action a = () => { if (w != null) w.Close(); }; //关闭窗口
            if (w != null) w.Dispatcher.Invoke(a,null);
        }

        /// <summary>
        /// s selects the kind of entry. "ok" advances the bar and logs "已完成：name"; "info" appends
        /// templateName unchanged, so callers supply the newline; any other value is shown as an
        /// error in the log and in a modal box.
        /// </summary>
        private void ShowInfo(string s,string templateName)
        {
            Action a;
            var result = string.Format("已完成：{0}\n", templateName); //输出模块
            a = () =>
                {
                    _task = null;
                    if (s == "ok")
                    {

                        progressBar.Value += 1;
                        progressTextBox.Text += result;
                        progressTextBox.ScrollToEnd();
                    }
                    else if (s == "info")
                    {
                        progressTextBox.Text +=templateName;
                        progressTextBox.ScrollToEnd();
                    }
                    else
                    {
                        progressTextBox.Text += string.Format("！！！发生错误{0}：{1}\n",s,templateName);
                        MessageBox.Show("！！！发生错误{0}：{1}\n".FormatTo(s,templateName));
                    }

                }
                ;
            // Invoke is synchronous, so a worker reporting an error waits until the user closes
            // the message box.
            this.Dispatcher.Invoke(DispatcherPriority.Normal, a);
        }

        /// <summary>
        /// Touches UI elements, so it must run on the UI thread. It also clears _bcpInfo, which is
        /// why the check methods run after it.
        /// </summary>
        private void TextInitial(int count)
        {
            _bcpInfo = "";

            progressTextBox.Text = "数据准备中...\n";
            progressBar.Maximum = count;
            progressBar.Value = 0;
        }

        /// <summary>
        /// Stores the imported file's version under 编码数据版本 with the invariant culture, so
        /// PrepareForInput can parse it back.
        /// </summary>
        private void ChangeCodeVersionTag(UpdateFile updateFile)
        {
            sysConfig versionTag = EduClientTools.DataDB.sysConfig.Where(p => p.itemName == "编码数据版本").ToList()[0];
            versionTag.itemValue = updateFile.ver.ToString(System.Globalization.CultureInfo.InvariantCulture);
            EduClientTools.DataDB.SubmitChanges();
            ShowInfo("info", "导入完成\n");
        }

        /// <summary>
        /// Runs the business-type-change cleanup procedure for the five detail tables in the
        /// current year. The counts are ignored and no progress ticks are produced.
        /// </summary>
        private void ClearData_businessTypeChange()
        {
            Console.WriteLine("办学类型变更垃圾数据清除");

            List<string> tables = new List<string>()
                                      {
                                          "schoolDetail",
                                          "schoolDetailBusiness",
                                          "schoolInfo",
                                          "schoolPresentation",
                                          "instanceTable"
                                      };
            foreach (string table in tables)
            {
                Console.WriteLine("办学类型变更垃圾数据清除--{0}垃圾数据清除",table);
                EduClientTools.ExecSqlReturnCount("exec {0}.dbo.sys_clearData_businessTypeChange {1},{2}".FormatTo(EduClientTools.EduDataDBName,table,EduClientTools.OperateYear));

            }

        }

        /// <summary>
        /// Runs the cleanup procedures in a fixed order: duplicate instance IDs, check info,
        /// business-type changes, template relations, instances without data, then the readOnly and
        /// fill_Detail procedures. Each successful count gives one progress tick.
        /// </summary>
        private void ClearDataImpl(List<string> templateNos)
        {
            List<string> withoutTemplateNos = new List<string>()
                                      {
                                          "schoolDetail",
                                          "schoolDetailBusiness",
                                          "schoolInfo",
                                          "schoolPresentation",
                                          "instanceTable"
                                      };

            List<string> specialTemplateNos = new List<string> { "ZX311", "ZX211", "JX53008", "JX53010", "J53005", "J53006", "JX2", "JX32", "JX31" };


            var result1 = EduClientTools.ExecSqlReturnCount("exec {0}.dbo.sys_clearData_multipleInstanceID {1}".FormatTo(EduClientTools.EduDataDBName, EduClientTools.OperateYear));
            // A result of -1 is not reported and produces no tick.
            if (result1 != -1)
            {
                ShowInfo("ok", string.Format("重复实例ID清除--清除垃圾数据 【{0}】条", result1));
            }  
            
            Tools.ExecSql("exec {0}.dbo.sys_clearData_CheckInfo".FormatTo(EduClientTools.EduDataDBName),36000);
            ShowInfo("ok", string.Format("垃圾校验信息清除"));
            foreach (string table in withoutTemplateNos)
            {
                var table1 = table;
                var result = EduClientTools.ExecSqlReturnCount("exec {0}.dbo.sys_clearData_businessTypeChange {1},{2}".FormatTo(EduClientTools.EduDataDBName, table1, EduClientTools.OperateYear));
                if (result != -1)
                {
                    ShowInfo("ok", string.Format("办学类型变更垃圾数据清除--{0}，清除垃圾数据 【{1}】条", table1, result));
                }
            }

            foreach (string templateNo in templateNos)
            {
                var templateNo1 = templateNo;
                // The template numbers in specialTemplateNos are left out of the template-relation
                // cleanup only.
                if (specialTemplateNos.Contains(templateNo1)) continue;
                var result = EduClientTools.ExecSqlReturnCount("exec {0}.dbo.sys_clearData_templateBusiness '{1}',{2}".FormatTo(EduClientTools.EduDataDBName, (templateNo1 ?? "").Replace("'", "''"), EduClientTools.OperateYear));
                if (result != -1)
                {
                    ShowInfo("ok", string.Format("模板关系垃圾数据清除--{0}，清除垃圾数据 【{1}】条", templateNo1, result));
                }

            }

            foreach (string templateNo in templateNos)
            {
                var templateNo1 = templateNo;
                if (templateNo1 == "instanceTable") continue;
                // instanceTable is left out of this pass; the name is quoted and its single quotes
                // doubled.
                var result = EduClientTools.ExecSqlReturnCount("exec {0}.dbo.sys_clearData_withoutInstance '{1}',{2}".FormatTo(EduClientTools.EduDataDBName, (templateNo1 ?? "").Replace("'", "''"), EduClientTools.OperateYear));
                if (result != -1)
                {
                    ShowInfo("ok", string.Format("无效实例垃圾数据清除--{0}，清除垃圾数据 【{1}】条", templateNo1, result));
                }
            }

            ShowInfo("info", "整理数据中，请稍候");
            Tools.ExecSql("exec {0}.dbo.sys_clearData_readOnly ".FormatTo(EduClientTools.EduDataDBName), 36000);
            Tools.ExecSql("exec {0}.dbo.sys_fill_Detail ".FormatTo(EduClientTools.EduDataDBName), 36000);
            ShowInfo("info", "数据清理完成");
        }

        /// <summary>
        /// Copies an Excel template into filePath and returns the destination path. If the file
        /// exists and isCover is false, the existing path is returned without copying. On any
        /// exception a message is shown and "" is returned, which callers test for.
        /// </summary>
        public string copyFile(string nodeName,string downLoadType,string filePath,string templateType, string templateGroup, string analysisType, string attrib="",bool isCover=true)
        {
            string destinationPath;
            try
            {
                if (downLoadType == "分校一览表")
                {
                    // 分校一览表 files are named 机构_{attrib}分校一览表_{analysisType}_yyyyMMdd.xlsx and
                    // copied from the year's 分校一览表 template.
                    destinationPath = string.Format("{0}\\{1}_{2}分校一览表_{3}_{4}.xlsx",filePath, "机构", attrib, analysisType, DateTime.Now.ToString("yyyyMMdd"));
                    if (File.Exists(destinationPath)&&!isCover) return destinationPath;
                    
                    File.Copy(string.Format("{0}\\ExcelFile\\{1}\\{2}分校一览表.xlsx", Environment.CurrentDirectory,EduClientTools.OperateYear, attrib), destinationPath, isCover);
                }
                else
                {
                    // Other downloads are named
                    // {nodeName}{templateType}_{templateGroup}_{analysisType}_yyyyMMdd.xlsx, from
                    // the year's {templateType}{downLoadType}过录表 template.
                    destinationPath = string.Format("{0}\\{1}{2}_{3}_{4}_{5}.xlsx", filePath, nodeName,
                                                       templateType, templateGroup, analysisType,
                                                       DateTime.Now.ToString("yyyyMMdd"));
                    if (File.Exists(destinationPath) && !isCover) return destinationPath;
                    File.Copy(string.Format("{0}\\ExcelFile\\{1}\\{2}过录表.xlsx", Environment.CurrentDirectory, EduClientTools.OperateYear, templateType + downLoadType), destinationPath, isCover);
                }
            }
            catch(Exception err)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("错误:\n{0}\n请关闭已打开Excel文件后重新进行导出", err.Message), "错误");
                return "";
            }
            return destinationPath;
        }

        
        /// <summary>
        /// Exports analysis data to Excel on a low-priority STA thread. Depending on downLoadType
        /// and the AssisstTools flags, the output is one summary workbook, one shared workbook, or
        /// one workbook per region.
        /// </summary>
        public void AssisstDataExport(List<excelTemplateTable> excelTemplateTableList,  string downLoadType, string filePath, string analysisType, int appType = 1, string attrib = "")
        {
            String mess="";
            string destinationPath = "";
            List<AssisstRegionInfo> regionInfoList = AssisstTools.AssisstRegionInfoList.Select(item =>
                                                                                                  new AssisstRegionInfo
                                                                                                      {
                                                                                                          AppType = item.AppType,
                                                                                                          RegionNodeList = item.RegionNodeList
                                                                                                      }).Distinct().ToList();

            // The summary export counts as one step; otherwise each template is one step.
            var progressBarNumbers = downLoadType == "分校一览表" ? 1 : excelTemplateTableList.Count;
            TextInitial(progressBarNumbers);

            Thread taskassisst = new Thread(() =>
                                                {
                                                    if (downLoadType == "分校一览表")
                                                    {
                                                        destinationPath = copyFile("", downLoadType, filePath, "", "", analysisType, attrib);
                                                        if (destinationPath == "") return;
                                                        // The string returned by the save call is passed as
                                                        // ShowInfo's status, so anything other than "ok" or
                                                        // "info" is shown as an error.
                                                        ShowInfo(AssisstTools.SaveSuperDataToExcel(AssisstTools.GetSuperDataSqlInfoList( regionInfoList, attrib), destinationPath), string.Format("{0}{1}_{2}", attrib, downLoadType, analysisType));  
                                                        ShowInfo("info", "导出完成");
                                                        CloseWindow(downLoadType + "导出完成");
                                                    }
                                                    else
                                                    {
                                                        // Without per-region division, every template is
                                                        // written into a single workbook copied once here.
                                                        if (!AssisstTools.IsDivide)
                                                        {
                                                            destinationPath = copyFile("", downLoadType, filePath, excelTemplateTableList[0].templateType, excelTemplateTableList[0].templateGroup, "");
                                                            if (destinationPath == "") return;
                                                        }

                                                        //如果选择生成数据，则在执行完导出数据以后收掉过程
                                                        bool isCover = true; 
                                                        string dropStr="";
                                                        foreach (var item in excelTemplateTableList)
                                                        {
                                                            if (AssisstTools.IsCreateData)
                                                            {
                                                                // With IsCreateData, a stored procedure is generated
                                                                // for each template, and matching drop statements
                                                                // are collected to run in one batch at the end.
                                                                EduClientTools.GenerateStoreProcedure(item.templateNo);
                                                                dropStr += string.Format(" drop procedure {0} ",item.templateNo) ;
                                                            }
                                                            if (AssisstTools.IsDivide)
                                                            { 
                                                                List<AssisstRegionInfo> tmRsInfos = new List<AssisstRegionInfo>();
                                                                foreach (var regionInfo in regionInfoList)
                                                                {
                                                                    tmRsInfos.Clear();
                                                                    // The region file name starts with node1+node2+node3
                                                                    // followed by an underscore. A failed copy returns
                                                                    // at once, skipping the collected drops.
                                                                    destinationPath = copyFile(string.Format("{0}_", regionInfo.RegionNodeList.node1+regionInfo.RegionNodeList.node2+regionInfo.RegionNodeList.node3),
                                                                        downLoadType, filePath, excelTemplateTableList[0].templateType, excelTemplateTableList[0].templateGroup, analysisType, "", isCover);
                                                                    if (destinationPath == "") return;
                                                                   
                                                                    // The list is cleared and refilled so that each save
                                                                    // sees only the current region.
                                                                    tmRsInfos.Add(regionInfo);
                                                                    ShowInfo(AssisstTools.SaveNormalDataToExcel(tmRsInfos, item, downLoadType, destinationPath, analysisType, appType), string.Format("{0}_{1}_{2}", item.templateNo, regionInfo.RegionNodeList.node1+regionInfo.RegionNodeList.node2+regionInfo.RegionNodeList.node3, analysisType));
                                                                }
                                                                isCover = false;
                                                            }
                                                            else
                                                            {
                                                                ShowInfo(AssisstTools.SaveNormalDataToExcel(regionInfoList, item, downLoadType, destinationPath, analysisType, appType), string.Format("{0}", item.templateNo));
                                                            }
                                                        }
                                                        
                                                        // mess stays "" when nothing was generated.
                                                        // Non-empty text from the drop batch is shown as an
                                                        // error, and the window then stays open.
                                                        if (dropStr!="") mess = ALF.MSSQL.Tools.ExecSql(dropStr,36000);
                                                        
                                                        if (mess != "")
                                                        {
                                                            ShowInfo("错误",mess);
                                                        }
                                                        else
                                                        {
                                                            ShowInfo("info", "导出完成");
                                                            CloseWindow(downLoadType + "导出完成");
                                                        }
                                                    }
                                                }
                );
            taskassisst.Priority = ThreadPriority.Lowest;
            // The apartment state must be set before Start.
            taskassisst.SetApartmentState(ApartmentState.STA);
            taskassisst.Start();
        }
        
     
        /// <summary>
        /// Builds and shows a modal, scrollable error list on the UI thread; the invoking worker
        /// waits until it is closed.
        /// </summary>
        private void ShowError(string errorString)
        {
            Action a = () =>
            {
                Window win = new Window(){Title="错误列表",ResizeMode=ResizeMode.NoResize };
                TextBox tb = new TextBox(){Height=400,Width=600,VerticalScrollBarVisibility=ScrollBarVisibility.Auto,HorizontalScrollBarVisibility=ScrollBarVisibility.Auto,
                    Text =string.Format("下列数据有错误，请核实当前数据库链接和上报学校的数据库版本及软件版本： \r\n {0}",errorString)  
                };
                win.SizeToContent = SizeToContent.WidthAndHeight;
                win.Content = tb;
                win.ShowDialog();
            };
            this.Dispatcher.Invoke(DispatcherPriority.Normal, a);
        }
    }
}
