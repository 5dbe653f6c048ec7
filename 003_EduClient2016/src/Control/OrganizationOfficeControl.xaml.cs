/*
 * Shows the report instances of one organization and opens the selected one in the body area.
 * LoadTemplateTable must run first: it stores the organization number that the info branch of
 * LoadData and the sum button use, and it fills the list control. Each SelectChange of that list
 * reruns LoadData, which builds a fresh table or info control into body. The pushpin handler
 * switches the list column between a 310-wide panel and a 25-wide strip. The sum button runs three
 * stored procedures in a fixed order, stops at the first error, and then reloads the list.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using EduClient2016.Dialog;

namespace EduClient2016.Control
{
    /// <summary>
    /// OrganizationOfficeControl.xaml 的交互逻辑
    /// </summary>
    public partial class OrganizationOfficeControl : UserControl
    {
        /// <summary>
        /// 当前实体档案总数
        /// </summary>
        public int Count
        {
            get
            {
                // Delegates to the list control, so the count reflects whatever LoadTemplateTable
                // last loaded.
                return instanceOrganizationControl.Count;
            }
        }

        public OrganizationOfficeControl()
        {
            InitializeComponent();
            // Wired once here, so every selection change rebuilds the body, including those caused
            // by later Load calls.
            instanceOrganizationControl.SelectChange += (ss, ee) => LoadData();
        }

        public bool IsReadonly
        {
            get { return _isReadonly; }
            set { _isReadonly = value; }
        }

        /// <summary>
        /// Empty until LoadTemplateTable runs; LoadData and the sum button read it afterwards.
        /// </summary>
        private string _organizationNo = "";
        bool _isReadonly = false;
        /// <summary>
        /// 加载单位模板数据
        /// </summary>
        /// <param name="organizationNo">单位编码</param>
        public void LoadTemplateTable(string organizationNo)
        {
            _organizationNo = organizationNo;
            // organizationNo must have at least two characters, or Substring throws before
            // anything is loaded.
            string orgT = organizationNo.Substring(0, 2);
            // A prefix other than "31" hides the sum button and collapses grid row 1 to height
            // zero; for example "3201…" hides them and "3101…" keeps them.
            if (orgT != "31")
            {
                sumDataButton.Visibility = Visibility.Hidden;
                mainGrid.RowDefinitions[1].Height = new GridLength(0);
            }
            instanceOrganizationControl.Load(organizationNo);

            // Starts in the expanded state, the same four settings as the expand branch of the
            // pushpin handler.
            pushpinColumnDefinition.Width = new GridLength(310);
            pushpinPanel.Width = double.NaN;
            pushpinTextBlock.Visibility = Visibility.Collapsed;
            pushpinPanel.VerticalAlignment = System.Windows.VerticalAlignment.Top;
        }

        private void pushpinButton_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // A width of 25 or less means collapsed, so a click expands; any wider width collapses
            // to 25.
            if (pushpinColumnDefinition.Width.Value <= 25)
            {
                pushpinColumnDefinition.Width = new GridLength(310);
                // NaN means automatic width, so the panel fills the 310 column again.
                pushpinPanel.Width = double.NaN;
                pushpinTextBlock.Visibility = Visibility.Collapsed;
                pushpinPanel.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            }
            else
            {
                pushpinColumnDefinition.Width = new GridLength(25);
                pushpinPanel.Width = 25;
                pushpinTextBlock.Visibility = Visibility.Visible;
                pushpinPanel.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
                // The collapsed strip names the open template, or prompts to open the list when
                // nothing is selected.
                pushpinTextBlock.Text = instanceOrganizationControl.SelectItem == null ? "打开报表列表" : instanceOrganizationControl.SelectItem.templateName;
            }
        }

        private void LoadData()
        {
            var item = instanceOrganizationControl.SelectItem;
            // With no selection the current body content stays as it is.
            if (item == null) return;

            // Cleared first, so a category matching neither branch, or a failed info load, leaves
            // the body empty.
            this.body.Content = null;
            // An empty Guid marks an item with no instance yet; CreateInstance is tried, and any
            // reply other than the success text only goes to the console while loading goes on.
            if (item.instanceID == Guid.Empty)
            {
                string reMsg = EduClientTools.CreateInstance(item);
                if (reMsg != "初始化实例数据成功")
                {
                    Console.WriteLine(reMsg);
                }
            }
            if (item.templateCategory == "表格表")
            {
                ExcelTableControl tableControl = new ExcelTableControl();
                tableControl.IsReadonly = this.IsReadonly;
                // Only these two groups get a loaded table; any other group still gets an empty
                // table control placed in body.
                if (item.templateGroup == "县基" || item.templateGroup == "省基")
                {
                    tableControl.LoadTemplateTable(item.templateCategory, item.templateGroup, item.organizationNo, item.organizationName, item.templateGroup, item.templateNo, item.instanceID, item.businessID, ""
                        , item.businessTypeNo, item.templateName);
                }
                body.Content = tableControl;
            }
            if(item.templateCategory == "管理信息")
            {
                OrganizationInfoControl manage = new OrganizationInfoControl();
                // Any exception here, including a null selected duty scope, shows the message and
                // returns with the body left empty.
                try
                {
                    manage.Load(_organizationNo, instanceOrganizationControl.dutyScopeComboBox.SelectedItem.ToString());
                }
                catch
                {
                    MessageBox.Show("未查询到数据,请导入代码文件");
                    return;
                }
                body.Content = manage;
            }
        }

        private void sumDataButton_click(object sender, EventArgs e)
        {
            // With no gather rows for this organization nothing is generated. The region
            // code joins A, B and C from the first row only.
            var queryList = EduClientTools.DataDB.gatherEntity.Where(p => p.gatherOrganizationNo == _organizationNo).ToList();
            if (queryList.Count == 0)
            {
                System.Windows.MessageBox.Show("未查询到数据");
                return;
            }
            string regionAD = string.Format("{0}{1}{2}", queryList[0].gatherRegionA, queryList[0].gatherRegionB, queryList[0].gatherRegionC);
            // Doubling single quotes keeps each value inside its one T-SQL string literal.
            string safeRegionAD = regionAD.Replace("'", "''");
            string safeOrganizationNo = _organizationNo.Replace("'", "''");
            // {0} is the working year, {1} the fixed appType 0, and {4} the database name that
            // prefixes the procedure.
            string sql = "EXEC {4}.dbo.J31012DP @recordYear = {0},@appType = {1},@regionAD = '{2}',@organizationNo = '{3}'";
            sql = string.Format(sql, EduClientTools.OperateYear, 0, safeRegionAD, safeOrganizationNo, EduClientTools.EduDataDBName);
            // The second argument is passed on to ExecSql; any non-empty return string is shown as
            // the error and ends the run.
            var reM = ALF.MSSQL.Tools.ExecSql(sql,36000);
            if (reM != "")
            {
                System.Windows.MessageBox.Show(reM);
                return;
            }
            // Runs only after the first procedure returned an empty string; the same guard holds
            // for the third.
            sql = "EXEC {4}.dbo.Z31003DP @recordYear = {0},@appType = {1},@regionAD = '{2}',@organizationNo = '{3}'";
            sql = string.Format(sql, EduClientTools.OperateYear, 0, safeRegionAD, safeOrganizationNo, EduClientTools.EduDataDBName);
            reM = ALF.MSSQL.Tools.ExecSql(sql,36000);
            if (reM != "")
            {
                System.Windows.MessageBox.Show(reM);
                return;
            }
            sql = "EXEC {4}.dbo.Z31004DP @recordYear = {0},@appType = {1},@regionAD = '{2}',@organizationNo = '{3}'";
            sql = string.Format(sql, EduClientTools.OperateYear, 0, safeRegionAD, safeOrganizationNo, EduClientTools.EduDataDBName);
            reM = ALF.MSSQL.Tools.ExecSql(sql,36000);
            if (reM != "")
            {
                System.Windows.MessageBox.Show(reM);
                return;
            }
            System.Windows.MessageBox.Show("数据已生成");
            // Reloads the list for the same organization, which also fires SelectChange if the
            // list raises it on load.
            instanceOrganizationControl.Load(_organizationNo);
        }
    }
}
