/*
 * Lists the statistics table templates and instances for one organization, filtered by the duty
 * scope picked in a combo box. Load stores the organization number and may narrow or lock the
 * combo box by organization level and the current user's duty scope. It then calls
 * LoadTemplateTable, which rebuilds the list from a built management-info entry plus rows from a
 * SQL query made from a settings format string. Changing the combo box re-runs that build, and
 * list selection raises SelectChange. Double-click opens the chosen item in a new window, and the
 * reinitialize button recreates the selected instance through EduClientTools.CreateInstance.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EduClient2016.Dialog;
using System.Data.Linq;
using System.Linq.Expressions;
using ALF.MSSQL;


namespace EduClient2016.Control
{
    /// <summary>
    /// InstanceOrganizationControl.xaml 的交互逻辑
    /// </summary>
    public partial class InstanceOrganizationControl : UserControl
    {
        #region 事件

        /// <summary>
        /// Raised by OnSelectChange on every list selection change and after a confirmed
        /// reinitialization.
        /// </summary>
        public event EventHandler SelectChange;

        #endregion

        #region 构造函数


        ///<summary>
        /// 构造函数
        /// <summary>

        public InstanceOrganizationControl()
        {
            InitializeComponent();

            try
            {
                // SelectedIndex is set before the SelectionChanged handler is attached, so
                // building the control does not run LoadTemplateTable while _organizationNo is
                // still empty.
                dutyScopeComboBox.ItemsSource = EnumData.dutyScope;
                dutyScopeComboBox.SelectedIndex = 0;
                dutyScopeComboBox.SelectionChanged += (ss, ee) => LoadTemplateTable();

                templateTableListBox.SelectionChanged += (ss, ee)=>OnSelectChange();
            }
            catch (Exception e)
            {
                // Setup exceptions are only written to the console, and the control is kept with
                // whatever was set before the failure.
                System.Console.WriteLine(e.Message);
            }


        }
        #endregion

        #region 公共属性
        /// <summary>
        /// Set by Load and read by LoadTemplateTable, the Sanya check and the double-click handler,
        /// so Load must run before the list means anything.
        /// </summary>
        private string _organizationNo = "";
        /// <summary>
        /// 只读属性
        ///默认为false。
        /// 为true时不可以输入数据
        /// </summary>
        public bool IsReadonly { get; set; }


        //一个表格不能初始耽误两个,只能生成一个表格的数量
        public int Count { get; set; }


        #endregion

        #region 加载方法
        /// <summary>
        /// 加载指定省市区县信息
        /// </summary>
        /// <param name="organizationNo"></param>
        public void Load(string organizationNo)
        {

            _organizationNo = organizationNo;

                   
            // The scope list is narrowed only when exactly one statisticsEntity row matches and
            // its level is above 1, which removes "高等教育" for non-provincial organizations.
            if ( EduClientTools.DataDB.statisticsEntity.Where(p => p.statisticsOrganizationNo == organizationNo).Count() == 1 && EduClientTools.DataDB.statisticsEntity.Single(p => p.statisticsOrganizationNo == organizationNo).statisticsOrganizationLevel > 1)
                {

                    // Clearing ItemsSource before assigning the filtered copy forces the combo box
                    // to rebind, and resetting the selection may already fire LoadTemplateTable.
                    dutyScopeComboBox.ItemsSource = null;
                    dutyScopeComboBox.ItemsSource = EnumData.dutyScope.Where(p => p !="高等教育").ToList();
                    dutyScopeComboBox.SelectedIndex = 0;
                    
                }
            
            //表昨天才权限限制：只有管理人员可以切换表类型
            if (EduClientTools.CurrentUser.dutyScope != "管理")
            {
                // Non-manager users are pinned to their own duty scope and cannot switch table
                // types.
                dutyScopeComboBox.SelectedItem = EduClientTools.CurrentUser.dutyScope;
                dutyScopeComboBox.IsEnabled = false;
            }
            





            // Called explicitly because the combo box selection may not have changed, in which
            // case no SelectionChanged event rebuilds the list.
            LoadTemplateTable();

        }

        /// <summary>
        /// 选择并加载列表
        /// </summary>
        public void LoadTemplateTable()
        {
            // Returns without touching the list or Count if there is no scope list or no
            // selection.
            if (this.dutyScopeComboBox.ItemsSource == null || this.dutyScopeComboBox.SelectedItem == null)
            {
                return;
            }

            // Count and the list are cleared before the Sanya early return, so a Sanya district
            // shows an empty list with Count 0.
            Count = 0; //初始化为0
            templateTableListBox.ItemsSource = null;

            //排除是三亚市的情况。只有三亚是特殊的。
            if (GetSanYaGatherRegionCNoList().Contains(_organizationNo)) return;
            
            //获取当前县区的表格列表
            List<TemplateAndInstance> templateAndInstanceList = new List<TemplateAndInstance>();
            // The default prefix and category are JG/基础, and the two checks below override them;
            // for example "中等职业教育" gives ZG/中职 and a templateNo of "ZG11".
            string templateNo = "JG";
            string templateCategory = "基础";
            if (dutyScopeComboBox.SelectedItem.ToString() == "高等教育")
            {
                templateNo = "GG";
                templateCategory = "高等";
            }
            //中等
            if (dutyScopeComboBox.SelectedItem.ToString() == "中等职业教育")
            {
                templateNo = "ZG";
                templateCategory = "中职";
            }
            // The management entry is added only when exactly one organization row matches.
            if (EduClientTools.DataDB.statisticsEntity.Where(p => p.statisticsOrganizationNo == _organizationNo).Count() == 1)
            {
                var organization = EduClientTools.DataDB.statisticsEntity.Single(p => p.statisticsOrganizationNo == _organizationNo);
                //县基，地基，省基11表是教育局负责人材料，同地市和直属院校负责人材料
                string organizationLevel = "县";
                // Level 2 without isImmediacy maps to 地, level 1 maps to 省, and everything else,
                // including immediacy level-2 units, stays 县; a non-immediacy level-2 unit under
                // 高等教育 gets "高等地基11".
                if ( organization.statisticsOrganizationLevel == 2 &&organization.isImmediacy == 0 )
                {
                    organizationLevel = "地";
                }
                if (organization.statisticsOrganizationLevel == 1)
                {
                    organizationLevel = "省";
                }
                // This entry's templateCategory "管理信息" makes double-click open
                // OrganizationInfoControl, and it makes reinitialization refuse it.
                templateAndInstanceList.Add(new TemplateAndInstance()
                {
                    templateName = templateCategory + organizationLevel + "基11",
                    templateNoDisplay = dutyScopeComboBox.SelectedItem + "信息表",
                    templateType = dutyScopeComboBox.SelectedItem.ToString(),
                    businessTypeNo = "000",
                    businessType = "管理",
                    organizationName = organization.statisticsOrganizationName,
                    organizationNo = _organizationNo,
                    templateNo =templateNo+ "11",
                    templateGroup="基表",
                    templateCategory="管理信息"


                });

            }

            //县区的情况【与三亚脱离了渊源】
            string areaCode = _organizationNo.Substring(0, 2);

            // The format arguments are 0, the operating year, the organization number, an empty
            // string and the first two characters of the organization number, so the number must
            // be at least two characters long.
            string sql = string.Format(EduClientTools.Settings.学校模板, 0, EduClientTools.OperateYear, _organizationNo, "", areaCode);


            // Query rows are appended after the management entry, which therefore stays first.
            templateAndInstanceList.AddRange(EduClientTools.DataDB.ExecuteQuery<TemplateAndInstance>(
               sql).ToList());
            //规定一个表格不能初始耽误两个,只能生成一个表格的数量
            Count = templateAndInstanceList.Count;


            // Only rows whose templateType equals the selected scope text are shown; the built
            // entry always passes because its templateType comes from the same selection.
            templateTableListBox.ItemsSource = templateAndInstanceList.Where(p => p.templateType ==this.dutyScopeComboBox.SelectedItem.ToString()).ToList();
        }

        /// <summary>
        /// 获取三亚市下所有区县编码列表
        /// </summary>
        /// <returns></returns>
        private List<string> GetSanYaGatherRegionCNoList()
        {
            string strMsg = "";
            // Fetches the level-3 organization numbers under 三亚市, Hainan from gatherEntity on
            // every list build, and failures are reported through strMsg.
            List<string> gatherRegionCNoList = Tools.GetSqlListString(@"select gatherOrganizationNo from eduData2016DB..gatherEntity 
                                                          where gatherRegionA='海南省' and gatherRegionB='三亚市' and gatherOrganizationLevel=3", ref strMsg);
            if (strMsg != "")
            {
                // On a query error the user is told, and an empty list is returned so the caller
                // carries on as if the organization were not in Sanya.
                MessageBox.Show(string.Format("获取三亚市下所有区县的编码失败,\n错误:{0}", strMsg));

      

                return new List<string>() { };
            }

            return gatherRegionCNoList;
        }

        #endregion

        #region 模板选择项目

        /// <summary>
        /// 选择表格导航控件的选择项目
        /// </summary>
        public TemplateAndInstance SelectItem
        {
            get
            {
                return this.templateTableListBox.SelectedItem as TemplateAndInstance;
            }
            set
            {
                // The setter can only clear the selection, and non-null values are ignored.
                if (value == null)
                    this.templateTableListBox.SelectedItem = null;
            }
        }

        /// <summary>
        /// 获取选中的模板项
        /// </summary>
        public List<TemplateAndInstance> SelectItemList
        {
            get
            {
                // Selected items that are not TemplateAndInstance appear as null entries.
                return this.templateTableListBox.SelectedItems.Cast<Object>().Select(item => item as TemplateAndInstance).ToList();
            }
        }
        #endregion

        /// <summary>
        /// 触发表格打开 目前基表和机构表在这里初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void templateTableListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            TemplateAndInstance item = templateTableListBox.SelectedItem as TemplateAndInstance;
            if (item == null)
            {
                MessageBox.Show("请选择表");
                return;
            }
            // Dispatch is by templateCategory: table templates, management info, and otherwise an
            // error message.
            if (item.templateCategory == "表格表")
            {
                ExcelTableControl table = new ExcelTableControl
                {
                    IsReadonly = IsReadonly
                };
                // Only 县基 and 省基 groups get their template loaded; for other groups the table
                // window is shown without a LoadTemplateTable call.
                if (item.templateGroup == "县基" || item.templateGroup == "省基")
                {
                    //这里主要传入基表的代码instanceID，居标的templaetno和schoolno
                    table.LoadTemplateTable(item.templateCategory, item.templateGroup, item.organizationNo, item.organizationName, item.templateGroup, item.templateNo, item.instanceID, item.businessID, "", item.businessTypeNo, item.templateName);
                }
                // Each double-click opens a separate non-modal window.
                new Window() { Content = table }.Show();
            }
            else if (item.templateCategory == "管理信息")
            {
                OrganizationInfoControl control = new OrganizationInfoControl();
                // Any exception while loading is treated as missing code data, and no window is
                // opened.
                try
                { control.Load(_organizationNo, dutyScopeComboBox.SelectedItem.ToString()); }
                catch
                {
                    MessageBox.Show("未查询到数据,请导入代码文件");
                    return;
                }
                new Window() { Content = control }.Show();
            }
            else
            {
                MessageBox.Show("缺少浮动行表模板");
                return;
            }
        }

        /// <summary>
        /// 将选中的表格重新初始化为获取的模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void anewButton_click(object sender, EventArgs e)
        {
            //判断选择的表格是否合理
            if (SelectItem == null)
            {
                return;
            }
            // 县基111 and management-info entries are rejected before the confirmation prompt.
            if (SelectItem.templateName == "县基111")
            {
                MessageBox.Show("县基111不支持重新初始化");
            }
            else if (SelectItem.templateCategory == "管理信息")
            {
                MessageBox.Show("该报表不支持初始化");
            }
            else
            {              
                MessageBoxResult result = MessageBox.Show("是否要重新初始化:" + SelectItem.templateName, "", MessageBoxButton.YesNo);
                //如果初始化对应的表格
                if (result == MessageBoxResult.Yes)
                {
                    // After recreating the instance, SelectChange is raised so subscribers reload
                    // the same selected item.
                    EduClientTools.CreateInstance(SelectItem);
                    OnSelectChange();
                }
            }
        }

        private void OnSelectChange()
        {
            if (SelectChange != null)
            {
                SelectChange(this, EventArgs.Empty);
            }
        }
    }
}
