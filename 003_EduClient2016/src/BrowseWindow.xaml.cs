/*
 * Shows organizations inside the current user's region in grid A, and schools under whichever
 * organization row is selected there in grid B. Both grids allow column sorting. The load handler
 * queries gatherEntity with the user's concatenated region codes as a LIKE prefix. The selection
 * handler then queries schoolAllInfoView with a shorter prefix taken from the selected row.
 */
using EduClient2016.Analysis;
using System;
using System.Windows;
using System.Windows.Controls;

namespace EduClient2016
{
    /// <summary>
    /// BrowseWindow.xaml 的交互逻辑
    /// </summary>
    public partial class BrowseWindow : Window
    {
        public BrowseWindow()
        {
            InitializeComponent();

            dataGridControlA.dataGrid.CanUserSortColumns = true;
            dataGridControlB.dataGrid.CanUserSortColumns = true;
            // Only grid A drives grid B; selecting in grid B triggers nothing here.
            dataGridControlA.dataGrid.SelectedCellsChanged += new SelectedCellsChangedEventHandler(dataGrid_SelectedCellsChanged);
            this.Loaded+=new RoutedEventHandler(browseWindow_Loaded);
        }
        void dataGrid_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            System.Data.DataRowView drv = dataGridControlA.dataGrid.SelectedItem as System.Data.DataRowView;
            // SelectedItem is not a DataRowView when nothing is selected, so the handler stops and
            // leaves grid B as it was.
            if (drv == null)
                return;

            // Row columns 2, 3 and 4 are gatherRegionA, B and C in the load query's column order,
            // so the prefix stops at level C. For example, "ab", "cd" and "ef" give LIKE
            // 'abcdef%'. Quotes are doubled so they stay inside the SQL literal.
            string regionKey = string.Format("{0}{1}{2}", drv.Row[2], drv.Row[3], drv.Row[4]).Replace("'", "''");

            string sqlString = string.Format("SELECT *   FROM  schoolAllInfoView    where gatherRegionA  +  gatherRegionB  + gatherRegionC  +  gatherRegionD  + gatherRegionE  like '{0}%'",
                 regionKey);
            dataGridControlB.loadData( sqlString);
        }

        void browseWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Concatenating all five user region parts builds the prefix; an empty user region
            // leaves the pattern as '%'.
            string regionAD = EduClientTools.CurrentUser.regionA + EduClientTools.CurrentUser.regionB + EduClientTools.CurrentUser.regionC + EduClientTools.CurrentUser.regionD + EduClientTools.CurrentUser.regionE;
            regionAD = regionAD.Replace("'", "''");

            string sqlString = string.Format("SELECT gatherOrganizationNo      ,gatherOrganizationName      ,gatherRegionA      ,gatherRegionB      ,gatherRegionC      ,gatherRegionD      ,gatherRegionE      ,gatherOrganizationLevel      ,organizationType      ,upOrganizationType      ,organizationAddress      ,zipcode      ,areacode      ,officeTelephone      ,fax      ,website      ,email      ,partyManagerName      ,partyManagerDuty      ,administratorName      ,administratorDuty      ,businessManagerName      ,businessManagerDuty      ,businessManagerContact  FROM gatherEntity where gatherRegionA + gatherRegionB + gatherRegionC + gatherRegionD +gatherRegionE like '{0}%'",regionAD);

            dataGridControlA.loadData(sqlString);
        }
    }
}
