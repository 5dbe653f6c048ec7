/*
 * Fills a panel with task controls in one of two modes. In school mode there is one control per
 * matching schoolBusinessRelation row. In organization mode there is one summary control, plus a
 * grid listing the organization's schools that have no instanceTable rows. The grid panel and its
 * count appear only when that list is not empty.
 */
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using EduClient2016.Control;
using System.Collections.Generic;
using ALF;

namespace EduClient2016
{
    /// <summary>
    /// 统计
    /// </summary>
    public partial class TaskWindow : UserControl
    {
        public TaskWindow()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// 载入学校视图
        /// </summary>
        /// <param name="organizationNo">学校编号</param>
        public void LoadSchool(string organizationNo)
        {
            // Controls are appended to body without clearing it first.
            List<schoolBusinessRelation> relationList = EduClientTools.DataDB
                .schoolBusinessRelation.Where(p => p.organizationNo == organizationNo).ToList();

            foreach (schoolBusinessRelation item in relationList)
            {
                TaskControl taskControl = new TaskControl();
                taskControl.LoadTask(item);
                body.Children.Add(taskControl);
            }
        }
        /// <summary>
        /// 载入机构视图
        /// </summary>
        /// <param name="organizationNo">学校编号</param>
        /// <param name="dutyScope">校属性</param>
        public void LoadOrganization(string organizationNo, string dutyScope)
        {
            //载入学校任务信息
            TaskControl taskControl = new TaskControl();
            taskControl.LoadTask(organizationNo, dutyScope);
            body.Children.Add(taskControl);

            // The left join followed by "b.organizationNo is null" keeps only schools with no row
            // at all in instanceTable. Both values are inserted as text, so they go through
            // EscapeSqlValue first.
            string sql = string.Format(@"select a.* from (
                                SELECT schoolType as 学校类型,organizationNo as 学校编号,organizationName as  学校名称, businessType as 办学类型 
                                FROM schoolBusinessRelation 
                                where  (gatherOrganizationNo = '{0}')  and   schoolAttrib='{1}') as a 
                                left join 
                                (SELECT distinct     organizationNo  , businessTypeNo FROM instanceTable) as b 
                                on  a.学校编号=b.organizationNo
                                where b.organizationNo is  null
                                order by  organizationNo , businessTypeNo", EscapeSqlValue(organizationNo), EscapeSqlValue(dutyScope));
            dataGridControl.loadData(sql);
            // If ItemsSource is not a DataView, the count and panel are left unchanged.
            var drv = dataGridControl.dataGrid.ItemsSource as System.Data.DataView;
            if (drv == null)
            {
                return;
            }

            // With zero rows, the panel keeps whatever visibility it already had.
            if (drv.Count != 0)
            {
                countTextBlock.Text = drv.Count.ToString(CultureInfo.InvariantCulture);
                dataGridControlPanel.Visibility = Visibility.Visible;
            }
        }

        private static string EscapeSqlValue(string value)
        {
            // Doubling each quote keeps the value inside its SQL literal, for example O'Neil
            // becomes O''Neil. A null value stays null, which string.Format renders as empty.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
