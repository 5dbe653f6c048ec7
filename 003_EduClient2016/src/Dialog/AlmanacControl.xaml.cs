/*
 * Builds almanac tables from templates for a region picked in treeView, with optional
 * business-type and city/country filters. Load must run first: it records the analysis type, fills
 * the combos and subscribes to template selection. Each template change clears the filters and
 * reveals only the panels the template's SQL uses. The image button previews one table in a new
 * window. The save button copies a workbook template and writes every selected table into it,
 * using SQL built by CreateAlmanacTableSql.
 */
using ALF.OFFICE.DataModel;
using EduClient2016.Control;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Documents;
using ALF.EDU.DataModel;

namespace EduClient2016.Dialog
{
    /// <summary>
    /// AlmanacControl.xaml 的交互逻辑
    /// </summary>
    public partial class AlmanacControl : UserControl
    {
        /// <summary>
        /// 是否只读权限
        /// </summary>
        private bool _IsReadonly = false;

        /// <summary>
        /// Copied onto each ExcelTableControl the preview opens.
        /// </summary>
        public bool IsReadonly
        {
            get { return _IsReadonly; }
            set { _IsReadonly = value; }
        }
        /// <summary>
        /// Set by Load; saveButton_click checks it for 3 to pick a different workbook template.
        /// </summary>
        int _typeInt = 0;

        public AlmanacControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="typeInt">分析类型：1、2、3（参考2016年的type标签）</param>
        public void Load(int typeInt)
        {
            try
            {
                templateControl.templateBusinessGroupComboBox.ItemsSource = new List<string>() { "全部", "简况", "分析表" };
                _typeInt = typeInt;
                // Clears filter state before the new template list loads, so earlier choices don't
                // carry over.
                lockUi();
                templateControl.templateDataGrid.SelectionMode = DataGridSelectionMode.Extended;

                templateControl.LoadTemplate(typeInt);
                templateControl.IsShowAll = true;
                templateControl.SelectChange += new EventHandler(templateControl_selectChange);
                // Marking the routed SelectionChanged event handled stops it bubbling to ancestor
                // controls that also listen for selection changes.
                businessTypeNoComboBox.SelectionChanged += delegate(object ss, SelectionChangedEventArgs ee)
                {
                    ee.Handled = true;
                };
                // Distinct (businessType, businessTypeNo) pairs sorted by number; the combo shows
                // the name, while the selected object supplies businessTypeNo later.
                businessTypeNoComboBox.ItemsSource = (from p in EduClientTools.DataDB.ExecuteQuery<BusinessTypeAndNo>("SELECT distinct businessType,businessTypeNo FROM schoolBusinessRelation order by businessTypeNo")
                                                      select p).ToList();
                businessTypeNoComboBox.DisplayMemberPath = "businessType";
            }
            catch (Exception e)
            {
                // Failures are only written to the console, so the control may stay partly filled.
                Console.WriteLine(e.Message);
            }
        }
        /// <summary>
        /// 所有选项清除.
        /// </summary>
        private void lockUi()
        {
            // Hidden panels are also unchecked, so a panel the current template doesn't show never
            // adds values to the generated SQL.
            businessTypeNoComboBox.SelectedItem = null;
            businessTypePanel.Visibility = Visibility.Collapsed;
            cityCountryPanel.Visibility = Visibility.Collapsed;

            c111.IsChecked=false;
            c112.IsChecked=false;
            c210.IsChecked=false;
            c220.IsChecked=false;
            c121.IsChecked=false;
            c122.IsChecked=false;
            c123.IsChecked= false;
        }
        void templateControl_selectChange(object sender, EventArgs e)
        {
            lockUi();
            if (templateControl.SelectItem == null)
                return;

            // Only "组合" templates get filters, and each panel appears only if the template's SQL
            // text names that placeholder column.
            if (templateControl.SelectItem.templateBusinessType == "组合")
            {
                if (templateControl.SelectItem.executeSqlString.Contains("businessTypeNo"))
                {
                    businessTypePanel.Visibility = Visibility.Visible;
                }
                if (templateControl.SelectItem.executeSqlString.Contains("cityCountryTypeNo"))
                {
                    cityCountryPanel.Visibility = Visibility.Visible;
                }
            }
        }
        void imageButton_click(object sender, EventArgs e)
        {
            /*获取部分*/
            return_getRegionTreeNodeList grt = treeView.selectItem;
            // For organization "360" with no node selected, an all-empty region is used instead,
            // so the region prefix becomes empty.
            if (EduClientTools.CurrentUser.organizationNo == "360" && grt == null)
            {
                grt = new return_getRegionTreeNodeList() { node1 = "", node2 = "", node3 = "" };
            }
            if (grt == null)
            {
                MessageBox.Show("请选择区域");
                return;
            }

            if (templateControl.SelectItem == null)
            {
                MessageBox.Show("请选择表");

                return;
            }
            /*生成表*/
            excelTemplateTable excelTemplateTable = templateControl.SelectItem;

            // Nodes left null add nothing when concatenated, since null concatenates as an empty
            // string.
            string regionAD = grt.node1 + grt.node2 + grt.node3 + grt.node4 + grt.node5;
            string businessTypeNo = "";
            BusinessTypeAndNo bukebuke = businessTypeNoComboBox.SelectedItem as BusinessTypeAndNo;
            if ( bukebuke  != null)
            {
                businessTypeNo = bukebuke.businessTypeNo;
            }
            string cityCountryTypeNo = "";
            // IsChecked is a nullable bool, so only an explicit true counts. Tags are joined with
            // commas: with tags T1 and T2 checked this yields "T1,T2,", and the trailing comma is
            // cut below to "T1,T2".
            if (c111.IsChecked.HasValue && c111.IsChecked.Value)
            {
                cityCountryTypeNo += c111.Tag + ",";
            }
            if (c112.IsChecked.HasValue && c112.IsChecked.Value)
            {
                cityCountryTypeNo += c112.Tag + ",";
            }
            if (c210.IsChecked.HasValue && c210.IsChecked.Value)
            {
                cityCountryTypeNo += c210.Tag + ",";
            }
            if (c220.IsChecked.HasValue && c220.IsChecked.Value)
            {
                cityCountryTypeNo += c220.Tag + ",";
            }
            if (c121.IsChecked.HasValue && c121.IsChecked.Value)
            {
                cityCountryTypeNo += c121.Tag + ",";
            }
            if (c122.IsChecked.HasValue && c122.IsChecked.Value)
            {
                cityCountryTypeNo += c122.Tag + ",";
            }
            if (c123.IsChecked.HasValue && c123.IsChecked.Value)
            {
                cityCountryTypeNo += c123.Tag + ",";
            }
            if (cityCountryTypeNo != "")
            {
                cityCountryTypeNo = cityCountryTypeNo.Substring(0, cityCountryTypeNo.Length - 1);
            }
            // The preview passes an empty owner organization and university type, and 0 for both
            // isNation and isLastYearCancel.
            string eeee = CreateAlmanacTableSql(excelTemplateTable, treeView.appType,
                regionAD,
                businessTypeNo, cityCountryTypeNo,
                 "", 0, 0, "");

            ExcelTableControl excelTableControl = new ExcelTableControl();
            excelTableControl.IsReadonly = IsReadonly;




            excelTableControl.LoadTemplateTable(excelTemplateTable.templateGroup, excelTemplateTable.templateGroup,
               grt.nodeNo, grt.nodeName,
               excelTemplateTable.templateNoDisplay, excelTemplateTable.templateNo, Guid.Empty, Guid.Empty,
                eeee, "", excelTemplateTable.templateName);

            // The preview window is modeless, so several can stay open at once.
            new Window() { Content = excelTableControl }.Show();


        }
        /// <summary>
        /// Prefixes "EXEC templateNo " to the template's executeSqlString filled by position: {0}
        /// appType, {1} region, {2} business type, {3} city/country types, {4} owner organization,
        /// {5} isNation, {6} isLastYearCancel, {7} university type. String arguments get quotes
        /// doubled; the integers are inserted as is. For example, templateNo p1, text "{0},'{1}'",
        /// appType 2 and region a'b give "EXEC p1  2,'a''b'". string.Format throws if the text uses
        /// an index above 7.
        /// </summary>
        public static string CreateAlmanacTableSql(excelTemplateTable excelTemplateTable, int appType, string regionAD,
            string businessTypeNo, string cityCountryTypeNo, string ownerOrganizationNo, int isNation, int isLastYearCancel, string universityTypeNo)
        {
            string execDbbb = string.Format("EXEC {0}  ", excelTemplateTable.templateNo);
            string eeee = string.Format(excelTemplateTable.executeSqlString, appType
                , EscapeSql(regionAD), EscapeSql(businessTypeNo), EscapeSql(cityCountryTypeNo), EscapeSql(ownerOrganizationNo),
                isNation, isLastYearCancel, EscapeSql(universityTypeNo));
            string ggg = execDbbb + eeee;
            return ggg;
        }
        /// <summary>
        /// SQL字符串中的单引号转义
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Null is passed through; string.Format then renders it as empty text.
            if (value == null)
            {
                return null;
            }
            return value.Replace("'", "''");
        }
        void saveButton_click(object sender, EventArgs e)
        {
            return_getRegionTreeNodeList grt = treeView.selectItem;
            if (EduClientTools.CurrentUser.organizationNo == "360" && grt == null)
            {
                grt = new return_getRegionTreeNodeList() { node1 = "", node2 = "", node3 = "", node4 = "", node5 = "" };
            }
            if (grt == null)
            {
                MessageBox.Show("请选择区域");
                return;
            }


            // The concatenated region codes become both the suggested file-name prefix and the
            // region mark passed to the batch export.
            string fileMark = grt.node1 + grt.node2 + grt.node3 + grt.node4 + grt.node5;
            string dutyScope = templateControl.dutyScopeComboBox.SelectedItem.ToString();
            string ending = ".xlsx";
            if (EduClientTools.ExcelFormat == OfficeVersion.Office2003)
            {
                ending = ".xls";
            }
            Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog()
            {
                Filter = "EXCEL |*" + ending,
                FileName = fileMark + "_" + dutyScope + "_年鉴_" + DateTime.Now.ToString("yyyyMMdd")
            };

            // ShowDialog returns a nullable bool; cancelling gives false and ends the export.
            if (!(bool)dialog.ShowDialog())
            {
                return;
            }


            // The workbook template is chosen by duty scope, or is a fixed file for analysis type
            // 3. If it doesn't exist, the method returns without copying or telling the user.
            string fileName = EduClientTools.ExcelPath + dutyScope + "年鉴" + ending;
            if (_typeInt == 3)
            {
                fileName = EduClientTools.ExcelPath + "直属办蓝皮书" + ending;
            }

            if (!System.IO.File.Exists(fileName))
            {
                return;
            }
            // The template is copied over the chosen path, replacing any existing file; the tables
            // are then written into this copy.
            System.IO.File.Copy(fileName, dialog.FileName, true);


            string resultFileName = dialog.FileName;
            if (string.IsNullOrEmpty(resultFileName))
            {
                return;
            }
            // Takes every selected row that is an excelTemplateTable and drops those whose display
            // number contains "分项".
            List<excelTemplateTable> excelTableList = templateControl.templateDataGrid.SelectedItems.Cast<object>().OfType<excelTemplateTable>().Where(tmp => tmp.templateNoDisplay.Contains("分项") == false).ToList();

            BatchSaveControl mySaveControl = EduClientTools.OpenBatchSaveControl("导出年鉴");
            // Writes the filtered tables as sheets into the copied workbook, using the region mark
            // and the tree's application type.
            mySaveControl.MultiSheetSaveExcelForSynthesize(resultFileName, excelTableList, fileMark, treeView.appType);

        }
    }




}
