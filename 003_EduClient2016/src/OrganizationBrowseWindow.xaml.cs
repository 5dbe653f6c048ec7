/*
 * Browses organizations and shows analysis grids for the chosen tree node. A tree selection
 * reloads the school list for the node's analysis type and clears all four grids. The list's extra
 * button, titled "查看分析数据", calls Load, which formats four query templates from Settings with the
 * tree's appType and path and the list's duty scope.
 */
using System.Windows;
using System.Windows.Controls;
using ALF.MSSQL;
using ALF;
using EduClient2016.Control;

namespace EduClient2016
{
    /// <summary>
    /// OrganizationBrowseWindow.xaml 的交互逻辑
    /// </summary>
    public partial class OrganizationBrowseWindow : UserControl
    {
        public OrganizationBrowseWindow()
        {
            InitializeComponent();
            treeView.selectChange += (ss, ee) =>
            {
                schoolListControl.LoadSchool(treeView.selectItem, treeView.analysisType);
                // Clearing on each selection keeps results from the previous node off screen until
                // the button is pressed again.
                schoolAnalysisDataGridControl.clear();
                businessTypeDataGridControl.clear();
                ownerDataGridControl.clear();
                cityCountryDataGridControl.clear();                
            };

            schoolListControl.ExButtonTitle = "查看分析数据";
            schoolListControl.ExButtonAction = Load;
        }

        private void Load()
        {
            // With no tree node selected, the button does nothing.
            if (treeView.selectItem == null) return;
            // The first template takes three arguments; the other three get a fourth argument,
            // fixed at 0.
            schoolAnalysisDataGridControl.loadData(string.Format(EduClientTools.Settings.学校个数统计,treeView.appType, treeView.path,schoolListControl.DutyScope));
            businessTypeDataGridControl.loadData(string.Format(EduClientTools.Settings.办学类型统计,treeView.appType, treeView.path, schoolListControl.DutyScope, 0));
            ownerDataGridControl.loadData(string.Format(EduClientTools.Settings.举办者类型统计,treeView.appType, treeView.path, schoolListControl.DutyScope, 0));
            cityCountryDataGridControl.loadData(string.Format(EduClientTools.Settings.城乡类型统计,treeView.appType, treeView.path, schoolListControl.DutyScope, 0));
        }
    }
}
