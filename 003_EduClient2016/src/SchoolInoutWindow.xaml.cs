/*
 * Exports data for the schools in SchoolBusinessRelationList to a chosen folder. The constructor
 * fills the duty-scope and format combo boxes, offering fewer formats when
 * EduClientTools.IsLoadFromAccess is set. outButton_click reads both selections, narrows the
 * school list to the chosen scope and routes to one of four exports: per-school XML config files,
 * an Excel batch, an Access-based template export, or a single-organization data export. The
 * caller must fill SchoolBusinessRelationList before the button is used.
 */
using EduClient2016.Control;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ALF.SYSTEM;
using ALF.SYSTEM.DataModel;
using System.Data.OleDb;
using System.Data;


namespace EduClient2016
{


    /// <summary>
    /// SchoolInoutWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SchoolInoutWindow
    {
        /// <summary>
        ///  选中的学校
        /// </summary>
        public List<schoolBusinessRelation> SchoolBusinessRelationList;

        public SchoolInoutWindow()
        {
         

            InitializeComponent();
            // Failures while filling the combo boxes are only written to the console, leaving the
            // window open with whatever had been set.
            try
            {
                dutyScopeComboBox.ItemsSource = EnumData.dutyScope;
                this.dutyScopeComboBox.SelectedIndex = 0;


                // SCHOOLCONFIG and DBF are offered only when not loading from Access.
                formatComboBox.ItemsSource = EduClientTools.IsLoadFromAccess ? new List<string>() { "DATA", "EXCEL" } : new List<string>() { "DATA", "EXCEL", "DBF", "SCHOOLCONFIG" };
                formatComboBox.SelectedItem = "DATA";
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }



        }



        private void outButton_click(object sender, EventArgs e)
        {

            if (this.SchoolBusinessRelationList == null || this.SchoolBusinessRelationList.Count == 0)
            {
                MessageBox.Show("请选择学校");
                return;
            }


            System.Windows.Forms.FolderBrowserDialog openfiledialog = new System.Windows.Forms.FolderBrowserDialog();

            if (openfiledialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            // SCHOOLCONFIG bypasses scope filtering and exports every selected school.
            if (formatComboBox.SelectedItem.ToString() == "SCHOOLCONFIG")
            {
                ExportConfigFiles(openfiledialog.SelectedPath);
                return;

            }



            // The first two characters of businessTypeNo decide the scope: codes in ZList are
            // vocational, codes in GList are higher education, and everything else is basic
            // education. A scope name that matches none of the three leaves this list empty.
            List<schoolBusinessRelation> relationList = new List<schoolBusinessRelation>();
            if (this.dutyScopeComboBox.SelectedItem.ToString() == "中等职业教育")
            {
                relationList = this.SchoolBusinessRelationList.Where(p => EduClientTools.ZList.Contains((p.businessTypeNo.Substring(0, 2)))).ToList();
            }
            if (this.dutyScopeComboBox.SelectedItem.ToString() == "高等教育")
            {
                relationList = this.SchoolBusinessRelationList.Where(p => EduClientTools.GList.Contains((p.businessTypeNo.Substring(0, 2)))).ToList();
            }
            if (this.dutyScopeComboBox.SelectedItem.ToString() == "基础教育")
            {
                relationList = this.SchoolBusinessRelationList.Where(p => !EduClientTools.GList.Contains((p.businessTypeNo.Substring(0, 2))) && !EduClientTools.ZList.Contains((p.businessTypeNo.Substring(0, 2)))).ToList();
            }


            if (formatComboBox.SelectedItem.ToString() == "EXCEL")
            {
                EduClientTools.OpenBatchSaveControl("学校EXCEL数据导出").MultiSchoolSheetSaveExcel(relationList, openfiledialog.SelectedPath, false);
                return;
            }

            // In Access mode an empty filtered list is allowed, because that export uses templates
            // rather than the selected schools.
            if (!EduClientTools.IsLoadFromAccess && relationList.Count == 0)
            {
                MessageBox.Show("请选择学校");
                return;
            }

            var detil = EduClientTools.OpenBatchSaveControl("学校数据导出");

            OutputConfig config = new OutputConfig()
            {
                appType = AppType.VirtualSchool,
                configFileFormat = ALF.SYSTEM.DataModel.ConfigFileFormat.UNCompress,

                savePath = openfiledialog.SelectedPath,
                schoolAttrib = this.dutyScopeComboBox.SelectedItem.ToString(),
                outputOrganizationType = "学校",
                configFileType = formatComboBox.SelectedItem.ToString() == "DBF" ? ALF.SYSTEM.DataModel.ConfigFileType.DBF : ALF.SYSTEM.DataModel.ConfigFileType.ECS
            };


            // Access mode overrides the format and file type set above, and exports the template
            // instances whose templateType equals the chosen scope.
            if (EduClientTools.IsLoadFromAccess)
            {
                config.configFileFormat = ALF.SYSTEM.DataModel.ConfigFileFormat.MSOFFICE;
                config.configFileType = ALF.SYSTEM.DataModel.ConfigFileType.Excel;

                detil.OutputDataAccess(config, EduClientMiniTool.TemplateAndInstances.Where(p => p.templateType == this.dutyScopeComboBox.SelectedItem.ToString()).ToList());
            }
            else
            {

                // Only one organization is passed on: the relation with the lowest businessLevel
                // after sorting. For example, organizationNo 1001, name A and type 21 give the key
                // "1001_A_21".
                var organizationNo = relationList.OrderBy(p => p.businessLevel).Select(p => string.Format("{0}_{1}_{2}", p.organizationNo, p.organizationName, p.businessTypeNo)).ToList()[0];
                detil.OutputData(config, new List<string>() { organizationNo }, formatComboBox.SelectedItem + "文件生成完成");
            }


        }


        /// <summary>
        /// For each selected relation, serializes every database row with the same organizationNo
        /// and schoolAttrib to path\organizationNo_schoolAttrib.schoolConfig. Two selections with
        /// the same pair write to the same file name.
        /// </summary>
        void ExportConfigFiles(string path)
        {

            foreach (var item in SchoolBusinessRelationList)
            {
                var list = EduClientTools.DataDB.schoolBusinessRelation.Where(p => p.organizationNo == item.organizationNo && p.schoolAttrib == item.schoolAttrib).ToList();
                ALF.SYSTEM.WindowsTools.XmlSerialize(list, string.Format("{0}\\{1}_{2}.schoolConfig", path, item.organizationNo, item.schoolAttrib));

            }
            // Shown once after all files are written, not once per school.
            MessageBox.Show("导出完成");
        }

    }
}
