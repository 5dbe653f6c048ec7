using System;
using System.Collections.Generic;
using System.Windows.Controls;
using ALF.EDU;
using ALF.EDU.DataModel;
using ALF.MSSQL.DataModel;

namespace ALF.UI.EduUI
{
    /// <summary>
    /// The region tree of one year: the kind of tree (统计, 采集, 区划) above, the regions below.
    /// A node's children are read from code_getRegionTreeNodeList when it is first selected.
    /// </summary>
    public class RegionTreeControl : UserControl
    {
        private static readonly List<string> AppTypeNames = new List<string> { "统计", "采集", "区划" };
        private readonly ComboBox appTypeComboBox = new ComboBox { ItemsSource = AppTypeNames };
        private readonly TreeView treeView = new TreeView();
        private readonly DataBaseEngineType dataBaseType;
        private readonly int year;
        private readonly string dbName;
        private readonly int isShowOptionAll;

        public RegionTreeControl(DataBaseEngineType dataBaseType, int year, string dbName, bool isShowOptionAll)
        {
            this.dataBaseType = dataBaseType;
            this.year = year;
            this.dbName = dbName;
            this.isShowOptionAll = isShowOptionAll ? 1 : 0;
            var panel = new DockPanel();
            DockPanel.SetDock(appTypeComboBox, Dock.Top);
            panel.Children.Add(appTypeComboBox);
            panel.Children.Add(treeView);
            Content = panel;
            appTypeComboBox.SelectionChanged += (ss, ee) =>
            {
                if (appTypeComboBox.SelectedIndex >= 0 && appTypeComboBox.SelectedIndex != AppType) Load(appTypeComboBox.SelectedIndex, false);
            };
            treeView.SelectedItemChanged += (ss, ee) =>
            {
                LoadChildren(treeView.SelectedItem as TreeViewItem);
                if (SelectChange != null) SelectChange(this, EventArgs.Empty);
            };
        }

        /// <summary>0 统计, 1 采集, 2 区划.</summary>
        public int AppType { get; private set; }

        public event EventHandler SelectChange;

        /// <summary>The selected node, or null.</summary>
        public return_getRegionTreeNodeList SelectItem
        {
            get
            {
                var item = treeView.SelectedItem as TreeViewItem;
                return item == null ? null : item.Tag as return_getRegionTreeNodeList;
            }
        }

        /// <summary>
        /// Shows the top level of the appType tree; isLock keeps the user from choosing another.
        /// </summary>
        public void Load(int appType, bool isLock)
        {
            AppType = appType;
            appTypeComboBox.SelectedIndex = appType;
            appTypeComboBox.IsEnabled = !isLock;
            treeView.Items.Clear();
            AddNodes(treeView.Items, "", "", "", "");
        }

        private void LoadChildren(TreeViewItem item)
        {
            var node = item == null ? null : item.Tag as return_getRegionTreeNodeList;
            // Level 5 is the deepest; a node whose children were read once is not read again.
            if (node == null || node.nodeLevel == 5 || item.Items.Count != 0) return;
            AddNodes(item.Items, node.node1, node.node2, node.node3, node.node4);
        }

        private void AddNodes(ItemCollection items, string node1, string node2, string node3, string node4)
        {
            using (var db = EduTools.GetDataDB(dataBaseType, dbName))
            {
                foreach (var node in db.code_getRegionTreeNodeList(AppType, node1, node2, node3, node4, isShowOptionAll, year))
                {
                    items.Add(new TreeViewItem { Header = node.nodeName, Tag = node });
                }
            }
        }
    }
}
