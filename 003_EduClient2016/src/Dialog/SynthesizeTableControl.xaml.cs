/*
 * A WPF control that lets the user pick a region in treeView and one or more report templates in
 * templateControl, then view a synthesized table, build cached data for it, or export it. Choosing
 * a template calls LockUi to reset the filters. The business-type and city/country panels are then
 * shown only for "组合" templates whose executeSqlString mentions those parameters. Viewing turns
 * executeSqlString into an EXEC statement with createSynthesizeTableSql and shows the result in an
 * ExcelTableControl inside a new Window. Building runs the cache database's get<templateNo>
 * procedure; the batch paths truncate each selected template's _Tab table first and then call
 * createAll per template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ALF.EDU.DataModel;

namespace EduClient2016.Dialog
{
    public partial class SynthesizeTableControl : UserControl
    {
        /// <summary>
        /// Any exception during setup is only written to the console, so the control still appears,
        /// though possibly with an empty business-type list or without the SelectChange handler
        /// attached.
        /// </summary>
        public SynthesizeTableControl()
        {
            InitializeComponent();
            try
            {
                // LockUi runs before any template is chosen, so both filter panels start collapsed
                // and every filter control starts empty.
                LockUi();
                templateControl.LoadTemplate(1);
                templateControl.IsShowAll = false;
                templateControl.SelectChange += new EventHandler(templateControl_selectChange);

                // Marking the event handled stops the routed SelectionChanged from bubbling to
                // ancestors. TabControl_SelectionChanged flips IsShowAll on every SelectionChanged
                // it receives, so a combo change bubbling into that TabControl would otherwise
                // toggle it.
                businessTypeNoComboBox.SelectionChanged += delegate(object ss, SelectionChangedEventArgs ee)
                {
                    ee.Handled = true;
                };
                // DISTINCT returns one row per business type and number pair, ordered by number.
                // The combo shows businessType, while LoadData and allButton_click read
                // businessTypeNo from the selected item.
                businessTypeNoComboBox.ItemsSource = EduClientTools.DataDB.ExecuteQuery<BusinessTypeAndNo>("SELECT distinct businessType,businessTypeNo FROM schoolBusinessRelation order by businessTypeNo").ToList(); ;
                businessTypeNoComboBox.DisplayMemberPath = "businessType";
                // allButton is made visible here only when the current user's organizationNo is
                // "360"; for any other organization its visibility is left as it is.
                if (EduClientTools.CurrentUser.organizationNo == "360")
                {
                    allButton.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Copied into every ExcelTableControl that LoadData and allButton_click create.
        /// </summary>
        bool isReadonly;

        public bool IsReadonly
        {
            get { return isReadonly; }
            set { isReadonly = value; }
        }

        /// <summary>
        /// LoadData and allButton_click read the combo and the seven checkboxes whether or not
        /// their panels are visible. Clearing them here ensures a hidden filter contributes an
        /// empty string rather than a value left over from an earlier template.
        /// </summary>
        private void LockUi()
        {
            businessTypeNoComboBox.SelectedItem = null;
            businessTypePanel.Visibility = Visibility.Collapsed;
            cityCountryPanel.Visibility = Visibility.Collapsed;
            c111.IsChecked = false;
            c112.IsChecked = false;
            c210.IsChecked = false;
            c220.IsChecked = false;
            c121.IsChecked = false;
            c122.IsChecked = false;
            c123.IsChecked = false;
        }

        private void templateControl_selectChange(object sender, EventArgs e)
        {
            LockUi();
            if (templateControl.SelectItem == null)
            {
                return;
            }

            // Non-"组合" templates return here with both panels collapsed and all filters cleared by
            // the LockUi call above.
            if (templateControl.SelectItem.templateBusinessType != "组合")
                return;
            // This is a plain substring test on the SQL text. For example, text containing
            // "@businessTypeNo='{2}'" reveals the business-type panel.
            if (templateControl.SelectItem.executeSqlString.Contains("businessTypeNo"))
            {
                businessTypePanel.Visibility = Visibility.Visible;
            }
            if (templateControl.SelectItem.executeSqlString.Contains("cityCountryTypeNo"))
            {
                cityCountryPanel.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Opens one template for the selected region in a new window. It stops with a message box
        /// if either the region or the template is missing.
        /// </summary>
        private void LoadData()
        {
            return_getRegionTreeNodeList selectTreeItem = this.treeView.selectItem;
            if (selectTreeItem == null)
            {
                MessageBox.Show("请选择区域");
                return;
            }
            if (templateControl.SelectItem == null)
            {
                MessageBox.Show("请选择表");
                return;
            }
            var selectTempItem = templateControl.SelectItem;
            // String concatenation treats null nodes as empty. For example, node1 "36", node2 "01"
            // and the rest null give "3601".
            string regionAD = selectTreeItem.node1 + selectTreeItem.node2 + selectTreeItem.node3 + selectTreeItem.node4 + selectTreeItem.node5;
            string businessTypeNo = "";
            BusinessTypeAndNo businessTypeAndNo = businessTypeNoComboBox.SelectedItem as BusinessTypeAndNo;
            if (businessTypeAndNo != null)
            {
                businessTypeNo = businessTypeAndNo.businessTypeNo;
            }
            string cityCountryTypeNo = "";
            // Tags of the checked boxes are appended in this fixed order, each followed by a
            // comma. Tags A and B checked give "A,B,".
            if (c111.IsChecked==true)
            {
                cityCountryTypeNo += c111.Tag + ",";
            }
            if (c112.IsChecked == true)
            {
                cityCountryTypeNo += c112.Tag + ",";
            }
            if (c210.IsChecked == true)
            {
                cityCountryTypeNo += c210.Tag + ",";
            }
            if (c220.IsChecked == true)
            {
                cityCountryTypeNo += c220.Tag + ",";
            }
            if (c121.IsChecked == true)
            {
                cityCountryTypeNo += c121.Tag + ",";
            }
            if (c122.IsChecked == true)
            {
                cityCountryTypeNo += c122.Tag + ",";
            }
            if (c123.IsChecked == true)
            {
                cityCountryTypeNo += c123.Tag + ",";
            }
            // This drops the trailing comma, so "A,B," becomes "A,B". With nothing checked the
            // value stays "".
            if(cityCountryTypeNo!=""){
                cityCountryTypeNo = cityCountryTypeNo.Substring(0, cityCountryTypeNo.Length - 1);
            }
            // The last four arguments fill placeholders {4} to {7} of executeSqlString with empty
            // or zero values.
            string sql = createSynthesizeTableSql(selectTempItem, treeView.appType, regionAD, businessTypeNo, cityCountryTypeNo, "", 0, 0,"");
            // Order matters here. The sql starts with EXEC templateNo, so that procedure is
            // generated before LoadTemplateTable receives the sql, and it is dropped only after
            // that call returns.
            EduClientTools.GenerateStoreProcedure(selectTempItem.templateNo);
            var etc = new ExcelTableControl()
            {
                IsReadonly = this.IsReadonly
            };
            etc.LoadTemplateTable(selectTempItem.templateGroup, selectTempItem.templateGroup,
                selectTreeItem.nodeNo, selectTreeItem.nodeName, selectTempItem.templateNoDisplay, selectTempItem.templateNo,
                Guid.Empty, Guid.Empty, sql,"", selectTempItem.templateName);
            ALF.MSSQL.Tools.ExecSql(string.Format("drop procedure {0}",selectTempItem.templateNo), 36000);
            Window window = new Window()
            {
                Content = etc
            };
            window.Show();
        }

        public static string createSynthesizeTableSql(excelTemplateTable excelTemplateTable, int appType, string regionAD, string businessTypeNo,string cityCountryTypeNo, string ownerOrganizationNo, int isNation, int isLastYearCancel, string universityTypeNo)
        {
            string p1 = string.Format("EXEC {0}  ", excelTemplateTable.templateNo);
            string p2 = string.Format(excelTemplateTable.executeSqlString, appType, regionAD, businessTypeNo, cityCountryTypeNo, ownerOrganizationNo, isNation, isLastYearCancel,universityTypeNo);
            string sql = p1 + p2;
            return sql;
        }

        private void imageButton_click(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Only templates whose templateCategory is "表格表" launch the report host executable from
        /// the year's Run folder, passing the .rdl path named after templateNo. Every other
        /// category only shows a message.
        /// </summary>
        private void seeDataButton_click(object sender, EventArgs e)
        {
            if (templateControl.SelectItem == null)
            {
                MessageBox.Show("请选择表");
                return;
            }
            var selectTempItem = templateControl.SelectItem;
            if (selectTempItem.templateCategory == "表格表")
            {
                string exeFile = EduClientTools.DataPath + "\\Run" + EduClientTools.OperateYear +
                                 "\\ReportControl\\RSReportHost.exe";
                ALF.SYSTEM.WindowsTools.ExecCmd(exeFile,
                    EduClientTools.ReportPath + EduClientTools.ReportType + "\\ jaltavia " + selectTempItem.templateNo + ".rdl", false, false, true);
            }
            else
                MessageBox.Show("缺少过录模板");
            
        }

        private void createDataButton_click(object sender, EventArgs e)
        {
            return_getRegionTreeNodeList selectTreeItem = this.treeView.selectItem;
            if (selectTreeItem == null)
            {
                MessageBox.Show("请选择区域");
                return;
            }
            if (templateControl.SelectItem == null)
            {
                MessageBox.Show("请选择表");
                return;
            }
            var selectTempItem = templateControl.SelectItem;
            // "组合" templates are refused here, although the parsing below still looks for
            // businessTypeNo and cityCountryTypeNo segments in other templates.
            if (selectTempItem.templateBusinessType == "组合")
            {
                MessageBox.Show("不支持参数综表过录");
                return;
            }
            try
            {
                // Removing spaces and turning ",@" into "#" splits the parameter list into
                // name=value pieces. For example, "@appType={0},
                // @businessTypeNo='{2}',@cityCountryTypeNo='{3}'" yields "@appType={0}",
                // "businessTypeNo='{2}'" and "cityCountryTypeNo='{3}'", giving
                // ",@p='{2}',@p1='{3}'". The first piece keeps its leading "@", so it never
                // matches either name.
                string executeSql = selectTempItem.executeSqlString.Replace(" ", "");
                executeSql = executeSql.Replace(",@", "#");

                string[] segments = executeSql.Split('#');
                string parameterString = "";
                foreach (string segment in segments)
                {
                    // If a matched segment has no "=", nameAndValue[1] throws
                    // IndexOutOfRangeException, which the catch reports as "该报表不提供过录".
                    string[] nameAndValue = segment.Split('=');
                    if (nameAndValue[0] == "businessTypeNo")
                    {
                        if (parameterString == "")
                        {
                            parameterString = ",@p=" + nameAndValue[1];
                        }
                        else
                        {
                            parameterString = parameterString + ",@p1=" + nameAndValue[1];
                        }
                    }

                    if (nameAndValue[0] == "cityCountryTypeNo")
                    {
                        if (parameterString == "")
                        {
                            parameterString = ",@p=" + nameAndValue[1];
                        }
                        else
                        {
                            parameterString = parameterString + ",@p1=" + nameAndValue[1];
                        }
                    }
                }

                Console.WriteLine("p:{0}", parameterString);
                using (var conn = new System.Data.SqlClient.SqlConnection(EduClientTools.CachConnectionString))
                {
                    conn.Open();
                    var sqlcmd = conn.CreateCommand();
                    // Placeholders {0}, {1} and {2} take templateNo, appType and the cache
                    // database name. Only the first two region levels are sent, as the bound
                    // parameters @A and @B, with null nodes sent as "". The parsed ",@p=…" text is
                    // appended after @isClearTable.
                    string sql = string.Format("EXEC {2}.dbo.get{0} @appType = {1},@A = @A,@B = @B,@templateName = @templateName,@isClearTable = 1",
                        selectTempItem.templateNo, treeView.appType, EduClientTools.EduCacheDBName) + parameterString;

                    sqlcmd.CommandText = sql;
                    sqlcmd.Parameters.AddWithValue("@A", selectTreeItem.node1 ?? "");
                    sqlcmd.Parameters.AddWithValue("@B", selectTreeItem.node2 ?? "");
                    sqlcmd.Parameters.AddWithValue("@templateName", selectTempItem.templateName ?? "");
                    // CommandTimeout is in seconds, so the limit here is 25 minutes.
                    sqlcmd.CommandTimeout = 1500;
                    sqlcmd.ExecuteNonQuery();
                    conn.Close();
                }
                MessageBox.Show("构建数据完成");
            }
            catch (Exception ex)
            {
                // Every failure, whether from parsing, connecting or running the procedure, ends
                // in the same "not provided" message.
                Console.WriteLine(ex.Message);
                MessageBox.Show("该报表不提供过录");
            }
        }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This flips on every SelectionChanged that reaches the handler. The constructor
            // starts the value at false.
            templateControl.IsShowAll = !templateControl.IsShowAll;
        }

        /// <summary>
        /// Works like LoadData but needs no region: regionAD is "" and the node number and name are
        /// empty. Unlike LoadData, it neither generates nor drops the templateNo procedure around
        /// the load.
        /// </summary>
        private void allButton_click(object sender, EventArgs e)
        {
            if (templateControl.SelectItem == null)
            {
                MessageBox.Show("请选择表");
                return;
            }
            var selectTempItem = templateControl.SelectItem;
            string businessTypeNo = "";
            BusinessTypeAndNo businessTypeAndNo = businessTypeNoComboBox.SelectedItem as BusinessTypeAndNo;
            if (businessTypeAndNo != null)
            {
                businessTypeNo = businessTypeAndNo.businessTypeNo;
            }
            string cityCountryTypeNo = "";
            if (c111.IsChecked == true)
            {
                cityCountryTypeNo += c111.Tag + ",";
            }
            if (c112.IsChecked == true)
            {
                cityCountryTypeNo += c112.Tag + ",";
            }
            if (c210.IsChecked == true)
            {
                cityCountryTypeNo += c210.Tag + ",";
            }
            if (c220.IsChecked == true)
            {
                cityCountryTypeNo += c220.Tag + ",";
            }
            if (c121.IsChecked == true)
            {
                cityCountryTypeNo += c121.Tag + ",";
            }
            if (c122.IsChecked == true)
            {
                cityCountryTypeNo += c122.Tag + ",";
            }
            if (c123.IsChecked == true)
            {
                cityCountryTypeNo += c123.Tag + ",";
            }
            if (cityCountryTypeNo != "")
            {
                cityCountryTypeNo = cityCountryTypeNo.Substring(0, cityCountryTypeNo.Length - 1);
            }
            string sql = createSynthesizeTableSql(selectTempItem, treeView.appType, "", businessTypeNo, cityCountryTypeNo, "", 0, 0,"");
            var etc = new ExcelTableControl()
            {
                IsReadonly = this.IsReadonly
            };
            etc.LoadTemplateTable(selectTempItem.templateGroup, selectTempItem.templateGroup, "", "",
                selectTempItem.templateNoDisplay, selectTempItem.templateNo,
                Guid.Empty, Guid.Empty, sql,"", selectTempItem.templateName);
            Window window = new Window()
            {
                Content = etc
            };
            window.Show();
        }

        //一键构建所以支持构建的综表
        private void createAllDataButton_click(object sender, EventArgs e)
        {
            // For organization "360" a missing region is replaced by empty nodes, so @A and @B
            // bind as "". Every other user must pick a region.
            return_getRegionTreeNodeList selectTreeItem = this.treeView.selectItem;
            if (EduClientTools.CurrentUser.organizationNo == "360" && selectTreeItem == null)
            {
                selectTreeItem = new return_getRegionTreeNodeList()
                {
                    node1 = "",
                    node2 = "",
                    node3 = "",
                };
            }
            if (selectTreeItem == null)
            {
                MessageBox.Show("请选择区域");
                return;
            }
            // The batch paths use the grid's multi-selection rather than
            // templateControl.SelectItem. Items that are not excelTemplateTable are skipped.
            if (templateControl.templateDataGrid.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择表");
                return;
            }
            List<excelTemplateTable> list = new List<excelTemplateTable>();
            foreach (var s in templateControl.templateDataGrid.SelectedItems)
            {
                excelTemplateTable et = s as excelTemplateTable;
                if (et != null)
                {
                    list.Add(et);
                }
            }
            // One connection and one command are shared by the truncation pass and by every
            // createAll call. The timeout is 3600 seconds per statement.
            using (var conn = new System.Data.SqlClient.SqlConnection(EduClientTools.CachConnectionString))
            {
                conn.Open();
                var sqlcmd = conn.CreateCommand();
                sqlcmd.CommandTimeout = 3600;
                // All selected _Tab tables are truncated before any build starts. A failed
                // truncate, such as one on a missing table, is logged and the loop moves on.
                foreach (var s in list)
                {
                    var excelTemplateTable = s ;
                    try
                    {//清空之前过录数据
                        string sql = string.Format("truncate table {1}.dbo.{0}_Tab", excelTemplateTable.templateNo, EduClientTools.EduCacheDBName);
                        Console.WriteLine(sql);
                        sqlcmd.CommandText = sql;
                        sqlcmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
                Console.WriteLine("开始构建数据:{0}", DateTime.Now);
                // Templates build one after another. createAll catches its own errors, so one
                // failure does not stop the rest, and the completion message appears regardless.
                foreach (var s in list)
                {
                    var excelTemplateTable = s;
                    createAll(sqlcmd, selectTreeItem, excelTemplateTable);
                }
                conn.Close();
            }
            Console.WriteLine("构建数据完成:{0}", DateTime.Now);
            MessageBox.Show("构建数据完成");
        }
        private void createAll(System.Data.SqlClient.SqlCommand command, return_getRegionTreeNodeList tree, excelTemplateTable excelTemplateTable)
        {
            if (excelTemplateTable.templateBusinessType == "组合")
            {
                Console.WriteLine("不支持参数综表过录:" + excelTemplateTable.templateNo);
                return;
            }
            try
            {
                string executeSql = excelTemplateTable.executeSqlString.Replace(" ", "");
                executeSql = executeSql.Replace(",@", "#");
                string[] segments=executeSql.Split('#');
                string parameterString="";
                foreach (string segment in segments)
                {
                    string[] nameAndValue = segment.Split('=');
                    if (nameAndValue[0] == "businessTypeNo")
                    {
                        if (parameterString == "")
                        {
                            parameterString = ",@p=" + nameAndValue[1];
                        }
                        else
                        {
                            parameterString = parameterString + ",@p1=" + nameAndValue[1];
                        }
                    }
                    if (nameAndValue[0] == "cityCountryTypeNo")
                    {
                        if (parameterString == "")
                        {
                            parameterString = ",@p=" + nameAndValue[1];
                        }
                        else
                        {
                            parameterString = parameterString + ",@p1=" + nameAndValue[1];
                        }
                    }
                }
                
                string sql = string.Format("EXEC {2}.dbo.get{0} @appType = {1},@A = @A,@B = @B,@templateName = @templateName,@isClearTable = 0",
                    excelTemplateTable.templateNo, treeView.appType, EduClientTools.EduCacheDBName) + parameterString;

                command.CommandText = sql;
                // The command is reused across templates and regions, so without clearing, each
                // call would add a second @A, @B and @templateName to the collection.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@A", tree.node1 ?? "");
                command.Parameters.AddWithValue("@B", tree.node2 ?? "");
                command.Parameters.AddWithValue("@templateName", excelTemplateTable.templateName ?? "");
                Console.WriteLine(command.CommandText);
                // The procedure named templateNo is generated before the get procedure runs and
                // dropped after it. If ExecuteNonQuery throws, control jumps to the catch and the
                // drop is not reached.
                EduClientTools.GenerateStoreProcedure(excelTemplateTable.templateNo);
                command.ExecuteNonQuery();
                ALF.MSSQL.Tools.ExecSql(string.Format("drop procedure {0}", excelTemplateTable.templateNo), 36000);
                Console.WriteLine("{0}完成:{1}", excelTemplateTable.templateNo, DateTime.Now);
            }
            catch (Exception ex)
            {
                Console.WriteLine("{0}不提供过录:{1}", excelTemplateTable.templateNo, ex.Message);
            }
        }

        private void saveButton_click(object sender, EventArgs e)
        {
            return_getRegionTreeNodeList selectTreeItem = this.treeView.selectItem;
            // For organization "360" a missing region becomes five empty nodes, so regionAD is "".
            if (EduClientTools.CurrentUser.organizationNo == "360" && selectTreeItem == null)
            {
                selectTreeItem = new return_getRegionTreeNodeList()
                {
                    node1 = "",
                    node2 = "",
                    node3 = "",
                    node4 = "",
                    node5 = "",
                };
            }
            if (selectTreeItem == null)
            {
                MessageBox.Show("请选择区域");
                return;
            }
            string regionAD = selectTreeItem.node1 + selectTreeItem.node2 + selectTreeItem.node3 + selectTreeItem.node4 + selectTreeItem.node5;
            // The dialog receives regionAD and the duty scope combo's current item as text. An
            // empty or null file name means the user cancelled, and nothing is exported.
            string newFullFileName = EduClientTools.OpenSaveExcelDialog(null, regionAD, templateControl.dutyScopeComboBox.SelectedItem.ToString());
            if (string.IsNullOrEmpty(newFullFileName))
            {
                return;
            }
            List<excelTemplateTable> list = new List<excelTemplateTable>();
            foreach (var s in templateControl.templateDataGrid.SelectedItems)
            {
                excelTemplateTable et = s as excelTemplateTable;
                // Templates whose templateNoDisplay contains "分项" are left out of the multi-sheet
                // export.
                if ((et == null) || (et.templateNoDisplay.Contains("分项")))
                {
                    continue;
                }
                list.Add(et);
            }
            EduClientTools.OpenBatchSaveControl("综表数据EXCEL导出").MultiSheetSaveExcelForSynthesize(newFullFileName, list, regionAD, treeView.appType);
        }

        private void dbfExportButton_click(object sender, EventArgs e)
        {
            // The prompt says the DBF export relies on previously built data. Choosing Cancel
            // returns before any selection is checked.
            if (MessageBoxResult.Cancel == MessageBox.Show("导出DBF综表需要先生成相应综表过录数据，点击“确定”继续导出", "", MessageBoxButton.OKCancel))
            {
                return;
            }
            if (templateControl.templateDataGrid.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择表");
                return;
            }
            List<excelTemplateTable> list = new List<excelTemplateTable>();
            foreach (var s in templateControl.templateDataGrid.SelectedItems)
            {
                excelTemplateTable et = s as excelTemplateTable;
                if (et != null)
                {
                    list.Add(et);
                }
            }
            // A WinForms folder dialog is used; only an OK result continues to the export.
            System.Windows.Forms.FolderBrowserDialog d = new System.Windows.Forms.FolderBrowserDialog();
            if (d.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            EduClientTools.OpenBatchSaveControl("综表DBF数据导出").OutputDBFSynthesize(list, d.SelectedPath);
        }

        //(全国版)一键构建所有可构建的综表
        private void eduDataButton_click(object sender, EventArgs e)
        {
            // Needs no region selection. For each selected template, the region list is queried
            // again and createAll runs once per returned region with only node1 filled, so @B is
            // always "". For example, 3 templates and 10 regions give 30 builds, each generating
            // and dropping its procedure.
            if (templateControl.templateDataGrid.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择表");
                return;
            }
            List<excelTemplateTable> list = new List<excelTemplateTable>();
            foreach (var s in templateControl.templateDataGrid.SelectedItems)
            {
                excelTemplateTable et = s as excelTemplateTable;
                if (et != null)
                {
                    list.Add(et);
                }
            }
            using (var conn = new System.Data.SqlClient.SqlConnection(EduClientTools.CachConnectionString))
            {
                conn.Open();
                var sqlcmd = conn.CreateCommand();
                sqlcmd.CommandTimeout = 3600;
                foreach (var s in list)
                {
                    var excelTemplateTable = s;
                    try
                    {
                        // Each template's _Tab table is truncated once here, before its per-region
                        // builds run with @isClearTable = 0.
                        string sql = string.Format("truncate table {1}.dbo.{0}_Tab", excelTemplateTable.templateNo, EduClientTools.EduCacheDBName);
                        Console.WriteLine(sql);
                        sqlcmd.CommandText = sql;
                        sqlcmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
                Console.WriteLine("开始构建数据:{0}", DateTime.Now);
                foreach (var s in list)
                {
                    var excelTemplateTable = s;
                    var rList = EduClientTools.DataDB.code_getRegionTreeNodeList(0, "", "", "", "", 0, EduClientTools.OperateYear).ToList();
                    foreach (var regionTreeNodeList in rList)
                    {
                        var selectTreeItem = new return_getRegionTreeNodeList()
                        {
                            node1 = regionTreeNodeList.node1,
                            node2 = "",
                            node3 = "",
                            node4 = "",
                            node5 = "",
                        };
                        createAll(sqlcmd, selectTreeItem, excelTemplateTable);
                    }
                }
                conn.Close();
            }
            Console.WriteLine("构建数据完成:{0}", DateTime.Now);
            MessageBox.Show("构建数据完成");
        }
    }
}
