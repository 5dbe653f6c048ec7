/*
 * Hosts one tab per school business relation; each tab holds an InstanceSchoolControl, and the
 * buttons act on the selected tab. Switching tabs stores that tab's template numbers and business
 * ID for the check buttons and clears the selection in every child. A child's selection change is
 * copied into SelectItem and passed on through SelectChange, which also stores the tab's sorted
 * multi-selection for export. Button handlers use the Access helpers or CheckFunc when
 * EduClientTools.IsLoadFromAccess is set, and SQL Server statements otherwise.
 */
using ALF.OFFICE;
using EduClient2016.Dialog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace EduClient2016.Control
{
    /// <summary>
    /// InstanceSchoolControlList.xaml 的交互逻辑
    /// </summary>
    public partial class InstanceSchoolControlList : UserControl
    {
        //选择项发生改变时引发的事件
        public event EventHandler SelectChange;
        //Access数据表时执行检验的方法
        public Action<int, List<string>, string, string, bool> CheckFunc;
        /// <summary>
        /// Template numbers and business ID of the current tab. Only the tab SelectionChanged
        /// handler fills them, and they are passed unchanged to every check; both stay null until a
        /// tab has been selected.
        /// </summary>
        List<string> _templateNoList;
        string _businessIDString;

        /// <summary>
        /// Sorted multi-selection used by export. It is reset to null on a tab switch, on reload,
        /// or when the selection is empty.
        /// </summary>
        private List<TemplateAndInstance> _selectedList;
        public InstanceSchoolControlList()
        {
            InitializeComponent();
            this.sysInfo.Visibility = Visibility.Visible;//默认显示系统提示界面
            this.body.SelectionChanged += (ss, ee) =>
                {
                    TabItem ti = this.body.SelectedItem as TabItem;
                    if (ti != null)
                    {
                        InstanceSchoolControl isc = ti.Content as InstanceSchoolControl;
                        if (isc != null)
                        {
                            // Stores values from the newly selected tab; if the new selection is
                            // not an InstanceSchoolControl tab, the previous values are kept.
                            this._templateNoList = isc.TemplateAndInstanceList.Select(p => p.templateNo).ToList();
                            this._businessIDString = isc.SchoolBusinessRelation.businessID.ToString();
                        }
                    }
                    // Selections in all child controls and the export list are dropped, so export
                    // cannot use rows of the previous tab.
                    this.ClearSelectItem();//清除上次的选项
                    this._selectedList = null;
                };  
        }

        /// <summary>
        /// 将所有子集实例化控件的选中项都清除
        /// </summary>
        private void ClearSelectItem()
        {
            foreach (var child in this.body.Items)
            {
                TabItem tiChild = child as TabItem;
                // Items that are not TabItems, or whose content is not an InstanceSchoolControl,
                // are skipped.
                if (tiChild == null)
                {
                    continue;
                }
                InstanceSchoolControl iscChild = tiChild.Content as InstanceSchoolControl;
                if (iscChild != null)
                {
                    iscChild.SelectItem = null;
                }
            }
        }

        public bool IsReadonly { get; set; }

        /// <summary>
        /// 初始化展示指标树动态表的列表
        /// </summary>
        /// <param name="list"></param>
        public void LoadTemplateTable(List<schoolBusinessRelation> list)
        {
            // Resets selection state before rebuilding, so nothing from a previous load remains.
            this.SelectItem = null;//清除选中项目
            this._selectedList = null;
            this.title.Text = "列表";
            this.body.Items.Clear();//清除面板上的控件
            // Only null shows the info panel. An empty list hides it and adds no tabs.
            if (list == null)//如果列表为空，就显示系统提示界面
            {
                this.sysInfo.Visibility = Visibility.Visible;
                return;
            }
            else
            {
                this.sysInfo.Visibility = Visibility.Collapsed;//当列表不为空时，就隐藏掉提示界面
            }
            // Tabs are ordered by businessLevel, lowest first. The title ends up as the
            // organization name of the last relation in that order.
            foreach (schoolBusinessRelation sbr in list.OrderBy(p => p.businessLevel).ToList())//加入当前市州、学校的所有办学类型界面
            {
                this.title.Text = sbr.organizationName;
                InstanceSchoolControl isc = new InstanceSchoolControl();
                // Each child's selection changes come back through
                // instanceSchoolControlItem_selectChange.
                isc.SelectChange += new EventHandler(instanceSchoolControlItem_selectChange);
                isc.LoadTemplateTable(sbr);
                #region 表格可以Ctrl多选
                // Extended mode allows Ctrl and Shift multi-selection in the child's table.
                isc.templateTableListBox.SelectionMode = DataGridSelectionMode.Extended;
                #endregion
                TabItem ti = new TabItem()
                {
                    Padding = new Thickness(0),
                    Header = sbr.businessType,
                    Content = isc
                };
                // Relations at businessLevel 2 get an asterisk, blue text and a tooltip to set
                // them apart.
                if (sbr.businessLevel == 2)
                {
                    ti.Header = "*" + sbr.businessType;
                    ti.Foreground = new SolidColorBrush(Colors.Blue);
                    ti.ToolTip = "该办学类型为上年度主体校办学类型";
                }
                this.body.Items.Add(ti);
            }
            // Selecting the first tab fires the SelectionChanged handler, which stores its
            // template numbers and business ID.
            this.body.SelectedIndex = 0;//选中第一个
        }

        /// <summary>
        /// 当选项卡中指标树实例化列表内的选项变化时调用的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void instanceSchoolControlItem_selectChange(object sender, EventArgs e)
        {
            InstanceSchoolControl isc = sender as InstanceSchoolControl;
            if (isc == null)
            {
                return;
            }
            // The child's current item becomes this control's SelectItem before listeners are
            // told.
            this.SelectItem = isc.SelectItem;
            this.OnSelectChange();//激发选项改变时的事件
        }

        /// <summary>
        /// 当选项发生改变时引发的事件
        /// </summary>
        void OnSelectChange()
        {
            // All of this, including refreshing _selectedList, runs only while SelectChange has
            // subscribers. Without any, the export list is never set.
            if (SelectChange != null)
            {
                SelectChange(this, EventArgs.Empty);
                //用于批量填报界面中导出用
                TabItem ti = this.body.SelectedItem as TabItem;
                if (ti == null)
                {
                    return;
                }
                InstanceSchoolControl isc = ti.Content as InstanceSchoolControl;
                if (isc == null)
                {
                    return;
                }
                if (isc.SelectItemList == null || isc.SelectItemList.Count == 0)
                {
                    this._selectedList = null;
                    return;
                }
                // Stored sorted by templateNo, so export receives the items in template-number
                // order.
                this._selectedList = isc.SelectItemList.OrderBy(p => p.templateNo).ToList();
            }
        }

        /// <summary>
        /// Plain backing field: setting SelectItem does not raise SelectChange.
        /// </summary>
        private TemplateAndInstance _selectItem;
        /// <summary>
        /// 当前的选项
        /// </summary>
        public TemplateAndInstance SelectItem
        {
            get { return this._selectItem; }
            set { this._selectItem = value; }
        }

        /// <summary>
        /// 错误检验
        /// </summary>
        private void checkButton_click(object sender, EventArgs e)
        {
            // In Access mode the check goes to CheckFunc and is skipped without notice when none
            // is set. Otherwise a ValidationInfoControl runs it in a modeless window. Both receive
            // the error type and the stored template numbers and business ID.
            if (EduClientTools.IsLoadFromAccess)
            {
                if (CheckFunc == null)
                {
                    return;
                }
                CheckFunc(2, this._templateNoList, this._businessIDString, "error", true);
            }
            else
            {
                ValidationInfoControl vic = new ValidationInfoControl();
                Window wd = new Window
                {
                    Content = vic
                };
                wd.Show();//以非模式打开窗体
                vic.Check(2, this._templateNoList, this._businessIDString, "error", true);
            }
        }
        /// <summary>
        /// 警告检验
        /// </summary>
        private void functionCheckButton_click(object sender, EventArgs e)
        {
            // Same flow as the error check, but with the warn type.
            if (EduClientTools.IsLoadFromAccess)
            {
                if (CheckFunc == null)
                {
                    return;
                }
                CheckFunc(2, this._templateNoList, this._businessIDString, "warn", true);
            }
            else
            {
                ValidationInfoControl vic = new ValidationInfoControl();
                Window wd = new Window
                {
                    Content = vic
                };
                wd.Show();//以非模式打开窗体
                vic.Check(2, this._templateNoList, this._businessIDString, "warn", true);
            }
        }
        private void customCheckButton_click(object sender, EventArgs e)
        {
            // Unlike the other checks, this one has no Access branch and always uses
            // ValidationInfoControl.
            ValidationInfoControl vic = new ValidationInfoControl();
            Window wd = new Window
            {
                Content = vic
            };
            wd.Show();//以非模式打开窗体
            vic.Check(2, this._templateNoList, this._businessIDString, "custom", true);
        }
        /// <summary>
        /// 重新初始化按钮的单击事件
        /// </summary>
        private void resetButton_click(object sender, EventArgs e)
        {
            // Needs a selected item. The six 111 and 112 template names listed below are refused
            // by exact match.
            if (this.SelectItem == null)
            {
                return;
            }
            if (this.SelectItem.templateName == "基础基112" || this.SelectItem.templateName == "中职基112" || this.SelectItem.templateName == "高基112")
            {
                MessageBox.Show("基112不支持重新初始化");
                return;
            }
            if (this.SelectItem.templateName == "基础基111" || this.SelectItem.templateName == "中职基111" || this.SelectItem.templateName == "高基111")
            {
                MessageBox.Show("基111不支持重新初始化");
                return;
            }
            MessageBoxResult mbr = MessageBox.Show("是否要重新初始化:" + this.SelectItem.templateName, "", MessageBoxButton.YesNo);
            // Any answer other than Yes cancels.
            if (mbr != MessageBoxResult.Yes) return;
            // Access mode regenerates the data through EduClientMiniTool, and SQL Server mode
            // recreates the instance. OnSelectChange then tells listeners to reload.
            if (EduClientTools.IsLoadFromAccess)
            {
                EduClientMiniTool.GenerateData(this.SelectItem);//重新生成教育数据
            }
            else
            {
                EduClientTools.CreateInstance(this.SelectItem);
            }
            this.OnSelectChange();//刷新
        }

        /// <summary>
        /// 鼠标左键按下
        /// </summary>
        private void exportButton_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Export needs a stored multi-selection. The save dialog gets the first selected item,
            // and an empty path means the user cancelled.
            if (this._selectedList == null)
            {
                return;
            }
            string savePath = EduClientTools.OpenSaveExcelDialog(this._selectedList[0]);
            if (savePath == "")
            {
                return;
            }
            BatchSaveControl bsc = EduClientTools.OpenBatchSaveControl("导出学校报表");
            // The export runs on a new thread, not on the UI thread.
            Thread thread = new Thread(delegate() { bsc.MultiSheetSaveExcel(this._selectedList, savePath, isPrint: false); });
            thread.Start();
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        private void deleteDataButton_click(object sender, EventArgs e)
        {
            TabItem ti = this.body.SelectedItem as TabItem;
            if (ti == null)
            {
                return;
            }
            // Anything but OK returns; Cancel is the default button.
            if (MessageBox.Show("确认进行删除操作？", "提示", MessageBoxButton.OKCancel, MessageBoxImage.Warning, MessageBoxResult.Cancel) == MessageBoxResult.Cancel)
            {
                return;
            }
            InstanceSchoolControl isc = ti.Content as InstanceSchoolControl;
            if (isc == null)
            {
                return;
            }
            // Access mode clears the data through EduClientMiniTool.GenerateInstance for the tab's
            // relation, then refreshes listeners.
            if (EduClientTools.IsLoadFromAccess)
            {
                EduClientMiniTool.GenerateInstance(isc.SchoolBusinessRelation, false);
                MessageBox.Show("数据清除完成", "提示", MessageBoxButton.OK, MessageBoxImage.Information);
                this.OnSelectChange();
            }
            else
            {
                // A school user always clears its own organization. Other users clear the
                // organization of the selected tab.
                string organizationNo = EduClientTools.CurrentUser.organizationType == "学校" ? EduClientTools.CurrentUser.organizationNo : isc.SchoolBusinessRelation.organizationNo;
                // Every value goes through EscapeSql before it is placed inside quotes in the
                // stored procedure call.
                string dosql = string.Format(@"exec {0}.dbo.sys_clearSchool_data @organizationNo = '{1}',@businessTypeNo ='{2}',@schoolAttrib = '{3}'", EduClientTools.EduDataDBName, EscapeSql(organizationNo), EscapeSql(isc.SchoolBusinessRelation.businessTypeNo), EscapeSql(EduClientTools.CurrentUser.dutyScope));
                // An empty return means success; any other text is shown as an error.
                string msg = ALF.MSSQL.Tools.ExecSql(dosql, 36000);
                if (msg != "")
                {
                    MessageBox.Show(msg, "错误", MessageBoxButton.OK,MessageBoxImage.Error);
                }
                else
                {
                    MessageBox.Show("数据清除完成", "提示", MessageBoxButton.OK, MessageBoxImage.Information);
                }

                //重新初始化
                foreach (TemplateAndInstance tai in isc.TemplateAndInstanceList)
                {
                    // Instance IDs are reset to Guid.Empty whether or not the procedure returned a
                    // message, before listeners refresh.
                    tai.instanceID = Guid.Empty;
                }
                this.OnSelectChange();
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(object value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal, so a'b
            // becomes a''b. Null becomes an empty string.
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
    }
}
