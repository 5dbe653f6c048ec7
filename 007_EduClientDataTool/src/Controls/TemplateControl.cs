/*
 * Lists the export templates for the chosen group and education type, and keeps the owning
 * window's download buttons in step with the chosen group. Load fills the type combo box and shows
 * the default group. After that, the group radio buttons and the type combo box both re-query the
 * grid through RefreshDataGrid. A group change also goes through LockButton.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ALF.EDU.DataModel;
using System.Collections.Generic;
using EduClientDataTool.Classes;
using Jaltavia.OfficeLibrary;
using System.Linq;

namespace EduClientDataTool.Controls
{
    /// <summary>
    /// TemplateControl.xaml 的交互逻辑
    /// </summary>
    public partial class TemplateControl : UserControl
    {
        /// <summary>
        /// Holds the full text of the chosen group radio button. Queries only use its first two
        /// characters, so the initial value yields "基表".
        /// </summary>
        public string _templateGroup = "基表模板表";//模板组
        /// <summary>
        /// 构造函数
        /// </summary>
        public TemplateControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 控件加载完成时
        /// </summary>
        private void TemplateControl_Loaded(object sender, RoutedEventArgs e)
        {
            Load();
        }

        /// <summary>
        /// 控件加载时
        /// </summary>
        public void Load()
        {
            RefreshTemplateTypeComboBox();
            RefreshDataGrid("基表", "基础教育");//初始为基表
        }

        /// <summary>
        /// 当模板类型选择更改时选择任务
        /// </summary>
        private void TemplateTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Remove(2) keeps the first two characters, e.g. "基表模板表" becomes "基表".
            RefreshDataGrid(_templateGroup.Remove(2), templateTypeComboBox.SelectedItem.ToString());
        }

        /// <summary>
        /// 选择模板更改时
        /// </summary>
        private void TemplateGroupRadioButton_Click(object sender, RoutedEventArgs e)
        {
            // Stored before the refresh so later type changes query the same group.
            _templateGroup = (sender as RadioButton).Content.ToString();
            LockButton(_templateGroup);
            RefreshDataGrid(_templateGroup.Remove(2), templateTypeComboBox.SelectedItem.ToString());
        }

        /// <summary>
        /// 刷新模板类型下拉框
        /// </summary>
        private void RefreshTemplateTypeComboBox()
        {
            templateTypeComboBox.Items.Add("基础教育");
            templateTypeComboBox.Items.Add("中等职业教育");
            templateTypeComboBox.Items.Add("高等教育");
            templateTypeComboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// 刷新模板类型表格
        /// </summary>
        /// <param name="templateGroup"></param>
        private void RefreshDataGrid(string templateGroup,string templateType)
        {
            // Each group is queried together with a county group: "基表" adds "县基", and any other
            // value adds "县综".
            var stringGroup = templateGroup == "基表" ? "县基" : "县综";
            string message="";
            // Single quotes in group and type are doubled to keep them inside their SQL literals.
            // Rows with a non-empty templateOwner, business type "组合" or templateNo GZ2/GZ3 are
            // excluded.
            templatedataGrid.ItemsSource = ALF.MSSQL.Tools.DataSetTransferToList(new excelTemplateTable(), ALF.MSSQL.Tools.GetSqlDataView(String.Format(@"select * from {0}.dbo.excelTemplateTable where (templateGroup='{1}' or templateGroup='{2}')
                                                    and templateNo not in ('GZ2','GZ3') and templateType='{3}' and templateOwner='' and templateBusinessType<>'组合'", Tools.eduDataName, templateGroup.Replace("'", "''"), stringGroup, templateType.Replace("'", "''")),ref message, 3600).Table.DataSet);
            // GetSqlDataView reports failure through message, so any non-empty text is shown.
            if (message!="")
            {
                MessageBox.Show(message);
            }
        }

        /// <summary>
        /// 根据模板类别锁定按钮
        /// </summary>
        /// <param name="templateGroup">模板类别</param>
        private void LockButton(string templateGroup)
        {
            // Only the exact text "基表模板表" enables the two basic downloads and disables synthesize;
            // any other group gives the reverse.
            if (templateGroup == "基表模板表")
            {
                Tools.BasicAndSynthesizeWindow.synthesizeDownload.IsEnabled = false;
                Tools.BasicAndSynthesizeWindow.basicOrganizationDownload.IsEnabled = true;
                Tools.BasicAndSynthesizeWindow.basicSchoolDownload.IsEnabled = true;
            }
            else
            {
                Tools.BasicAndSynthesizeWindow.synthesizeDownload.IsEnabled = true;
                Tools.BasicAndSynthesizeWindow.basicOrganizationDownload.IsEnabled = false;
                Tools.BasicAndSynthesizeWindow.basicSchoolDownload.IsEnabled = false;
            }
        }

    }
}
