/*
 * Shows a lazily loaded tree of region nodes for one analysis type and year, limited to the part
 * of the tree the current user's organisation level and region codes allow. The combo box chooses
 * the analysis type, and its handler maps that type to appType and calls load. Selecting a node
 * raises selectChange and fetches its children on first use, and the buttons act on the selected
 * node. appType and year are set by load and reused by child loading and deletion, so load must
 * run before nodes are expanded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Data.Linq;
using ALF.MSSQL;
using ALF.EDU.DataModel;
namespace EduClient2016.Control
{
    /// <summary>
    /// 目录树
    /// </summary>
    public partial class RegionTreeControl : UserControl
    {
        public RegionTreeControl()
        {
            InitializeComponent();
            try
            {
                analysisTypeComboBox.ItemsSource = EnumData.analysisType;
                // Listeners hear selectChange before the tree is rebuilt for the new type. A label
                // other than the three known ones leaves appType unchanged.
                analysisTypeComboBox.SelectionChanged += (ss, ee) => {
                    onSelectChange();
                    analysisType = analysisTypeComboBox.SelectedItem.ToString();
                    if (analysisType == "统计")
                    {
                        appType = 0;
                    }
                    if (analysisType == "采集")
                    {
                        appType = 1;
                    }
                    if (analysisType == "区划")
                    {
                        appType = 2;
                    }
                    load(appType, EduClientTools.OperateYear,false);
                };
                // Setting the index after subscribing fires the handler, which performs the first
                // load for the operating year.
                analysisTypeComboBox.SelectedIndex = 0;
            }
            catch (Exception ef)
            {
                // Errors from the initial load are only written to the console; the control still
                // appears, possibly with an empty tree.
                Console.WriteLine(ef.Message);
            }
        }

        /// <summary>
        /// 设置为只读模式
        /// </summary>
        public bool isReadonly { get; set; }
        /// <summary>
        /// 节点选择改变事件
        /// </summary>
        public event EventHandler selectChange;

        #region 属性

        public string analysisType { get; set; }
        /// <summary>
        /// 0统计，1采集，2区划
        /// </summary>
        public int appType { get; set; }
        /// <summary>
        /// 数据年份
        /// </summary>
        public int year { get; set; }
        #endregion

        /// <summary>
        /// When isLock is set and the selection actually changes, the combo box handler runs a
        /// nested load(1, OperateYear, false) first. Afterwards this call disables the box and
        /// rebuilds the tree with its own pAppType and pYear, so the outer arguments win.
        /// </summary>
        public void load(int pAppType, int pYear,bool isLock)
        {
            if (isLock)
            {
                analysisTypeComboBox.SelectedItem = "采集";
                analysisTypeComboBox.IsEnabled = false;
            }
            else
            {
                analysisTypeComboBox.IsEnabled = true;
            }
            appType = pAppType;
            year = pYear;

            typeTreeView.Items.Clear();
            // The branches are tested in order and only the first match builds roots; a user who
            // matches none gets an empty tree. An empty regionA shows every root node.
            if (EduClientTools.CurrentUser.regionA == "")
            {
                List<return_getRegionTreeNodeList> ss = EduClientTools.DataDB.code_getRegionTreeNodeList(appType, "", "", "", "", 0,pYear).ToList();
                foreach (return_getRegionTreeNodeList item in ss)
                {
                    return_getRegionTreeNodeList infor = item;
                    TreeViewItem treeItem = new TreeViewItem()
                    {
                        Header = infor,
                        Tag = infor,
                        HeaderTemplate = typeTreeView.ItemTemplate
                    };
                    typeTreeView.Items.Add(treeItem);
                }
            }
            else if (EduClientTools.CurrentUser.organizationLevel == 1)
            {
                List<return_getRegionTreeNodeList> ss = EduClientTools.DataDB.code_getRegionTreeNodeList(appType, "", "", "", "", 0,pYear).ToList();
                foreach (return_getRegionTreeNodeList item in ss)
                {
                    return_getRegionTreeNodeList infor = item;
                    if (infor.node1 == EduClientTools.CurrentUser.regionA)
                    {
                        TreeViewItem treeItem = new TreeViewItem()
                        {
                            Header = infor,
                            Tag = infor,
                            HeaderTemplate = typeTreeView.ItemTemplate
                        };
                        typeTreeView.Items.Add(treeItem);
                    }
                }
            }
            else if (EduClientTools.CurrentUser.organizationLevel == 2)
            {
                // The query is narrowed to regionA, then the result is filtered so node2 must also
                // equal regionB.
                List<return_getRegionTreeNodeList> ss = EduClientTools.DataDB.code_getRegionTreeNodeList(appType, EduClientTools.CurrentUser.regionA, "", "", "", 0,pYear).ToList();
                foreach (return_getRegionTreeNodeList item in ss)
                {
                    return_getRegionTreeNodeList infor = item;
                    if (infor.node1 == EduClientTools.CurrentUser.regionA &&
                        infor.node2 == EduClientTools.CurrentUser.regionB)
                    {
                        TreeViewItem treeItem = new TreeViewItem()
                        {
                            Header = infor,
                            Tag = infor,
                            HeaderTemplate = typeTreeView.ItemTemplate
                        };
                        typeTreeView.Items.Add(treeItem);
                    }
                }
            }
            else if (EduClientTools.CurrentUser.organizationLevel == 3 && EduClientTools.CurrentUser.regionB != "")
            {
                List<return_getRegionTreeNodeList> ss = EduClientTools.DataDB.code_getRegionTreeNodeList(appType, EduClientTools.CurrentUser.regionA, EduClientTools.CurrentUser.regionB, "", "", 0,pYear).ToList();
                foreach (return_getRegionTreeNodeList item in ss)
                {
                    return_getRegionTreeNodeList infor = item;
                    if (infor.node1 == EduClientTools.CurrentUser.regionA &&
                        infor.node2 == EduClientTools.CurrentUser.regionB &&
                        infor.node3 == EduClientTools.CurrentUser.regionC)
                    {
                        TreeViewItem treeItem = new TreeViewItem()
                        {
                            Header = infor,
                            Tag = infor,
                            HeaderTemplate = typeTreeView.ItemTemplate
                        };
                        typeTreeView.Items.Add(treeItem);
                    }
                }
            }
            else if (EduClientTools.CurrentUser.organizationLevel == 4 && EduClientTools.CurrentUser.regionB == "" && EduClientTools.CurrentUser.regionC != "")
            {
                List<return_getRegionTreeNodeList> ss = EduClientTools.DataDB.code_getRegionTreeNodeList(appType, EduClientTools.CurrentUser.regionA, EduClientTools.CurrentUser.regionC, "", "", 0,pYear).ToList();
                foreach (return_getRegionTreeNodeList item in ss)
                {
                    return_getRegionTreeNodeList infor = item;
                    if (infor.node1 == EduClientTools.CurrentUser.regionA &&
                        infor.node2 == EduClientTools.CurrentUser.regionC &&
                        infor.node3 == EduClientTools.CurrentUser.regionD)
                    {
                        TreeViewItem treeItem = new TreeViewItem()
                        {
                            Header = infor,
                            Tag = infor,
                            HeaderTemplate = typeTreeView.ItemTemplate
                        };
                        typeTreeView.Items.Add(treeItem);
                    }
                }
            }
            else if (EduClientTools.CurrentUser.organizationLevel == 4)
            {
                List<return_getRegionTreeNodeList> ss = EduClientTools.DataDB.code_getRegionTreeNodeList(appType, EduClientTools.CurrentUser.regionA,
                    EduClientTools.CurrentUser.regionB, EduClientTools.CurrentUser.regionC, "", 0,pYear).ToList();
                foreach (return_getRegionTreeNodeList item in ss)
                {
                    return_getRegionTreeNodeList infor = item;
                    if (infor.node1 == EduClientTools.CurrentUser.regionA &&
                        infor.node2 == EduClientTools.CurrentUser.regionB && infor.node3 == EduClientTools.CurrentUser.regionC
                        && infor.node4 == EduClientTools.CurrentUser.regionD)
                    {
                        TreeViewItem treeItem = new TreeViewItem()
                        {
                            Header = infor,
                            Tag = infor,
                            HeaderTemplate = typeTreeView.ItemTemplate
                        };
                        typeTreeView.Items.Add(treeItem);
                    }
                }
            }
            else if (EduClientTools.CurrentUser.isImmediacy == 0 && EduClientTools.CurrentUser.regionB == "" && EduClientTools.CurrentUser.organizationLevel == 3)
            {
                List<return_getRegionTreeNodeList> ss = EduClientTools.DataDB.code_getRegionTreeNodeList(appType, EduClientTools.CurrentUser.regionA, "", "", "", 0,pYear).ToList();
                foreach (return_getRegionTreeNodeList item in ss)
                {
                    return_getRegionTreeNodeList infor = item;
                    if (infor.node1 == EduClientTools.CurrentUser.regionA && infor.node2 == EduClientTools.CurrentUser.regionC)
                    {
                        TreeViewItem treeItem = new TreeViewItem()
                        {
                            Header = infor,
                            Tag = infor,
                            HeaderTemplate = typeTreeView.ItemTemplate
                        };
                        typeTreeView.Items.Add(treeItem);
                    }
                }
            }
        }




        /// <summary>
        /// 选中项目
        /// </summary>
        public return_getRegionTreeNodeList selectItem
        {
            // Returns null when nothing is selected or when the selected item's Tag is not a
            // region node.
            get
            {
                TreeViewItem item = typeTreeView.SelectedItem as TreeViewItem;
                if (item == null) return null;

                return_getRegionTreeNodeList rt = item.Tag as return_getRegionTreeNodeList;
                return rt;
            }
        }

        /// <summary>
        /// 获得选中节点全路径编号
        /// </summary>
        public string path
        {
            // Joins node1 to node4 only, so node5 is never part of this path.
            get
            {
                if (selectItem == null) return null;
                return selectItem.node1 + selectItem.node2 + selectItem.node3 + selectItem.node4;
            }
        }


        #region 事件方法

        /// <summary>
        /// 触发selectChange事件
        /// </summary>
        private void onSelectChange()
        {
            if (selectChange != null) selectChange(this, EventArgs.Empty);
        }

        private void typeTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            onSelectChange();
            TreeViewItem ti = typeTreeView.SelectedItem as TreeViewItem;
            if (ti == null) return;

            // Children are fetched once per node. A node that already has children is not queried
            // again, while a node whose query returned nothing is queried on every selection.
            if (ti.Items.Count != 0) return;
            return_getRegionTreeNodeList infor = ti.Tag as return_getRegionTreeNodeList;
            if (infor == null) return;
            // Level 5 is the deepest level, so its nodes never query for children.
            if (infor.nodeLevel == 5) return;

            // The node's four codes and the year stored by the last load select its direct
            // children.
            ISingleResult<return_getRegionTreeNodeList> items = EduClientTools.DataDB.code_getRegionTreeNodeList(appType,
                infor.node1, infor.node2, infor.node3, infor.node4, 0,year);
            foreach (return_getRegionTreeNodeList item in items)
            {
                TreeViewItem treeItem = new TreeViewItem()
                {
                    Header = item,
                    Tag = item,
                    HeaderTemplate = typeTreeView.ItemTemplate
                };
                ti.Items.Add(treeItem);
            }

        }

        private void treeImage_Loaded(object sender, RoutedEventArgs e)
        {
            ImageButton ib = sender as ImageButton;
            if (ib != null)
            {
                // The icon follows the Tag text; any other tag keeps the button's default image.
                if (ib.Tag.ToString() == "代管") ib.image = imageButtonType.organizationDuty;
                if (ib.Tag.ToString() == "统计") ib.image = imageButtonType.organizationStatus;
                if (ib.Tag.ToString() == "代录") ib.image = imageButtonType.edit;
            }
        }

        /// <summary>
        /// 加载表格数据（主要未学校单位）
        /// </summary>
        private void loadDataButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (selectItem != null)
            {
                // Each click opens a new, independent window that shares this control's read-only
                // setting.
                OrganizationOfficeControl oc = new OrganizationOfficeControl();
                oc.IsReadonly = isReadonly;
                oc.LoadTemplateTable(selectItem.nodeNo);
                Window wd = new Window();
                wd.Content = oc;
                wd.Show();
            }
        }

        /// <summary>
        /// 查看机构数据
        /// </summary>
        private void loadOrganizationDataButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (selectItem != null)
            {

                // The scroll viewer lets the fixed-width window scroll vertically when the
                // organisation form is taller than the screen.
                ScrollViewer sv = new ScrollViewer();
                sv.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                OrganizationInfoControl oc = new OrganizationInfoControl();
                oc.IsReadonly = this.isReadonly;
                // The node's number is the organisation's; as the other callers do, a failed load
                // counts as missing code data and opens no window.
                try
                { oc.Load(selectItem.nodeNo, EduClientTools.CurrentUser.dutyScope); }
                catch
                {
                    MessageBox.Show("未查询到数据,请导入代码文件");
                    return;
                }
                sv.Content = oc;

                Window wd = new Window();
                wd.Content = sv;

                // A fixed 580-pixel width in a non-resizable tool window keeps the form's layout
                // unchanged.
                wd.ResizeMode = ResizeMode.NoResize;
                wd.WindowStyle = WindowStyle.ToolWindow;
                wd.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                wd.Width = 580;
                wd.Show();
            }
        }

        /// <summary>
        /// 根据用户编号，删除导入的数据
        /// </summary>
        private void deleteDataButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (selectItem == null)
                return;
            // Cancel is the default button, so pressing Enter does not delete.
            if (MessageBox.Show("确认进行删除操作？", "提示", MessageBoxButton.OKCancel, MessageBoxImage.Warning, MessageBoxResult.Cancel) == MessageBoxResult.Cancel)
                return;
            // node1 to node5 form @regionAD, so only the selected node's region is cleared.
            string rad = selectItem.node1 + selectItem.node2 + selectItem.node3 + selectItem.node4 + selectItem.node5;
            // appType is an integer; the two string values go through sqlText so that any quote
            // stays inside its SQL literal.
            string cmd = string.Format("exec {0}.dbo.sys_clearOrganization_data @appType={1},@regionAD = '{2}',@schoolAttrib = '{3}'", EduClientTools.EduDataDBName, appType, sqlText(rad), sqlText(EduClientTools.CurrentUser.dutyScope));
            // An empty string from ExecSql means success; any other text is shown as the error.
            string error = Tools.ExecSql(cmd,36000);
            if (error != "")
            {
                MessageBox.Show(error, "错误", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            else
            {
                MessageBox.Show("数据清除完成", "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            // Listeners are notified whatever the outcome, so views tied to the selection can
            // reload.
            onSelectChange();
        }

        /// <summary>
        /// Doubles every single quote, so a'b becomes a''b. A null value becomes an empty string.
        /// </summary>
        private static string sqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }


        #endregion
    }
}
