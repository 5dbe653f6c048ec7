/*
 * Lets the user pick a region from the tree and one or more templates, then runs validation
 * through validationInfoControl. The two check buttons share the same guard logic and differ only
 * in the expression type ("error" or "warn") and the flag passed to Check. A user whose
 * organization number is "360" may run a check with no region selected. The view button reloads
 * the result control, refreshes sysCheckInfo from sysCheckInfoEx and then shows the results.
 */
using ALF.MSSQL;
using EduClient2016.Dialog;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Data.SqlClient;
using ALF.EDU.DataModel;

namespace EduClient2016
{
    public partial class CheckWindow : UserControl
    {
        public CheckWindow()
        {
            InitializeComponent();
            // Fills the template list at construction so the check buttons have selections to
            // read.
            templateControl.LoadTemplate(0);
        }

        private void checkButton_click(object sender, EventArgs e)
        {
            return_getRegionTreeNodeList region = treeView.selectItem;
            if (EduClientTools.CurrentUser.organizationNo == "360" && region == null) //是管理员
            {
                region = new return_getRegionTreeNodeList()
                {
                    node1 = "",
                    node2 = "",
                    node3 = ""
                };
            }

            if (region == null)
            {
                MessageBox.Show("请选择区域");
                return;
            }

            if (templateControl.SelectItemList.Count == 0)
            {
                MessageBox.Show("请选择模板");
                return;
            }

            // The region code is the three node codes joined, e.g. "36", "01", "02" give "360102".
            validationInfoControl.Check(treeView.appType, templateControl.SelectItemList, region.node1 + region.node2 + region.node3, "error", true);
        }

        private void functionCheckButton_click(object sender, System.EventArgs e)
        {
            return_getRegionTreeNodeList region = treeView.selectItem;
            if (EduClientTools.CurrentUser.organizationNo == "360" && region == null) //是管理员
            {
                region = new return_getRegionTreeNodeList()
                {
                    node1 = "",
                    node2 = "",
                    node3 = ""
                };
            }

            if (region == null)
            {
                MessageBox.Show("请选择区域");
                return;
            }

            if (templateControl.SelectItemList.Count == 0)
            {
                MessageBox.Show("请选择模板");
                return;
            }

            // Same path as checkButton_click, but it checks "warn" expressions and passes false as
            // the last argument.
            validationInfoControl.Check(treeView.appType, templateControl.SelectItemList, region.node1 + region.node2 + region.node3, "warn", false);
        }

        private void selectAllButton_click(object sender, EventArgs e)
        {
            templateControl.SelectAll();
        }

        private void templateButton_click(object sender, EventArgs e)
        {
            // Opens a separate, non-modal window, so the check view stays usable while templates
            // are browsed.
            var window = new Window();
            window.Content = new TemplateBrowseControl();
            window.Show();
        }

        private void ViewCheck_Click(object sender, EventArgs e)
        {
            validationInfoControl.Load();
            // Empties sysCheckInfo and refills it with five columns from sysCheckInfoEx in the
            // database named by EduDataDBName; the name is formatted into the SQL text. The copy
            // runs after Load and before ShowInfo.
            Tools.ExecSql(string.Format(@"
                                    truncate table {0}..sysCheckInfo
                                    insert into {0}..sysCheckInfo
                                    select [rowID],[instanceID],[DID],[expressID],[expressType]  FROM {0}..[sysCheckInfoEx]", EduClientTools.EduDataDBName), 36000);
            validationInfoControl.ShowInfo("ok", false);
        }
    }
}
