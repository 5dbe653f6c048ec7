/*
 * Lets the user add a power-user entry for either a school or an education management department,
 * then saves it to the stored power-user list. The tree starts with top-level region nodes from
 * code_getRegionTreeNodeList and expands lazily. Selecting a node loads its schools into
 * schoolListControl and, on first selection, fetches its child nodes. The school button builds the
 * entry from the school selected in schoolListControl. The organization button builds it from the
 * gatherEntity row matching the selected tree node. Both paths load the stored list, append the
 * new entry, save the whole list and close the window.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ALF.EDU.DataModel;

namespace EduClient2016.Account
{
    /// <summary>
    /// CreateAccountWindow.xaml 的交互逻辑
    /// </summary>
    public partial class CreateAccountWindow : Window
    {
        public CreateAccountWindow()
        {
            InitializeComponent();
            // The window opens on app type 1 for the current operating year; Load is public, so
            // the tree can be rebuilt for other values.
            Load(1, EduClientTools.OperateYear);
        }

        /// <summary>
        /// Rebuilds the root level with empty node filters, unlike the selection handler, which
        /// passes the selected node's node1 to node4. Each node is both Header, for the item
        /// template, and Tag, so the selection handler can read it back.
        /// </summary>
        public void Load(int appType, int year)
        {
            // Clearing first keeps a repeated Load from stacking a second set of roots.
            typeTreeView.Items.Clear();
            var list = EduClientTools.DataDB.code_getRegionTreeNodeList(appType, "", "", "", "", 0, year).ToList();
            foreach (var node in list)
            {
                var item = new TreeViewItem
                {
                    Header = node,
                    Tag = node,
                    HeaderTemplate = typeTreeView.ItemTemplate
                };
                typeTreeView.Items.Add(item);
            }
            schoolListControl.SetLoadDataButtonAndDeleteDataButtonVisibility(true);
        }

        /// <summary>
        /// Runs on every selection: the school list is refreshed each time, but children are
        /// fetched only while the item has none.
        /// </summary>
        private void typeTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (!(typeTreeView.SelectedItem is TreeViewItem selectItem)) return;

            var selectedNode = selectItem.Tag as return_getRegionTreeNodeList;
            schoolListControl.LoadSchool(selectedNode, "采集");

            // Expanded items keep their loaded children. An item whose query returned nothing
            // stays empty and is queried again on each later selection.
            if (selectItem.Items.Count != 0) return;
            if (selectedNode == null) return;

            // Nodes at level 5 get no child query.
            if (selectedNode.nodeLevel == 5) return;
            // Children are looked up by the selected node's node1 to node4 path, always with app
            // type 1 and OperateYear rather than the values given to Load.
            var table = EduClientTools.DataDB.code_getRegionTreeNodeList(1, selectedNode.node1, selectedNode.node2, selectedNode.node3,
                selectedNode.node4, 0, EduClientTools.OperateYear);

            foreach (var node in table)
            {
                var item = new TreeViewItem
                {
                    Header = node,
                    Tag = node,
                    HeaderTemplate = typeTreeView.ItemTemplate
                };
                selectItem.Items.Add(item);
            }
        }

        /// <summary>
        /// Picks the icon from the Tag text: "代管", "统计" and "代录" each map to one image type, and
        /// any other tag leaves the button's image unchanged.
        /// </summary>
        private void treeImage_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is ImageButton imageButton)
            {
                if (imageButton.Tag.ToString() == "代管")
                    imageButton.image = imageButtonType.organizationDuty;
                if (imageButton.Tag.ToString() == "统计")
                    imageButton.image = imageButtonType.organizationStatus;
                if (imageButton.Tag.ToString() == "代录")
                    imageButton.image = imageButtonType.edit;
            }
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void schoolButton_Click(object sender, RoutedEventArgs e)
        {
            if (schoolListControl.SelectItem == null)
            {
                MessageBox.Show("请选择学校");
                return;
            }
            // School entries are fixed to organizationLevel -1, isImmediacy 0 and duty scope "管理",
            // whatever scope is chosen in the list control.
            var pw = new powerUser
            {
                organizationNo = schoolListControl.SelectItem.organizationNo,
                organizationName = schoolListControl.SelectItem.organizationName,
                regionA = schoolListControl.SelectItem.regionA,
                regionB = schoolListControl.SelectItem.regionB,
                regionC = schoolListControl.SelectItem.regionC,
                organizationLevel = -1,
                isImmediacy = 0,
                organizationType = "学校",
                dutyScope = "管理"
            };
            // The stored list is reloaded here and written back whole, so the new entry is
            // appended to the list as it is stored at this moment.
            var pwlist = EduClientTools.LoadPowerUserList();
            pwlist.Add(pw);
            EduClientTools.SavePowerUser(pwlist);
            this.Close();
        }

        private void organizationButton_Click(object sender, RoutedEventArgs e)
        {
            var selectItem = typeTreeView.SelectedItem as TreeViewItem;
            if (selectItem == null)
            {
                MessageBox.Show("请选择教育管理部门");
                return;
            }

            var node = selectItem.Tag as return_getRegionTreeNodeList;
            // The tree node's nodeNo is matched against gatherOrganizationNo; only the first match
            // is used.
            var table = EduClientTools.DataDB.gatherEntity.Where(p => p.gatherOrganizationNo == node.nodeNo).ToList();
            if (table.Count == 0)
            {
                MessageBox.Show("请选择教育管理部门");
                return;
            }

            var pw = new powerUser
            {
                organizationNo = table[0].gatherOrganizationNo,
                organizationName = table[0].gatherOrganizationName,
                regionA = table[0].gatherRegionA,
                regionB = table[0].gatherRegionB,
                regionC = table[0].gatherRegionC,
                regionD = table[0].gatherRegionD,
                organizationLevel = table[0].gatherOrganizationLevel,
                isImmediacy = table[0].isImmediacy,
                organizationType = "采集",
                dutyScope = schoolListControl.DutyScope
            };

            var pwlist = EduClientTools.LoadPowerUserList();

            // An entry counts as a duplicate only when both organizationNo and dutyScope match, so
            // the same department can be added once per duty scope.
            var list = pwlist.Where(p => p.organizationNo == pw.organizationNo && p.dutyScope == pw.dutyScope).ToList();
            if (list.Count != 0)
            {
                MessageBox.Show("该用户已添加");
                return;
            }
            pwlist.Add(pw);
            EduClientTools.SavePowerUser(pwlist);
            this.Close();
        }
    }
}
