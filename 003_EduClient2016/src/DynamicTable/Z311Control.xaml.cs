/*
 * Shows and edits the rows of one Z311 table instance in a data grid. The rows are read from
 * Access or from the server database, and a category combobox filters which rows are visible. load
 * fills dataList and majorList, createBaseData adds template rows from
 * DynamicTableStruct.Z311_VStruct, and refreshShow binds a filtered, sorted copy of dataList to
 * the grid. The toolbar handlers (import, select major, add, delete, arrange) change only the
 * in-memory dataList. saveButton_click validates it with check, then replaces the stored rows for
 * the instance in one batch and reloads. The per-cell handlers set read-only state and colours by
 * DID and column, and fill major names from the typed code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using ALF;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using EduClient2016.Analysis;
using EduClient2016.Code;
using EduClient2016.Dialog;
using System.Windows.Media.Animation;
using EduClient2016;
using ALF.OFFICE.DataModel;
using Jaltavia.MsOffice;

namespace EduClient2016.DynamicTable
{
    /// <summary>
    /// Z311Control.xaml 的交互逻辑
    /// </summary>
    public partial class Z311Control : UserControl, IDynamicTableControlInterface
    {
        /// <summary>
        /// Holds every codeProfessionMajor row across all years. The code-to-name lookup in
        /// dataGridColumn_textChanged reads it, and so does import validation on the Access path.
        /// </summary>
        private List<codeProfessionMajor> majorList;
        /// <summary>
        /// Row of the most recently focused cell, which delButton_click acts on. refreshShow resets
        /// it to null, so a selection never outlives a rebind.
        /// </summary>
        private Z311_V currentItem = null;
        /// <summary>
        /// In-memory rows for the instance, template rows included. Every edit changes only this
        /// list until saveButton_click writes it.
        /// </summary>
        private List<Z311_V> dataList;
        private Guid instanceID;
        /// <summary>
        /// "全部" shows every row. Any other value shows only rows whose groupA starts with it, and
        /// picks the template row that new rows copy from.
        /// </summary>
        public String filterType{
            get{
                return this.typeComboBox.SelectedItem.ToString();
            }
        }


        /// <summary>
        /// Body size captured on the first SetZool call and used as the unscaled base for every
        /// later zoom.
        /// </summary>
        private double height = 0;
        private double heightOld=0;
        private double width = 0;
        private double widthOld = 0;

        /// <summary>
        /// Starts true, so the save and edit panels stay hidden and every cell is read-only until
        /// SetReadOnly(false) is called.
        /// </summary>
        private Boolean isReadOnly = true; 
        private Boolean isShowColor = true;  //是否显示颜色

        public Z311Control()
        {
            InitializeComponent();
            // Apart from "全部", each item must equal the groupA of exactly one template data row in
            // Z311_VStruct, because the add, select and import handlers look the template up by
            // this text.
            this.typeComboBox.ItemsSource = new List<String>(){"全部",
            "调整后中职全日制学生","调整后中职非全日制学生",
            "普通中专学生","成人中专全日制学生","成人中专非全日制学生","职业高中学生"
            };
            // The initial selection is set before the handler below is attached, so it does not
            // call createBaseData while dataList is still null.
            this.typeComboBox.SelectedItem = "全部";
            this.typeComboBox.SelectionChanged += (ss,ee) =>
            {
                // Template rows for the newly chosen category must be in dataList before
                // refreshShow binds it, or the category would show no rows.
                this.createBaseData(this.typeComboBox.SelectedItem.ToString());
                this.refreshShow();
            };

            this.editPanel.Visibility = System.Windows.Visibility.Hidden;

        }

        /// <summary>
        /// Stores the instance ID that load, save and Excel export all use, then reloads. Any
        /// unsaved edits in dataList are discarded.
        /// </summary>
        public void load(Guid instanceID, String title)
        {
            this.instanceID = instanceID;
            this.infoTextBlock.Text = title;
            load();
        }

        private void load()
        {
            // On the Access path the GUID goes in as a braced literal: "{{{0}}}" formats to "{" +
            // guid + "}". The server path below replaces this query with a quoted string.
            String sql = String.Format("select * from Z311_V where instanceID={{{0}}} order by DID ", instanceID);
            String error = null;
            if (EduClientTools.IsLoadFromAccess)
            {
                this.dataList = ALF.MSSQL.Tools.DataSetTransferToList(new Z311_V(), ALF.MSSQL.AccessTools.ExecuteDataSet(sql, ref error, ""));
                this.majorList = ALF.MSSQL.Tools.DataSetTransferToList(new codeProfessionMajor(), ALF.MSSQL.AccessTools.ExecuteDataSet("select * from codeProfessionMajor", ref error, ""));
            }
            else
            {
                sql = String.Format("select * from Z311_V where instanceID='{0}' order by DID ", instanceID);
                this.majorList = EduClientTools.DataDB.codeProfessionMajor.ToList();
                this.dataList = EduClientTools.DataDB.ExecuteQuery<Z311_V>(sql).ToList();
            }

            // An empty type adds only the DID 1 and DID 2 rows. Category template rows appear only
            // once a category is picked in the combobox.
            createBaseData("");

            // Rows loaded with "合计" in majorCategory or majorType have that text blanked and E set
            // to 0 before they are shown.
            foreach(Z311_V z311 in this.dataList){
                if(z311.majorCategory=="合计"){
                    z311.majorCategory="";
                    z311.E =0;
                }
                if(z311.majorType == "合计"){
                    z311.majorType="";
                    z311.E =0;
                }
            }

            this.refreshShow();
        }

        private void refreshShow()
        {
            
            
            this.Z311Head.Background = this.isShowColor?new SolidColorBrush(Color.FromArgb(255,215,215,215)):new SolidColorBrush(Colors.White);

            this.currentItem = null;
            // dataList is null until load has run, so only the header colour is applied before
            // then.
            if (dataList == null) return;


            // Clearing ItemsSource first makes the grid drop its old rows before the filtered list
            // is bound.
            this.dataGrid.ItemsSource = null;
            this.savePanel.Visibility = System.Windows.Visibility.Hidden;
            this.editPanel.Visibility = System.Windows.Visibility.Hidden;

            switch (this.filterType)
            {
                case "全部":
                    if (!this.isReadOnly)
                    {
                        this.savePanel.Visibility = System.Windows.Visibility.Visible;
                    }
                    // Sort key is DID × 10,000,000 plus the numeric major code. For example, DID 5
                    // with D "630101" gives 50,630,101, so rows group by DID and then order by
                    // code inside each group. A D that does not parse counts as 0.
                    this.dataGrid.ItemsSource = this.dataList.OrderBy(p =>{
                                                                     int tmp;
                                                                     int.TryParse(p.D, out tmp);
                                                                     return p.DID * 10000000 + tmp;
                                                                 }).ToList();
                    break;
                default:
                    if (!this.isReadOnly)
                    {
                        this.editPanel.Visibility = System.Windows.Visibility.Visible;
                    }
                    // Rows whose groupA is one of the two fixed values stay visible in every
                    // category view, along with the rows of the chosen category.
                    this.dataGrid.ItemsSource = this.dataList.Where(

                        p => p.groupA == "中职学生" || p.groupA == "其中：女" || p.groupA.StartsWith(this.filterType)
                       ).
                       OrderBy(p => {
                           int tmp;
                           int.TryParse(p.D, out tmp);
                           return p.DID*10000000+tmp;
                       }).ToList();
                    break;
 


            }
         }

        /// <summary>
        /// Returns an empty string when the data passes, otherwise the first message found.
        /// saveButton_click compares the result with "" before writing anything.
        /// </summary>
        private String check(){
            
            // Any row with an empty B fails, template rows included. A row from addButton_click
            // stays blank until a valid code typed in D fills B.
            if(dataList.Count(p=>String.IsNullOrEmpty(p.B)) != 0){
                return "请检查专业填写是否正确";
            }
            foreach(Z311_V z in dataList){
                // Data rows need E to be one character and not 0, so only 1 to 9 pass. For
                // example, 3 passes, while 0 and 12 (two characters) fail.
                if(z.DID == 5 || z.DID == 8 || z.DID == 11 || z.DID == 14 || z.DID == 17 || z.DID == 20){
                    if(z.E.Value == 0 || z.E.ToString().Length > 1){
                        return "请检查年制填写是否正确";
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Tidies dataList before saving. It drops rows with no major name, then removes the two
        /// header rows (DID 3/4, 6/7, …) of any category left without a data row.
        /// </summary>
        private void arrange()
        {
            this.dataList.RemoveAll(p => String.IsNullOrEmpty(p.B));

            // Each pair of checks follows the same triple layout: when no data row (5, 8, 11, 14,
            // 17, 20) remains, its two rows just before it are removed.
            if (this.dataList.All(p => p.DID != 5))
            {
                this.dataList.RemoveAll(p=>p.DID == 3);
                this.dataList.RemoveAll(p => p.DID == 4);
            }
            if (this.dataList.All(p => p.DID != 8))
            {
                this.dataList.RemoveAll(p => p.DID == 6);
                this.dataList.RemoveAll(p => p.DID == 7);
            }
            if (this.dataList.All(p => p.DID != 11))
            {
                this.dataList.RemoveAll(p => p.DID == 9);
                this.dataList.RemoveAll(p => p.DID == 10);
            }
            if (this.dataList.All(p => p.DID != 14))
            {
                this.dataList.RemoveAll(p => p.DID == 12);
                this.dataList.RemoveAll(p => p.DID == 13);
            }
            if (this.dataList.All(p => p.DID != 17))
            {
                this.dataList.RemoveAll(p => p.DID == 15);
                this.dataList.RemoveAll(p => p.DID == 16);
            }
            if (this.dataList.All(p => p.DID != 20))
            {
                this.dataList.RemoveAll(p => p.DID == 18);
                this.dataList.RemoveAll(p => p.DID == 19);
            }
            
        }

        /// <summary>
        /// Ensures DID 1 and 2 are present, then, for a recognised category, adds its three
        /// template rows if that category's data row is missing. For example, "普通中专学生" with no DID
        /// 11 row adds DID 9, 10 and 11.
        /// </summary>
        private void createBaseData(String type)
        {
            if (this.dataList.All(p => p.DID != 1)) this.dataList.Add(DynamicTableStruct.Z311_VStruct.Where(p => p.DID == 1).ToList()[0]);
            if (this.dataList.All(p => p.DID != 2)) this.dataList.Add(DynamicTableStruct.Z311_VStruct.Where(p => p.DID == 2).ToList()[0]);



            // "全部", the empty string and any unlisted text match no case, so nothing beyond DID 1
            // and 2 is added.
            switch (type)
            {
                case "调整后中职全日制学生":
                    if (this.dataList.All(p => p.DID != 5))
                    {
                        this.dataList.Add(DynamicTableStruct.Z311_VStruct.Where(p => p.DID == 3).ToList()[0]);
                        this.dataList.Add(DynamicTableStruct.Z311_VStruct.Where(p => p.DID == 4).ToList()[0]);
                        this.dataList.Add(DynamicTableStruct.Z311_VStruct.Where(p => p.DID == 5).ToList()[0]);
                    }
                    break;
                case "调整后中职非全日制学生":
                    if (this.dataList.All(p => p.DID != 8))
                    {
                        this.dataList.Add(DynamicTableStruct.Z311_VStruct.Where(p => p.DID == 6).ToList()[0]);
                        this.dataList.Add(DynamicTableStruct.Z311_VStruct.Where(p => p.DID == 7).ToList()[0]);
                        this.dataList.Add(DynamicTableStruct.Z311_VStruct.Where(p => p.DID == 8).ToList()[0]);
                    }
                    break;
                case "普通中专学生":
                    if (this.dataList.All(p => p.DID != 11))
                    {
                        this.dataList.Add(DynamicTableStruct.Z311_VStruct.Where(p => p.DID == 9).ToList()[0]);
                        this.dataList.Add(DynamicTableStruct.Z311_VStruct.Where(p => p.DID == 10).ToList()[0]);
                        this.dataList.Add(DynamicTableStruct.Z311_VStruct.Where(p => p.DID == 11).ToList()[0]);
                    }
                    break;
                case "成人中专全日制学生":
                   
                    if (this.dataList.All(p => p.DID != 14))
                    {
                        this.dataList.Add(DynamicTableStruct.Z311_VStruct.Where(p => p.DID == 12).ToList()[0]);
                        this.dataList.Add(DynamicTableStruct.Z311_VStruct.Where(p => p.DID == 13).ToList()[0]);
                        this.dataList.Add(DynamicTableStruct.Z311_VStruct.Where(p => p.DID == 14).ToList()[0]);
                    }
                    break;
                case "成人中专非全日制学生":
                    if (this.dataList.All(p => p.DID != 17))
                    {
                        this.dataList.Add(DynamicTableStruct.Z311_VStruct.Where(p => p.DID == 15).ToList()[0]);
                        this.dataList.Add(DynamicTableStruct.Z311_VStruct.Where(p => p.DID == 16).ToList()[0]);
                        this.dataList.Add(DynamicTableStruct.Z311_VStruct.Where(p => p.DID == 17).ToList()[0]);
                    }
                    break;
                case "职业高中学生":
                    if (this.dataList.All(p => p.DID != 20))
                    {
                        this.dataList.Add(DynamicTableStruct.Z311_VStruct.Where(p => p.DID == 18).ToList()[0]);
                        this.dataList.Add(DynamicTableStruct.Z311_VStruct.Where(p => p.DID == 19).ToList()[0]);
                        this.dataList.Add(DynamicTableStruct.Z311_VStruct.Where(p => p.DID == 20).ToList()[0]);
                    }
                    break;

            }
        }

        /// <summary>
        /// Imports rows from a CSV file into the current category. Rows are added only when every
        /// line parses and every name and code pair exists for the operating year.
        /// </summary>
        private void loadDataFromExcelButton_click(object sender, EventArgs e){

            String ext = ".csv";
            // Create OpenFileDialog 
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();

            // Set filter for file extension and default file extension 
           dlg.Filter = "EXCEL |*" + ext;

            // Display OpenFileDialog by calling ShowDialog method 
            Nullable<bool> result = dlg.ShowDialog();
            if (!result.Value) return;

            FileInfo file = new FileInfo(dlg.FileName);
             
            try
            {

                // The file name, extension included, is the table name in the query passed to
                // OpenCsvFile.
                String sql = String.Format("select * from {0}", file.Name);
                DataView dataview = EduClientTools.OpenCsvFile(dlg.FileName, sql);
                // In the "全部" view no template row has that groupA, so indexing [0] throws and the
                // catch below shows the message.
                Z311_V modelRow = DynamicTableStruct.Z311_VStruct.Where(p => p.rowType == "data" && p.groupA == this.filterType).ToList()[0];


                List<Z311_V> tempList = new List<Z311_V>();

                 // n is incremented before each row, so the first data line is reported as row 2,
                 // matching a sheet whose row 1 holds the headers.
                 int n = 1;

                List<string> errorList = new List<string>();
                 foreach (DataRowView row in dataview)
                 {

                     n++;


                     // Values copy DID, A and groupA from the template. D has every "N"/"n"
                     // removed, L is always 0, and a blank or non-numeric count throws, so the
                     // import stops in the catch with nothing added.
                     Z311_V item = new Z311_V()
                     {
                         A = modelRow.A,
                         DID = modelRow.DID,
                         groupA = modelRow.groupA,
                         B = row["B"].ToString(),
                         C = row["C"].ToString(),
                         D = row["D"].ToString().Replace("N", "").Replace("n", ""),
                         E = int.Parse(row["E"].ToString()),
                         F = int.Parse(row["F"].ToString()),
                         G = int.Parse(row["G"].ToString()),
                         H = int.Parse(row["H"].ToString()),
                         I = int.Parse(row["I"].ToString()),
                         J = int.Parse(row["J"].ToString()),
                         K = int.Parse(row["K"].ToString()),
                         L = 0,
                         M = int.Parse(row["M"].ToString()),
                         N = int.Parse(row["N"].ToString()),
                         O = int.Parse(row["O"].ToString()),
                         P = int.Parse(row["P"].ToString()),
                         Q = int.Parse(row["Q"].ToString()),
                         R = int.Parse(row["R"].ToString())

                     };

                     List<codeProfessionMajor>  query = null;

                     // Rows are matched against codeProfessionMajor, read from the server on the
                     // server path and from the loaded majorList on the Access path.
                     if (!EduClientTools.IsLoadFromAccess)
                     {
                         query = (from p in EduClientTools.DataDB.codeProfessionMajor
                                  where p.recordYear == EduClientTools.OperateYear && p.majorName == item.B
                                  && p.majorNo == item.D
                                  select p).ToList();
                     }
                     else
                     {
                         query = this.majorList.Where(p => p.recordYear == EduClientTools.OperateYear && p.majorName == item.B
                                  && p.majorNo == item.D).ToList();
                     }
                     
                     // A code and name pair not found for OperateYear is recorded, and checking
                     // continues, so one pass reports every bad line.
                     if (query == null || query.Count == 0)
                     {
                         String error =  String.Format("第[{0}]行,专业名称(B列):[{1}],专业代码(D列):[{2}]有错误",n,item.B,item.D);
                         errorList.Add(error);
                     }

                     tempList.Add(item);
                 }

                 // Any error lists all messages in a modal window and returns before tempList is
                 // merged, so dataList is unchanged.
                 if (errorList.Count != 0)
                 {
                     Window errWindow = new Window();
                     TextBox box = new TextBox();
                     box.AcceptsReturn = true;
                     errWindow.Content = box;
                     foreach (String text in errorList)
                     {
                         box.Text = box.Text + text + "\r\n";
                     }
                     errWindow.ShowDialog();
                     return;
                 }
                 foreach (Z311_V item in tempList)
                 {
                     this.dataList.Add(item);
                 }
                 this.refreshShow();

            }
            catch (Exception ex) 
            {
                MessageBox.Show(ex.Message);
            }
        
        
        }

        private void infoButton_click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reloads from storage, discarding any unsaved edits in dataList.
        /// </summary>
        private void refreshButton_click(object sender, EventArgs e)
        {
            load();
        }

        /// <summary>
        /// Exports by copying the Excel template and passing the file name, table name, instance ID
        /// and sheet name to MsExcelAdapter.
        /// </summary>
        private void saveExcelButton_click(object sender, EventArgs e)
        {
            String workName = "中职基311";
            String tableName = "Z311";
            String headString = "A,majorCategory,majorType,B,C,D,E,F,G,H,I,J,K,L,M,N,O,P,Q,R";
            String ext = ".xlsx";
            if (EduClientTools.ExcelFormat == OfficeVersion.Office2003)
            {
                ext = ".xls";
            }

            // Create SaveFileDialog 
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();

            // Set filter for file extension and default file extension 
            dlg.Filter = "EXCEL |*" + ext;

            // "/" is replaced because it cannot appear in a file name.
            dlg.FileName = workName + " - " + this.infoTextBlock.Text.Replace("/", "-");

            // Display SaveFileDialog by calling ShowDialog method 
            Nullable<bool> result = dlg.ShowDialog();
            if (!result.Value) return;

            // The template must exist under EduClientTools.ExcelPath. The chosen file is
            // overwritten with a copy of it before any data is written.
            String pathname = EduClientTools.ExcelPath + "中等职业教育基表" + ext;
            if (!File.Exists(pathname))
            {
                MessageBox.Show("指定模板不存在:" + pathname);
                return;
            }

            File.Copy(pathname, dlg.FileName, true);

            MsExcelAdapter.SaveDataToExcelByDynamicTable(dlg.FileName, tableName, instanceID, EduClientTools.OfficeFormat, workName);

            MsExcelAdapter.DeleteExcelWorksheet(dlg.FileName, new List<string>() { "中职基311"},false);
        }

        private void printButton_click(object sender, EventArgs e)
        {
            // Clearing the selection keeps the selected-row highlight out of the printed visual.
            this.dataGrid.SelectedItem = null;
            PrintControl printControl = new PrintControl();
            printControl.print(this.body, EduClientTools.PageWidth,EduClientTools.PageHeight);
            Window win = new Window();
            win.Content = printControl;
            win.Show();
        }

        /// <summary>
        /// Applies arrange and rebinds. Nothing is saved until the save button is used.
        /// </summary>
        private void autoButton_click(object sender, EventArgs e)
        {
            this.arrange();
            this.refreshShow();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal. For example, a'b
        /// becomes a''b. Null stays null and formats as an empty literal.
        /// </summary>
        private static String sqlText(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void saveButton_click(object sender, EventArgs e)
        {

            //1.检查专业名称是否填写正确
            //2.检查年制是否填写正确

            String errorString = check();
            // check runs first, so an empty major name or a bad year value stops the save before
            // any delete is issued.
            if(errorString != ""){
                MessageBox.Show(errorString);
                return;
            }

            String newLine = "\r\n";
            // Braces around placeholders 0 and 2 write each GUID as '{guid}'. L, majorCategory and
            // majorType are not written, and null counts format as empty text.
            String insertString = "INSERT INTO Z311 (rowID,recordYear,instanceID,groupA,DID,A,B,C,D,E,F,G,H,I,J,K,M,N,O,P,Q,R) " +
                                  "VALUES('{{{0}}}','{1}','{{{2}}}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}','{15}','{16}','{17}','{18}','{19}','{20}','{21}') " + newLine;
            // On the server path, the delete and all inserts go into one batch. XACT_ABORT makes
            // any failed statement roll back the whole transaction.
            String allSql = " SET XACT_ABORT ON " + newLine +
                            " BEGIN " +
                                " DISTRIBUTED  TRANSACTION myTransaction " +
                              "   Begin  " + newLine;

            //删除原有数据
            allSql = allSql + String.Format("delete from z311 where instanceID='{0}' ", this.instanceID) + newLine;
            // On the Access path, the delete and the inserts run as one batch in one transaction,
            // so an error keeps the rows saved before.
            List<String> accessSqlList = new List<String> { String.Format("delete from Z311 where instanceID={{{0}}} ", this.instanceID) };

            //插入新数据
            foreach (Z311_V z311 in this.dataList)
            {
                // Only the DID 4/7/10/13/16/19 rows and the data rows are stored. DID 1, 2 and
                // 3/6/9/… are rebuilt from templates by createBaseData when loading.
                if (z311.DID != 5 && z311.DID != 8 && z311.DID != 11 && z311.DID != 14 && z311.DID != 17 && z311.DID != 20 &&
                z311.DID != 4 && z311.DID != 7  && z311.DID != 10 && z311.DID != 13 && z311.DID != 16 && z311.DID != 19)
                {
                    continue;
                }

                // Every row gets a new rowID, so each save replaces the instance's rows rather
                // than updating them.
                String sql = String.Format(insertString, Guid.NewGuid(), EduClientTools.OperateYear, this.instanceID, sqlText(z311.groupA), z311.DID,
                                            sqlText(Convert.ToString(z311.A)), sqlText(z311.B), sqlText(z311.C), sqlText(z311.D), z311.E, z311.F, z311.G, z311.H, z311.I, z311.J, z311.K, z311.M,
                                            z311.N, z311.O, z311.P, z311.Q, z311.R);

                // The same statement text feeds both paths: a list for Access, or appended to the
                // single server batch.
                if (EduClientTools.IsLoadFromAccess)
                {
                    accessSqlList.Add(sql);
                }
                else
                {
                    allSql = allSql + sql;
                }
                
            }

            // An Access error is shown and the method returns before the success message and
            // reload.
            if (EduClientTools.IsLoadFromAccess)
            {
                String error = ALF.MSSQL.AccessTools.ExecBatchSql(accessSqlList);
                if (error != "")
                {
                    MessageBox.Show(error);
                    return;
                }
            }


       

            // The commit and rollback tail is appended on both paths, but only the server path
            // below executes allSql.
            allSql = allSql + "  If @@error=0" +
                              "    Commit Transaction myTransaction" +
                              "  Else" +
                              "    Rollback Transaction myTransaction" +
                              " End";

            // The whole batch runs as one command. On an exception the message is shown and the
            // method returns without reloading, so the edits stay in dataList.
            if (!EduClientTools.IsLoadFromAccess)
            {
                using (SqlConnection connection = new SqlConnection(EduClientTools.ConnectionString))
                {

                    try
                    {
                        connection.Open();
                        SqlCommand cmd = connection.CreateCommand();

                        cmd.CommandText = allSql;
                        Console.WriteLine(cmd.CommandText);
                        cmd.ExecuteNonQuery();
                        connection.Close();

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                }
            }
            MessageBox.Show("保存成功");
            // Reloading after a successful save brings back template rows and applies the "合计"
            // cleanup to what was stored.
            this.load();
        }


        /// <summary>
        /// Adds one data row per major chosen in the dialog, copying category fields from the
        /// current filter's template row. Like import, it needs a specific category selected.
        /// </summary>
        private void selectMajorButton_click(object sender, EventArgs e)
        {
            dialogWindow window = new dialogWindow();
            CodeProfessionMajorInfo control = new CodeProfessionMajorInfo();
            window.body.Content = control;
            window.ShowDialog();
            if (!window.isOk) return;

            Z311_V modelRow = DynamicTableStruct.Z311_VStruct.Where(p => p.rowType == "data" && p.groupA == this.filterType).ToList()[0];
            
            foreach (codeProfessionMajor item in control.selectItems)
            {
                // B and C both get the major name, and all counts start at 0, so E must later be
                // set to 1–9 before check lets the data save.
                Z311_V  z311 = new Z311_V()
                {
                    A = modelRow.A,
                    B = item.majorName,
                    C = item.majorName,
                    D = item.majorNo,
                    DID = modelRow.DID,
                    groupA = modelRow.groupA,
                    majorCategory = item.majorCategory,
                    majorType = item.majorType,
                    E = 0,
                    F = 0,
                    G = 0,
                    H = 0,
                    I = 0,
                    J = 0,
                    K = 0,
                    L = 0,
                    M = 0,
                    N = 0,
                    O = 0,
                    P = 0,
                    Q = 0,
                    R = 0
                };
                dataList.Add(z311);
            }
            this.refreshShow();

        }

        /// <summary>
        /// Adds a blank data row for the current category with D taken from the template. B stays
        /// empty until a code typed in D fills it.
        /// </summary>
        private void addButton_click(object sender, EventArgs e)
        {
            Z311_V modelRow = DynamicTableStruct.Z311_VStruct.Where(p => p.rowType == "data" && p.groupA == this.filterType).ToList()[0];

            Z311_V z311 = new Z311_V()
            {
                A = modelRow.A,

                DID = modelRow.DID,
                groupA = modelRow.groupA,
                D = modelRow.D,
                E = 0,
                F = 0,
                G = 0,
                H = 0,
                I = 0,
                J = 0,
                K = 0,
                L = 0,
                M = 0,
                N = 0,
                O = 0,
                P = 0,
                Q = 0,
                R = 0
            };
            dataList.Add(z311);
            this.refreshShow();
        }

        /// <summary>
        /// Deletes only data rows (DID 5, 8, …, 20). A selected header or template row is refused.
        /// </summary>
        private void delButton_click(object sender, EventArgs e)
        {
            if (this.currentItem == null)
            {
                MessageBox.Show("请选择要删除的数据行");
            }
            else if (this.currentItem.DID == 5 || this.currentItem.DID == 8 || this.currentItem.DID == 11 || this.currentItem.DID == 14 || this.currentItem.DID == 17 || this.currentItem.DID == 20)
            {
                this.dataList.Remove(this.currentItem);

                // When the last data row of the category is removed, a blank one is added so the
                // category keeps an editable row.
                if (dataList.All(p => p.DID != this.currentItem.DID))
                {
                    addButton_click(null, null);
                }
                this.refreshShow();
            }
            else MessageBox.Show("非数据行不能删除");
        }


        /// <summary>
        /// Runs for each cell TextBox, using its Tag as the column name, and sets read-only state
        /// and background from the row's DID. Later rules override earlier ones, and read-only mode
        /// overrides all of them.
        /// </summary>
        private void dataGridColumn_loaded(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;

            Z311_V z311 = box.DataContext as Z311_V;

            // Each box starts white, so it stays white unless a rule below colours it.
            box.Background = new SolidColorBrush(Colors.White);
            // Fixed rows are fully read-only: columns B–E are shown grey and the other columns
            // blue.
            if (z311.DID == 1 || z311.DID == 2 || z311.DID == 3 || z311.DID == 6 || z311.DID == 9 || z311.DID == 12 || z311.DID == 15 || z311.DID == 18)
            {
                if (box.Tag.ToString() == "B" || box.Tag.ToString() == "C" || box.Tag.ToString() == "D" || box.Tag.ToString() == "E")
                {
                    box.IsReadOnly = true;
                    if (isShowColor)
                    {
                        box.Background = new SolidColorBrush(Color.FromArgb(255, 215, 215, 215));
                    }
                }
                else
                {
                    box.IsReadOnly= true;
                    if (isShowColor)
                    {
                        box.Background = new SolidColorBrush(Color.FromArgb(255, 141, 179, 226));
                    }
                }
            }

            // In these rows, B–E are locked and grey, and the count columns stay editable.
            if (z311.DID == 4 || z311.DID == 7 || z311.DID == 10 || z311.DID == 13 || z311.DID == 16 || z311.DID == 19)
            {
                if (box.Tag.ToString() == "B" || box.Tag.ToString() == "C" || box.Tag.ToString() == "D" || box.Tag.ToString() == "E")
                {
                    box.IsReadOnly = true;
                    if (isShowColor)
                    {
                        box.Background = new SolidColorBrush(Color.FromArgb(255, 215, 215, 215));
                    }
                }
               
            }

            // On data rows only B is locked, because dataGridColumn_textChanged fills it from the
            // code.
            if(z311.DID == 5 || z311.DID == 8 || z311.DID == 11 || z311.DID == 14 || z311.DID == 17 || z311.DID == 20)
            {
                if (box.Tag.ToString() == "B" )
                {
                    box.IsReadOnly = true;
                    if (isShowColor)
                    {
                        box.Background = new SolidColorBrush(Color.FromArgb(255, 200, 255, 180));
                    }
                }
            }

            // Column L is locked on every row, and import and add always set it to 0.
            if (box.Tag.ToString() == "L")
            {
                box.IsReadOnly = true;
                if (isShowColor)
                {
                    box.Background = new SolidColorBrush(Color.FromArgb(255, 141, 179, 226));
                }
            }

            if (box.Tag.ToString() == "majorType")
            {
                box.IsReadOnly = true;
                if (isShowColor)
                {
                    box.Background = new SolidColorBrush(Color.FromArgb(255, 215, 215, 215));
                }
            }

            // Read-only mode locks every box, whatever the rules above allowed.
            if (this.isReadOnly)
            {
                box.IsReadOnly = true;
            }
          
        }

        /// <summary>
        /// Marks every key except Tab as handled, unless the row's six-character D has "99" at
        /// positions 2–3. For example, "639901" gives "99" and keys pass through, while "630101"
        /// gives "01" and they are marked handled.
        /// </summary>
        private void dataGridColumn_keyDown(object sender, KeyEventArgs e)
        {
            TextBox box = sender as TextBox;
            if (box != null)
            {
                Z311_V row = box.DataContext as Z311_V;
                if (row != null && row.D.Length == 6)
                {
                    String ds = row.D.Substring(2,2);
                    if (ds == "99")
                    {
                        return;
                    }
                }
               
            }
            if (e.Key != Key.Tab)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Each text change looks the text up as a major code in majorList, across all years,
        /// taking the first match. With no match, B, C, majorType and majorCategory are cleared, so
        /// a partly typed code empties them until the full code matches.
        /// </summary>
        private void dataGridColumn_textChanged(object sender, TextChangedEventArgs e)
        {
            TextBox box = sender as TextBox;
            if (box == null) return;
            Z311_V z311 = box.DataContext as Z311_V;
            if (z311 == null) return;
            List<codeProfessionMajor> query = majorList.Where(p => p.majorNo == box.Text).ToList();
            if (query.Count == 0)
            {
                z311.majorType = "";
                z311.majorCategory = "";
                z311.B = "";
                z311.C = "";
            }
            else
            {
                z311.B = query[0].majorName;
                z311.C = query[0].majorName;
                z311.majorType = query[0].majorType;
                z311.majorCategory = query[0].majorCategory;
            }
        }

        /// <summary>
        /// Records the focused row so delButton_click knows which row to remove.
        /// </summary>
        private void dataGridColumn_gotFocus(object sender, RoutedEventArgs e)
        {
            TextBox box = sender as TextBox;
            if (box != null) currentItem = box.DataContext as Z311_V;
        }

        /// <summary>
        /// Scales the body and, when enlarging, raises its minimum size so the scaled content is
        /// not clipped.
        /// </summary>
        public void SetZool(double size)
        {
                this.bodyZool.ScaleX = size;
                this.bodyZool.ScaleY = size; 
                // The base size is captured only while both stored values are 0. If the first call
                // comes before layout, ActualHeight is still 0 and the capture happens again on a
                // later call.
                if(this.height == 0&& this.width == 0)
                {
                    this.height = this.body.ActualHeight;
                    this.width = this.body.ActualWidth;
                    this.heightOld = this.body.ActualHeight;
                    this.widthOld = this.body.ActualWidth;
                }

            // Only growth raises the minimum. For example, base height 800 at size 1.5 sets
            // MinHeight to 1200. At size 0.8 the scaled height is 640, below 800, so MinHeight
            // keeps any value set earlier.
            if (this.heightOld < this.height * size)
            {
                this.body.MinHeight = this.height * size;
            }
            if (this.widthOld < this.width * size)
            {
                this.body.MinWidth = this.width * size;
            };
        }

        /// <summary>
        /// The logo shows while read-only. refreshShow rebinds the grid and sets which panel is
        /// visible for the new mode.
        /// </summary>
        public void SetReadOnly(Boolean isReadOnly)
        {
            this.isReadOnly = isReadOnly;
            this.logoTextBlock.Visibility = isReadOnly? Visibility.Visible:Visibility.Collapsed;
            this.refreshShow();
             
            
        }
        /// <summary>
        /// An empty or null logo hides the text block instead of showing blank text.
        /// </summary>
        public void SetLogo(String logo)
        {
           if(!String.IsNullOrEmpty(logo))
           {
               this.logoTextBlock.Text = logo;
               this.logoTextBlock.Visibility = Visibility.Visible;
           }
            else
           {
               this.logoTextBlock.Visibility = Visibility.Hidden;
           }
        }
        public void SetTag(Boolean isShow)
        {
            
        }
        /// <summary>
        /// Stores the colour flag, then rebinds so the header uses it. dataGridColumn_loaded reads
        /// the same flag when choosing cell backgrounds.
        /// </summary>
        public void SetColor(Boolean isShowColor)
        {
            this.isShowColor = isShowColor;
            this.refreshShow();
        }

        /// <summary>
        /// Hides the toolbar so its buttons do not show in print mode.
        /// </summary>
        public void SetPrintMode()
        {
            this.topToolBar.Visibility = Visibility.Hidden;
        }
    }
}
