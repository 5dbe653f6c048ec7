/*
 * Lets the user pick administrative regions from a tree and attach them to the currently selected
 * education task held in CommonTools.eduTaskInfo. On load the window builds the tree, subscribes
 * to selection changes and caches the level-two names that have level-four rows but no level-three
 * value. Each selection recomputes which add buttons are enabled. The add handlers build a
 * RegionInfo, reject it when an entry with the same display text already exists, record its node
 * levels in the task's NodeLevelList and raise a change notice. Delete removes an entry and drops
 * a level from NodeLevelList once no remaining entry uses it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ALF.UI.EduUI;
using EduClientDataTool.Classes;
using ALF.MSSQL;
using ALF.EDU.DataModel;
using ALF.EDU;
using CommonTools = EduClientDataTool.Classes.Tools;
using Tools = ALF.MSSQL.Tools;

namespace EduClientDataTool.Windows
{
    /// <summary>
    /// RegionWindow.xaml 的交互逻辑
    /// </summary>
    public partial class RegionWindow : Window
    {
        /// <summary>
        /// Static, so it is shared by every RegionWindow instance and refilled on each load;
        /// SelectionChange reads it to restrict adding under these level-two names.
        /// </summary>
        private static List<string> _noReginoCCityList=new List<string>();
        /// <summary>
        /// The tree is created with the window, so a recordYear that int.Parse cannot read throws
        /// before the constructor body runs.
        /// </summary>
        private RegionTreeControl _regionTree = new RegionTreeControl(Tools.DataBaseType,int.Parse(CommonTools.recordYear), CommonTools.eduDataName,false);
        public RegionWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            string error = "";
            // The tree must be loaded and placed in regionGrid before SelectChange is hooked, so
            // no selection event arrives against an empty tree.
            _regionTree.Load(1,true);
            regionGrid.Children.Add(_regionTree);
            _regionTree.SelectChange +=new EventHandler(SelectionChange);
            // Fills the cached list from codeRegionD rows whose regionC is empty but whose regionD
            // is set, with a 3600 timeout; on failure the helper reports through the error string,
            // which is not checked here.
            _noReginoCCityList=Tools.GetSqlListString(string.Format(@"select distinct regionB from {0}.dbo.codeRegionD where regionC='' and regionD<>''",CommonTools.eduDataName),ref error,3600);
            this.DataContext = CommonTools.eduTaskInfo;
            // The button for adding the whole top level is shown only when IsAllRegionA finds
            // exactly 31 top-level rows.
            if (IsAllRegionA())
            {
                AddAllRegionAButton.Visibility = Visibility.Visible;
            }
            // Runs sp_configure to turn on advanced options and then 'Ad Hoc Distributed Queries';
            // the second setting is only reachable after the first is reconfigured.
            Tools.ExecSql(@"exec sp_configure 'show advanced options',1 reconfigure
                                    exec sp_configure 'Ad Hoc Distributed Queries',1 reconfigure", 36000);
        }


        private void Window_Closed(object sender, EventArgs e)
        {
            CommonTools.mainWindow.coverGrid.Visibility = Visibility.Collapsed;
            this.Close();
        }

        /// <summary>
        /// Button states are set by a series of independent ifs, so a later match overrides an
        /// earlier one. Example: selecting 北京市 with no node2 first enables all three buttons, then
        /// the municipality check disables the third.
        /// </summary>
        private void SelectionChange(object sender,EventArgs e)
        {
            if (_regionTree.SelectItem != null)
            {
                #region 按钮可用状态
                // Only node1 is set, so a top-level node is selected and all three add buttons
                // start enabled.
                if (_regionTree.SelectItem.node1!="" && _regionTree.SelectItem.node2=="" &&_regionTree.SelectItem.node3==""
                    && _regionTree.SelectItem.node4=="" && _regionTree.SelectItem.node5=="")
                {
                    addFirstButton.IsEnabled = true;
                    addSecondButton.IsEnabled = true;
                    addThirdButton.IsEnabled = true;
                }
                if (_regionTree.SelectItem.node1 != "" && _regionTree.SelectItem.node2 != "" && _regionTree.SelectItem.node3 == ""
                    && _regionTree.SelectItem.node4 == "" && _regionTree.SelectItem.node5 == "")
                {
                    addFirstButton.IsEnabled = true;
                    addSecondButton.IsEnabled = false;
                    addThirdButton.IsEnabled = true;
                }
                // These are paths at depth five, at depth four, or at depth three where node3 is
                // level 4; none of them allow any add.
                if (_regionTree.SelectItem.node1 != "" & _regionTree.SelectItem.node2 != "" && _regionTree.SelectItem.node3 != "" 
                    && _regionTree.SelectItem.node4 != "" && _regionTree.SelectItem.node5 != "" || 
                    _regionTree.SelectItem.node1 != "" & _regionTree.SelectItem.node2 != "" && _regionTree.SelectItem.node3 != "" 
                    && _regionTree.SelectItem.node4 != "" && _regionTree.SelectItem.node5 == "" || 
                    _regionTree.SelectItem.node1 != "" & _regionTree.SelectItem.node2 != "" && _regionTree.SelectItem.node3 != "" 
                    && _regionTree.SelectItem.node4 == "" && _regionTree.SelectItem.node5 == "" 
                    && _regionTree.SelectItem.node3Level==4)
                {
                    addFirstButton.IsEnabled = false;
                    addSecondButton.IsEnabled = false;
                    addThirdButton.IsEnabled = false;
                }
                // Allows only single-node adds for depth-two nodes at level 3, depth-three nodes
                // at level 3, and any child under the four municipalities 北京市, 上海市, 重庆市 and 天津市.
                if (_regionTree.SelectItem.node1 != "" & _regionTree.SelectItem.node2 != "" && _regionTree.SelectItem.node3 == "" && _regionTree.SelectItem.node4 == "" && _regionTree.SelectItem.node5 == ""
                    && _regionTree.SelectItem.node2Level == 3 || 
                    _regionTree.SelectItem.node1 != "" & _regionTree.SelectItem.node2 != "" && _regionTree.SelectItem.node3 != "" && _regionTree.SelectItem.node4 == "" && _regionTree.SelectItem.node5 == ""
                    && _regionTree.SelectItem.node3Level == 3|| _regionTree.SelectItem.node1=="北京市" &&_regionTree.SelectItem.node2!=""
                    || _regionTree.SelectItem.node1 == "上海市" && _regionTree.SelectItem.node2 != ""||_regionTree.SelectItem.node1 == "重庆市" && _regionTree.SelectItem.node2 != ""
                    || _regionTree.SelectItem.node1 == "天津市" && _regionTree.SelectItem.node2 != "")
                {
                    addFirstButton.IsEnabled = true;
                    addSecondButton.IsEnabled = false;
                    addThirdButton.IsEnabled = false;
                }
                // The municipality itself may add itself and its direct children, but the third
                // button is disabled.
                if (_regionTree.SelectItem.node1 == "北京市" && _regionTree.SelectItem.node2 == ""
                    || _regionTree.SelectItem.node1 == "上海市" && _regionTree.SelectItem.node2 == "" || _regionTree.SelectItem.node1 == "重庆市" 
                    && _regionTree.SelectItem.node2 == "" || _regionTree.SelectItem.node1 == "天津市" && _regionTree.SelectItem.node2 == "")
                {
                    addFirstButton.IsEnabled = true;
                    addSecondButton.IsEnabled = true;
                    addThirdButton.IsEnabled = false;
                }
                // A node2 found in the cached list has no level-three layer, so only the node
                // itself can be added, whatever the earlier checks decided.
                foreach (string s in _noReginoCCityList)
			    {
                    if (s == _regionTree.SelectItem.node2)
                    {
                        addFirstButton.IsEnabled = true;
                        addSecondButton.IsEnabled = false;
                        addThirdButton.IsEnabled = false;
                    }
			    }
                #endregion
            }
        }

        /// <summary>
        /// Builds entry number 0 from the root row, the first node with an empty nodeName returned
        /// by the level-1 query. First() throws if no such row exists.
        /// </summary>
        private void AddAllRegionAButton_Click(object sender, RoutedEventArgs e)
        {
            RegionInfo regionInfo = new RegionInfo();
            regionInfo.RegionInfoNo = 0;
            regionInfo.SelectedRegionInfo = EduTools.DataDB.
                code_getRegionTreeNodeList(1, "", "", "", "", 1, int.Parse(CommonTools.recordYear)).ToList().
                Where(p => p.nodeName == "").First();
            regionInfo.RegionList.Add(regionInfo.SelectedRegionInfo);
            // Duplicates are detected by comparing display text, not object identity, so two
            // entries that render the same are treated as one.
            if (CommonTools.eduTaskInfo.SelectedEduTask.RegionInfoList.Any(
                p => p.RegionInfoDisplayContent ==regionInfo.RegionInfoDisplayContent))
            {
                MessageBox.Show("已添加","提示");
                return;
            }
            CommonTools.eduTaskInfo.SelectedEduTask.RegionInfoList.Add(regionInfo);
            // Raises a change notice for EduTaskName so that bindings on the task refresh after
            // the list changes.
            CommonTools.eduTaskInfo.SelectedEduTask.OnPropertyChanged("EduTaskName");
            UpdateNodeLevelList(0);
        }

        /// <summary>
        /// Adds the selected node alone as entry number 1 and records the node's own level.
        /// </summary>
        private void AddFirstButton_Click(object sender, RoutedEventArgs e)
        {
            if (_regionTree.SelectItem == null)
            {
                MessageBox.Show("请选择区划进行添加","提示");
                return;
            }
            RegionInfo regionInfo = new RegionInfo();
            regionInfo.RegionInfoNo = 1;
            regionInfo.SelectedRegionInfo = _regionTree.SelectItem;
            regionInfo.RegionList.Add(_regionTree.SelectItem);
            if (CommonTools.eduTaskInfo.SelectedEduTask.RegionInfoList.Any(
                p => p.RegionInfoDisplayContent == regionInfo.RegionInfoDisplayContent))
            {
                MessageBox.Show("已添加","提示");
                return;
            }
            CommonTools.eduTaskInfo.SelectedEduTask.RegionInfoList.Add(regionInfo);
            CommonTools.eduTaskInfo.SelectedEduTask.OnPropertyChanged("EduTaskName");
            UpdateNodeLevelList(_regionTree.SelectItem.nodeLevel);
        }

        /// <summary>
        /// The second and third buttons defer to AddLowLevel, which adds the node's children rather
        /// than the node.
        /// </summary>
        private void AddSecondButton_Click(object sender, RoutedEventArgs e)
        {
            if (_regionTree.SelectItem == null)
            {
                MessageBox.Show("请选择区划进行添加","提示");
                return;
            }
            AddLowLevel(2);
        }

        private void AddThirdButton_Click(object sender, RoutedEventArgs e)
        {
            if (_regionTree.SelectItem == null)
            {
                MessageBox.Show("请选择区划进行添加","提示");
                return;
            }
            AddLowLevel(3);
        }

        /// <summary>
        /// Removes the selected entry, then prunes NodeLevelList. The first branch handles
        /// single-node entries; the second handles entries whose display text contains 下属所有.
        /// </summary>
        private void DeletButton_Click(object sender, RoutedEventArgs e)
        {
            if (selectedRegionListBox.SelectedItem==null)
            {
                MessageBox.Show("请选择一个任务进行删除","提示");
                return;
            }
            RegionInfo temp = selectedRegionListBox.SelectedItem as RegionInfo;
            CommonTools.eduTaskInfo.SelectedEduTask.RegionInfoList.Remove(temp);
            // A single-node level is kept while another entry has the same nodeLevel, or while a
            // 下属所有 entry has a RegionInfoNo equal to that level.
            if (!temp.RegionInfoDisplayContent.Contains("下属所有")&&CommonTools.eduTaskInfo.SelectedEduTask.RegionInfoList
                .Where(p => p.SelectedRegionInfo.nodeLevel == temp.SelectedRegionInfo.nodeLevel ||
                p.RegionInfoDisplayContent.Contains("下属所有") && p.RegionInfoNo == temp.SelectedRegionInfo.nodeLevel).ToList().Count==0)
            {
                CommonTools.eduTaskInfo.SelectedEduTask.NodeLevelList.Remove(temp.SelectedRegionInfo.nodeLevel);
            }
            // A 下属所有 entry's RegionInfoNo is dropped only when no remaining entry has that value
            // as its RegionInfoNo or as its selected node's level.
            if (temp.RegionInfoDisplayContent.Contains("下属所有") && CommonTools.eduTaskInfo.SelectedEduTask.RegionInfoList
                .Where(p => p.SelectedRegionInfo.nodeLevel == temp.RegionInfoNo ||
                p.RegionInfoNo == temp.RegionInfoNo).ToList().Count == 0)
            {
                CommonTools.eduTaskInfo.SelectedEduTask.NodeLevelList.Remove(temp.RegionInfoNo);
            }
            CommonTools.eduTaskInfo.SelectedEduTask.OnPropertyChanged("EduTaskName");
        }

        /// <summary>
        /// The null check does not catch an empty list, so saving with no regions still succeeds.
        /// </summary>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            if (CommonTools.eduTaskInfo.SelectedEduTask.RegionInfoList == null)
            {
                MessageBox.Show("请选择区划进行保存","提示");
                return;
            }
            // Clearing SelectedEduTask ends editing. The window is hidden rather than closed, so
            // the same instance can be shown again.
            CommonTools.eduTaskInfo.SelectedEduTask = null;
            CommonTools.mainWindow.coverGrid.Visibility = Visibility.Collapsed;
            this.Hide();
        }

        /// <summary>
        /// Keeps NodeLevelList free of duplicates, so each level is stored once however many
        /// entries use it.
        /// </summary>
        private void UpdateNodeLevelList(int nodeLevel)
        {
            if (CommonTools.eduTaskInfo.SelectedEduTask.NodeLevelList.Contains(nodeLevel))
            {
                return;
            }
            CommonTools.eduTaskInfo.SelectedEduTask.NodeLevelList.Add(nodeLevel);
        }

        /// <summary>
        /// The children are fetched before the duplicate check because RegionInfoDisplayContent may
        /// depend on RegionList. Levels are recorded only after that check passes, so a rejected
        /// entry leaves NodeLevelList unchanged.
        /// </summary>
        private void AddLowLevel(int regionInfoNo)
        {
            RegionInfo regionInfo = new RegionInfo();
            regionInfo.RegionList = GetRegionList(regionInfoNo);
            regionInfo.RegionInfoNo = regionInfoNo;
            regionInfo.SelectedRegionInfo = _regionTree.SelectItem;
            if (CommonTools.eduTaskInfo.SelectedEduTask.RegionInfoList.Any(
              p => p.RegionInfoDisplayContent == regionInfo.RegionInfoDisplayContent))
            {
                MessageBox.Show("已添加","提示");
                return;
            }
            // Records the level of every child found, not the level of the selected node.
            foreach (return_getRegionTreeNodeList o in regionInfo.RegionList)
            {
                UpdateNodeLevelList(o.nodeLevel);
            }
            CommonTools.eduTaskInfo.SelectedEduTask.RegionInfoList.Add(regionInfo);
            CommonTools.eduTaskInfo.SelectedEduTask.OnPropertyChanged("EduTaskName");
        }

        /// <summary>
        /// Returns the children that a second or third add should cover. Any other pairing of
        /// selected level and regionInfoNo returns an empty list.
        /// </summary>
        private List<return_getRegionTreeNodeList> GetRegionList(int regionInfoNo)
        {
            List<return_getRegionTreeNodeList> returnRegionTree = new List<return_getRegionTreeNodeList>();
            // Direct children: the query uses node1 and node2 as stored on the selection and drops
            // rows whose node3Level is 4.
            if  ( _regionTree.SelectItem.nodeLevel == 1 && regionInfoNo == 2 || 
                _regionTree.SelectItem.nodeLevel == 2 && regionInfoNo == 3)//一级下属的二级城市选择、二级下属的三级城市选择
            {
                returnRegionTree = EduTools.DataDB.
                code_getRegionTreeNodeList(_regionTree.AppType, _regionTree.SelectItem.node1, _regionTree.SelectItem.node2, "", "", 0, int.Parse(CommonTools.recordYear)).
                ToList().Where(p => !(p.node3Level == 4)).ToList();
            }
            // Grandchildren of a top-level node: each child found by the first query is queried
            // again by its node2, and the results are concatenated in that order, again without
            // node3Level 4 rows.
            if (_regionTree.SelectItem.nodeLevel == 1 && regionInfoNo == 3)//一级城市直接下面的直辖县选择
            {
                List<return_getRegionTreeNodeList> r = new List<return_getRegionTreeNodeList>();
                r = EduTools.DataDB.
                    code_getRegionTreeNodeList(_regionTree.AppType, _regionTree.SelectItem.node1, "", "", "", 0, int.Parse(CommonTools.recordYear)).ToList();
                foreach (return_getRegionTreeNodeList o in r)
                {
                    returnRegionTree.AddRange(EduTools.DataDB.
                    code_getRegionTreeNodeList(_regionTree.AppType, _regionTree.SelectItem.node1, o.node2, "", "", 0, int.Parse(CommonTools.recordYear)).
                    ToList().Where(p => !(p.node3Level == 4)));
                }
            }
            return returnRegionTree;
        }
        /// <summary>
        /// Queries the top level of the tree with flag 0 and reports true only for a count of
        /// exactly 31; any other count, including zero, gives false.
        /// </summary>
        private bool IsAllRegionA()
        {
            List<return_getRegionTreeNodeList> returnRegionTree = new List<return_getRegionTreeNodeList>();
            returnRegionTree = EduTools.DataDB.code_getRegionTreeNodeList(_regionTree.AppType, "","", "", "", 0, int.Parse(CommonTools.recordYear)).ToList();
            if(returnRegionTree.Count()==31)
            {
                return true;
            }
            return false;
        }
    }
}
