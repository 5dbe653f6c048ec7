/*
 * Lists the schools of one region node in a WPF user control, split into a main list (ListBox A,
 * mirrored by DataGrid A) of records whose schoolAttrib equals the chosen duty scope and a second
 * list (ListBox B) of records with any other schoolAttrib. LoadSchool stores the region node and
 * analysis type. LoadSchoolBusinessListByPath then builds a path string from the node, queries
 * EduClientTools.DataDB.schoolBusinessRelation by comparing concatenated region fields with that
 * path, and filters the results by business level, type group and CheckDutyScope. The two combo
 * boxes rerun the load whenever the scope or type group changes. The selection properties read
 * whichever list box has a selection, A first, and the button handlers open windows or run a
 * stored procedure for the selected school.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using ALF.OFFICE;
using EduClient2016;
using EduClient2016.Dialog;
using ALF.MSSQL;
using ALF.EDU.DataModel;
using Tools = ALF.MSSQL.Tools;

namespace EduClient2016.Control
{
    /// <summary>
    /// SchoolListControl.xaml 的交互逻辑
    /// </summary>
    public partial class SchoolListControl : UserControl
    {
        /// <summary>
        /// Records from the last load whose schoolAttrib differs from DutyScope. Reset to null at
        /// the start of every load, and left null when no query case matches.
        /// </summary>
        private List<schoolBusinessRelation> _otherSchoolList;//其它附设班学校信息
        /// <summary>
        /// Region node from LoadSchool. While it is null, every load leaves all lists empty.
        /// </summary>
        private return_getRegionTreeNodeList _regionTreeNode;  //采集端数据管理用检索条件区域节点
        /// <summary>
        /// Records from the last load whose schoolAttrib equals DutyScope. SelectItemList searches
        /// this list when ListBox A has a selection.
        /// </summary>
        private List<schoolBusinessRelation> _schoolList;  //采集端数据管理用检索条件对应查询结果
        /// <summary>
        /// Replaced with a new list on each read of SelectItems, so callers never share a list with
        /// an earlier read.
        /// </summary>
        private List<schoolBusinessRelation> _selectItems; //选中项

        public SchoolListControl()
        {
            InitializeComponent();
            try
            {
                tabControl.SelectedIndex = 0;
                // Setting grid A's selection to null also clears ListBox A, through the grid's
                // mirror handler below. After that, SelectItem no longer reports an item from the
                // tab being left.
                tabControl.SelectionChanged += (ss, ee) =>
                    {
                        //清除选中项
                        this.schoolBusinessDataGridA.SelectedItem = null;
                        this.schoolBusinessListBoxB.SelectedItem = null;
                    };

                // Every type-group change reloads both lists, including the change caused by the
                // duty-scope handler resetting SelectedIndex.
                schoolTypeGroupComboBox.SelectionChanged += (ss, ee) =>
                    {
                        LoadSchoolBusinessListByPath();
                    };

                dutyScopeComboBox.ItemsSource = EduClient2016.EnumData.dutyScope;
                dutyScopeComboBox.SelectionChanged += (ss, ee) =>
                    {
                        this.otherTextBlock.Text = string.Format("具有[{0}]类型附设班的学校", dutyScopeComboBox.SelectedItem);
                        //类型组变更
                        schoolTypeGroupComboBox.ItemsSource = null;
                        // The source is swapped for the groups of the new scope. The following
                        // SelectedIndex = 0 raises the type-group handler, so the lists reload
                        // with the new scope through that path.
                        schoolTypeGroupComboBox.ItemsSource = EduClient2016.EnumData.getSchoolTypeGroup(dutyScopeComboBox.SelectedItem.ToString());
                        schoolTypeGroupComboBox.SelectedIndex = 0;
                        // Raised after the reload because the lists, and with them any selection,
                        // were rebuilt.
                        OnSelectChange();
                        // Marking the event handled stops this bubbling routed event from reaching
                        // SelectionChanged handlers on ancestor elements.
                        ee.Handled = true;
                    };
                // Runs the scope handler once during construction to fill the type-group box.
                // Nothing is queried yet, because _regionTreeNode is still null.
                dutyScopeComboBox.SelectedIndex = 0;

                schoolBusinessListBoxA.SelectionChanged += (ss, ee) =>
                    {
                        // Keeps grid A on the same item as ListBox A. Both share one ItemsSource,
                        // so the item is present in both.
                        this.schoolBusinessDataGridA.SelectedItem = schoolBusinessListBoxA.SelectedItem;
                        OnSelectChange();
                        ee.Handled = true;
                    };
                schoolBusinessDataGridA.SelectionChanged += (ss, ee) =>
                    {
                        // A grid selection reaches OnSelectChange only indirectly, through ListBox
                        // A's handler once its selection is set here.
                        this.schoolBusinessListBoxA.SelectedItem = schoolBusinessDataGridA.SelectedItem;
                        ee.Handled = true;
                    };
                schoolBusinessListBoxB.SelectionChanged += (ss, ee) =>
                    {
                        OnSelectChange();
                        ee.Handled = true;
                    };

            }
            catch (Exception ex)
            {
                // Setup errors are only written to the console, and handlers after the failing
                // step stay unattached.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Only hides the two buttons. Passing false leaves their current visibility unchanged
        /// rather than showing them.
        /// </summary>
        public void SetLoadDataButtonAndDeleteDataButtonVisibility(bool currentUserIsNull)
        {
            if (currentUserIsNull)
            {
                loadDataButton.Visibility = Visibility.Collapsed;
                deleteDataButton.Visibility = Visibility.Collapsed;
            }
        }


        /// <summary>
        /// Passed on to SchoolOfficeWindow when loadDataButton opens it.
        /// </summary>
        private bool _isReadonly = false;
        public bool IsReadonly
        {
            get { return _isReadonly; }
            set { _isReadonly = value; }
        }

        /// <summary>
        /// Overwritten from dutyScopeComboBox on every load that gets past the null checks, and
        /// then used in all query and CheckDutyScope filters.
        /// </summary>
        private string _dutyScope;
        public string DutyScope
        {
            get { return _dutyScope; }
            set { _dutyScope = value; }
        }

        //选中项
        public schoolBusinessRelation SelectItem
        {
            // ListBox A takes priority. B is consulted only when A has no selection, and null is
            // returned when neither has one.
            get
            {
                if (schoolBusinessListBoxA.SelectedItem != null)
                {
                    return schoolBusinessListBoxA.SelectedItem as schoolBusinessRelation;
                }
                else if (schoolBusinessListBoxB.SelectedItem != null)
                {
                    return schoolBusinessListBoxB.SelectedItem as schoolBusinessRelation;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Collects all selected items of one list box, choosing A before B as SelectItem does.
        /// Returns null when nothing is selected.
        /// </summary>
        public List<schoolBusinessRelation> SelectItems
        {
            get
            {
                if (schoolBusinessListBoxA.SelectedItem != null)
                {
                    _selectItems = new List<schoolBusinessRelation>();
                    foreach (var item in schoolBusinessListBoxA.SelectedItems)
                    {
                        _selectItems.Add(item as schoolBusinessRelation);
                    }
                    return _selectItems;
                }
                else if (schoolBusinessListBoxB.SelectedItem != null)
                {
                    _selectItems = new List<schoolBusinessRelation>();
                    foreach (var item in schoolBusinessListBoxB.SelectedItems)
                    {
                        _selectItems.Add(item as schoolBusinessRelation);
                    }
                    return _selectItems;
                }
                else
                    return null;
            }
        }

        public List<schoolBusinessRelation> SelectItemList 
        { 
            get
            {
                if (schoolBusinessListBoxA.SelectedItem!=null)
                {
                    // Returns every record in _schoolList sharing the selected organizationNo that
                    // passes the scope check. The result can hold more records than the list box
                    // shows, since the type-group and businessLevel 0 filters are not applied
                    // here.
                    return _schoolList.Where(p => p.organizationNo == SelectItem.organizationNo && EduClientTools.CheckDutyScope(DutyScope, "exist", p.XX)).ToList();
                }
                else if (schoolBusinessListBoxB.SelectedItem!=null)
                {
                    // For ListBox B, the same organizationNo match is limited to records with
                    // businessLevel other than 0, matching the filter that fills ListBox B.
                    return _otherSchoolList.Where(p => p.organizationNo == SelectItem.organizationNo && p.businessLevel != 0 && EduClientTools.CheckDutyScope(DutyScope,"exist",p.XX)).ToList();
                }
                else
                    return null;
            } 
        }

        private Action _action;
        /// <summary>
        /// Callback run by exButton's handler. Clicking does nothing while it is null.
        /// </summary>
        public Action ExButtonAction
        {
            get { return _action; }
            set { _action = value; }
        }

        public string ExButtonTitle
        {
            get
            {
                return exButton.imageToolTip;
            }
            set
            {
                exButton.imageToolTip = value;
                // Only the empty string hides the button. Any other value, null included, leaves
                // it visible.
                exButton.Visibility = (value == "") ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// Selects which record fields are matched against the region path. A value other than the
        /// three handled ones leaves both result lists null, so the lists stay empty.
        /// </summary>
        string _analysisType = "";
        string _schoolTypeGroup = "";

        #region 事件-选项改变(SelectChange)

        /// <summary>
        /// 事件-选项改变(SelectChange)
        /// </summary>
        public event EventHandler SelectChange;
        /// <summary>
        /// Copies nothing and is only raised when a handler is attached.
        /// </summary>
        private void OnSelectChange()
        {
            if (SelectChange != null)
            {
                SelectChange(this, System.EventArgs.Empty);
            }
        }

        #endregion


        /// <summary>
        /// Entry point for callers. It must be called before any list fills, because the
        /// constructor's own load finds no region node.
        /// </summary>
        public void LoadSchool(return_getRegionTreeNodeList regionTreeNode, string analysisType)
        {
            _regionTreeNode = regionTreeNode as return_getRegionTreeNodeList;
            _analysisType = analysisType;
            LoadSchoolBusinessListByPath();
        }

        /// <summary>
        /// Rebuilds both result lists and all three views from the current region node, analysis
        /// type, scope and type group.
        /// </summary>
        private void LoadSchoolBusinessListByPath()
        {
            // Views and cached lists are cleared first, so an early exit or an unmatched case
            // shows empty lists rather than stale ones.
            schoolBusinessListBoxA.ItemsSource = null;
            schoolBusinessDataGridA.ItemsSource = null;
            schoolBusinessListBoxB.ItemsSource = null;

            _schoolList = null;
            _otherSchoolList = null;

            // With a missing input the empty branch is taken and everything stays cleared.
            if(_regionTreeNode ==null|| dutyScopeComboBox.SelectedItem == null|| schoolTypeGroupComboBox.SelectedItem == null)
            {
            }
            else
            {
                this.DutyScope = dutyScopeComboBox.SelectedItem.ToString();
                _schoolTypeGroup = schoolTypeGroupComboBox.SelectedItem.ToString();

                // Joins the five node parts, for example "x", "y", "", "", "" gives "xy". That
                // value matches a record only when the chosen record fields concatenate to exactly
                // "xy".
                var path = _regionTreeNode.node1 + _regionTreeNode.node2 + _regionTreeNode.node3 + _regionTreeNode.node4 + _regionTreeNode.node5;

                // For this type, the path is compared directly with the record's stored
                // statisticsPath.
                if (_analysisType == "统计")
                {
                    _schoolList = EduClientTools.DataDB.schoolBusinessRelation
                        .Where(p => p.statisticsPath == path && p.schoolAttrib == DutyScope)
                        .ToList();

                    _otherSchoolList = EduClientTools.DataDB.schoolBusinessRelation
                        .Where(p => p.statisticsPath == path && p.schoolAttrib != DutyScope)
                        .ToList();
                }

                if (_analysisType == "采集")
                {
                    //区划为自治州
                    if (_regionTreeNode.nodeLevel == 4 && _regionTreeNode.nodeIsImmediacy == 0)
                    {
                        _schoolList = EduClientTools.DataDB.schoolBusinessRelation
                            .Where(p => p.gatherRegionA+p.gatherRegionB+p.gatherRegionC+p.gatherRegionD == path && p.schoolAttrib == DutyScope)
                            .ToList();

                        _otherSchoolList = EduClientTools.DataDB.schoolBusinessRelation
                            .Where(p => p.gatherRegionA + p.gatherRegionB + p.gatherRegionC + p.gatherRegionD == path && p.schoolAttrib != DutyScope)
                            .ToList();

                    }
                    else
                    {
                        _schoolList = EduClientTools.DataDB.schoolBusinessRelation
                            .Where(p => p.gatherRegionA + p.gatherRegionB + p.gatherRegionC == path && p.schoolAttrib == DutyScope)
                            .ToList();

                        _otherSchoolList = EduClientTools.DataDB.schoolBusinessRelation
                            .Where(p => p.gatherRegionA + p.gatherRegionB + p.gatherRegionC == path && p.schoolAttrib != DutyScope)
                            .ToList();
                    }

                }

                // For this type, only six level/immediacy pairs are handled. Any other pair, such
                // as level 2 with nodeIsImmediacy 0, leaves both lists null. Level 2 compares two
                // region fields, level 3 three, level 4 four and level 5 five, whatever the
                // immediacy flag.
                if (_analysisType == "区划")
                {
                    //区划为地县市
                    if (_regionTreeNode.nodeLevel == 2 && _regionTreeNode.nodeIsImmediacy == 1)
                    {
                        _schoolList = EduClientTools.DataDB.schoolBusinessRelation
                            .Where(p => p.regionA + p.regionB == path && p.schoolAttrib == DutyScope)
                            .ToList();

                        _otherSchoolList = EduClientTools.DataDB.schoolBusinessRelation
                            .Where(p => p.regionA + p.regionB == path  && p.schoolAttrib != DutyScope)
                            .ToList();
                    }
                    //区划为乡县
                    if (_regionTreeNode.nodeLevel == 3 && _regionTreeNode.nodeIsImmediacy == 1)
                    {
                        //直辖市
                        _schoolList = EduClientTools.DataDB.schoolBusinessRelation
                            .Where(p => p.regionA + p.regionB + p.regionC == path && p.schoolAttrib == DutyScope)
                            .ToList();

                        _otherSchoolList = EduClientTools.DataDB.schoolBusinessRelation
                            .Where(p => p.regionA + p.regionB + p.regionC == path && p.schoolAttrib != DutyScope)
                            .ToList();
                    }

                    //区划为乡镇
                    if (_regionTreeNode.nodeLevel == 4 && _regionTreeNode.nodeIsImmediacy == 1)
                    {
                        _schoolList = EduClientTools.DataDB.schoolBusinessRelation
                            .Where(p => p.regionA + p.regionB + p.regionC + p.regionD == path && p.schoolAttrib == DutyScope)
                            .ToList();

                        _otherSchoolList = EduClientTools.DataDB.schoolBusinessRelation
                            .Where(p => p.regionA + p.regionB + p.regionC + p.regionD == path && p.schoolAttrib != DutyScope)
                            .ToList();
                    }

                    //区划为区县
                    if (_regionTreeNode.nodeLevel == 3 && _regionTreeNode.nodeIsImmediacy == 0)
                    {
                        _schoolList = EduClientTools.DataDB.schoolBusinessRelation
                            .Where(p => p.regionA + p.regionB + p.regionC == path && p.schoolAttrib == DutyScope)
                            .ToList();

                        _otherSchoolList = EduClientTools.DataDB.schoolBusinessRelation
                            .Where(p => p.regionA + p.regionB + p.regionC == path && p.schoolAttrib != DutyScope)
                            .ToList();
                    }

                    //区划为街道办事处
                    if (_regionTreeNode.nodeLevel == 4 && _regionTreeNode.nodeIsImmediacy == 0)
                    {
                        _schoolList = EduClientTools.DataDB.schoolBusinessRelation
                            .Where(p => p.regionA + p.regionB + p.regionC + p.regionD == path && p.schoolAttrib == DutyScope)
                            .ToList();

                        _otherSchoolList = EduClientTools.DataDB.schoolBusinessRelation
                            .Where(p => p.regionA + p.regionB + p.regionC + p.regionD == path && p.schoolAttrib != DutyScope)
                            .ToList();
                    }

                    //区划为村
                    if (_regionTreeNode.nodeLevel == 5 && _regionTreeNode.nodeIsImmediacy == 0)
                    {
                        _schoolList = EduClientTools.DataDB.schoolBusinessRelation
                            .Where(p => p.regionA + p.regionB + p.regionC + p.regionD + p.regionE == path && p.schoolAttrib == DutyScope)
                            .ToList();

                        _otherSchoolList = EduClientTools.DataDB.schoolBusinessRelation
                            .Where(p => p.regionA + p.regionB + p.regionC + p.regionD + p.regionE == path && p.schoolAttrib != DutyScope)
                            .ToList();
                    }
                }

                // Reached with null lists when no case above matched, in which case the views stay
                // empty.
                if(_schoolList!=null)
                {
                    //过滤当前类型组
                    if (_schoolTypeGroup != "全部")
                    {
                        // The main list shows only businessLevel 0 records, ordered by
                        // organizationNo.
                        schoolBusinessListBoxA.ItemsSource = _schoolList
                            .Where(p => p.businessLevel == 0 && p.schoolTypeGroup == _schoolTypeGroup)
                            .Where(p => EduClientTools.CheckDutyScope(DutyScope, "exist", p.XX))
                            .OrderBy(p => p.organizationNo).ToList();
                    }
                    else
                    {
                        schoolBusinessListBoxA.ItemsSource = _schoolList
                            .Where(p => p.businessLevel == 0)
                            .Where(p => EduClientTools.CheckDutyScope(DutyScope, "exist", p.XX))
                            .OrderBy(p => p.organizationNo).ToList();
                    }
                    // The grid is given the very same list object, so both views hold identical
                    // items and the mirrored selection handlers can find each item in the other
                    // view.
                    schoolBusinessDataGridA.ItemsSource = schoolBusinessListBoxA.ItemsSource;
                }

                if (_otherSchoolList != null)
                {
                    // The second list takes other-scope records with businessLevel other than 0.
                    // The type group is not applied here.
                    schoolBusinessListBoxB.ItemsSource = _otherSchoolList
                        .Where(p => p.businessLevel != 0)
                        .Where(p => EduClientTools.CheckDutyScope(DutyScope, "exist", p.XX))
                        .OrderBy(p => p.organizationNo).ToList();
                }
            }
        }

        private void schoolImage_Loaded(object sender, RoutedEventArgs e)
        {
            ImageButton imageButton = sender as ImageButton;
            if (imageButton != null)
            {
                // Tag "1" gives the school icon and any other tag the small-classroom icon. A
                // record with nonzero isLastYearCancel then overrides either with infoProhibit.
                imageButton.image = (imageButton.Tag.ToString() == "1" ? imageButtonType.school : imageButtonType.smallClassroom);
                ////学校上年特殊编制标识提示
                var sbr = imageButton.DataContext as schoolBusinessRelation;
                if (sbr == null) return;
                if (sbr.isLastYearCancel != 0)
                {
                    imageButton.image = imageButtonType.infoProhibit;
                }
            }
        }

        private void loadDataButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // SelectItemList is evaluated again when passed to LoadTemplate, so the query runs
            // twice.
            if (SelectItemList == null) return;
            SchoolOfficeWindow win = new SchoolOfficeWindow();
            win.IsReadonly = this.IsReadonly;
            win.LoadTemplate(SelectItemList);
            // SchoolOfficeWindow is hosted as the content of a new plain Window, shown without
            // blocking this control.
            var s = new Window();
            s.Content = win;
            s.Show();
        }

        private void gridButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Toggles between grid and list-box views of the same data. Because the selections are
            // mirrored, switching keeps the selected item.
            if (schoolBusinessDataGridA.Visibility == Visibility.Collapsed)
            {
                schoolBusinessDataGridA.Visibility = Visibility.Visible;
                schoolBusinessListBoxA.Visibility = Visibility.Collapsed;
            }
            else
            {
                schoolBusinessDataGridA.Visibility = Visibility.Collapsed;
                schoolBusinessListBoxA.Visibility = Visibility.Visible;
            }
        }

        //查看学校信息
        private void loadSchoolDataButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.SelectItem == null) return;

            var schoolInfoControl = new EduClient2016.Control.SchoolInfoControl();
            // The second argument is true for any record whose businessLevel is not 0, which
            // covers the records of ListBox B.
            schoolInfoControl.LoadSchool(SelectItem.organizationNo, (SelectItem.businessLevel == 0) ? false : true);

            var window = new Window()
            {
                Content = schoolInfoControl,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center,
                SizeToContent = System.Windows.SizeToContent.Width,
                ResizeMode = ResizeMode.NoResize
            };

            // Non-modal, so several school windows can be open at once.
            window.Show();
        }

        private void exButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (ExButtonAction != null)
            {
                ExButtonAction();
            }
        }

        private void approveButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Uses the selection from either list box, with A first, as SelectItem defines.
            if (SelectItem == null) return;

            var approveSchool = new ApproveSchoolControl();
            // The scope comes from the combo box, not from DutyScope, though both hold the same
            // text after a successful load.
            approveSchool.SetdutyScop(dutyScopeComboBox.SelectedItem.ToString());
            approveSchool.Load(SelectItem.organizationNo);

            var win = new Window() { Content = approveSchool };
            // Modal: this control waits until the approval window closes.
            win.ShowDialog();
        }

        //删除
        private void deleteDataButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Nothing happens without a selection, or when the user cancels the confirmation,
            // which defaults to Cancel.
            if (SelectItem == null) return;

            if (MessageBox.Show("确认进行删除操作？", "提示", MessageBoxButton.OKCancel, MessageBoxImage.Warning, MessageBoxResult.Cancel) == MessageBoxResult.Cancel)
            {
                return;
            }

            // The business type is fixed at 999, and schoolAttrib comes from the current user's
            // dutyScope, not from the combo box. The text values pass through EscapeSqlValue
            // before being formatted into the command.
            var sql = string.Format("exec {0}.dbo.sys_clearSchool_data @organizationNo = '{1}',@businessTypeNo ='{2}',@schoolAttrib = '{3}'",
                            EduClientTools.EduDataDBName, EscapeSqlValue(SelectItem.organizationNo), 999, EscapeSqlValue(EduClientTools.CurrentUser.dutyScope));
            // A non-empty return value is treated as an error message and an empty one as success.
            // 36000 is passed as the second argument.
            var r = Tools.ExecSql(sql, 36000);
            if (r != "")
            {
                MessageBox.Show(r, "错误", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                MessageBox.Show("数据清除完成", "提示", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            // Raised whether or not the command failed. The lists themselves are not reloaded
            // here.
            OnSelectChange();
        }

        private static string EscapeSqlValue(object value)
        {
            // Doubles each single quote so the value stays inside its quoted SQL literal, for
            // example a'b becomes a''b.
            var text = Convert.ToString(value);
            return text == null ? null : text.Replace("'", "''");
        }

    }
}
