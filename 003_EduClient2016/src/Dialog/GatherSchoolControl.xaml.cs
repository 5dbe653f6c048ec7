/*
 * Lists schools for data collection and opens templates for the schools selected. The constructor
 * fills the tree; a tree selection loads its schools into the list in the "采集" mode and shows the
 * office control's sysInfo panel. A list selection passes the whole selected list to the office
 * control. The pushpin handler collapses or expands the list column.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using EduClient2016.Control;


namespace EduClient2016.Dialog
{
    /// <summary>
    /// GatherSchoolControl.xaml 的交互逻辑
    /// </summary>
    public partial class GatherSchoolControl : UserControl
    {


        public GatherSchoolControl()
        {
            InitializeComponent();
            try
            {
                // If load throws, the SelectChange wiring below is skipped; the error only reaches
                // the console, and the control is still built.
                treeView.load(1,EduClientTools.OperateYear,true);
                // Passes SelectItemList, every selected school, rather than the single SelectItem.
                this.schoolListControl.SelectChange += (ss, ee) => schoolOfficeControl.LoadTemplate(schoolListControl.SelectItemList);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 是否仅阅读
        /// </summary>
        public bool isReadonly
        {
            get { return _isReadonly; }
            set { _isReadonly = value; }
        }

        private void treeView_selectChange(object sender, EventArgs e)
        {
            this.schoolListControl.LoadSchool(treeView.selectItem,"采集");
            schoolOfficeControl.sysInfo.Visibility = System.Windows.Visibility.Visible;            
        }

        bool _isReadonly=false;

        private void pushpinButton_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // 25 or less counts as collapsed, so the click expands the column to 310.
            if (this.pushpinColumnDefinition.Width.Value <= 25)
            {
                this.pushpinColumnDefinition.Width = new GridLength(310);
                this.pushpinTextBlock.Visibility = Visibility.Collapsed;
                pushpinPanel.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            }
            else
            {
                this.pushpinColumnDefinition.Width = new GridLength(25);
                this.pushpinPanel.Width = 25;
                this.pushpinTextBlock.Visibility = Visibility.Visible;
                pushpinPanel.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
                // The collapsed strip shows the selected school's name, or a prompt when none is
                // selected.
                this.pushpinTextBlock.Text = this.schoolListControl.SelectItem == null ? "打开学校列表" : this.schoolListControl.SelectItem.organizationName;
            }
        }

    }
}
