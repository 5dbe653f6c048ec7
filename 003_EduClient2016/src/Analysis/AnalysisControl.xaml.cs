using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace EduClient2016.Analysis
{
    /// <summary>
    /// 指标查看: the base-table view, the coordinate tool, and the analysis of the cells picked in
    /// the base table over the selected region.
    /// </summary>
    public partial class AnalysisControl : UserControl
    {
        public AnalysisControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each picked column of the picked row becomes one statistic item, named after its
        /// template, column and row (the name is a column of the analysis).
        /// </summary>
        private void analysisButton_click(object sender, EventArgs e)
        {
            var template = baseTableControl.templateControl.SelectItem;
            var node = baseTableControl.regionTreeControl.selectItem;
            int row;
            var columns = baseTableControl.cTextbox.Text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (template == null || node == null || !int.TryParse(baseTableControl.rTextbox.Text, out row) || columns.Length == 0)
            {
                MessageBox.Show("请选择有效单元格");
                return;
            }
            var list = new ObservableCollection<StatisticsIndex>(columns.Select(column => new StatisticsIndex
            {
                templateNo = template.templateNo,
                templateName = template.templateName,
                DID = row,
                columnTag = column,
                statisticsName = string.Format("T{0}_{1}{2}", template.templateNo, column, row)
            }));
            var window = new AnalysisWindow();
            window.Load(list, node.node1 + node.node2 + node.node3);
            window.Show();
        }
    }
}
