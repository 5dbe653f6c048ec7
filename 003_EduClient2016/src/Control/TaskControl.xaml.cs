/*
 * Shows whether the report templates for one organization still need filling in, for a caller that
 * uses a TaskControl to report progress. Each LoadTask overload builds a query from the shared
 * EduClientTools.Settings.学校模板 format string, the operating year and the first two characters of
 * an organization number, then runs it through EduClientTools.DataDB. Rows whose instanceID is
 * Guid.Empty count as unfilled. An empty result shows a blue completed message, and otherwise a
 * red message plus the list of unfilled rows. IsComplete records that outcome for the caller to
 * read after a LoadTask call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace EduClient2016.Control
{
    /// <summary>
    /// TaskControl.xaml 的交互逻辑
    /// </summary>
    public partial class TaskControl : UserControl
    {
        private bool _IsComplete;

        public TaskControl()
        {
            InitializeComponent();
        }

        public void LoadTask(schoolBusinessRelation schoolBusinessRelation)
        {
            titleTextBlock.Text = schoolBusinessRelation.businessType;
            // The organization number must have at least two characters, or Substring throws
            // ArgumentOutOfRangeException.
            string key = schoolBusinessRelation.gatherOrganizationNo.Substring(0, 2);
            string sql = string.Format(EduClientTools.Settings.学校模板, 5, EduClientTools.OperateYear, schoolBusinessRelation.organizationNo, schoolBusinessRelation.businessTypeNo, key);
            List<TemplateAndInstance> list = EduClientTools.DataDB.ExecuteQuery<TemplateAndInstance>(sql).ToList();
            list = list.Where(p => (p.instanceID == System.Guid.Empty)).ToList();
            // In the completed branch ItemsSource is not cleared, so a list bound by an earlier
            // call on the same control stays in place.
            if (list.Count == 0)
            {
                stateTextBlock.Text = "报表填写已完成";
                stateTextBlock.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Blue);
                IsComplete = true;
            }
            else
            {
                stateTextBlock.Text = "以下报表填写未完成";
                stateTextBlock.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Red);
                templateTableListBox.ItemsSource = list;
                IsComplete = false;
            }
        }

        public void LoadTask(string organizationNo)
        {
            titleTextBlock.Text = "县基表";
            string key = organizationNo.Substring(0, 2);
            // This uses the same format string as the business overload, but with 0 in the first
            // slot and an empty business type number.
            string sql = string.Format(EduClientTools.Settings.学校模板, 0, EduClientTools.OperateYear, organizationNo, "", key);
            List<TemplateAndInstance> list = EduClientTools.DataDB.ExecuteQuery<TemplateAndInstance>(sql).ToList();
            list = list.Where(p => (p.instanceID == System.Guid.Empty)).ToList();
            if (list.Count == 0)
            {
                stateTextBlock.Text = "报表填写已完成";
                stateTextBlock.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Blue);
                IsComplete = true;
            }
            else
            {
                stateTextBlock.Text = "以下报表填写未完成";
                stateTextBlock.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Red);
                templateTableListBox.ItemsSource = list;
                IsComplete = false;
            }
        }

        public void LoadTask(string organizationNo,string dutyScope)
        {
            titleTextBlock.Text = dutyScope+"县基表";
            string key = organizationNo.Substring(0, 2);
            string sql = string.Format(EduClientTools.Settings.学校模板, 0, EduClientTools.OperateYear, organizationNo, "", key);
            List<TemplateAndInstance> list = EduClientTools.DataDB.ExecuteQuery<TemplateAndInstance>(sql).ToList();
            // If the query returns nothing at all, the control is hidden. Execution still
            // continues, so the empty list below also reaches the completed branch, and the state
            // text ends up as the completed message.
            if (list.Count == 0)
            {
                IsComplete = true;
                titleTextBlock.Text = dutyScope??"";
                stateTextBlock.Text = "";
                Visibility = System.Windows.Visibility.Hidden;
            }
            
            // Only rows whose templateType equals dutyScope are kept before the unfilled filter
            // runs. A null dutyScope therefore keeps only rows whose templateType is also null.
            list = list.Where(p => p.templateType == dutyScope).ToList();
            list = list.Where(p => (p.instanceID == System.Guid.Empty)).ToList();
            if (list.Count == 0)
            {
                stateTextBlock.Text = "报表填写已完成";
                stateTextBlock.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Blue);
                IsComplete = true;
            }
            else
            {
                stateTextBlock.Text = "以下报表填写未完成";
                stateTextBlock.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Red);
                templateTableListBox.ItemsSource = list;
                IsComplete = false;
            }
        }

        /// <summary>
        /// The value is set only by the LoadTask overloads and is meaningful only after one of them
        /// has run. It defaults to false.
        /// </summary>
        public bool IsComplete
        {
            get { return _IsComplete; }
            set { _IsComplete = value; }
        }
    }
}
