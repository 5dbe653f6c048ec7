/*
 * Builds a report view whose two extra tabs are hidden unless the current user's organization
 * number is "360". Each of those tabs loads its data only when the user switches to it, not when
 * the window is built.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using EduClient2016.Dialog;

namespace EduClient2016
{
    /// <summary>
    /// 报表窗口
    /// </summary>
    public partial class ReportWindow : UserControl
    {
        /// <summary>
        /// Index of the tab last handled. It starts at 0, so selection events that leave the index
        /// unchanged do not trigger a reload.
        /// </summary>
        private int _lastIndex;

        public ReportWindow()
        {
            this.InitializeComponent();
            try
            {
                // If reading the current user throws, the exception is only written to the console
                // and both tabs stay visible.
                if (EduClientTools.CurrentUser.organizationNo == "360")
                    return;

                njTab.Visibility = Visibility.Collapsed;
                zsTab.Visibility = Visibility.Collapsed;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        /// <summary>
        /// 选择改变，重新加载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Selector_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var tab = sender as TabControl;
            if (ReferenceEquals(tab, null))
            {
                return;
            }
            if (_lastIndex == tab.SelectedIndex) //相同，表示不是tab切换
            {
                return;
            }
            //载入数据
            if (njTab.IsSelected)
            {
                njControl.Load(2);
            }
            if (zsTab.IsSelected)
            {
                zsControl.Load(3);
            }

            _lastIndex = tab.SelectedIndex;
        }
    }
}
