/*
 * Pairs a template list with a tree of nodes and shows the matching template table. Whenever
 * either selection changes, Load sets the title from the node and template names and asks the
 * instance view to load that table for the tree's analysis type. Two mouse handlers start an
 * external report host program with an .rdl path built from report settings and the selected
 * template's number. The template's category, group and type decide whether a report file is
 * opened.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace EduClient2016.Dialog
{
    /// <summary>
    /// BaseTableControl.xaml 的交互逻辑
    /// </summary>
    public partial class BaseTableControl : UserControl
    {
        public BaseTableControl()
        {

            InitializeComponent();

            // Failures are only written to the console, so the control still appears. Because the
            // two subscriptions come after LoadTemplate(0), an exception there leaves selection
            // changes unwired and Load never runs.
            try
            {
                this.templateControl.LoadTemplate(0);

                this.templateControl.SelectChange += (ss, ee) => this.Load();

                treeView.selectChange += (ss, ee) => this.Load();
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee.Message);
            }

        }
        bool isreadonly = false;
        public bool IsReadonly
        {
            get
            {
                return isreadonly;
            }
            set
            {
                isreadonly = value;
            }
        }
        /// <summary>
        /// 加载
        /// </summary>
        private void Load()
        {
            // Load needs both a template and a node: whichever selection arrives first just
            // returns, and the table loads once the second one is set.
            if (templateControl.SelectItem == null)
                return;

            if (treeView.selectItem == null)
                return;

            this.instanceTemplateControl.Title = treeView.selectItem.nodeName + " - " + templateControl.SelectItem.templateName;
            this.instanceTemplateControl.LoadTemplateTable(treeView.analysisType, this.templateControl.SelectItem.templateNo, this.treeView.selectItem.nodeNo);

          

        }

       

       
        /// <summary>
        /// Built once when the control is created, so a later change to OperateYear is not picked
        /// up; with year 2016 the path ends in \Run2016\ReportControl\RSReportHost.exe.
        /// </summary>
        string _reportHostPath = EduClientTools.DataPath + @"\Run" + EduClientTools.OperateYear.ToString() + @"\ReportControl\RSReportHost.exe";
        /// <summary>
        /// 分析
        /// </summary>
        private void analysisButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string fileAppendix = EduClientTools.ReportPath + EduClientTools.ReportType + @"\ jaltavia ";

            excelTemplateTable excelTemplateTable = templateControl.SelectItem;
            if (excelTemplateTable == null)
            {
                MessageBox.Show("请选择表");
                return;
            }

            // Only templates of this category can launch a report. The first group also needs the
            // matching type, the second group accepts any type, and every other combination falls
            // through to the message after the block.
            if (excelTemplateTable.templateCategory == "表格表")
            {
                if (excelTemplateTable.templateGroup == "基表" && excelTemplateTable.templateType == "基础教育")
                {
                    ALF.SYSTEM.WindowsTools.ExecCmd(_reportHostPath, fileAppendix + excelTemplateTable.templateNo + ".rdl", false, false, true);
                    return;
                }

                if (excelTemplateTable.templateGroup == "县基")
                {

                    ALF.SYSTEM.WindowsTools.ExecCmd(_reportHostPath, fileAppendix + excelTemplateTable.templateNo + ".rdl", false, false, true);
                    return;
                }
            }

            MessageBox.Show("缺少过录模板");


        }

        private void analysisSchoolButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string fileAppendix = EduClientTools.ReportPath + EduClientTools.ReportType + @"\ jaltavia ";

            excelTemplateTable excelTemplateTable = templateControl.SelectItem;
            if (excelTemplateTable == null)
            {
                MessageBox.Show("请选择表");
                return;
            }

            // The per-school variant accepts one group only, ignores the type and appends _school
            // to the template number, so template 101 opens 101_school.rdl.
            if (excelTemplateTable.templateCategory == "表格表" && excelTemplateTable.templateGroup == "基表")
            {
                ALF.SYSTEM.WindowsTools.ExecCmd(_reportHostPath, fileAppendix + excelTemplateTable.templateNo + "_school" + ".rdl", false, false, true);
                return;

            }

            MessageBox.Show("缺少过录模板");

        }
    }
}
