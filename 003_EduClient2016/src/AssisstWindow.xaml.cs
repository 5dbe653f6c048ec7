/*
 * Lets the user build a list of administrative regions and a set of Excel templates, then start
 * batch exports for them. Region picks come from a RegionTreeControl: its selection turns the add
 * buttons on or off, and the add handlers add entries to the shared
 * AssisstTools.AssisstRegionInfoList while skipping duplicates. The template grid is filtered by
 * the chosen group radio button and the type combo box. The download buttons check the regions and
 * templates against the rules of each export kind, ask for a target folder, and pass the
 * templates, export kind, folder and tree settings to the control returned by
 * EduClientTools.OpenBatchSaveControl.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows;
using ALF;
using ALF.MSSQL;
using ALF.SYSTEM;
using ALF.OFFICE;
using Jaltavia.MsOffice;
using EduClient2016.Control;
using ALF.EDU.DataModel;

namespace EduClient2016
{
    /// <summary>
    /// AssisstWindow.xaml 的交互逻辑
    /// </summary>
    public partial class AssisstWindow : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// AssisstWindow:辅助下载窗口改造为批量下载
        /// </summary>
        public AssisstWindow()
        {
            // All named controls used by the handlers below (regionGrid, templatedataGrid, the add
            // and download buttons, the combo box) only exist after InitializeComponent.
            InitializeComponent();
        }

        #region 事件

        /// <summary>
        /// 加载用户控件
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control is shown again, so this guard keeps the tree
            // from being added a second time and its selectChange handler from being attached
            // twice.
            if (regionGrid.Children.Contains(_regionTree))
            {
                return;
            }
            // The special list is refreshed first, before any export rule that reads AssisstTools
            // lists can run.
            AssisstTools.UpdateSpecialList();
            string sError = "";
            // The handler is attached before the tree is placed in the grid, so the first user
            // selection already updates the add buttons.
            _regionTree.selectChange += new EventHandler(SelectionChange);
            regionGrid.Children.Add(_regionTree);
            // Loads the distinct regionB values that have an empty regionC and a non-empty
            // regionD; SelectionChange compares the selected node2 against this list. The list is
            // static, so every instance of this control sees the latest load; the 3600 is passed
            // through as the last argument of GetSqlListString.
            _noReginoCCityList = ALF.MSSQL.Tools.GetSqlListString(
                    string
                        .Format(
                            @"select distinct regionB from {0}.dbo.codeRegionD where regionC='' and regionD<>''",
                            EduClientTools
                                .EduDataDBName),
                    ref sError, 3600);
            // The combo box must be filled before anything reads
            // templateTypeComboBox.SelectedItem, and it starts at index 0, which is "基础教育".
            RefreshTemplateTypeComboBox();
            // The first grid load uses "基表" and "基础教育", which match the first two characters of
            // the initial _templateGroup and the combo box's first item.
            RefreshDataGrid("基表", "基础教育");
            // The button that adds every top-level region is shown only when the tree query
            // returns exactly 31 rows; see IsAllRegionA.
            if (IsAllRegionA())
            {
                AddAllRegionAButton.Visibility = Visibility.Visible;
            }
            // The default download type is "基教" until a RadioButton_Click replaces it with that
            // button's content.
            _superDataDownloadType = "基教";

            //在用户第一次打开页面的时候把已打开的任务清理掉
            AssisstTools.AssisstRegionInfoList.Clear();
            // The list box is bound directly to the shared list, so adds and removes through
            // AssisstTools.AssisstRegionInfoList are what the user sees.
            selectedRegionListBox.ItemsSource = AssisstTools.AssisstRegionInfoList;
        }
        /// <summary>
        /// 将全省添加到列表中
        /// </summary>
        private void AddAllRegionAButton_Click(
            object sender,
            RoutedEventArgs e)
        {
            // AddRegion(0) does not read the selection, but the click still requires a tree
            // selection before it adds anything.
            if (_regionTree.selectItem == null)
            {
                System.Windows.MessageBox
                        .Show("请选择区划进行添加", "提示");
            }
            else
                AddRegion(0);
        }
        /// <summary>
        /// 将市级添加到列表中
        /// </summary>
        private void AddFirstButton_Click(object sender,
            RoutedEventArgs e)
        {
            // Level 1 adds only the currently selected node itself, without querying anything
            // below it.
            if (_regionTree.selectItem == null)
            {
                System.Windows.MessageBox
                        .Show("请选择区划进行添加", "提示");
            }
            else
                AddRegion(1);
        }
        /// <summary>
        /// 将区县添加到列表中
        /// </summary>
        private void AddSecondButton_Click(object sender,
            RoutedEventArgs e)
        {
            // Level 2 adds rows only when the selected node has nodeLevel 1; for any other level
            // GetRegionList returns an empty list and nothing is added.
            if (_regionTree.selectItem == null)
            {
                System.Windows.MessageBox
                        .Show("请选择区划进行添加", "提示");
            }
            else
                AddRegion(2);
        }
        /// <summary>
        /// 将学校添加到列表中
        /// </summary>
        private void AddThirdButton_Click(object sender,
            RoutedEventArgs e)
        {
            // Level 3 expands a nodeLevel 1 selection over two query rounds, or a nodeLevel 2
            // selection in one query; see GetRegionList.
            if (_regionTree.selectItem == null)
            {
                System.Windows.MessageBox
                        .Show("请选择区划进行添加", "提示");
            }
            else
                AddRegion(3);
        }
        /// <summary>
        /// 从列表中移除一个区划
        /// </summary>
        private void DeletButton_Click(object sender,
            RoutedEventArgs e)
        {
            // The selected item is removed from the shared list itself, so the entry also drops
            // out of every later export.
            if (selectedRegionListBox.SelectedItem == null)
            {
                System
                    .Windows.MessageBox.Show(
                        "请选择区划进行删除",
                        "提示");
            }
            else
                AssisstTools
                    .AssisstRegionInfoList
                    .Remove(
                        selectedRegionListBox
                            .SelectedItem
                        as AssisstRegionInfo);
        }
        /// <summary>
        /// 辅助导出
        /// </summary>
        private void DownloadButton_Click(object sender, RoutedEventArgs e)
        {
            #region 各种提示
            // Every export works on the shared region list, so an empty list stops all buttons
            // here.
            if (AssisstTools.AssisstRegionInfoList.Count == 0)
            {
                System
                    .Windows.MessageBox.Show(
                        "请添加区划",
                    "提示");
                return;
            }
            // One handler serves all download buttons; the button's Content text picks the branch,
            // so these string literals must match the XAML button captions exactly.
            System.Windows.Controls.Button clickBtn = (System.Windows.Controls.Button)sender;
            string buttonClickName = clickBtn.Content.ToString();
            // "分校一览表导出" is the only export allowed without a selected template.
            if (templatedataGrid.SelectedItems.Count == 0 && buttonClickName != "分校一览表导出")
            {
                System
                    .Windows.MessageBox.Show(
                        "请选择要进行导出的模板表", "提示");
                return;
            }
            #endregion
            // The template selection is read once here and reused by every branch below.
            List<excelTemplateTable> selectedTemplateList = UpdateSelectedTableList();
            string exportType = "";
            // The dialog is only created here; each branch shows it after its own checks pass, and
            // a Cancel result ends the click without exporting.
            FolderBrowserDialog fd =
                new FolderBrowserDialog
                    {
                        ShowNewFolderButton = true,
                        RootFolder =
                            Environment
                            .SpecialFolder.
                            MyComputer
                    };
            // When the checkbox has no value, IsDivide keeps whatever it held before.
            if (isSingleCheckBox.IsChecked.HasValue)
                AssisstTools.IsDivide =
                    isSingleCheckBox.IsChecked.Value;
            List<excelTemplateTable>
                seletcedTemplatetables;
            if (buttonClickName == "基表学校过录导出")
            {
                // For "高等教育", school exports are refused when any region sits at node level 2 or
                // 3.
                if (templateTypeComboBox.SelectedItem.ToString() == "高等教育" &&
                    AssisstTools.AssisstRegionInfoList.Any(p => p.RegionNodeList.nodeLevel == 2 || p.RegionNodeList.nodeLevel == 3))
                {
                    System.Windows.MessageBox.Show("导出任务中存在非省级单位，不能进行高教的学校过录", "提示");
                    return;
                }
                // For the other template types, school exports are refused when any region sits at
                // node level 1.
                if (templateTypeComboBox.SelectedItem.ToString() != "高等教育" &&
                   AssisstTools.AssisstRegionInfoList.Any(p => p.RegionNodeList.nodeLevel == 1))
                {
                    System.Windows.MessageBox.Show("导出任务中存在省级单位，不能进行基教或中职的学校过录", "提示");
                    return;
                }
                // A level 2 region passes only if its node1+node2+node3 key is in
                // AssisstTools.NoRegionCAndImmediaReiongBList; any other level 2 entry blocks the
                // export.
                if (AssisstTools.AssisstRegionInfoList.Any(
                    p => p.RegionNodeList.nodeLevel == 2 &&
                    !AssisstTools.NoRegionCAndImmediaReiongBList.Contains(p.RegionNodeList.node1 + p.RegionNodeList.node2 + p.RegionNodeList.node3)))
                {
                    System.Windows.MessageBox.Show("导出任务中存在'非直辖市地级单位'或'非有地无县地级单位'，不能进行基教或中职的学校过录", "提示");
                    return;
                }
                // A school export may not include county-level or province-level basic templates
                // ("县基" or "省基").
                if (selectedTemplateList.Any(p => p.templateGroup == "县基" || p.templateGroup == "省基"))
                {
                    System.Windows.MessageBox.Show("所选模板中包含县基表或省基表，不能进行学校过录", "提示");
                    return;
                }
                // After this point the branch falls through to the shared folder dialog and export
                // call at the end of the method, with this export type.
                exportType = "基表学校";
            }
            else if (buttonClickName == "基表机构过录导出")
            {
                // This repeats the earlier empty-selection check for this button.
                if (templatedataGrid.SelectedItems.Count == 0)
                {
                    System.Windows.MessageBox
                           .Show("请选择模板表进行导出",
                               "提示");
                    return;
                }
                seletcedTemplatetables = UpdateSelectedTableList();
                // Higher-education institution exports accept only templates whose group is "省基";
                // any other group in the selection blocks the export.
                if (templateTypeComboBox.SelectedItem.ToString() == "高等教育" && seletcedTemplatetables.Any(p => p.templateGroup != "省基"))
                {
                    System.Windows.MessageBox.Show("请选择省基表进行高等教育机构过录", "提示");
                    return;
                }
                exportType = "基表机构";
            }
            else if (buttonClickName == "综表过录导出")
            {
                // For "高等教育", the summary export allows only regions at node level 1.
                if (templateTypeComboBox.SelectedItem.ToString() == "高等教育" &&
                    AssisstTools.AssisstRegionInfoList.Any(p => p.RegionNodeList.nodeLevel != 1))
                {
                    System.Windows.MessageBox.Show("只有省级单位可以导出高教模板综表过录表", "提示");
                    return;
                }
                // Here IsDivide is read through .Value directly, unlike the HasValue check above.
                AssisstTools
                    .IsDivide =
                    isSingleCheckBox
                        .IsChecked
                        .Value;
                // Answering Yes sets IsCreateData and builds the temporary summary tables before
                // the folder dialog. That build has therefore already run even if the user then
                // cancels the folder dialog.
                if (System.Windows.MessageBox.Show("是否进行数据构建", "提示", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                {
                    AssisstTools.IsCreateData = true;
                    AssisstTools.CreateSythesizeTmpTable(selectedTemplateList);
                }
                else
                {
                    AssisstTools.IsCreateData = false;
                }
                if (fd.ShowDialog() ==
                        DialogResult.Cancel)
                {
                    return;
                }
                // The summary export passes the tree's analysisType and appType and the current
                // download type, and returns at once instead of reaching the shared call at the
                // end.
                EduClientTools
                    .OpenBatchSaveControl(buttonClickName)
                    .AssisstDataExport(
                        selectedTemplateList, "综表",
                            fd.SelectedPath, _regionTree.analysisType,
                            _regionTree.appType, _superDataDownloadType);
                return;
            }
            else if (buttonClickName == "分校一览表导出")
            {
                // This check reads _superDataDownloadType (set by the radio buttons), not the
                // combo box. With "高教", only level 1 regions are allowed.
                if (_superDataDownloadType == "高教" && AssisstTools.AssisstRegionInfoList.Any(p => p.RegionNodeList.nodeLevel == 2 || p.RegionNodeList.nodeLevel == 3))
                {
                    System.Windows.MessageBox.Show("高教只能导出省级区划的分校一览表，请确认已选区划中只包含省级单位", "提示");
                    return;
                }
                if (fd.ShowDialog() ==
                        DialogResult.Cancel)
                {
                    return;
                }
                // This export passes the fixed values "采集" and 1 in place of the tree's
                // analysisType and appType.
                EduClientTools.OpenBatchSaveControl(buttonClickName)
                    .AssisstDataExport(selectedTemplateList, "分校一览表", fd.SelectedPath, "采集", 1, _superDataDownloadType);
                return;
            }
            // Only the "基表学校" and "基表机构" branches reach this call. A button whose text matches no
            // branch also arrives here, with exportType still empty.
            if (fd.ShowDialog() ==
                DialogResult.Cancel)
            {
                return;
            }
            // This shared call passes the tree's analysisType, a fixed 1 and an empty download
            // type.
            EduClientTools
                .OpenBatchSaveControl(
                    buttonClickName)
                .AssisstDataExport(
                selectedTemplateList,
                exportType, fd.SelectedPath, _regionTree.analysisType, 1, "");
        }

        /// <summary>
        /// 批量导出超级表单选按钮单击事件
        /// </summary>
        private void RadioButton_Click(object sender, RoutedEventArgs e)
        {
            // The radio button's displayed text becomes the download type, and the "分校一览表导出"
            // branch compares against it (for example "高教").
            _superDataDownloadType =
                    ((System.Windows.Controls.RadioButton)sender)
                        .Content
                        .ToString();
        }
        /// <summary>
        /// 学校数据统计按钮单击事件
        /// </summary>
        private void StatisticsHelpButton_Click(object sender, RoutedEventArgs e)
        {
            // This button only shows a message box and starts no work.
            System.Windows.MessageBox.Show("功能暂未开放", "提示");
        }

        /// <summary>
        /// 模板类别下拉列表选项更改时间
        /// </summary>
        private void TemplateTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Remove(2) keeps the first two characters of the group caption; for example "基表模板表"
            // gives "基表", which RefreshDataGrid expects, combined with the newly chosen type.
            RefreshDataGrid(_templateGroup.Remove(2), templateTypeComboBox.SelectedItem.ToString());
        }

        /// <summary>
        /// 区划树区划选择更改事件
        /// </summary>
        void SelectionChange(Object sender, EventArgs e)
        {
            // With no selection the buttons keep their previous state. The blocks below are not
            // exclusive and run in order, so a later match overwrites the button states set by an
            // earlier one.
            if (_regionTree.selectItem != null)
            {
                #region 主逻辑
                //选市级
                if (_regionTree.selectItem.node1 != "" &&
                _regionTree.selectItem.node2 == "" &&
                _regionTree.selectItem.node3 == "" &&
                _regionTree.selectItem.node4 == "" &&
                _regionTree.selectItem.node5 == "")
                {
                    // With only node1 set, all three add buttons are enabled.
                    addFirstButton.IsEnabled = true;
                    addSecondButton.IsEnabled = true;
                    addThirdButton.IsEnabled = true;

                }
                //选县级
                if (_regionTree.selectItem.node1 != "" &&
                _regionTree.selectItem.node2 != "" &&
                _regionTree.selectItem.node3 == "" &&
                _regionTree.selectItem.node4 == "" &&
                _regionTree.selectItem.node5 == "")
                {
                    // With node1 and node2 set, adding the county level is turned off, but
                    // AddThirdButton may still be enabled.
                    addFirstButton.IsEnabled = true;
                    addSecondButton.IsEnabled = false;
                    addThirdButton.IsEnabled = true;
                }
                //选学校和分校 不能添加任何东西
                if ((_regionTree.selectItem.node1 != "" &&
                _regionTree.selectItem.node2 != "" &&
                _regionTree.selectItem.node3 != "" &&
                _regionTree.selectItem.node4 != "" &&
                _regionTree.selectItem.node5 != "") ||
                (_regionTree.selectItem.node1 != "" &&
                _regionTree.selectItem.node2 != "" &&
                _regionTree.selectItem.node3 != "" &&
                _regionTree.selectItem.node4 != "" &&
                _regionTree.selectItem.node5 == "") ||
                (_regionTree.selectItem.node1 != "" &&
                _regionTree.selectItem.node2 != "" &&
                _regionTree.selectItem.node3 != "" &&
                _regionTree.selectItem.node4 == "" &&
                _regionTree.selectItem.node5 == "" && _regionTree.selectItem.node3Level == 4))
                {
                    // These three patterns cover a node filled through node5, a node filled
                    // through node4, and a node3 entry whose node3Level is 4; for all of them
                    // every add button is disabled.
                    addFirstButton.IsEnabled = false;
                    addSecondButton.IsEnabled = false;
                    addThirdButton.IsEnabled = false;
                }
                //选择区县，直辖市或无地级市直接替换掉选择下级
                if ((_regionTree.selectItem.node1 != "" &&
                 _regionTree.selectItem.node2 != "" &&
                 _regionTree.selectItem.node3 == "" &&
                 _regionTree.selectItem.node4 == "" &&
                 _regionTree.selectItem.node5 == "" &&
                 _regionTree.selectItem.node2Level == 3) ||
                (_regionTree.selectItem.node1 != "" &&
                 _regionTree.selectItem.node2 != "" &&
                 _regionTree.selectItem.node3 != "" &&
                 _regionTree.selectItem.node4 == "" &&
                 _regionTree.selectItem.node5 == "" &&
                 _regionTree.selectItem.node3Level == 3) ||
                (_regionTree.selectItem.node1 == "北京市" && _regionTree.selectItem.node2 != "") ||
                (_regionTree.selectItem.node1 == "上海市" && _regionTree.selectItem.node2 != "") ||
                (_regionTree.selectItem.node1 == "重庆市" && _regionTree.selectItem.node2 != "") ||
                (_regionTree.selectItem.node1 == "天津市" && _regionTree.selectItem.node2 != ""))
                {
                    // This overrides the county block above. For example, node1 and node2 set with
                    // node2Level 3 first gives (true, false, true), then this block leaves (true,
                    // false, false).
                    addFirstButton.IsEnabled = true;
                    addSecondButton.IsEnabled = false;
                    addThirdButton.IsEnabled = false;
                }
                //选择区县/学校和分校，直辖市或无地级市直接替换掉选择下级
                if (((_regionTree.selectItem.node1 == "北京市" && _regionTree.selectItem.node2 == "") ||
                (_regionTree.selectItem.node1 == "上海市" && _regionTree.selectItem.node2 == "") ||
                (_regionTree.selectItem.node1 == "重庆市" && _regionTree.selectItem.node2 == "") ||
                (_regionTree.selectItem.node1 == "天津市" && _regionTree.selectItem.node2 == "")))
                {
                    // These four node1 values with an empty node2 enable adding the node itself
                    // and its level 2 expansion, but not level 3.
                    addFirstButton.IsEnabled = true;
                    addSecondButton.IsEnabled = true;
                    addThirdButton.IsEnabled = false;
                }
                //选择没有区县的地市
                foreach (string city in _noReginoCCityList)
                {
                    // This check runs last, so a node2 found in _noReginoCCityList always ends
                    // with only AddFirstButton enabled, whatever the earlier blocks set.
                    if (city == _regionTree.selectItem.node2)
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
        /// 选择不同的大类改变列表项
        /// </summary>
        private void TemplateGroupRadioButton_Click(object sender, RoutedEventArgs e)
        {
            // The full caption is stored, because LockButton compares it against "基表模板表", while
            // the grid query uses only its first two characters.
            _templateGroup = ((System.Windows.Controls.RadioButton)sender).Content.ToString();
            LockButton(_templateGroup);
            RefreshDataGrid(_templateGroup.Remove(2), templateTypeComboBox.SelectedItem.ToString());
        }
        #endregion
        #region 方法

        /// <summary>
        /// 刷新合并模板类型下拉框
        /// </summary>
        private void RefreshTemplateTypeComboBox()
        {
            // These three captions are the templateType values that RefreshDataGrid filters on,
            // and later checks compare against "高等教育" by text.
            templateTypeComboBox.Items.Add("基础教育");
            templateTypeComboBox.Items.Add("中等职业教育");
            templateTypeComboBox.Items.Add("高等教育");
            // Index 0 makes "基础教育" the initial type, matching the first RefreshDataGrid call in
            // UserControl_Loaded.
            templateTypeComboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// 数据更新格子中的数据
        /// </summary>
        private void RefreshDataGrid(string templateGroup, string templateType)
        {
            // ret is never assigned after this line, so the message box below cannot be reached
            // from the code shown.
            string ret = "";
            //获取模板表列表
            string groupA = templateGroup == "基表" ? "县基" : "县综";
            string groupB = templateGroup == "基表" ? "省基" : "省综";
            // The query keeps only rows with an empty templateOwner and the chosen templateType.
            // It drops templateNo GZ2 and GZ3, the "面表" group and the "组合" business type, then
            // sorts by templateNo in memory after ToList.
            templatedataGrid.ItemsSource =
                EduClientTools.DataDB.excelTemplateTable.
                Where(p => (p.templateGroup == templateGroup || p.templateGroup == groupA || p.templateGroup == groupB) &&
                            p.templateNo != "GZ2" && p.templateNo != "GZ3" && p.templateGroup != "面表" &&
                            p.templateType == templateType && p.templateOwner == "" && p.templateBusinessType != "组合").
                            ToList().OrderBy(p => p.templateNo);
            if (ret != "")
            {
                System.Windows.MessageBox.Show(ret);
            }
        }
        /// <summary>
        /// 每次选择不同的templateGroup都要改变这里的锁定状态
        /// </summary>
        private void LockButton(string templateGroup)
        {
            // Only the exact caption "基表模板表" enables the two basic-table exports; every other
            // group enables only the summary export.
            if (templateGroup == "基表模板表")
            {
                synthesizeDownload.IsEnabled = false;
                basicOrganizationDownload.IsEnabled = true;
                basicSchoolDownload.IsEnabled = true;
            }
            else
            {
                synthesizeDownload.IsEnabled = true;
                basicOrganizationDownload.IsEnabled = false;
                basicSchoolDownload.IsEnabled = false;
            }
        }
        /// <summary>
        /// 是否全部只添加地方级单位
        /// </summary>
        private bool IsAllRegionA()
        {
            // Calls the tree procedure with the tree's appType, empty node filters, 0 and the
            // operating year.
            List<return_getRegionTreeNodeList>
                        regionList =
                        EduClientTools
                            .DataDB
                            .code_getRegionTreeNodeList(
                                _regionTree.appType,
                                "",
                                "",
                                "",
                                "",
                                0,
                                EduClientTools
                                    .OperateYear)
                            .ToList();
            // The result is true only for exactly 31 rows; any other count, including 0, hides
            // AddAllRegionAButton.
            if (regionList.Count() == 31)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 根据不同的区划级别添加区划
        /// </summary>
        /// <param name="regionInfoNo">区划级别</param>
        private void AddRegion(int regionInfoNo)
        {
            //如果是本级，只添加单条item记录，如果是所有下级的话，则要对regionlist循环加入
            List<return_getRegionTreeNodeList> regionList
                = new List<return_getRegionTreeNodeList> { _regionTree.selectItem };
            // Every level except 1 replaces the single selected node with the list built by
            // GetRegionList.
            if (regionInfoNo != 1)
            {
                regionList = GetRegionList(regionInfoNo);
            }
            List<string> noRegionCAndImmediaReiongBList = new List<string>();
            // Each region gets a new AssisstRegionInfo that carries the tree's current appType.
            foreach (return_getRegionTreeNodeList item in regionList)
            {
                AssisstRegionInfo
                    assisstRegioninfo =
                    new AssisstRegionInfo
                    {
                        AppType =
                            _regionTree.
                                appType,
                        RegionNodeList =
                            item,
                    };
                //列表中已有相同区划的不再重复添加
                if (AssisstTools.AssisstRegionInfoList.All(p =>
                    p.RegionNodeList.node1 + p.RegionNodeList.node2 + p.RegionNodeList.node3 !=
                    item.node1 + item.node2 + item.node3))
                {
                    AssisstTools.AssisstRegionInfoList.Add(assisstRegioninfo);
                }
            }
        }
        /// <summary>
        /// 将选择的模板表加入列表中
        /// </summary>
        private List<excelTemplateTable> UpdateSelectedTableList()
        {
            // A new list is built on every call, so changing it later does not change the grid's
            // selection. It is empty when nothing is selected, and any selected item that is not
            // an excelTemplateTable is added as null.
            var selectedTemplateList = new List<excelTemplateTable>();
            if (templatedataGrid.SelectedItems.Count != 0)
            {
                foreach (object templateItem in templatedataGrid.SelectedItems)
                {
                    selectedTemplateList.Add(templateItem as excelTemplateTable);
                }
            }
            return selectedTemplateList;
        }
        /// <summary>
        /// 以集合的形式返回选择的地区
        /// </summary>
        /// <param name="regionInfoNo"></param>
        /// <returns></returns>
        private List<return_getRegionTreeNodeList> GetRegionList(int regionInfoNo)
        {
            // If no branch below matches, the empty list is returned and AddRegion adds nothing.
            var regionTreeList = new List<return_getRegionTreeNodeList>();
            //导出所有省地
            if (regionInfoNo == 0)
            {
                // Level 0 ignores the tree's appType and the selection: it queries with appType 1
                // and level argument 1 and drops rows whose node1 is "全部".
                regionTreeList =
                EduClientTools.DataDB
                    .code_getRegionTreeNodeList(
                        1, "", "", "", "", 1,
                        EduClientTools
                            .OperateYear)
                    .
                    Where(
                        p =>
                        p.node1 !=
                        "全部")
                    .ToList();
            }
            //导出区县末端区划以下所有区划
            if (((_regionTree.selectItem.nodeLevel == 1 &&
                regionInfoNo == 2) ||
                (_regionTree.selectItem.nodeLevel == 2 &&
                regionInfoNo == 3)))
            {
                regionTreeList =
                EduClientTools
                    .DataDB.
                    code_getRegionTreeNodeList(_regionTree.appType,
                            _regionTree.selectItem.node1,
                            _regionTree.selectItem.node2,
                            "",
                            "",
                            0,
                            EduClientTools
                        .OperateYear).
                    Where(
                        p =>
                        p.node3Level !=
                        4).
                    ToList();
            }
            // 导出地级市以下所有区划
            if (_regionTree.selectItem.nodeLevel == 1 &&
                regionInfoNo == 3)
            {
                var topLevelRegionList = new List<return_getRegionTreeNodeList>();
                // First round: the query is filtered only by the selected node1.
                topLevelRegionList =
                    EduClientTools
                        .DataDB.
                        code_getRegionTreeNodeList(_regionTree.appType,
                                _regionTree.selectItem.node1,
                                "",
                                "",
                                "",
                                0,
                                EduClientTools
                            .OperateYear).
                        ToList();
                // Second round: one query per first-round row, filtered by that row's node2. Rows
                // with node3Level 4 are dropped, and the results are appended, so the cost grows
                // with the number of first-round rows.
                foreach (return_getRegionTreeNodeList topLevelRegion in topLevelRegionList)
                {
                    regionTreeList.
                        AddRange(
                            EduClientTools
                                .DataDB.
                                code_getRegionTreeNodeList(_regionTree.appType,
                                        _regionTree.selectItem.node1,
                                        topLevelRegion.node2,
                                        "",
                                        "",
                                        0,
                                        EduClientTools
                                    .OperateYear).
                                Where(
                                    p =>
                                    p.node3Level !=
                                    4).
                                ToList());
                }
            }
            return regionTreeList;
        }
        #endregion
        #region 字段
        private readonly List<string> _orderByPartList = new List<string>();
        //所有选择的模板集合
        private readonly List<excelTemplateTable> _selectedTemplateList
            = new List<excelTemplateTable>();
        //区划树形结构的东西
        private RegionTreeControl _regionTree = new RegionTreeControl();

        /// <summary>
        /// Public and read by the two grid refresh paths; the initial value must stay one that
        /// LockButton and Remove(2) handle, which "基表模板表" is.
        /// </summary>
        public string _templateGroup = "基表模板表";
        //辅助下载选择的类别
        private string _superDataDownloadType = "";

        /// <summary>
        /// 哪些市是没有地级市的
        /// </summary>
        private static List<string> _noReginoCCityList = new List<string>();
        #endregion

    }


}
