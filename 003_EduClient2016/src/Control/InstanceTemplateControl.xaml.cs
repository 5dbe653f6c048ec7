/*
 * Lists template-and-instance rows for one organization in a ListBox and opens editors for the
 * selected row. LoadTemplateTable fills the list from a query built with the 部门模板学校 format
 * setting, each selection change raises SelectChange, and callers read the selection through
 * SelectItemList. The load-data button creates a missing instance, then opens an ExcelTableControl
 * window that gets this control's IsReadonly. The school button opens a read-only
 * SchoolInfoControl for the selected row's organizationNo.
 */
using EduClient2016.TemplateTable;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EduClient2016.Control
{
    /// <summary>
    /// InstanceTemplateControl.xaml 的交互逻辑
    /// </summary>
    public partial class InstanceTemplateControl : UserControl
    {
        bool _isReadonly;
        public InstanceTemplateControl()
        {
            InitializeComponent();
            // Relays each ListBox selection change to SelectChange subscribers.
            templateTableListBox.SelectionChanged += (ss, ee) => OnSelectChange();
        }

        public bool IsReadonly {
            get { return _isReadonly; }
            set { _isReadonly=value; }
        }

        public List<TemplateAndInstance> SelectItemList {
            get {
                // OfType drops any item that is not a TemplateAndInstance, and a new list is built
                // on every read, so changing it does not touch the selection.
                return templateTableListBox.SelectedItems.OfType<TemplateAndInstance>().ToList();
            }
        }
        public string Title {
            get { return infoTextBlock.Text; }
            set { infoTextBlock.Text = value; }
        }

        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'B
            // becomes O''B; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        public void LoadTemplateTable(string analysisType, string templateNo, string organizationNo)
        {
            // Clearing first means a query that throws below leaves the list empty instead of
            // showing the previous rows.
            templateTableListBox.ItemsSource = null;
            // Takes the first two characters of the logged-in user's organizationNo; a shorter or
            // null value throws here.
            string organizationPrefix = EscapeSqlLiteral(EduClientTools.CurrentUser.organizationNo.Substring(0, 2));
            organizationNo = EscapeSqlLiteral(organizationNo);
            templateNo = EscapeSqlLiteral(templateNo);
            string query = "";
            if (analysisType == "统计")
            {
                // Format arguments 0 to 4 are an index chosen by analysisType (0, 1 or 2), the
                // operating year, organizationNo, templateNo and the two-character prefix. Any
                // other analysisType leaves query empty.
                query = string.Format(EduClientTools.Settings.部门模板学校, 0, EduClientTools.OperateYear, organizationNo, templateNo, organizationPrefix);

            }
            if (analysisType == "采集")
            {
                query = string.Format(EduClientTools.Settings.部门模板学校, 1, EduClientTools.OperateYear, organizationNo, templateNo, organizationPrefix);

            }
            if (analysisType == "区划")
            {
                query = string.Format(EduClientTools.Settings.部门模板学校, 2, EduClientTools.OperateYear, organizationNo, templateNo, organizationPrefix);

            }
            var data = EduClientTools.DataDB.ExecuteQuery<TemplateAndInstance>(query).ToList();
            templateTableListBox.ItemsSource = data;

        }
        public event EventHandler SelectChange;

        private void OnSelectChange()
        {
            if (SelectChange != null)
            {
                SelectChange(this, EventArgs.Empty);
            }
          
        }

        private void loadDataButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            var selectedItem = templateTableListBox.SelectedItem as TemplateAndInstance;
            if (selectedItem == null) return;
            // An empty instanceID marks a row without instance data. CreateInstance must return
            // exactly 初始化实例数据成功; any other text is shown and stops the load.
            if (selectedItem.instanceID == Guid.Empty)
            {
                var result = EduClientTools.CreateInstance(selectedItem);

                if (result != "初始化实例数据成功")
                {
                    MessageBox.Show(result);
                    return;
                }
            }
            // Only the 表格表 category opens a window. The 基表 group passes the row's businessType, 县基
            // passes the literal 县基 in that slot, and any other group opens a window whose table
            // was never loaded.
            if (selectedItem.templateCategory == "表格表")
            {
                var table = new EduClient2016.Dialog.ExcelTableControl { IsReadonly = IsReadonly };
                if (selectedItem.templateGroup == "基表")
                {
                    table.LoadTemplateTable(selectedItem.templateCategory, selectedItem.templateGroup,
                        selectedItem.organizationNo, selectedItem.organizationName, selectedItem.businessType, selectedItem.templateNo,
                        selectedItem.instanceID, selectedItem.businessID, "", selectedItem.businessTypeNo, selectedItem.templateName);
                }
                if (selectedItem.templateGroup == "县基")
                {
                    table.LoadTemplateTable(selectedItem.templateCategory, selectedItem.templateGroup,
                        selectedItem.organizationNo, selectedItem.organizationName, "县基", selectedItem.templateNo,
                        selectedItem.instanceID, selectedItem.businessID, "", selectedItem.businessTypeNo, selectedItem.templateName);
                }
                var window = new Window { Content = table };
                window.Show();

            }
            else MessageBox.Show("缺少浮动行表模板");
        }

        /// <summary>
        /// Does nothing without a selected row; otherwise shows that organization's school details
        /// read-only in a non-resizable window sized to the content's width.
        /// </summary>
        private void loadSchoolDataButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var selectedItem = templateTableListBox.SelectedItem as TemplateAndInstance;
            if (selectedItem == null) return;
            var table = new SchoolInfoControl();
            table.LoadSchool(selectedItem.organizationNo, true);
            var window = new Window
            {
                Content = table,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                HorizontalContentAlignment = HorizontalAlignment.Center,

                SizeToContent = SizeToContent.Width,
                ResizeMode = ResizeMode.NoResize
            };
            window.Show();
        }
    }
}
